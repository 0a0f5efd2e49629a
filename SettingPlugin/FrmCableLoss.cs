using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AppDllHelper;
using Global.GUIHelp;
using Renbevia.Framework;

namespace SettingPlugin
{
    /// <summary>
    /// Cable-loss editor of one DUT slot: a tab per loss mode with the mode's band filter and a
    /// grid of its loss table (freq, then TX and RX loss of antennas 1 to 8). OK writes the grids
    /// into FrameworkConfig.TaskConfig[Id].ArrLoss, which the SETTINGS page's Apply saves; Cancel
    /// reloads the grids from ArrLoss.
    /// </summary>
    public partial class FrmCableLoss : Form
    {
        /// <summary>
        /// One loss mode: its table index, its band table (null for GSM, which has none), its
        /// filter panel, the bands its filter ticks (null when it has none) and its grid.
        /// </summary>
        private class ModePage
        {
            public AppFrameworkImporter.LOSS_MODE_E Mode;
            public ModeInfoBase Info;
            public FilterBase Filter;
            public ModeInfoBase.BandInfo[] Bands;
            public DataGridView Grid;
        }

        /// <summary>
        /// Column count of a loss table: freq, then ant1_tx, ant1_rx ... ant8_tx, ant8_rx.
        /// </summary>
        private const int ColumnCount = 17;

        private static readonly string[] AntKeys =
        {
            "ANT_1st", "ANT_2nd", "ANT_3rd", "ANT_4th", "ANT_5th", "ANT_6th", "ANT_7th", "ANT_8th"
        };

        /// <summary>
        /// FrmAdd is one shared dialog; its Init runs once for all slots.
        /// </summary>
        private static bool _addInit;

        private int _id;
        private ModePage[] _pages;

        public FrmCableLoss()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The DUT slot, 0-based.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Builds the mode tabs, in LOSS_MODE_E order. Runs once; a filter binds its check boxes
        /// in Init and cannot bind them twice.
        /// </summary>
        public void Init()
        {
            Text = LanguageHelp.GetString("cable_loss");
            button_add.Text = LanguageHelp.GetString("add");
            button_delete.Text = LanguageHelp.GetString("delete");
            button_ok.Text = LanguageHelp.GetString("ok");
            button_cancel.Text = LanguageHelp.GetString("cancel");

            if (!_addInit)
            {
                FrmAdd.Instance.Init();
                _addInit = true;
            }

            if (_pages != null)
            {
                return;
            }

            _pages = new ModePage[]
            {
                NewPage(AppFrameworkImporter.LOSS_MODE_E.GSM, "GSM", null, new FilterNull()),
                NewPage(AppFrameworkImporter.LOSS_MODE_E.WCDMA, "WCDMA", ModeInfoWCDMA.Instance, new FilterWCDMA()),
                NewPage(AppFrameworkImporter.LOSS_MODE_E.TD, "TD", ModeInfoTD.Instance, new FilterTD()),
                NewPage(AppFrameworkImporter.LOSS_MODE_E.C2K, "C2K", ModeInfoC2K.Instance, new FilterNull()),
                NewPage(AppFrameworkImporter.LOSS_MODE_E.LTE, "LTE", ModeInfoLTE.Instance, new FilterNull()),
                NewPage(AppFrameworkImporter.LOSS_MODE_E.NR, "NR", ModeInfoNR.Instance, new FilterNR()),
                NewPage(AppFrameworkImporter.LOSS_MODE_E.WLAN, "WLAN", ModeInfoWLAN.Instance, new FilterWLAN()),
                NewPage(AppFrameworkImporter.LOSS_MODE_E.BT, "BT", ModeInfoBT.Instance, new FilterBT()),
                NewPage(AppFrameworkImporter.LOSS_MODE_E.GPS, "GPS", ModeInfoGPS.Instance, new FilterGPS()),
                // The CW loss table is stored under the DMR name.
                NewPage(AppFrameworkImporter.LOSS_MODE_E.DMR, "CW", ModeInfoCW.Instance, new FilterNull()),
            };
        }

        /// <summary>
        /// Fills every grid from FrameworkConfig.TaskConfig[Id].ArrLoss.
        /// </summary>
        public void InitData()
        {
            if (_pages == null || _id >= FrameworkConfig.TaskConfig.Length)
            {
                return;
            }

            foreach (ModePage page in _pages)
            {
                DataTable table = FrameworkConfig.TaskConfig[_id].ArrLoss[(int)page.Mode];
                page.Grid.Rows.Clear();
                foreach (DataRow row in table.Rows)
                {
                    object[] values = new object[ColumnCount];
                    for (int c = 0; c < ColumnCount; c++)
                    {
                        values[c] = c < table.Columns.Count ? Convert.ToDouble(row[c]) : 0.0;
                    }
                    page.Grid.Rows.Add(values);
                }
                ShowBands(page);
            }
        }

        private ModePage NewPage(AppFrameworkImporter.LOSS_MODE_E mode, string name, ModeInfoBase info, FilterBase filter)
        {
            ModePage page = new ModePage { Mode = mode, Info = info, Filter = filter, Grid = new DataGridView() };

            DataGridView grid = page.Grid;
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.BackgroundColor = System.Drawing.Color.White;
            for (int c = 0; c < ColumnCount; c++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.Name = c == 0 ? "freq" : string.Format("ant{0}_{1}", (c + 1) / 2, c % 2 == 1 ? "tx" : "rx");
                column.ValueType = typeof(double);
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.Width = 90;
                grid.Columns.Add(column);
            }
            // A frequency is changed by deleting its row and adding a new one, where FrmAdd checks
            // the range and duplicates.
            grid.Columns[0].ReadOnly = true;
            grid.CellValidating += grid_CellValidating;
            grid.CellParsing += grid_CellParsing;
            grid.CellEndEdit += grid_CellEndEdit;
            grid.DataError += grid_DataError;

            filter.Dock = DockStyle.Left;
            filter.Init();
            if (filter._modeInfo != null)
            {
                filter._modeInfo.SameTRXLossChanged += () => UpdateColumns(page);
            }
            // FilterBT has no band boxes, so its one band is never ticked and filters nothing.
            if (filter._bandInfo != null && !(filter is FilterBT))
            {
                page.Bands = filter._bandInfo;
                foreach (ModeInfoBase.BandInfo band in page.Bands)
                {
                    band.PropertyChanged += (sender, e) => ShowBands(page);
                }
            }

            TabPage tab = new TabPage(name);
            tab.BackColor = System.Drawing.Color.White;
            tab.Controls.Add(grid);
            tab.Controls.Add(filter);
            tabControl_mode.TabPages.Add(tab);

            UpdateColumns(page);
            return page;
        }

        /// <summary>
        /// Only a filter with a mode info shows "Same TXRX"; without one, TX and RX are both shown.
        /// </summary>
        private static bool IsSameTRX(ModePage page)
        {
            return page.Filter._modeInfo != null && page.Filter._modeInfo.SameTRXLoss;
        }

        /// <summary>
        /// Shows the columns of the antennas the mode has, and the RX columns only while TX and RX
        /// are kept apart. FrmAdd enables its boxes by these Visible flags.
        /// </summary>
        private void UpdateColumns(ModePage page)
        {
            int antNum = page.Info == null ? 1 : page.Info.AntNum;
            bool same = IsSameTRX(page);
            DataGridView grid = page.Grid;

            grid.Columns[0].HeaderText = LanguageHelp.GetString("freq_mhz");
            for (int ant = 0; ant < AntKeys.Length; ant++)
            {
                DataGridViewColumn tx = grid.Columns[2 * ant + 1];
                DataGridViewColumn rx = grid.Columns[2 * ant + 2];
                tx.HeaderText = LanguageHelp.GetString(same ? AntKeys[ant] : AntKeys[ant] + "_TX");
                rx.HeaderText = LanguageHelp.GetString(AntKeys[ant] + "_RX");
                tx.Visible = ant < antNum;
                rx.Visible = ant < antNum && !same;
            }
        }

        /// <summary>
        /// With a band filter, shows a row only while its frequency lies in the uplink or downlink
        /// range of a ticked band. Hidden rows stay in the grid, so OK still writes them; they
        /// leave the selection, so Delete cannot remove them unseen.
        /// </summary>
        private static void ShowBands(ModePage page)
        {
            foreach (DataGridViewRow row in page.Grid.Rows)
            {
                double freq = Convert.ToDouble(row.Cells[0].Value);
                row.Visible = page.Bands == null || page.Bands.Any(b => b.Select
                    && (b.UpLinkMin <= freq && freq <= b.UpLinkMax || b.DownLinkMin <= freq && freq <= b.DownLinkMax));
                row.Selected &= row.Visible;
            }
        }

        private ModePage CurrentPage
        {
            get { return _pages[tabControl_mode.SelectedIndex]; }
        }

        private void grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            if (!grid.IsCurrentCellInEditMode)
            {
                return;
            }

            double loss;
            if (!double.TryParse(Convert.ToString(e.FormattedValue).Trim(), out loss) || loss < 0)
            {
                Toast.MakeText(LanguageHelp.GetString("invalid loss value"));
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Stores an edited cell as a double, which the loss table and FrmAdd's duplicate check
        /// expect.
        /// </summary>
        private void grid_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            double loss;
            if (double.TryParse(Convert.ToString(e.Value).Trim(), out loss))
            {
                e.Value = loss;
                e.ParsingApplied = true;
            }
        }

        /// <summary>
        /// While the RX column is hidden ("Same TXRX"), an edited TX loss is copied to RX.
        /// </summary>
        private void grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            if (e.RowIndex >= 0 && e.ColumnIndex % 2 == 1 && !grid.Columns[e.ColumnIndex + 1].Visible)
            {
                grid.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            }
        }

        private void grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            Toast.MakeText(LanguageHelp.GetString("invalid loss value"));
            e.ThrowException = false;
            e.Cancel = true;
        }

        private void button_add_Click(object sender, EventArgs e)
        {
            ModePage page = CurrentPage;
            FrmAdd add = FrmAdd.Instance;
            add.Text = LanguageHelp.GetString("new_loss");
            add.DataGridView = page.Grid;
            add.Min = page.Info == null ? 0 : page.Info.MinFreq;
            add.Max = page.Info == null ? 0 : page.Info.MaxFreq;
            add.UpdateDisplay(IsSameTRX(page));
            add.ShowDialog(this);
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            DataGridView grid = CurrentPage.Grid;
            if (grid.SelectedRows.Count == 0)
            {
                return;
            }

            if (MessageBox.Show(this, LanguageHelp.GetString("cableLoss_del_tip"), Text,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            foreach (DataGridViewRow row in grid.SelectedRows.Cast<DataGridViewRow>().ToList())
            {
                grid.Rows.Remove(row);
            }
        }

        /// <summary>
        /// Writes every grid, sorted by frequency, into the slot's loss tables.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            foreach (ModePage page in _pages)
            {
                if (!page.Grid.EndEdit())
                {
                    tabControl_mode.SelectedIndex = Array.IndexOf(_pages, page);
                    return;
                }
            }

            foreach (ModePage page in _pages)
            {
                DataTable table = FrameworkConfig.TaskConfig[_id].ArrLoss[(int)page.Mode];
                if (table.Columns.Count == 0)
                {
                    foreach (DataGridViewColumn column in page.Grid.Columns)
                    {
                        table.Columns.Add(column.Name, typeof(double));
                    }
                }

                List<object[]> rows = new List<object[]>();
                foreach (DataGridViewRow row in page.Grid.Rows)
                {
                    object[] values = new object[ColumnCount];
                    for (int c = 0; c < ColumnCount; c++)
                    {
                        values[c] = Convert.ToDouble(row.Cells[c].Value);
                    }
                    rows.Add(values);
                }

                // Clear removes the rows outright, so no deleted rows are left for the save.
                table.Rows.Clear();
                foreach (object[] values in rows.OrderBy(v => (double)v[0]))
                {
                    table.Rows.Add(values);
                }
            }

            InitData();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closing without OK (Cancel, Escape or the close box) drops the edits.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (DialogResult != DialogResult.OK)
            {
                InitData();
            }
        }
    }
}
