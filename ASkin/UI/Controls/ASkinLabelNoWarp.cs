/*
 * A Label that paints its own text in a single TextRenderer call, using format flags taken from
 * TextAlign, with AutoSize forced off. Its designer also hides AutoSize, so the size is set only
 * by hand.
 */
using System.Windows.Forms;
using System.Drawing;
using ASkin.UI.Designer;
using System.ComponentModel.Design;
using System.ComponentModel;
using ASkin.UI.Drawing;

namespace ASkin.UI.Controls
{
    /// <summary>
    /// 不带换行的Label
    /// </summary>
    [Designer(typeof(ASkinLabelDesigner))]
    public class ASkinLabelNoWarp : Label
    {
        /// <summary>
        /// 不带换行的Label
        /// </summary>
        public ASkinLabelNoWarp()
        {
            // With UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer, all drawing happens
            // in OnPaint on a buffer. ResizeRedraw repaints the whole control on every resize, so
            // the aligned text moves with the bounds.
            this.SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer,
                true);

            AutoSize = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {            
            // With a Transparent BackColor the clear is skipped, so the background that
            // SupportsTransparentBackColor lets the parent paint shows through.
            if (this.BackColor != Color.Transparent)
                e.Graphics.Clear(this.BackColor);

            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, this.ClientRectangle, this.ForeColor, this.BackColor, ASkinPaint.GetTextFormatFlags(this.TextAlign));
        }
    }
}
