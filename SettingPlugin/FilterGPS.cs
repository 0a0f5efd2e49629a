/*
 * A GPS filter that binds one checkbox to the first band of the GPS mode info.
 */
using System.Windows.Forms;
using MetroFramework.Components;
using MetroFramework.Controls;


namespace SettingPlugin
{
    internal partial class FilterGPS : FilterBase
    {
        public FilterGPS()
        {
            InitializeComponent();
        }
        public override void Init()
        {
            // Must be set before base.Init, which reads it to fill _bandInfo.
            this._modeInfo = ModeInfoGPS.Instance;
            base.Init();

            _checkbox_GPS.DataBindings.Add("Checked", _bandInfo[0], "Select", false, DataSourceUpdateMode.OnPropertyChanged);
            _bandInfo[0].Select = true;
        }
    }
}
