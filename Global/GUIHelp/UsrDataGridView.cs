/*
 * A grid that paints a settable watermark text on top of its normal drawing. Setting the text
 * repaints at once, and an empty or null text turns the watermark off. Init switches on double
 * buffering to avoid flicker.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Global.GUIHelp
{
    /// <summary>
    /// DataGridView that draws a watermark text at WaterMarkPos behind its rows.
    /// </summary>
    public class UsrDataGridView : DataGridView
    {
        private string _waterMarkText = string.Empty;

        public string WaterMarkText
        {
            get { return _waterMarkText; }
            set
            {
                // Null is stored as empty, so OnPaint can test Length without a null check.
                _waterMarkText = value ?? string.Empty;
                Invalidate();
            }
        }

        public Color WaterMarkColor { get; set; } = Color.FromArgb(100, 93, 93, 93);

        public Font WaterMarkFont { get; set; } = SystemFonts.DefaultFont;

        public Point WaterMarkPos { get; set; }

        public virtual void Init()
        {
            DoubleBuffered = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The watermark is drawn after the grid itself, so the text lies over the cells; the
            // default colour's alpha of 100 keeps the rows readable.
            base.OnPaint(e);
            if (_waterMarkText.Length == 0)
            {
                return;
            }

            // A new brush is made on each paint and disposed at the end of the block.
            using (Brush brush = new SolidBrush(WaterMarkColor))
            {
                e.Graphics.DrawString(_waterMarkText, WaterMarkFont, brush, WaterMarkPos);
            }
        }
    }
}
