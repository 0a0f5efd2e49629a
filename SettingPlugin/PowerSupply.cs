/*
 * A settings row that edits one task's power-supply entry (driver type, GPIB id, GPIB address, IP
 * and voltage) taken from FrameworkConfig.TaskConfig. The caller sets Id first, then calls Init to
 * apply privilege locking and font registration, then InitData to load the entry into the
 * controls. The combo handler stores the driver type and shows only the fields that type uses.
 * Each Leave handler checks its field, restores the stored value on bad input, and otherwise
 * writes the change into the entry and raises SettingChanged. Every constructed row joins a static
 * list that CheckValid scans across rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Global.GUIHelp;
using Renbevia.Framework;
using Renbevia.Instrument;
using Renbevia.Option;


namespace SettingPlugin
{
    public partial class PowerSupply : UserControl
    {
        /// <summary>
        /// Zero-based index into FrameworkConfig.TaskConfig; Id exposes it one-based.
        /// </summary>
        private int _id;
        /// <summary>
        /// Entry loaded by InitData; every change handler writes into it, so InitData must run
        /// before any user edit.
        /// </summary>
        private FrameworkTaskConfig _data;
        /// <summary>
        /// Shared by all rows; the constructor adds each instance, and CheckValid skips rows that
        /// are not Visible.
        /// </summary>
        private static List<PowerSupply> _collection = new List<PowerSupply>();

        /// <summary>
        /// Raised after a driver-type selection and after any field edit that actually changes the
        /// stored value.
        /// </summary>
        internal Action SettingChanged;

        public int Id
        {
            get
            {
                // Example: _id 0 gives Id 1.
                return _id + 1;
            }
            set
            {
                _id = value - 1;
                label_id.Text = value.ToString();
                // Darkens each row a little: Id 1 gives 245, Id 3 gives 235. The shade stays
                // within 0–255 only for values up to 50.
                int shade = 255 - 5 * (value + 1);
                BackColor = Color.FromArgb(shade, shade, shade);
            }
        }

        /// <summary>
        /// Registration here makes the row visible to CheckValid from construction on.
        /// </summary>
        public PowerSupply()
        {
            InitializeComponent();
            _collection.Add(this);
        }

        internal void Init()
        {
            // Without the Setting privilege every input is disabled and the white input panels are
            // greyed, so the row becomes read-only.
            if ((OptionHelper.Instance.Privilege & Privilege.Setting) == 0)
            {
                comboBox_type.Enabled = false;
                panel_address.Enabled = false;
                panel_gpibid.Enabled = false;
                panel_voltage.Enabled = false;
                ipControl_ip.Enabled = false;

                panel_address.BackColor = Color.FromArgb(240, 240, 240);
                panel_gpibid.BackColor = Color.FromArgb(240, 240, 240);
                panel_voltage.BackColor = Color.FromArgb(240, 240, 240);
            }

            // Each control is tied to a named style group, presumably so a later style change can
            // reapply its font and colours.
            OptionHelper.Instance.RegisterFontEvent(Page.Line, "Label: All", this.label_gpibid, "Font", "ForeColor", "BackColor");
            OptionHelper.Instance.RegisterFontEvent(Page.Line, "Label: All", this.label_address, "Font", "ForeColor", "BackColor");
            OptionHelper.Instance.RegisterFontEvent(Page.Line, "Label: All", this.label_voltage, "Font", "ForeColor", "BackColor");
            OptionHelper.Instance.RegisterFontEvent(Page.Line, "Label: All", this.label_unit, "Font", "ForeColor", "BackColor");
            OptionHelper.Instance.RegisterFontEvent(Page.Line, "Label: Row Header", this.label_id, "Font", "ForeColor", "BackColor");
            OptionHelper.Instance.RegisterFontEvent(Page.Line, "ComBo: All", this.comboBox_type, "Font", "ForeColor", "BackColor");
            OptionHelper.Instance.RegisterFontEvent(Page.Line, "Text: All", this.textBox_gpibid, "Font", "ForeColor", "BackColor");
            OptionHelper.Instance.RegisterFontEvent(Page.Line, "Text: All", this.textBox_address, "Font", "ForeColor", "BackColor");
            OptionHelper.Instance.RegisterFontEvent(Page.Line, "Text: All", this.textBox_voltage, "Font", "ForeColor", "BackColor");
        }

        internal void InitData()
        {
            // Depends on Id already being set, since _id comes only from the Id setter.
            _data = FrameworkConfig.TaskConfig[_id];
            // Setting SelectedIndex raises SelectedIndexChanged only when the index differs, which
            // stores the type back, adjusts visibility and raises SettingChanged. A type not
            // listed here leaves the selection unchanged.
            switch (_data.PsDriverType)
            {
                case DriverType.GpibNi: comboBox_type.SelectedIndex = 0; break;
                case DriverType.GpibVisa: comboBox_type.SelectedIndex = 1; break;
                case DriverType.LAN: comboBox_type.SelectedIndex = 2; break;
                case DriverType.Dummy: comboBox_type.SelectedIndex = 3; break;
            }
            textBox_gpibid.Text = _data.PsGpibId.ToString();
            textBox_address.Text = _data.PsGpibAddr.ToString();
            // One decimal place, e.g. 5 shows as "5.0".
            textBox_voltage.Text = string.Format("{0:F1}", _data.PsVoltage);
            ipControl_ip.IP = _data.PsIp;
        }

        private void comboBox_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cases follow the Items order set in the designer: NI488.2, Visa, LAN, Dummy.
            switch (comboBox_type.SelectedIndex)
            {
                case 0:
                    {
                        _data.PsDriverType = DriverType.GpibNi;
                        label_gpibid.Visible = true;
                        label_address.Visible = true;
                        label_voltage.Visible = true;
                        label_unit.Visible = true;
                        panel_gpibid.Visible = true;
                        panel_address.Visible = true;
                        panel_voltage.Visible = true;
                        label_ip.Visible = false;
                        ipControl_ip.Visible = false;
                    }
                    break;
                case 1:
                    {
                        _data.PsDriverType = DriverType.GpibVisa;
                        label_gpibid.Visible = true;
                        label_address.Visible = true;
                        label_voltage.Visible = true;
                        label_unit.Visible = true;
                        panel_gpibid.Visible = true;
                        panel_address.Visible = true;
                        panel_voltage.Visible = true;
                        label_ip.Visible = false;
                        ipControl_ip.Visible = false;
                    }
                    break;
                case 2:
                    {
                        // LAN hides the GPIB id and address and shows the IP and voltage fields.
                        _data.PsDriverType = DriverType.LAN;
                        label_gpibid.Visible = false;
                        label_address.Visible = false;
                        label_voltage.Visible = true;
                        label_unit.Visible = true;
                        panel_gpibid.Visible = false;
                        panel_address.Visible = false;
                        panel_voltage.Visible = true;
                        label_ip.Visible = true;
                        ipControl_ip.Visible = true;
                    }
                    break;
                case 3:
                    {
                        // Dummy hides every input, leaving only the row number and the type
                        // selector.
                        _data.PsDriverType = DriverType.Dummy;
                        label_gpibid.Visible = false;
                        label_address.Visible = false;
                        label_voltage.Visible = false;
                        label_unit.Visible = false;
                        panel_gpibid.Visible = false;
                        panel_address.Visible = false;
                        panel_voltage.Visible = false;
                        label_ip.Visible = false;
                        ipControl_ip.Visible = false;
                    }
                    break;


            }
            if (SettingChanged != null)
                SettingChanged();
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // Height is pinned to 31 whatever the layout asks for, matching the designed row
            // height.
            base.SetBoundsCore(x, y, width, 31, specified);
        }

        private void comboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The index is -1 when there is no item to draw, which would fail the Items lookup
            // below.
            if (e.Index == -1)
                return;

            e.DrawBackground();
            e.DrawFocusRectangle();
            using (StringFormat sf = new StringFormat())
            using (SolidBrush brush = new SolidBrush(e.ForeColor))
            {
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(((ComboBox)sender).Items[e.Index].ToString(), e.Font, brush, e.Bounds, sf);
            }
        }

        private void textBox_gpibid_Leave(object sender, EventArgs e)
        {
            // Accepts one or two digits only (0–99). Signs, spaces and empty text are rejected, so
            // the uint.Parse below cannot fail.
            if (!Regex.IsMatch(textBox_gpibid.Text, @"^\d{1,2}$"))
            {
                Toast.MakeText(LanguageHelp.GetString("invalid_var"));
                textBox_gpibid.Text = _data.PsGpibId.ToString();
                return;
            }
            uint gpibid = uint.Parse(textBox_gpibid.Text);
            // Comparing first keeps SettingChanged from firing when focus merely passes through
            // unchanged.
            if (_data.PsGpibId != gpibid)
            {
                _data.PsGpibId = gpibid;
                if (SettingChanged != null)
                    SettingChanged();
            }
        }

        private void textBox_address_Leave(object sender, EventArgs e)
        {
            // Accepts a single digit 0–9 or two digits starting with 0–2, i.e. 0–29. For example
            // "7" and "29" pass, while "30" is rejected.
            if (!Regex.IsMatch(textBox_address.Text, @"^[0-9]$|^[0-2]\d$"))
            {
                Toast.MakeText(LanguageHelp.GetString("invalid_var"));
                textBox_address.Text = _data.PsGpibAddr.ToString();
                return;
            }
            uint address = uint.Parse(textBox_address.Text);
            if (_data.PsGpibAddr != address)
            {
                _data.PsGpibAddr = address;
                if (SettingChanged != null)
                    SettingChanged();
            }
        }

        private void textBox_voltage_Leave(object sender, EventArgs e)
        {
            double voltage;
            // Parsed with the current culture and not range-checked here; values above 5 are only
            // questioned later by CheckValid.
            if (!double.TryParse(textBox_voltage.Text, out voltage))
            {
                Toast.MakeText(LanguageHelp.GetString("invalid_var"));
                // Restored with plain ToString, so 5 shows as "5" rather than the "5.0" InitData
                // writes.
                textBox_voltage.Text = _data.PsVoltage.ToString();
                return;
            }
            if (_data.PsVoltage != voltage)
            {
                _data.PsVoltage = voltage;
                if (SettingChanged != null)
                    SettingChanged();
            }
        }

        /// <summary>
        /// Returns false if the user cancels a high-voltage prompt, or if two visible rows with the
        /// same GPIB driver type share both GPIB id and address. Otherwise it returns true.
        /// </summary>
        internal static bool CheckValid()
        {
            foreach (var row in _collection)
            {
                if (!row.Visible)
                    continue;

                var rowData = FrameworkConfig.TaskConfig[row._id];
                // The check is strictly above 5, so exactly 5.0 passes without a prompt, and Dummy
                // rows are never prompted.
                if (rowData.PsDriverType != DriverType.Dummy && rowData.PsVoltage > 5)
                    if (MessageBox.Show(LanguageHelp.GetString("High_voltage"), string.Format("DUT{0}", row._id + 1), MessageBoxButtons.OKCancel) != DialogResult.OK)
                        return false;

                // Every ordered pair is examined, but the first conflict returns immediately, so
                // only one message appears.
                foreach (var other in _collection)
                {
                    if (!other.Visible)
                        continue;

                    if (row == other)
                        continue;

                    var otherData = FrameworkConfig.TaskConfig[other._id];
                    if (rowData.PsDriverType != otherData.PsDriverType)
                        continue;

                    // Only the two GPIB types are compared; LAN and Dummy rows of the same type
                    // never conflict here.
                    switch (rowData.PsDriverType)
                    {
                        case DriverType.GpibNi:
                        case DriverType.GpibVisa:
                            {
                                if (rowData.PsGpibId == otherData.PsGpibId && rowData.PsGpibAddr == otherData.PsGpibAddr)
                                {
                                    // Both row numbers go into the message, e.g. rows 2 and 4
                                    // sharing id 0 and address 5.
                                    Toast.MakeText(string.Format("{0} {1} {2} {3}", LanguageHelp.GetString("PowerSupply"), row.Id, other.Id, LanguageHelp.GetString("Setting_conflict")));
                                    return false;
                                }
                            }
                            break;
                    }
                }
            }

            return true;
        }

        private void ipControl_ip_Leave(object sender, EventArgs e)
        {
            // An IP of 0 counts as empty and is rejected, restoring the stored address.
            if (ipControl_ip.IP == 0)
            {
                Toast.MakeText(LanguageHelp.GetString("invalid_var"));
                ipControl_ip.IP = _data.PsIp;
                return;
            }

            if (_data.PsIp != ipControl_ip.IP)
            {
                _data.PsIp = ipControl_ip.IP;
                if (SettingChanged != null)
                    SettingChanged();
            }
        }
    }
}
