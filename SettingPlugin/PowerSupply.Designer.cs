namespace SettingPlugin
{
    partial class PowerSupply
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label_id = new System.Windows.Forms.Label();
            this.comboBox_type = new System.Windows.Forms.ComboBox();
            this.label_gpibid = new System.Windows.Forms.Label();
            this.panel_gpibid = new System.Windows.Forms.Panel();
            this.textBox_gpibid = new System.Windows.Forms.TextBox();
            this.label_address = new System.Windows.Forms.Label();
            this.panel_address = new System.Windows.Forms.Panel();
            this.textBox_address = new System.Windows.Forms.TextBox();
            this.label_ip = new System.Windows.Forms.Label();
            this.ipControl_ip = new InsSettingPlugin.IpControl();
            this.label_voltage = new System.Windows.Forms.Label();
            this.panel_voltage = new System.Windows.Forms.Panel();
            this.textBox_voltage = new System.Windows.Forms.TextBox();
            this.label_unit = new System.Windows.Forms.Label();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel_gpibid.SuspendLayout();
            this.panel_address.SuspendLayout();
            this.panel_voltage.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.label_id);
            this.flowLayoutPanel1.Controls.Add(this.comboBox_type);
            this.flowLayoutPanel1.Controls.Add(this.label_gpibid);
            this.flowLayoutPanel1.Controls.Add(this.panel_gpibid);
            this.flowLayoutPanel1.Controls.Add(this.label_address);
            this.flowLayoutPanel1.Controls.Add(this.panel_address);
            this.flowLayoutPanel1.Controls.Add(this.label_ip);
            this.flowLayoutPanel1.Controls.Add(this.ipControl_ip);
            this.flowLayoutPanel1.Controls.Add(this.label_voltage);
            this.flowLayoutPanel1.Controls.Add(this.panel_voltage);
            this.flowLayoutPanel1.Controls.Add(this.label_unit);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(720, 31);
            this.flowLayoutPanel1.TabIndex = 1;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // label_id
            // 
            this.label_id.BackColor = System.Drawing.Color.Transparent;
            this.label_id.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_id.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label_id.Location = new System.Drawing.Point(3, 0);
            this.label_id.Name = "label_id";
            this.label_id.Size = new System.Drawing.Size(66, 34);
            this.label_id.TabIndex = 0;
            this.label_id.Text = "1";
            this.label_id.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBox_type
            // 
            this.comboBox_type.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_type.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_type.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.5F);
            this.comboBox_type.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.comboBox_type.FormattingEnabled = true;
            this.comboBox_type.IntegralHeight = false;
            this.comboBox_type.ItemHeight = 15;
            this.comboBox_type.Items.AddRange(new object[] {
            "NI488.2",
            "Visa",
            "LAN",
            "Dummy"});
            this.comboBox_type.Location = new System.Drawing.Point(87, 5);
            this.comboBox_type.Margin = new System.Windows.Forms.Padding(15, 5, 3, 5);
            this.comboBox_type.Name = "comboBox_type";
            this.comboBox_type.Size = new System.Drawing.Size(91, 21);
            this.comboBox_type.TabIndex = 11;
            this.comboBox_type.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_DrawItem);
            this.comboBox_type.SelectedIndexChanged += new System.EventHandler(this.comboBox_type_SelectedIndexChanged);
            // 
            // label_gpibid
            // 
            this.label_gpibid.BackColor = System.Drawing.Color.Transparent;
            this.label_gpibid.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_gpibid.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label_gpibid.Location = new System.Drawing.Point(184, 0);
            this.label_gpibid.Name = "label_gpibid";
            this.label_gpibid.Size = new System.Drawing.Size(60, 31);
            this.label_gpibid.TabIndex = 9;
            this.label_gpibid.Text = "GPIB ID";
            this.label_gpibid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_gpibid
            // 
            this.panel_gpibid.BackColor = System.Drawing.Color.White;
            this.panel_gpibid.Controls.Add(this.textBox_gpibid);
            this.panel_gpibid.Location = new System.Drawing.Point(247, 5);
            this.panel_gpibid.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.panel_gpibid.Name = "panel_gpibid";
            this.panel_gpibid.Size = new System.Drawing.Size(35, 21);
            this.panel_gpibid.TabIndex = 8;
            // 
            // textBox_gpibid
            // 
            this.textBox_gpibid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_gpibid.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.5F);
            this.textBox_gpibid.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.textBox_gpibid.Location = new System.Drawing.Point(5, 1);
            this.textBox_gpibid.Margin = new System.Windows.Forms.Padding(5, 1, 0, 1);
            this.textBox_gpibid.Name = "textBox_gpibid";
            this.textBox_gpibid.Size = new System.Drawing.Size(30, 18);
            this.textBox_gpibid.TabIndex = 3;
            this.textBox_gpibid.Leave += new System.EventHandler(this.textBox_gpibid_Leave);
            // 
            // label_address
            // 
            this.label_address.BackColor = System.Drawing.Color.Transparent;
            this.label_address.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_address.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label_address.Location = new System.Drawing.Point(285, 0);
            this.label_address.Name = "label_address";
            this.label_address.Size = new System.Drawing.Size(62, 31);
            this.label_address.TabIndex = 10;
            this.label_address.Text = "Address";
            this.label_address.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_address
            // 
            this.panel_address.BackColor = System.Drawing.Color.White;
            this.panel_address.Controls.Add(this.textBox_address);
            this.panel_address.Location = new System.Drawing.Point(350, 5);
            this.panel_address.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.panel_address.Name = "panel_address";
            this.panel_address.Size = new System.Drawing.Size(40, 21);
            this.panel_address.TabIndex = 7;
            // 
            // textBox_address
            // 
            this.textBox_address.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_address.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.5F);
            this.textBox_address.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.textBox_address.Location = new System.Drawing.Point(5, 1);
            this.textBox_address.Margin = new System.Windows.Forms.Padding(5, 1, 0, 1);
            this.textBox_address.Name = "textBox_address";
            this.textBox_address.Size = new System.Drawing.Size(35, 18);
            this.textBox_address.TabIndex = 3;
            this.textBox_address.Leave += new System.EventHandler(this.textBox_address_Leave);
            // 
            // label_ip
            // 
            this.label_ip.BackColor = System.Drawing.Color.Transparent;
            this.label_ip.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ip.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label_ip.Location = new System.Drawing.Point(393, 0);
            this.label_ip.Name = "label_ip";
            this.label_ip.Size = new System.Drawing.Size(26, 31);
            this.label_ip.TabIndex = 16;
            this.label_ip.Text = "IP";
            this.label_ip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ipControl_ip
            // 
            this.ipControl_ip.BackColor = System.Drawing.SystemColors.Window;
            this.ipControl_ip.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipControl_ip.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ipControl_ip.IP = ((uint)(0u));
            this.ipControl_ip.Location = new System.Drawing.Point(422, 5);
            this.ipControl_ip.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.ipControl_ip.MyBackColor = System.Drawing.SystemColors.Window;
            this.ipControl_ip.MyFont = new System.Drawing.Font("Microsoft Sans Serif", 11.5F);
            this.ipControl_ip.MyForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ipControl_ip.Name = "ipControl_ip";
            this.ipControl_ip.Size = new System.Drawing.Size(126, 21);
            this.ipControl_ip.TabIndex = 34;
            this.ipControl_ip.Leave += new System.EventHandler(this.ipControl_ip_Leave);
            // 
            // label_voltage
            // 
            this.label_voltage.BackColor = System.Drawing.Color.Transparent;
            this.label_voltage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_voltage.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label_voltage.Location = new System.Drawing.Point(551, 0);
            this.label_voltage.Name = "label_voltage";
            this.label_voltage.Size = new System.Drawing.Size(62, 31);
            this.label_voltage.TabIndex = 13;
            this.label_voltage.Text = "Voltage";
            this.label_voltage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_voltage
            // 
            this.panel_voltage.BackColor = System.Drawing.Color.White;
            this.panel_voltage.Controls.Add(this.textBox_voltage);
            this.panel_voltage.Location = new System.Drawing.Point(616, 5);
            this.panel_voltage.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.panel_voltage.Name = "panel_voltage";
            this.panel_voltage.Size = new System.Drawing.Size(40, 21);
            this.panel_voltage.TabIndex = 14;
            // 
            // textBox_voltage
            // 
            this.textBox_voltage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_voltage.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.5F);
            this.textBox_voltage.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.textBox_voltage.Location = new System.Drawing.Point(5, 1);
            this.textBox_voltage.Margin = new System.Windows.Forms.Padding(5, 1, 0, 1);
            this.textBox_voltage.Name = "textBox_voltage";
            this.textBox_voltage.Size = new System.Drawing.Size(35, 18);
            this.textBox_voltage.TabIndex = 3;
            this.textBox_voltage.Leave += new System.EventHandler(this.textBox_voltage_Leave);
            // 
            // label_unit
            // 
            this.label_unit.BackColor = System.Drawing.Color.Transparent;
            this.label_unit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_unit.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label_unit.Location = new System.Drawing.Point(659, 0);
            this.label_unit.Name = "label_unit";
            this.label_unit.Size = new System.Drawing.Size(18, 31);
            this.label_unit.TabIndex = 15;
            this.label_unit.Text = "V";
            this.label_unit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PowerSupply
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "PowerSupply";
            this.Size = new System.Drawing.Size(720, 31);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel_gpibid.ResumeLayout(false);
            this.panel_gpibid.PerformLayout();
            this.panel_address.ResumeLayout(false);
            this.panel_address.PerformLayout();
            this.panel_voltage.ResumeLayout(false);
            this.panel_voltage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label_id;
        private System.Windows.Forms.Panel panel_gpibid;
        private System.Windows.Forms.TextBox textBox_gpibid;
        private System.Windows.Forms.Panel panel_address;
        private System.Windows.Forms.TextBox textBox_address;
        private System.Windows.Forms.Label label_gpibid;
        private System.Windows.Forms.Label label_address;
        private System.Windows.Forms.ComboBox comboBox_type;
        private System.Windows.Forms.Label label_voltage;
        private System.Windows.Forms.Panel panel_voltage;
        private System.Windows.Forms.TextBox textBox_voltage;
        private System.Windows.Forms.Label label_unit;
        private System.Windows.Forms.Label label_ip;
        private InsSettingPlugin.IpControl ipControl_ip;
    }
}
