using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Renbevia.Option;

namespace ActionPlugin
{
    /// <summary>
    /// The DUT tiles of the HOME page: one SubDutTbItem per DUT of OptionHelper.DutCount, laid out
    /// in equal cells, up to four in a row. It is built again when DutCount changes.
    /// </summary>
    public partial class DutContainer : UserControl
    {
        /// <summary>
        /// The most tiles in one row; more DUTs start a new row.
        /// </summary>
        private const int MaxColumns = 4;

        /// <summary>
        /// Every tile made so far, by id. A tile registers its bus handlers in Init and never
        /// removes them, so each id gets one tile for the life of the page, and a rebuild reuses it.
        /// </summary>
        private List<SubDutTbItem> _items = new List<SubDutTbItem>();

        private bool _loaded;

        public DutContainer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The number of tiles shown.
        /// </summary>
        public int Count
        {
            get
            {
                return tbVArea.Items.Count;
            }
        }

        /// <summary>
        /// Call once. The first tile is selected when the page is first shown.
        /// </summary>
        public void Init()
        {
            tbVArea.Init();
            Build();

            this.Load += (o, e) =>
            {
                _loaded = true;
                SelectFirst();
            };

            OptionHelper.PropertyChanged += OptionHelper_PropertyChanged;
        }

        private void OptionHelper_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "DutCount")
            {
                return;
            }

            Action rebuild = () =>
            {
                Build();
                if (_loaded)
                {
                    SelectFirst();
                }
            };

            if (this.InvokeRequired)
            {
                this.BeginInvoke(rebuild);
            }
            else
            {
                rebuild();
            }
        }

        /// <summary>
        /// Shows the tiles of ids 0 to DutCount - 1, making (and initialising) only those that do
        /// not exist yet. DutCount is kept within 1..MaxDutCount, the DUT slots that exist.
        /// </summary>
        private void Build()
        {
            int count = Math.Max(1, Math.Min(OptionHelper.Instance.DutCount, OptionHelper.Instance.MaxDutCount));

            tbVArea.SuspendLayout();
            tbVArea.ClearItem();
            for (int i = 0; i < count; i++)
            {
                if (i == _items.Count)
                {
                    SubDutTbItem item = new SubDutTbItem(i);
                    item.Init();
                    ShowNumber(item, i);
                    _items.Add(item);
                }
                tbVArea.AddItem(_items[i]);
            }
            tbVArea.ColCnt = Math.Min(count, MaxColumns);
            tbVArea.FlushView();
            tbVArea.ResumeLayout(true);
        }

        /// <summary>
        /// The tile shows no number of its own, so its title-bar label gets "DUT1", "DUT2"...
        /// </summary>
        private static void ShowNumber(SubDutTbItem item, int id)
        {
            Control[] found = item.Controls.Find("lb_icon", true);
            if (found.Length > 0)
            {
                found[0].Text = "DUT" + (id + 1);
            }
        }

        private void SelectFirst()
        {
            if (_items.Count > 0)
            {
                _items[0].SetItemSelected();
            }
        }
    }
}
