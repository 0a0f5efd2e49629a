/*
 * Converts a WinForms ContentAlignment into the TextRenderer flags that place text the same way
 * inside a rectangle, so owner-drawn controls such as the progress bar can pass their alignment
 * straight to TextRenderer.DrawText.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ASkin.UI.Drawing
{
    /// <summary>
    /// Shared helpers for the owner-drawn ASkin controls.
    /// </summary>
    public static class ASkinPaint
    {
        /// <summary>
        /// TextRenderer flags for a ContentAlignment. Text is drawn on one line without word breaks
        /// and cut with an ellipsis when it does not fit.
        /// </summary>
        public static TextFormatFlags GetTextFormatFlags(ContentAlignment alignment)
        {
            // These two flags stay in the result whatever the alignment is.
            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;

            // Each case adds one vertical and one horizontal flag; for example, MiddleCenter gives
            // SingleLine, EndEllipsis, VerticalCenter and HorizontalCenter.
            switch (alignment)
            {
                case ContentAlignment.TopLeft:
                    flags |= TextFormatFlags.Top | TextFormatFlags.Left;
                    break;
                case ContentAlignment.TopCenter:
                    flags |= TextFormatFlags.Top | TextFormatFlags.HorizontalCenter;
                    break;
                case ContentAlignment.TopRight:
                    flags |= TextFormatFlags.Top | TextFormatFlags.Right;
                    break;
                case ContentAlignment.MiddleLeft:
                    flags |= TextFormatFlags.VerticalCenter | TextFormatFlags.Left;
                    break;
                case ContentAlignment.MiddleCenter:
                    flags |= TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter;
                    break;
                case ContentAlignment.MiddleRight:
                    flags |= TextFormatFlags.VerticalCenter | TextFormatFlags.Right;
                    break;
                case ContentAlignment.BottomLeft:
                    flags |= TextFormatFlags.Bottom | TextFormatFlags.Left;
                    break;
                case ContentAlignment.BottomCenter:
                    flags |= TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
                    break;
                case ContentAlignment.BottomRight:
                    flags |= TextFormatFlags.Bottom | TextFormatFlags.Right;
                    break;
            }

            // A value matching none of the nine cases, such as several alignments ORed together,
            // returns only the base flags, and since Top and Left are zero in TextFormatFlags the
            // text is drawn top-left.
            return flags;
        }
    }
}
