/*
 * Shows and edits the connection settings of one DUT port as a single row: the port type (USB or
 * UART), the USB id, the UART COM port and the baud rate. The row's 1-based Id selects an entry of
 * FrameworkConfig.TaskConfig, and InitData loads that entry into the controls. From then on the
 * event handlers write each edit straight back into the same entry and raise SettingChanged.
 * StaticInit must run before any row's type is chosen, and Id must be set before InitData. Every
 * constructed row joins a shared static list, which CheckValid scans for a missing UART port or
 * ids shared between visible rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Global.GUIHelp;
using MetroFramework.Controls;
using Renbevia.Framework;
using Renbevia.Instrument;
using Renbevia.Option;

namespace SettingPlugin
{
    [Designer(typeof(FixedHeightDesigner))]
    public class Port : UserControl
    {
        private IContainer components;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label label_id;
        private ComboBox comboBox_type;
        private ComboBox comboBox_uart;
        private TextBox textBox_usb;
        private Label label_image;
        private ComboBox comboBox_baudrate;
        private Panel panel_usb;

        // Current port serial number, from 0
        int _id;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the controls out left to right in one unwrapped line; textBox_usb sits inside
        /// panel_usb so the borderless box keeps a white background that Init can grey out.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.label_id = new Label();
            this.label_image = new Label();
            this.comboBox_type = new ComboBox();
            this.comboBox_uart = new ComboBox();
            this.panel_usb = new Panel();
            this.textBox_usb = new TextBox();
            this.comboBox_baudrate = new ComboBox();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel_usb.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.label_id);
            this.flowLayoutPanel1.Controls.Add(this.label_image);
            this.flowLayoutPanel1.Controls.Add(this.comboBox_type);
            this.flowLayoutPanel1.Controls.Add(this.comboBox_uart);
            this.flowLayoutPanel1.Controls.Add(this.panel_usb);
            this.flowLayoutPanel1.Controls.Add(this.comboBox_baudrate);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Location = new Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(548, 31);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // label_id
            // 
            this.label_id.BackColor = Color.Transparent;
            this.label_id.Font = new Font("Microsoft Sans Serif", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label_id.ForeColor = Color.FromArgb(64, 64, 64);
            this.label_id.Location = new Point(3, 0);
            this.label_id.Name = "label_id";
            this.label_id.Size = new Size(66, 34);
            this.label_id.TabIndex = 0;
            this.label_id.Text = "1";
            this.label_id.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label_image
            // 
            this.label_image.Location = new Point(75, 4);
            this.label_image.Margin = new Padding(3, 4, 3, 3);
            this.label_image.Name = "label_image";
            this.label_image.Size = new Size(36, 24);
            this.label_image.TabIndex = 5;
            // 
            // comboBox_type
            // 
            this.comboBox_type.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox_type.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_type.FlatStyle = FlatStyle.Flat;
            this.comboBox_type.Font = new Font("Microsoft Sans Serif", 11.5F);
            this.comboBox_type.ForeColor = Color.FromArgb(64, 64, 64);
            this.comboBox_type.FormattingEnabled = true;
            this.comboBox_type.IntegralHeight = false;
            this.comboBox_type.ItemHeight = 15;
            this.comboBox_type.Items.AddRange(new object[] {
            "USB",
            "UART"});
            this.comboBox_type.Location = new Point(129, 5);
            this.comboBox_type.Margin = new Padding(15, 5, 15, 5);
            this.comboBox_type.Name = "comboBox_type";
            this.comboBox_type.Size = new Size(75, 21);
            this.comboBox_type.TabIndex = 1;
            this.comboBox_type.DrawItem += new DrawItemEventHandler(this.comboBox_DrawItem);
            this.comboBox_type.SelectedIndexChanged += new EventHandler(this.comboBox_type_SelectedIndexChanged);
            // 
            // comboBox_uart
            // 
            this.comboBox_uart.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox_uart.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_uart.FlatStyle = FlatStyle.Flat;
            this.comboBox_uart.Font = new Font("Microsoft Sans Serif", 11.5F);
            this.comboBox_uart.ForeColor = Color.FromArgb(64, 64, 64);
            this.comboBox_uart.FormattingEnabled = true;
            this.comboBox_uart.IntegralHeight = false;
            this.comboBox_uart.ItemHeight = 15;
            this.comboBox_uart.Location = new Point(234, 5);
            this.comboBox_uart.Margin = new Padding(15, 5, 15, 5);
            this.comboBox_uart.Name = "comboBox_uart";
            this.comboBox_uart.Size = new Size(100, 21);
            this.comboBox_uart.TabIndex = 2;
            this.comboBox_uart.DrawItem += new DrawItemEventHandler(this.comboBox_DrawItem);
            this.comboBox_uart.DropDown += new EventHandler(this.comboBox_uart_DropDown);
            this.comboBox_uart.SelectedIndexChanged += new EventHandler(this.comboBox_uart_SelectedIndexChanged);
            // 
            // panel_usb
            // 
            this.panel_usb.BackColor = Color.White;
            this.panel_usb.Controls.Add(this.textBox_usb);
            this.panel_usb.Location = new Point(364, 5);
            this.panel_usb.Margin = new Padding(15, 5, 15, 5);
            this.panel_usb.Name = "panel_usb";
            this.panel_usb.Size = new Size(100, 21);
            this.panel_usb.TabIndex = 7;
            // 
            // textBox_usb
            // 
            this.textBox_usb.BorderStyle = BorderStyle.None;
            this.textBox_usb.Font = new Font("Microsoft Sans Serif", 11.5F);
            this.textBox_usb.ForeColor = Color.FromArgb(64, 64, 64);
            this.textBox_usb.Location = new Point(3, 1);
            this.textBox_usb.Margin = new Padding(3, 1, 3, 1);
            this.textBox_usb.Name = "textBox_usb";
            this.textBox_usb.Size = new Size(100, 18);
            this.textBox_usb.TabIndex = 3;
            this.textBox_usb.Enter += new EventHandler(this.textBox_usb_Enter);
            this.textBox_usb.Leave += new EventHandler(this.textBox_usb_Leave);
            // 
            // comboBox_baudrate
            // 
            this.comboBox_baudrate.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox_baudrate.FlatStyle = FlatStyle.Flat;
            this.comboBox_baudrate.Font = new Font("Microsoft Sans Serif", 11.5F);
            this.comboBox_baudrate.ForeColor = Color.FromArgb(64, 64, 64);
            this.comboBox_baudrate.FormattingEnabled = true;
            this.comboBox_baudrate.IntegralHeight = false;
            this.comboBox_baudrate.ItemHeight = 15;
            this.comboBox_baudrate.Items.AddRange(new object[] {
            "115200",
            "230400",
            "460800",
            "921600",
            "2000000"});
            this.comboBox_baudrate.Location = new Point(494, 5);
            this.comboBox_baudrate.Margin = new Padding(15, 5, 15, 5);
            this.comboBox_baudrate.Name = "comboBox_baudrate";
            this.comboBox_baudrate.Size = new Size(85, 21);
            this.comboBox_baudrate.TabIndex = 6;
            this.comboBox_baudrate.DrawItem += new DrawItemEventHandler(this.comboBox_DrawItem);
            this.comboBox_baudrate.SelectedIndexChanged += new EventHandler(this.comboBox_baudrate_SelectedIndexChanged);
            this.comboBox_baudrate.Leave += new EventHandler(this.comboBox_baudrate_edit_changed);
            // 
            // Port
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "Port";
            this.Size = new Size(548, 31);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel_usb.ResumeLayout(false);
            this.panel_usb.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region FixedHeightDesigner

        /// <summary>
        /// Whatever height the designer or a parent layout asks for, the row is always 31 pixels
        /// high, matching the layout size; x, y and width pass through unchanged.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, 31, specified);
        }

        #endregion

        #region Static
        /// <summary>
        /// Shared by all rows; the type handler reads from it, so it is null until StaticInit has
        /// run.
        /// </summary>
        static ImageList _imageList;

        /// <summary>
        /// The icon keys match the type combo's item texts; Image.FromFile throws if either file is
        /// missing under App.ResPath.
        /// </summary>
        static public void StaticInit()
        {
            _imageList = new ImageList();
            _imageList.ImageSize = new Size(36, 24);
            _imageList.Images.Add("USB", Image.FromFile(App.ResPath + "/drawable/icon/USB.jpg"));
            _imageList.Images.Add("UART", Image.FromFile(App.ResPath + "/drawable/icon/UART.jpg"));
        }
        #endregion

        //Initialize GUI according to privilege, basic plan or advanced plan
        public void Init()
        {
            // Advanced settings
            if ((OptionHelper.Instance.Privilege & Privilege.Access) == Privilege.None)
            {
                // Without the Access bit every editor is disabled, and the USB panel is greyed to
                // look disabled too.
                comboBox_type.Enabled = false;
                comboBox_uart.Enabled = false;
                comboBox_baudrate.Enabled = false;
                panel_usb.Enabled = false;
                panel_usb.BackColor = Color.FromArgb(240, 240, 240);
            }

            OptionHelper.Instance.RegisterFontEvent(Page.SettingBackground, "Label: Row Header", label_id, "Font", "ForeColor", "BackColor");
            OptionHelper.Instance.RegisterFontEvent(Page.SettingBackground, "ComBo: All", comboBox_type, "Font", "ForeColor", "BackColor");
            OptionHelper.Instance.RegisterFontEvent(Page.SettingBackground, "ComBo: All", comboBox_uart, "Font", "ForeColor", "BackColor");
            OptionHelper.Instance.RegisterFontEvent(Page.SettingBackground, "ComBo: All", comboBox_baudrate, "Font", "ForeColor", "BackColor");
            OptionHelper.Instance.RegisterFontEvent(Page.SettingBackground, "Text: All", textBox_usb, "Font", "ForeColor", "BackColor");
        }

        // Display DUT port n information, n = serial number of the _id + 1 (user perspective)
        public int Id
        {
            // Id is 1-based for display while _id is the 0-based TaskConfig index, so setting Id
            // to 2 stores _id = 1.
            get { return _id + 1; }
            set
            {
                _id = value - 1;
                label_id.Text = value.ToString();

                // Rows get darker as Id grows: Id 1 gives 245 and Id 3 gives 235. Id must stay at
                // or below 50 to keep shade within 0..255.
                int shade = 255 - 5 * (value + 1);
                BackColor = Color.FromArgb(shade, shade, shade);
            }
        }

        /// <summary>
        /// The TaskConfig entry is edited in place, so each handler below changes the shared
        /// framework config directly.
        /// </summary>
        FrameworkTaskConfig _data;
        /// <summary>
        /// Rows are added here on construction and never removed; CheckValid walks this list.
        /// </summary>
        static List<Port> _collection = new List<Port>();
        public Port()
        {
            InitializeComponent();
            _collection.Add(this);
        }

        /// <summary>
        /// DUT settings initialization
        /// </summary>
        internal void InitData()
        {
            // _id must already be set through Id; it is assigned before the combo changes below
            // because those changes fire handlers that write into _data.
            _data = Renbevia.Framework.FrameworkConfig.TaskConfig[_id];
            if (_data.PortType == PortType.USB)
            {
                // Setting SelectedIndex fires comboBox_type_SelectedIndexChanged when the index
                // actually changes, which sets the icon and visibility and, for UART, lists the
                // ports.
                comboBox_type.SelectedIndex = 0;
            }
            else
            {
                comboBox_type.SelectedIndex = 1;
            }

            // A stored USB id of 0 means automatic and is shown as "Auto".
            if (_data.PortUsbId == 0)
            {
                textBox_usb.Text = "Auto";
            }
            else
            {
                textBox_usb.Text = _data.PortUsbId.ToString();
            }

            comboBox_baudrate.Text = _data.PortBaudrate.ToString();
        }

        //USB/UART pull-down menu was changed
        internal Action SettingChanged;
        private void comboBox_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is "USB" and 1 is "UART", following the item order; USB shows only the id
            // box, while UART shows the port list and baud rate.
            if (comboBox_type.SelectedIndex == 0)
            {
                label_image.Image = _imageList.Images["USB"];
                comboBox_uart.Visible = false;

                panel_usb.Visible = true;
                comboBox_baudrate.Visible = false;

                _data.PortType = PortType.USB;
            }
            else
            {
                label_image.Image = _imageList.Images["UART"];
                comboBox_uart.Visible = true;

                panel_usb.Visible = false;
                comboBox_baudrate.Visible = true;
                
                _data.PortType = PortType.UART;

                // Enum uart port
                EnumPort();

                // EnumPort keeps only the port shown before, so the saved port is put back
                // afterwards, and only if one was saved.
                if (!string.IsNullOrEmpty(_data.PortUartId))
                {
                    comboBox_uart.Text = _data.PortUartId;
                }
            }

            // Raised after every type change, including the one InitData causes.
            if (SettingChanged != null)
            {
                SettingChanged();
            }
        }


        private void textBox_usb_Enter(object sender, EventArgs e)
        {
            // The "Auto" label is turned into "0" on entry so the user edits a plain number.
            if (textBox_usb.Text == "Auto")
            {
                textBox_usb.Text = "0";
            }
        }

        private void textBox_usb_Leave(object sender, EventArgs e)
        {
            uint usb_id;

            // Non-numeric or negative text is rejected and the box reverts to the stored id as a
            // number; for example "-1" or "abc" shows the saved value again.
            if (uint.TryParse(textBox_usb.Text, out usb_id) == false)
            {
                Toast.MakeText("Invalid Value");
                textBox_usb.Text = _data.PortUsbId.ToString();
                return;
            }

            // Listeners are told only when the id really changes.
            if (_data.PortUsbId != usb_id)
            {
                _data.PortUsbId = usb_id;

                if (SettingChanged != null)
                {
                    SettingChanged();
                }
            }

            // A stored id of 0 is shown as "Auto" again whenever focus leaves.
            if (_data.PortUsbId == 0)
            {
                textBox_usb.Text = "Auto";
            }
        }

        /// <summary>
        /// Combobox drawing
        /// </summary>
        private void comboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index -1 comes with no item to draw, for example when the list is empty, so drawing
            // stops here.
            if (e.Index == -1)
            {
                return;
            }
            e.DrawBackground();
            e.DrawFocusRectangle();

            using (StringFormat sf = new StringFormat())
            using (SolidBrush brush = new SolidBrush(e.ForeColor))
            {
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Center;
                // Draws the item's text left-aligned and vertically centered in the item's fore
                // colour.
                e.Graphics.DrawString(((ComboBox)sender).Items[e.Index].ToString(), e.Font, brush, e.Bounds, sf);
            }
        }

        /// <summary>
        /// Select the UART port
        /// </summary>
        private void comboBox_uart_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Without a selection the stored port stays as it was, but SettingChanged is still
            // raised.
            if (comboBox_uart.SelectedIndex != -1)
            {
                _data.PortUartId = comboBox_uart.Text;
            }

            if (SettingChanged != null)
            {
                SettingChanged();
            }
        }
        
        /// <summary>
        /// Pull-down UART port
        /// </summary>
        private void comboBox_uart_DropDown(object sender, EventArgs e)
        {
            // The list is rebuilt on each open, so ports plugged in since the last look are
            // listed; the port chosen stays chosen.
            EnumPort();
        }

        /// <summary>
        /// Read serial port
        /// </summary>
        private void EnumPort()
        {
            // Each value under this key is a serial port name. When the key cannot be opened, the
            // current list is kept; else the port shown is chosen again once the list is rebuilt.
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("hardware\\devicemap\\serialcomm", false);
           
            if (key == null)
            {
                return;
            }

            // Read before Clear, because clearing the items also drops the current text.
            string selected = comboBox_uart.Text;
            comboBox_uart.Items.Clear();
            
            foreach (string sName in key.GetValueNames())
            {
                string strPort = (string)key.GetValue(sName); 
                // Only values containing "COM" in any case are kept, upper-cased, so "com3" is
                // listed as "COM3".
                if(strPort.ToUpper().IndexOf("COM") != -1)
                {
                    comboBox_uart.Items.Add(strPort.ToUpper());
                }
            }
            key.Close();
            comboBox_uart.Text = selected;
        }

        #region Baud rate

        //buadRate changed
        private void comboBox_baudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items are all numeric, so uint.Parse succeeds for any entry picked from the list.
            _data.PortBaudrate = uint.Parse(comboBox_baudrate.Text);
            if (SettingChanged != null)
            {
                SettingChanged();
            }
        }
        //buadRate changed
        private void comboBox_baudrate_edit_changed(object sender, EventArgs e)
        {
            uint baudrate;
            // The baud combo accepts typed text, so it is checked when focus leaves; "abc" shows a
            // toast and restores the stored rate.
            if (uint.TryParse(comboBox_baudrate.Text, out baudrate) == false)
            {
                Toast.MakeText("Invalid Value");
                comboBox_baudrate.Text = _data.PortBaudrate.ToString();
                return;
            }

            // Stored and announced on every valid leave, even when the value did not change.
            _data.PortBaudrate = baudrate;
            if (SettingChanged != null)
            {
                SettingChanged();
            }
        }
        #endregion

        #region Verify the USB ID

        /// <summary>
        /// Stops at the first problem it finds, shows a toast and returns false; hidden rows are
        /// ignored both as the row checked and as the other row compared.
        /// </summary>
        internal static bool CheckValid()
        {
            foreach (var row in _collection)
            {
                if (row.Visible == false)
                {
                    continue;
                }

                //UART is not selected
                if (row.comboBox_type.SelectedIndex == 1 
                    && row.comboBox_uart.SelectedIndex == -1)
                {
                    row.comboBox_uart.Focus();
                    Toast.MakeText("UART Port " + LanguageHelp.GetString("invalid_var"));
                    return false;
                }

                // Compares each pair of rows; a clash is seen from both sides, but the first one
                // found returns.
                foreach (var other in _collection)
                {
                    if (other.Visible == false)
                    {
                        continue;
                    }

                    if (row == other)
                    {
                        continue;
                    }

                    // Compares the stored config entries, not the control texts.
                    var rowData = FrameworkConfig.TaskConfig[row._id];
                    var otherData = FrameworkConfig.TaskConfig[other._id];
                    if (rowData.PortType != otherData.PortType)
                    {
                        continue;
                    }

                    //USB port ID conflict
                    if (rowData.PortType == PortType.USB)
                    {
                        // Two USB rows with the same id clash, so two rows both left at "Auto" (0)
                        // also count as a conflict.
                        if (rowData.PortUsbId != otherData.PortUsbId)
                        {   
                            continue;
                        }

                        Toast.MakeText(string.Format("{0} {1} {2} {3}",
                            LanguageHelp.GetString("DUT_Port"), row.Id, other.Id, LanguageHelp.GetString("Setting_conflict")));

                        return false;
                    }
                    else//UART port ID conflict
                    {
                        // UART names are compared as exact strings, so two rows both set to "COM3"
                        // clash.
                        if (rowData.PortUartId != otherData.PortUartId)
                        {
                            continue;
                        }

                        Toast.MakeText(string.Format("{0} {1} {2} {3}",
                            LanguageHelp.GetString("DUT_Port"), row.Id, other.Id, LanguageHelp.GetString("Setting_conflict")));

                        return false;
                    }
                }
            }

            // Reached only when every visible row has a UART port where needed and no two visible
            // rows of the same type share an id.
            return true;
        }

        #endregion
    }
}
