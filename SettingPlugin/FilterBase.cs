/*
 * Hosts a Select All checkbox and a Same TXRX checkbox for a band filter whose data comes from a
 * mode info that a subclass sets before calling Init. Init takes the band list from that mode info
 * and keeps the Same TXRX box in step with its SameTRXLoss value in both directions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MetroFramework.Components;
using MetroFramework.Controls;


namespace SettingPlugin
{
    internal partial class FilterBase : UserControl
    {
        private List<CheckBox> _list;

        protected internal ModeInfoBase _modeInfo;

        protected internal ModeInfoBase.BandInfo[] _bandInfo;
        public FilterBase()
        {
            InitializeComponent();
            _list = new List<CheckBox>();
        }

        public virtual void Init()
        {

            // Without a mode info there is nothing to act on, so both checkboxes are hidden.
            if (_modeInfo != null)
            {
                _bandInfo = _modeInfo.MyBandInfo;
                _modeInfo.SameTRXLossChanged += SameTRXLossChanged;
                // Syncs once now; setting Checked may fire checkBox_sameTRX_CheckedChanged, which
                // only writes back the value just read.
                SameTRXLossChanged();
            }
            else
            {
                checkBox_SelectAll.Visible = false;
                checkBox_sameTRX.Visible = false;
            }
        }

        private void SameTRXLossChanged()
        {
            checkBox_sameTRX.Checked = _modeInfo.SameTRXLoss;
        }

        private void checkBox_SelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Depends on _bandInfo having been filled by Init; sets Select on every band to match
            // the box.
            if (checkBox_SelectAll.CheckState == CheckState.Checked)
            {
                foreach (ModeInfoBase.BandInfo info in _bandInfo)
                {
                    info.Select = true;
                }
            }
            else
            {
                foreach (ModeInfoBase.BandInfo info in _bandInfo)
                {
                    info.Select = false;
                }
            }
        }


        private void checkBox_sameTRX_CheckedChanged(object sender, EventArgs e)
        {
            _modeInfo.SameTRXLoss = checkBox_sameTRX.Checked;
        }
    }
}
