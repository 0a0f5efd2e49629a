using System;
using System.Drawing;
using System.Windows.Forms;

namespace ActionPlugin
{
    /// <summary>
    /// Base of the DUT tile's popups, which Toast.ShowToolTip shows as tooltip windows: a tool
    /// window, out of the taskbar and the task switcher.
    /// </summary>
    public class ToolTipPopup : Form
    {
        private const int WS_EX_TOOLWINDOW = 0x80;

        /// <summary>
        /// Room beside a cell's text, in pixels.
        /// </summary>
        private const int CellMargin = 12;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_TOOLWINDOW;
                return cp;
            }
        }

        /// <summary>
        /// Each column of grid gets the width of its widest text (measured here, as Mono's grid
        /// does not measure its cells), and the window the width of the columns and the height of
        /// the rows, up to maxHeight (beyond it the grid scrolls).
        /// </summary>
        protected void FitToRows(DataGridView grid, int maxHeight)
        {
            int width = 0;
            foreach (DataGridViewColumn column in grid.Columns)
            {
                int columnWidth = column.MinimumWidth;
                foreach (DataGridViewRow row in grid.Rows)
                {
                    string text = Convert.ToString(row.Cells[column.Index].Value);
                    columnWidth = Math.Max(columnWidth, TextRenderer.MeasureText(text, grid.Font).Width + CellMargin);
                }
                column.Width = columnWidth;
                width += columnWidth;
            }
            int height = 0;
            foreach (DataGridViewRow row in grid.Rows)
            {
                height += row.Height;
            }
            if (height > maxHeight)
            {
                height = maxHeight;
                width += SystemInformation.VerticalScrollBarWidth;
            }
            // Size rather than ClientSize, which are the same without a frame: Mono adds a frame
            // to a ClientSize set before the window exists.
            this.Size = new Size(width + this.Padding.Horizontal, height + this.Padding.Vertical);
        }
    }
}
