using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Global.GUIHelp;
using Renbevia.Framework;
using Renbevia.Instrument;
using Renbevia.Option;

namespace SettingPlugin
{
    /// <summary>
    /// Heading of the instrument section: the title with a dashed underline, like ModuleTitle, and
    /// a combo box that chooses the tester model for all DUT slots.
    /// </summary>
    public partial class InstrumentTitle : UserControl
    {
        /// <summary>
        /// Raised after the user has chosen another tester model.
        /// </summary>
        internal Action SettingChanged;

        public InstrumentTitle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists every tester model once. Without the Setting privilege the model cannot be
        /// changed.
        /// </summary>
        internal void Init()
        {
            label1.Text = LanguageHelp.GetString("Instrument");

            comboBox_instrument.Items.Clear();
            foreach (InstrumentData data in FrameworkConfig.Instruments)
            {
                comboBox_instrument.Items.Add(data.Name);
            }

            if ((OptionHelper.Instance.Privilege & Privilege.Setting) != Privilege.Setting)
            {
                comboBox_instrument.Enabled = false;
            }

            OptionHelper.Instance.RegisterFontEvent(Page.Page_Setting, "Label: Module Title",
                this, "Font", "ForeColor", "BackColor");
            OptionHelper.Instance.RegisterFontEvent(Page.UI, "ComBo: All",
                comboBox_instrument, "Font", "ForeColor", "BackColor");
        }

        /// <summary>
        /// Shows the current model. The change handler ignores the current model, so this raises
        /// nothing.
        /// </summary>
        internal void InitData()
        {
            comboBox_instrument.SelectedIndex = comboBox_instrument.Items.IndexOf(FrameworkConfig.InstrumentData.Name);
        }

        private void comboBox_instrument_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_instrument.SelectedIndex == -1)
            {
                return;
            }

            string name = (string)comboBox_instrument.SelectedItem;
            if (name == FrameworkConfig.InstrumentData.Name)
            {
                return;
            }

            // The rows reset their port mapping and the page shows the new picture through
            // FrameworkConfig.InsTypeChanged.
            FrameworkConfig.SelectInstrument(name);

            if (SettingChanged != null)
            {
                SettingChanged();
            }
        }

        /// <summary>
        /// Draws the same 2 px dashed underline as ModuleTitle in the bottom 2 px that Padding
        /// reserves.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Pen pen = new Pen(ForeColor, 2);
            pen.DashStyle = DashStyle.Custom;
            pen.DashPattern = new float[] { 2f, 1f };
            e.Graphics.DrawLine(pen, 0, Height - 1, Width, Height - 1);
        }
    }
}
