/*
 * Builds a settings workspace with one Port, PowerSupply and Instrument editor per slot, up to
 * OptionHelper's MaxDutCount, and shows only as many slots as the chosen DUT count. Init has to
 * run first, because it creates the per-slot arrays that InitData, InitLayout and the count
 * handler index. An edit in any editor raises SettingChanged, which sets _changed so that hiding
 * the form can warn about unapplied edits. Apply validates each editor type and pushes the data
 * through FrameworkConfig and DutManagerHelper, while Reset reloads it. Application events switch
 * the Apply button and report environment results, marshalled onto the UI thread.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Global.GUIHelp;
using Renbevia.IUI;
using Renbevia.ServerHelp;
using Renbevia.Framework;
using Renbevia.Option;
using Renbevia;

namespace SettingPlugin
{
    [WorkspaceAttb(51, "SETTINGS", "0.0.0.0", "Setting.png")]
    public partial class FrmSetting : Form, Renbevia.IUI.IUiWorkspace
    {
        /// <summary>
        /// Set by an editor's SettingChanged or by a count change. Cleared by InitData and by
        /// Apply. Read only when the form becomes hidden.
        /// </summary>
        private bool _changed;
        private Port[] _port;
        private PowerSupply[] _powerSupply;
        private Instrument[] _instrument;
        /// <summary>
        /// Starts true, so environment-status events that arrive before the first Apply are
        /// dropped. Apply clears it and nothing sets it back.
        /// </summary>
        private bool _ignore = true;

        public FrmSetting()
        {
            InitializeComponent();
        }

        public WorkspaceAttb Attb
        {
            get;
            set;
        }

        public void Init()
        {
            // Called before any Port instance is constructed in the loop below.
            Port.StaticInit();

            // The form reloads its image on an instrument type change. Each Instrument also
            // subscribes on its own inside the loop.
            FrameworkConfig.InsTypeChanged += new Action(DataLayer_InsTypeChanged);
            // Every loop in this class walks the full MaxDutCount length, including slots hidden
            // by the current count.
            _port = new Port[OptionHelper.Instance.MaxDutCount];
            _powerSupply = new PowerSupply[OptionHelper.Instance.MaxDutCount];
            _instrument = new Instrument[OptionHelper.Instance.MaxDutCount];
            // Drops the four resource-defined items from the designer in favour of numbers
            // generated here.
            comboBox_count.Items.Clear();
            for (int i = 0; i < OptionHelper.Instance.MaxDutCount; i++)
            {
                // Items run from 1 to MaxDutCount, so SelectedIndex is always the DUT count minus
                // one. For example, with MaxDutCount 4 the items are 1 to 4, and index 2 means
                // three DUTs.
                comboBox_count.Items.Add(i + 1);
                _port[i] = new Port();
                // Ids are 1-based, matching the numbers shown in the combo box.
                _port[i].Id = i + 1;
                _port[i].Init();
                _port[i].SettingChanged += OnSettingChanged;
                flowLayoutPanel_port.Controls.Add(_port[i]);

                _instrument[i] = new Instrument();
                _instrument[i].Id = i + 1;
                _instrument[i].Init();
                _instrument[i].SettingChanged += OnSettingChanged;
                flowLayoutPanel_instrument.Controls.Add(_instrument[i]);

                _powerSupply[i] = new PowerSupply();
                _powerSupply[i].Id = i + 1;
                _powerSupply[i].Init();
                _powerSupply[i].SettingChanged += OnSettingChanged;
                flowLayoutPanel_powersupply.Controls.Add(_powerSupply[i]);
                FrameworkConfig.InsTypeChanged += _instrument[i].InsTypeChanged;
            }

            moduleTitle_port.Init();
            moduleTitle_powersupply.Init();
            moduleTitle_instrument.Init();
            moduleTitle_instrument.SettingChanged += OnSettingChanged;
            // Wires left clicks on labels and containers to move focus to
            // flowLayoutPanel_Container. label_image is a PictureBox, which the tree walk does not
            // match, so it is wired on the next line.
            InitMouseClick(this.Controls);
            label_image.MouseClick += new MouseEventHandler(flowLayoutPanel_Container_MouseClick);
            // Without the Setting bit, the count and Apply controls are locked.
            if ((OptionHelper.Instance.Privilege & Privilege.Setting) != Privilege.Setting)
            {
                comboBox_count.Enabled = false;
                button_apply.Enabled = false;
            }
            // Runs after every array slot exists, because it indexes all of them and selects the
            // count, which sets slot visibility.
            InitData();
            OptionHelper.Instance.RegisterFontEvent(Renbevia.Option.Page.Page_Setting, "Label: Dut Count",
                label_dutCount, "Font", "ForeColor", "BackColor");
            OptionHelper.Instance.RegisterFontEvent(Renbevia.Option.Page.Page_Setting, "ComBo: Dut Count",
                comboBox_count, "Font", "ForeColor", "");
            OptionHelper.Instance.RegisterFontEvent(Renbevia.Option.Page.Page_Setting, "Button: Title", button_reset, "Font", "ForeColor", "");
            OptionHelper.Instance.RegisterFontEvent(Renbevia.Option.Page.Page_Setting, "Button: Title", button_apply, "Font", "ForeColor", "");

            // Finish-setting re-enables Apply and working disables it. Environment status shows a
            // result, and init status reloads the editors from configuration.
            App.Instance.AppEvent[(int)DataLayerEvent.Type_Setting].RegistEvent(Renbevia.ServerHelp.EventId.Event_Id_APPLICATION_FINISH_SETTING, OnAppFrameworkEnd);
            App.Instance.AppEvent[(int)DataLayerEvent.Type_Setting].RegistEvent(Renbevia.ServerHelp.EventId.Event_Id_APPLICATION_WORKING, OnAppFrameworkWorking);
            App.Instance.AppEvent[(int)DataLayerEvent.Type_Equipment].RegistEvent(Renbevia.ServerHelp.EventId.Event_Id_INTIT_ENVIRONMENT_STATUS, OnInitEnvironmentStatus);
            App.Instance.AppEvent[(int)DataLayerEvent.Type_Equipment].RegistEvent(Renbevia.ServerHelp.EventId.Event_Id_INIT_STATUS, UpdateSetting);
        }

        private void OnSettingChanged()
        {
            _changed = true;
        }

        /// <summary>
        /// Success shows a toast. Any other state shows a modal error box with e.Data as its text
        /// and SubId plus one in its title, so SubId 0 appears as 1. Because Invoke is synchronous,
        /// the raising thread waits until the box is closed.
        /// </summary>
        void OnInitEnvironmentStatus(object sender, AppEventArgs e)
        {
            if (_ignore)
                return;

            if (e.State == EventState.Ok)
            {
                if (InvokeRequired)
                {
                    Invoke(new Action(() =>
                    {
                        Toast.MakeText(LanguageHelp.GetString("Init_Enviroment_ok"));
                    }));
                }
                else
                {
                    Toast.MakeText(LanguageHelp.GetString("Init_Enviroment_ok"));
                }
                return;
            }

            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    MessageBox.Show((string)e.Data,
                            string.Format(LanguageHelp.GetString("init_environment_failed"), (int)e.SubId + 1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }
            else
            {
                MessageBox.Show((string)e.Data,
                        string.Format(LanguageHelp.GetString("init_environment_failed"), (int)e.SubId + 1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
          
        }

        /// <summary>
        /// Apply stays disabled until OnAppFrameworkEnd finds the conditions to turn it back on.
        /// </summary>
        void OnAppFrameworkWorking(object sender, AppEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    button_apply.Enabled = false;
                }));
            }
            else
            {
                button_apply.Enabled = false;
            }

        }
        void OnAppFrameworkEnd(object sender, AppEventArgs e)
        {
            // Apply is re-enabled only with the Setting bit and when no slot up to MaxDutCount is
            // still running. One slot finishing while another runs leaves it disabled.
            if ((OptionHelper.Instance.Privilege & Privilege.Setting) != Privilege.Setting)
                return;
            for (int i = 0; i < OptionHelper.Instance.MaxDutCount; i++)
            {
                if (DutManagerHelper.Instance.IsRunning(i))
                    return;
            }

            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    button_apply.Enabled = true;
                }));
            }
            else
            {
                button_apply.Enabled = true;
            }
        }

        void InitData()
        {
            // A DutCount above MaxDutCount gives an index past the last item, which the ComboBox
            // rejects with an exception. Choosing a new index raises
            // comboBox_count_SelectedIndexChanged, which sets slot visibility.
            comboBox_count.SelectedIndex = OptionHelper.Instance.DutCount - 1;
            for (int i = 0; i < OptionHelper.Instance.MaxDutCount; i++)
            {
                _port[i].InitData();
                _powerSupply[i].InitData();
                _instrument[i].InitData();
            }
            moduleTitle_instrument.InitData();
            // Image.FromFile throws if the path does not exist. The image replaced is disposed.
            using (label_image.Image)
            {
                label_image.Image = Image.FromFile(FrameworkConfig.InstrumentData.ImagePath);
            }
            // This has to come last, because selecting the count above can fire the count handler,
            // which marks the form changed.
            _changed = false;
        }

        /// <summary>
        /// Reloads the image after an instrument type change and disposes the old one, as InitData
        /// does.
        /// </summary>
        void DataLayer_InsTypeChanged()
        {
            using (label_image.Image)
            {
                label_image.Image = Image.FromFile(Renbevia.Framework.FrameworkConfig.InstrumentData.ImagePath);
            }
        }

        public void OnUpdate(object o, UsrEvArgs e)
        {
        }

        /// <summary>
        /// The new count is written to OptionHelper at once, before Apply. Slot i (0-based) is
        /// shown when i is at most SelectedIndex. For example, index 1 shows slots 0 and 1 and
        /// hides 2 onward, and index -1 hides all slots.
        /// </summary>
        private void comboBox_count_SelectedIndexChanged(object sender, EventArgs e)
        {
            OptionHelper.Instance.DutCount = comboBox_count.SelectedIndex + 1;
            for (int i = 0; i < OptionHelper.Instance.MaxDutCount; i++)
            {
                if (comboBox_count.SelectedIndex < i)
                {
                    _port[i].Visible = false;
                    _powerSupply[i].Visible = false;
                    _instrument[i].Visible = false;
                }
                else
                {
                    _port[i].Visible = true;
                    _powerSupply[i].Visible = true;
                    _instrument[i].Visible = true;
                }
            }
            // Counts as an unapplied edit, except when InitData clears the flag afterwards.
            OnSettingChanged();
        }

        /// <summary>
        /// Recurses only through ScrollableControl children such as panels and user controls.
        /// Labels get the handler but are not descended into. Buttons, combo boxes and the
        /// PictureBox are not matched.
        /// </summary>
        private void InitMouseClick(Control.ControlCollection controls)
        {
            foreach (Control item in controls)
            {
                if (item is Label)
                {
                    item.MouseClick += new MouseEventHandler(flowLayoutPanel_Container_MouseClick);
                }
                else if (item is ScrollableControl)
                {
                    item.MouseClick += new MouseEventHandler(flowLayoutPanel_Container_MouseClick);
                    InitMouseClick(item.Controls);
                }
            }
        }

        private void flowLayoutPanel_Container_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click takes focus. Other buttons are ignored.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
                flowLayoutPanel_Container.Focus();
        }

        /// <summary>
        /// Sizes the title and editor widths from the container width. Shown and SizeChanged also
        /// call this. Above 950 px, port and power supply share a row 46/54 after margins and a
        /// fixed 30 px. For example, width 1000 with 3 px margins gives 958 px, split into 440 and
        /// 517, and integer division drops a pixel. Otherwise each editor takes the full width and
        /// wraps onto its own row.
        /// </summary>
        protected override void InitLayout()
        {
            int width = flowLayoutPanel_Container.Width;
            int other;
            int labelWidth = 30;
            if (width > 950)
            {
                other = flowLayoutPanel_port.Margin.Left + flowLayoutPanel_port.Margin.Right +
                    flowLayoutPanel_powersupply.Margin.Left + flowLayoutPanel_powersupply.Margin.Right;
                int port = (width - other - labelWidth) * 46 / 100;
                moduleTitle_port.Width = port;
                for (int i = 0; i < OptionHelper.Instance.MaxDutCount; i++)
                {
                    _port[i].Width = port;
                }

                int powersupply = (width - other - labelWidth) * 54 / 100;
                moduleTitle_powersupply.Width = powersupply;
                for (int i = 0; i < OptionHelper.Instance.MaxDutCount; i++)
                {
                    _powerSupply[i].Width = powersupply;
                }
            }
            else
            {
                other = flowLayoutPanel_port.Margin.Left +
                    flowLayoutPanel_port.Margin.Right;
                int port = width - other - labelWidth;
                moduleTitle_port.Width = port;
                for (int i = 0; i < OptionHelper.Instance.MaxDutCount; i++)
                {
                    _port[i].Width = port;
                }
                other = flowLayoutPanel_powersupply.Margin.Left +
                      flowLayoutPanel_powersupply.Margin.Right;
                int powersupply = width - other - labelWidth;
                moduleTitle_powersupply.Width = powersupply;
                for (int i = 0; i < OptionHelper.Instance.MaxDutCount; i++)
                {
                    _powerSupply[i].Width = powersupply;
                }
            }

            // Instruments always take the full width less their own margins and the same 30 px.
            other = flowLayoutPanel_instrument.Margin.Left +
                  flowLayoutPanel_instrument.Margin.Right;
            int ins = width - other - labelWidth;
            moduleTitle_instrument.Width = ins;
            for (int i = 0; i < OptionHelper.Instance.MaxDutCount; i++)
            {
                _instrument[i].Width = ins;
            }

            // Centres the image by giving it half the free width as a left margin. For example, a
            // width of 1000 and an image of 400 give a margin of 300.
            other = width - label_image.Width;
            label_image.Margin = new Padding(0);
            // The margin is zeroed first, so the Top and Bottom values read back here are 0.
            label_image.Margin = new Padding(other / 2, label_image.Margin.Top, 0, label_image.Margin.Bottom);
        }

        private void FrmSetting_Shown(object sender, EventArgs e)
        {
            InitLayout();

            // Logs the same exception that Apply logs when ApplyConfig fails.
            if (!DutManagerHelper.Instance.Enable)
            {
                RenbeviaExceptionHelper.Add(new RenbeviaException(-1,
                    "Init Environment Fail", 4294967294u,
                    DateTime.Now, "S0091"));
            }
        }

        private void flowLayoutPanel_Container_SizeChanged(object sender, EventArgs e)
        {
            InitLayout();
        }

        private void button_apply_Click(object sender, EventArgs e)
        {
            bool isOk = true;

            // The && chain stops at the first failing check, so later editor types are not
            // checked.
            isOk = isOk && Port.CheckValid();
            isOk = isOk && PowerSupply.CheckValid();
            isOk = isOk && Instrument.CheckValid();

            if (!isOk)
                return;

            // Both flags change before the config is pushed, so _changed is cleared even if
            // ApplyConfig then fails. Later environment-status events are no longer ignored.
            _changed = false;
            _ignore = false;
            FrameworkConfig.ApplyData();

            if (!DutManagerHelper.Instance.ApplyConfig())
            {
                RenbeviaExceptionHelper.Add(new RenbeviaException(-1,
                    "Init Environment Fail", 4294967294u,
                    DateTime.Now, "S0091"));
                return;
            }
            // Reached only when ApplyConfig succeeds.
            Instrument.CheckVersion();
        }

        private void button_reset_Click(object sender, EventArgs e)
        {
            // Configuration is reloaded first so that InitData fills the editors from the fresh
            // values.
            FrameworkConfig.InitData();
            InitData();
        }

        private void FrmSetting_VisibleChanged(object sender, EventArgs e)
        {
            flowLayoutPanel_Container.Focus();

            // Hiding the form with unapplied edits shows a reminder. Showing it only moves focus.
            if (!Visible && _changed)
                Toast.MakeText(LanguageHelp.GetString("Setting_Changed"));
        }

        /// <summary>
        /// Reloads every editor from configuration on the UI thread.
        /// </summary>
        private void UpdateSetting(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    InitData();
                }));
            }
            else
            {
                InitData();
            }
        }
    }
}
