/*
 * Draws a flat-styled tab strip by painting the control itself. OnPaint clears to this class's own
 * background colour, writes each tab's caption, then lays a grey strip along the bottom of the tab
 * row, and finally a dark strip under the selected tab so it sits on top. Each appearance property
 * calls Invalidate when set, so changes repaint at once.
 */
using ASkin.UI.Drawing;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ASkin.UI.Controls
{
    public class ASkinTabControl : TabControl
    {
        private Color _tabNormalForeColor = Color.FromArgb(64, 64, 64);

        private Color _tabDisableForeColor = Color.FromArgb(200, 200, 200);

        private ContentAlignment _textAlign = ContentAlignment.MiddleLeft;

        private Color _backColor = Color.White;

        private const int _tabBottomBorderHeight = 3;

        [System.ComponentModel.Category("ASkin Appearance")]
        public ContentAlignment TextAlign
        {
            get
            {
                return _textAlign;
            }
            set
            {
                _textAlign = value;
                Invalidate();
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("ASkin Appearance")]
        public Color TabNormalForeColor
        {
            get
            {
                return _tabNormalForeColor;
            }
            set
            {
                _tabNormalForeColor = value;
                Invalidate();
            }
        }

        [System.ComponentModel.Category("ASkin Appearance")]
        [System.ComponentModel.Browsable(true)]
        public Color TabDisableForeColor
        {
            get
            {
                return _tabDisableForeColor;
            }
            set
            {
                _tabDisableForeColor = value;
                Invalidate();
            }
        }

        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Browsable(true)]
        public new Color BackColor
        {
            get
            {
                return _backColor;
            }

            set
            {
                _backColor = value;
                Invalidate();
            }
        }

        public ASkinTabControl()
        {
            // UserPaint routes drawing through OnPaint instead of the native tab rendering, and
            // the double-buffer flags draw each frame off-screen before showing it.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(this.BackColor);

            for (int i = 0; i < TabPages.Count; ++i)
            {
                DrawTab(i, e);
            }

            // 画TabControl的底部
            DrawTabBottomBorder(e);

            // SelectedIndex is -1 when no tab is selected, and GetTabRect cannot be called with
            // that index.
            if (SelectedIndex == -1)
                return;

            // 再画选中Tab的底部
            DrawTabSelected(SelectedIndex, e);
        }

        private void DrawTabSelected(int index, PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(64, 64, 64)))
            {
                Rectangle tabRect = this.GetTabRect(index);
                // Starts 1.5 px above the tab's bottom edge and is 3 px high, matching the grey
                // strip so it covers that strip under this tab only.
                e.Graphics.FillRectangle(brush, tabRect.X, tabRect.Bottom - 1.5f, tabRect.Width, _tabBottomBorderHeight);
            }
        }

        private void DrawTabBottomBorder(PaintEventArgs e)
        {
            if (TabCount == 0)
            {
                return;
            }

            // Widening by twice this gap extends the strip past the display area on both sides;
            // with the first tab at X 2 and the display area at X 4, the strip starts at 2 and
            // ends 2 px past the display area's right edge.
            float horizontalOffset = this.DisplayRectangle.X - GetTabRect(0).X;

            using (SolidBrush brush = new SolidBrush(Color.FromArgb(180, 180, 180)))
            {
                e.Graphics.FillRectangle(brush, GetTabRect(0).X, GetTabRect(0).Bottom - 1.5f, this.DisplayRectangle.Width + horizontalOffset * 2, _tabBottomBorderHeight);
            }
        }

        private void DrawTab(int index, PaintEventArgs e)
        {
            TabPage page = TabPages[index];
            Rectangle tabRect = GetTabRect(index);
            Color color;

            // Only the whole control's Enabled state is checked, so every caption shares one
            // colour.
            if (!this.Enabled)
            {
                color = this._tabDisableForeColor;
            }
            else
            {
                color = this._tabNormalForeColor;
            }

            // The caption is drawn over the control's background colour inside the tab rectangle,
            // aligned by flags derived from TextAlign.
            TextRenderer.DrawText(e.Graphics, page.Text, this.Font, tabRect, color, this.BackColor, ASkinPaint.GetTextFormatFlags(this._textAlign));
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The repaint recomputes the bottom strip's width from the new DisplayRectangle.
            this.Invalidate();
        }
    }
}
