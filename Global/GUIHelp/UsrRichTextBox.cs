/*
 * Extends RichTextBox with text-measuring helpers and an Alt-driven rectangle overlay.
 * getFixedSize builds on getMaxWidth and getFontHeight, which measure with the control's current
 * Font. Holding Alt sets two flags; a left click records the caret as an anchor and clears both;
 * while altPressed holds, mouse moves rebuild rectSelect from that anchor, and WndProc draws it
 * after each WM_PAINT when selectEnable is set. The box is an application message filter from
 * construction until disposal.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Global.GUIHelp
{
    public class UsrRichTextBox : RichTextBox, IMessageFilter
    {
        bool selectEnable = false;
        bool altPressed = false;
        Point lMousePressedPos;
        Rectangle rectSelect;

        #region 系统指令
        /// <summary>
        /// Win32 call that writes the caret's position, in client coordinates, into the passed
        /// point; used here as the rectangle's anchor.
        /// </summary>
        [DllImport("user32 ")]
        public static extern bool GetCaretPos(ref Point lpPoint);
        #endregion
        public UsrRichTextBox()
            : base()
        {
            Application.AddMessageFilter(this);
            // Alpha 50 of 255 gives a mostly transparent grey.
            SelectionColor = Color.FromArgb(50, 100, 100, 100);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }

        public int getFontWidth(string text)
        {
            using (var g = CreateGraphics())
            {
                SizeF size = g.MeasureString(text, Font);
                // Rounds up so the pixel width never undershoots the text, e.g. 12.3 becomes 13.
                return Convert.ToInt32(Math.Ceiling(size.Width));
            }
        }

        public int getFontHeight(string text)
        {
            using (var g = CreateGraphics())
            {
                SizeF size = g.MeasureString(text, Font);
                return  Convert.ToInt32(Math.Ceiling(size.Height)); ;
            }
        }

        public int getMaxWidth()
        {
            int iMaxWidth = 0;
            int iWidth = 0;
            foreach (var l in Lines)
            {
                iWidth = getFontWidth(l);
                iMaxWidth = iMaxWidth > iWidth ? iMaxWidth : iWidth;
            }

            return iMaxWidth;
        }

        public Size getFixedSize()
        {
            // Adds 20 pixels of width; each line gets the height of "[]" plus 2, so a widest line
            // of 180, a 15-pixel height and 4 lines give 200 by 68.
            int width = getMaxWidth() + 20;
            int height = (getFontHeight("[]")+2) * Lines.Length;

            return new Size(width, height);
        }

        /// <summary>
        /// Returns an empty string in every case; a non-empty rectangle only writes the current
        /// selection to the console.
        /// </summary>
        public string GetRectangleText(Rectangle rect)
        {
            if(rect.IsEmpty)
                return "";
            Console.WriteLine("{0},{1},{2}",SelectionStart,SelectionLength,SelectedText);
            return "";
        }
        public bool PreFilterMessage(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x201:
                    break;
                default:
                    break;
            }
            // Returning false lets every message, including the left-button-down one matched
            // above, go on to its control.
            return false;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyValue)
            {                
                case (int)Keys.Menu:
                    altPressed = true;
                    selectEnable = true;
                    break;
                default:
                    break;
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            switch (e.KeyValue)
            {
                case (int)Keys.Menu:
                    altPressed = false;
                    break;
                default:
                    break;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if(e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // The anchor is the caret position after the base click handling, not the pointer
                // position carried in the event.
                GetCaretPos(ref lMousePressedPos);
                altPressed = false;//avoid mouse left pressed after alt pressed 
                selectEnable = false;
                Invalidate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (altPressed)
            {
                // Width and height are pointer minus anchor, negative when dragging up or left:
                // anchor (10,20) and pointer (50,60) give a 40 by 40 rectangle.
                rectSelect = new Rectangle(lMousePressedPos.X, lMousePressedPos.Y, e.X - lMousePressedPos.X, e.Y - lMousePressedPos.Y);
                GetRectangleText(rectSelect);
                Invalidate();
            }
        }

        private void drawRectSelect()
        {
            using (Graphics g = Graphics.FromHwnd(this.Handle))
            {
                using (Brush brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.DashedVertical, Color.FromArgb(50, 100, 100, 100), Color.FromArgb(255,60,72,82)))
                using (Pen pen = new Pen(brush, 2))
                {
                    g.DrawRectangle(pen, rectSelect);
                }
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Base painting runs first so the rectangle is drawn on top of the text rather than
            // under it.
            base.WndProc(ref m);

            switch (m.Msg)
            {
                case 0x0F:
                    if (selectEnable)
                    {
                        drawRectSelect();
                    }
                    break;
                default:
                    break;
            }
        }      

        protected override void OnMouseUp(MouseEventArgs e)
        {

            base.OnMouseUp(e);

        }

        protected override void Dispose(bool disposing)
        {
            // Added in the constructor; removed here so the disposed box is let go.
            if (disposing)
            {
                Application.RemoveMessageFilter(this);
            }
            base.Dispose(disposing);
        }

    }
}
