using System;
using System.Drawing;
using System.Windows.Forms;

namespace ActionPlugin
{
    /// <summary>
    /// The DUT's information (name and value a row) that its tile shows as a tooltip window when
    /// its icon is clicked. The window takes the size of its rows.
    /// </summary>
    public partial class DutInfoPopup : Form
    {
        private const int WS_EX_TOOLWINDOW = 0x80;

        /// <summary>
        /// Room beside a cell's text, in pixels.
        /// </summary>
        private const int CellMargin = 12;

        private int _id;

        public DutInfoPopup(int id)
        {
            InitializeComponent();
            _id = id;
            // The properties of the grid's own style are changed rather than the style replaced.
            // A selected row looks like the others.
            dataGridView_Info.DefaultCellStyle.SelectionBackColor = dataGridView_Info.DefaultCellStyle.BackColor;
            dataGridView_Info.DefaultCellStyle.SelectionForeColor = dataGridView_Info.DefaultCellStyle.ForeColor;
        }

        /// <summary>
        /// A tool window stays out of the taskbar and the task switcher.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_TOOLWINDOW;
                return cp;
            }
        }

        public void Clear()
        {
            dataGridView_Info.Rows.Clear();
            FitToRows();
        }

        public void Add(string key, string value)
        {
            dataGridView_Info.Rows.Add(key, value);
            FitToRows();
        }

        /// <summary>
        /// Each column gets the width of its widest text (measured here, as Mono's grid does not
        /// measure its cells), and the window the width of the columns and the height of the
        /// rows, plus its one-pixel frame.
        /// </summary>
        private void FitToRows()
        {
            int width = 0;
            foreach (DataGridViewColumn column in dataGridView_Info.Columns)
            {
                int columnWidth = column.MinimumWidth;
                foreach (DataGridViewRow row in dataGridView_Info.Rows)
                {
                    string text = Convert.ToString(row.Cells[column.Index].Value);
                    columnWidth = Math.Max(columnWidth, TextRenderer.MeasureText(text, dataGridView_Info.Font).Width + CellMargin);
                }
                column.Width = columnWidth;
                width += columnWidth;
            }
            int height = 0;
            foreach (DataGridViewRow row in dataGridView_Info.Rows)
            {
                height += row.Height;
            }
            // Size rather than ClientSize, which are the same without a frame: Mono adds a frame
            // to a ClientSize set before the window exists.
            this.Size = new Size(width + this.Padding.Horizontal, height + this.Padding.Vertical);
        }
    }
}
