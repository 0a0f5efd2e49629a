using System;
using System.Drawing;
using System.Windows.Forms;

namespace ActionPlugin
{
    /// <summary>
    /// The DUT's information (name and value a row) that its tile shows as a tooltip window when
    /// its icon is clicked. The window takes the size of its rows.
    /// </summary>
    public partial class DutInfoPopup : ToolTipPopup
    {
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

        public void Clear()
        {
            dataGridView_Info.Rows.Clear();
            FitToRows(dataGridView_Info, int.MaxValue);
        }

        public void Add(string key, string value)
        {
            dataGridView_Info.Rows.Add(key, value);
            FitToRows(dataGridView_Info, int.MaxValue);
        }
    }
}
