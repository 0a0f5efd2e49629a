using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Global.GUIHelp;
using Renbevia.Framework;
using Renbevia.ServerHelp;
using Renbevia.XmlParse;

namespace ActionPlugin
{
    /// <summary>
    /// The actions of the loaded sequence with the DUT's result of each so far (pass, fail, or "-"
    /// when it has no test item yet), shown as a tooltip window from the tile's state text. It is
    /// filled again each time it is shown; failed actions are red.
    /// </summary>
    public partial class ActionListPopup : Form
    {
        private const int WS_EX_TOOLWINDOW = 0x80;

        /// <summary>
        /// Room beside a cell's text, in pixels.
        /// </summary>
        private const int CellMargin = 12;

        /// <summary>
        /// A longer list scrolls.
        /// </summary>
        private const int MaxListHeight = 600;

        private int _id;

        public ActionListPopup(int id)
        {
            InitializeComponent();
            _id = id;
            // The properties of the grid's own style are changed rather than the style replaced.
            // A selected row looks like the others.
            dataGridView_Action.DefaultCellStyle.SelectionBackColor = dataGridView_Action.DefaultCellStyle.BackColor;
            dataGridView_Action.DefaultCellStyle.SelectionForeColor = dataGridView_Action.DefaultCellStyle.ForeColor;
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

        /// <summary>
        /// Call once, on the UI thread.
        /// </summary>
        public void Init()
        {
            this.VisibleChanged += (o, e) =>
            {
                if (this.Visible)
                {
                    FillList();
                }
            };
        }

        /// <summary>
        /// An action's result comes from the DUT's test items of the same name: fail if any of
        /// them failed, pass otherwise.
        /// </summary>
        private void FillList()
        {
            Dictionary<string, bool> results = new Dictionary<string, bool>();
            int count = DutManagerHelper.Instance.GetItemCount(_id);
            for (int i = 0; i < count; i++)
            {
                UIITem item = DutManagerHelper.Instance.GetItem(_id, i);
                if (item.Name == null)
                {
                    continue;
                }
                bool earlier;
                if (results.TryGetValue(item.Name, out earlier))
                {
                    results[item.Name] = earlier && item.result;
                }
                else
                {
                    results[item.Name] = item.result;
                }
            }

            dataGridView_Action.Rows.Clear();
            foreach (string action in SeqParserHelper.Instance.ActionList)
            {
                bool pass;
                if (!results.TryGetValue(action, out pass))
                {
                    dataGridView_Action.Rows.Add(action, "-");
                    continue;
                }
                int index = dataGridView_Action.Rows.Add(action, LanguageHelp.GetString(pass ? "pass" : "fail"));
                if (!pass)
                {
                    DataGridViewCellStyle style = dataGridView_Action.Rows[index].DefaultCellStyle;
                    style.ForeColor = Color.Red;
                    style.SelectionForeColor = Color.Red;
                }
            }
            FitToRows();
        }

        /// <summary>
        /// Each column gets the width of its widest text (measured here, as Mono's grid does not
        /// measure its cells), and the window the width of the columns and the height of the
        /// rows (at most MaxListHeight, then with a scroll bar), plus its one-pixel frame.
        /// </summary>
        private void FitToRows()
        {
            int width = 0;
            foreach (DataGridViewColumn column in dataGridView_Action.Columns)
            {
                int columnWidth = column.MinimumWidth;
                foreach (DataGridViewRow row in dataGridView_Action.Rows)
                {
                    string text = Convert.ToString(row.Cells[column.Index].Value);
                    columnWidth = Math.Max(columnWidth, TextRenderer.MeasureText(text, dataGridView_Action.Font).Width + CellMargin);
                }
                column.Width = columnWidth;
                width += columnWidth;
            }
            int height = 0;
            foreach (DataGridViewRow row in dataGridView_Action.Rows)
            {
                height += row.Height;
            }
            if (height > MaxListHeight)
            {
                height = MaxListHeight;
                width += SystemInformation.VerticalScrollBarWidth;
            }
            // Size rather than ClientSize, which are the same without a frame: Mono adds a frame
            // to a ClientSize set before the window exists.
            this.Size = new Size(width + this.Padding.Horizontal, height + this.Padding.Vertical);
        }
    }
}
