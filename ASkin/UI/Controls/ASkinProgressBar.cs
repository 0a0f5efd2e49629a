using ASkin.UI.Drawing;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ASkin.UI.Controls
{
    /// <summary>
    /// Owner-drawn progress bar: Value percent of the width is filled in ProgressBarFillColor,
    /// solid or as blocks, and Text (or the percentage) is drawn centred over it in ForeColor.
    /// </summary>
    public class ASkinProgressBar : Control
    {
        int _value;
        int _blockSpace;
        int _blockWidth = 1;
        Color _fillColor = Color.Green;
        bool _marginOffset;
        bool _percent;

        private TProgressBarBorderStyle _borderStyle = TProgressBarBorderStyle.None;

        public ASkinProgressBar()
        {
            // SupportsTransparentBackColor lets BackColor be Transparent, so the parent shows
            // around and behind the fill.
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer,
                true);
        }

        /// <summary>
        /// Percent done, kept within 0 to 100.
        /// </summary>
        [Browsable(true), Category("ASkin Appearance")]
        public int Value
        {
            get { return _value; }
            set
            {
                _value = Math.Max(0, Math.Min(100, value));
                Invalidate();
            }
        }

        /// <summary>
        /// Gap between fill blocks; 0 fills solid.
        /// </summary>
        [Browsable(true), Category("ASkin Appearance")]
        public int ProgressBarBlockSpace
        {
            get { return _blockSpace; }
            set
            {
                _blockSpace = Math.Max(0, value);
                Invalidate();
            }
        }

        [Browsable(true), Category("ASkin Appearance")]
        public int ProgressBarBlockWidth
        {
            get { return _blockWidth; }
            set
            {
                _blockWidth = Math.Max(1, value);
                Invalidate();
            }
        }

        [Browsable(true), Category("ASkin Appearance")]
        public Color ProgressBarFillColor
        {
            get { return _fillColor; }
            set
            {
                _fillColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Insets the bar by 1 pixel on every side.
        /// </summary>
        [Browsable(true), Category("ASkin Appearance")]
        public bool ProgressBarMarginOffset
        {
            get { return _marginOffset; }
            set
            {
                _marginOffset = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Shows "NN%" instead of Text.
        /// </summary>
        [Browsable(true), Category("ASkin Appearance")]
        public bool ProgressBarPercent
        {
            get { return _percent; }
            set
            {
                _percent = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Single draws a 1-pixel frame in ForeColor around the bar.
        /// </summary>
        [Browsable(true), Category("ASkin Appearance")]
        public TProgressBarBorderStyle ProgressBarBoderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                Invalidate();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        /// <summary>
        /// The background, Transparent included, is left to OnPaintBackground.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle bar = ClientRectangle;
            if (_marginOffset)
            {
                bar.Inflate(-1, -1);
            }

            int fillRight = bar.Left + bar.Width * _value / 100;
            using (SolidBrush brush = new SolidBrush(_fillColor))
            {
                if (_blockSpace == 0)
                {
                    e.Graphics.FillRectangle(brush, bar.Left, bar.Top, fillRight - bar.Left, bar.Height);
                }
                else
                {
                    // The last block is cut at the fill's end.
                    for (int x = bar.Left; x < fillRight; x += _blockWidth + _blockSpace)
                    {
                        e.Graphics.FillRectangle(brush, x, bar.Top, Math.Min(_blockWidth, fillRight - x), bar.Height);
                    }
                }
            }

            if (_borderStyle == TProgressBarBorderStyle.Single)
            {
                using (Pen pen = new Pen(ForeColor))
                {
                    e.Graphics.DrawRectangle(pen, ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width - 1, ClientRectangle.Height - 1);
                }
            }

            string text = _percent ? _value + "%" : Text;
            TextRenderer.DrawText(e.Graphics, text, Font, bar, ForeColor, ASkinPaint.GetTextFormatFlags(ContentAlignment.MiddleCenter));
        }
    }

    public enum TProgressBarBorderStyle
    {
        None,
        Single,
    }
}
