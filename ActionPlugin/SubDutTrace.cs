/*
 * Shows the test items of one DUT in a read-only virtual-mode grid whose cell values are fetched
 * on demand from DutManagerHelper by DUT index and row. Framework test-directive events for the
 * shown DUT trigger reloads, either at once or after a 200 ms debounce. A form-prepared event
 * switches the grid to another DUT. Reloading resets the row count, repaints and, if auto-scroll
 * is on, scrolls to the last row. Rows whose result text is not "pass" are painted red.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using Global.GUIHelp;
using Renbevia.ServerHelp;
using ASkin;

namespace ActionPlugin
{
    public class SubDutTrace : UsrDataGridView
    {
        /// <summary>
        /// Index of the DUT being shown; starts at 0 and changes only in OnDutSelect.
        /// </summary>
        private int _id;
        /// <summary>
        /// Elapsed runs on a thread-pool thread, as no SynchronizingObject is set, so handlers
        /// marshal to the grid's thread.
        /// </summary>
        private System.Timers.Timer m_timer = new System.Timers.Timer();
        private bool m_bAutoScroll = true;
        private ToolStripMenuItem _tsmi = new ToolStripMenuItem();

        public SubDutTrace()
        {
        }

        public override void Init()
        {
            base.Init();

            // Clears the "DUT1" watermark set by the designer.
            WaterMarkText = "";

            m_timer.Interval = 200;
            m_timer.Elapsed += delegate(object o, ElapsedEventArgs e)
            {
                // Stopping here makes each Start yield one reload: updates arriving within 200 ms
                // share a single ReloadDS, since Start is skipped while the timer is enabled.
                m_timer.Stop();

                Action func = null;

                // RowCount and scrolling are changed on the grid's thread, so a call from the
                // timer thread goes through Invoke.
                if (InvokeRequired)
                {
                    if (func == null)
                    {
                        func = new Action(() =>
                        {
                            ReloadDS();
                        });
                    }
                    Invoke(func);
                    return;
                }

                ReloadDS();
            };

            CellValueNeeded += delegate(object o, DataGridViewCellValueEventArgs e)
            {
                try
                {
                    // The grid asks for each visible cell; the value comes from the item at this
                    // row for the current DUT, and a null item leaves the cell empty.
                    Renbevia.Framework.UIITem item = DutManagerHelper.Instance.GetItem(_id, e.RowIndex);

                    if (item == null)
                        return;

                    switch (e.ColumnIndex)
                    {
                        case 0:

                            e.Value = item.Name;

                            break;
                        case 1:
                            // "B1", channel 5 and condition "x" give "B1; Channel = 5; x"; an
                            // empty band, a negative channel or an empty condition is left out.
                            string condition = string.Empty;

                            if (!string.IsNullOrEmpty(item.Band))
                            {
                                condition = string.Format("{0}; ", item.Band);
                            }
                            if (item.Channel >= 0)
                            {
                                condition = string.Format("{0}Channel = {1}; ", condition, item.Channel);
                            }

                            if (!string.IsNullOrEmpty(item.Condition))
                            {
                                condition = string.Format("{0}{1}", condition, item.Condition);
                            }

                            e.Value = condition;

                            break;
                        case 2:

                            // A lower value equal to this constant shows "-"; any other is printed
                            // with two decimals, so 3.14159 shows "3.14".
                            if (-999999999999 == item.lower)
                            {
                                e.Value = "-";
                            }
                            else
                            {
                                e.Value = string.Format("{0:F2}", item.lower);
                            }

                            break;
                        case 3:

                            e.Value = string.Format("{0:F2}", item.value);

                            break;
                        case 4:

                            if (999999999999 == item.upper)
                            {
                                e.Value = "-";
                            }
                            else
                            {
                                e.Value = string.Format("{0:F2}", item.upper);
                            }

                            break;
                        case 5:

                            e.Value = item.Unit;

                            break;
                        case 6:

                            e.Value = item.result ? "pass" : "fail";

                            break;
                    }
                }
                catch (Exception ex)
                {
                }
            };

            Resize += delegate(object o, EventArgs e)
            {
                for (int i = 0; i < this.Columns.Count; i++)
                {
                    DataGridViewColumn c = Columns[i];

                    // Widths share the control width minus 30 in tenths 2, 3, 1, 1, 1, 1, 1: at
                    // Width 530 the base is 500, giving 100, 150 and 50 for each of the other
                    // five.
                    int width = this.Width - 30;
                    switch (i)
                    {
                        case 0:
                            c.Width = width * 2 / 10;
                            break;
                        case 1:
                            c.Width = width * 3 / 10;
                            break;
                        case 2:
                            c.Width = width * 1 / 10;
                            break;
                        case 3:
                            c.Width = width * 1 / 10;
                            break;
                        case 4:
                            c.Width = width * 1 / 10;
                            break;
                        case 5:
                            c.Width = width * 1 / 10;
                            break;
                        case 6:
                            c.Width = width * 1 / 10;
                            break;
                    }
                }
            };

            _tsmi.Text = LanguageHelp.GetString("auto_scroll");
            _tsmi.Tag = "menuItem";
            _tsmi.Checked = m_bAutoScroll;

            ContextMenuStrip cms = new ContextMenuStrip();
            cms.Items.Add(_tsmi);
            // The menu holds only this item, so any click toggles auto-scroll and its check mark
            // together.
            cms.ItemClicked += delegate(object oo, ToolStripItemClickedEventArgs ee)
            {
                m_bAutoScroll = !m_bAutoScroll;
                _tsmi.Checked = m_bAutoScroll;
            };
            ContextMenuStrip = cms;

            // Directive events refresh the items; APP_FORM_PREPARED, raised by FrmHome before each
            // popup, selects the DUT shown.
            App.Instance.AppEvent[(int)EventSource.FRAMEWORK].RegistEvent(Renbevia.ServerHelp.EventId.FW_EVENT_DIRECTIVE_TEST, OnAppFrameworkItemChanged);
            App.Instance.AppEvent[(int)EventSource.APP_FORM].RegistEvent(Global.GUIHelp.EventId.APP_FORM_PREPARED, OnDutSelect);
        }

        private void OnAppFrameworkItemChanged(Object sender, AppEventArgs e)
        {
            // Events for any other DUT are ignored.
            if (_id != (int)e.SubId)
            {
                return;
            }

            // Data 0 cancels a pending timer and reloads at once, unless the grid has no rows; any
            // other value starts the timer only when it is not already running.
            if ((int)e.Data == 0)
            {
                m_timer.Stop();

                if (RowCount == 0)
                {
                    return;
                }

                Action func = null;

                if (InvokeRequired)
                {
                    if (func == null)
                    {
                        func = new Action(() =>
                        {
                            ReloadDS();
                        });
                    }
                    Invoke(func);
                    return;
                }

                ReloadDS();

                return;
            }
            else if (!m_timer.Enabled)
            {
                m_timer.Start();
            }
        }

        private void OnDutSelect(Object sender, AppEventArgs e)
        {
            Action func = null;

            //  切换界面
            if (_id != (int)e.SubId)
            {
                if (func == null)
                {
                    func = new Action(() =>
                    {
                        _id = (int)e.SubId;

                        this.Rows.Clear();

                        ReloadDS();
                    });
                }
                // For a new DUT the index is switched, rows are cleared and reloaded inside the
                // action passed to ASkin.UI.Core.UpdateUI.
                ASkin.UI.Core.UpdateUI(func, true);
            }
            else
            {
                // For the same DUT, only a Data of true reloads; null Data, as FrmHome sends, does
                // nothing.
                if (e.Data != null && (bool)e.Data)
                    ReloadDS();
            }
        }

        private void ReloadDS()
        {
            int count = DutManagerHelper.Instance.GetItemCount(_id);

            // When the item count shrinks, the rows are cleared first. Setting RowCount then
            // rebuilds the rows, and the invalidation fetches their values again.
            if (RowCount > count)

                Rows.Clear();

            RowCount = count;
            Invalidate();

            // With auto-scroll on, count 12 makes row 11 the first displayed row.
            if (m_bAutoScroll && count != 0)
                FirstDisplayedScrollingRowIndex = count - 1;
        }

        protected override void OnRowPrePaint(DataGridViewRowPrePaintEventArgs e)
        {
            base.OnRowPrePaint(e);

            // Cell 6 holds the pass or fail text. Any value other than "pass" paints the row red
            // with white text; "pass" gives it back the grid's colours.
            if (RowCount > e.RowIndex
                && Rows != null
                && Rows[e.RowIndex] != null
                && Rows[e.RowIndex].Cells != null
                && Rows[e.RowIndex].Cells.Count > 6
                && Rows[e.RowIndex].Cells[6] != null
                && Rows[e.RowIndex].Cells[6].Value != null)
            {
                try
                {
                    string result = Rows[e.RowIndex].Cells[6].Value.ToString();

                    // Rows whose result cell has no value yet fail the checks above and keep their
                    // current colours.
                    if (result != "pass")
                    {
                        Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Red;
                        Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.White;
                    }
                    else
                    {
                        Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Empty;
                        Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Empty;
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }
    }
}
