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
    public partial class ActionListPopup : ToolTipPopup
    {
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
            FitToRows(dataGridView_Action, MaxListHeight);
        }
    }
}
