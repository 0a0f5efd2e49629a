namespace SettingPlugin
{
    partial class Instrument
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label_id = new System.Windows.Forms.Label();
            this.comboBox_type = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel_gpibid = new System.Windows.Forms.FlowLayoutPanel();
            this.label_gpibid = new System.Windows.Forms.Label();
            this.panel_gpibid = new System.Windows.Forms.Panel();
            this.textBox_gpibid = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel_gpibaddress = new System.Windows.Forms.FlowLayoutPanel();
            this.label_address = new System.Windows.Forms.Label();
            this.panel_address = new System.Windows.Forms.Panel();
            this.textBox_address = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel_lansubtype = new System.Windows.Forms.FlowLayoutPanel();
            this.label_lantype = new System.Windows.Forms.Label();
            this.comboBox_lantype = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel_lanip = new System.Windows.Forms.FlowLayoutPanel();
            this.label_ip = new System.Windows.Forms.Label();
            this.ipControl_ip = new InsSettingPlugin.IpControl();
            this.flowLayoutPanel_lansubaddress = new System.Windows.Forms.FlowLayoutPanel();
            this.label_subAddress = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox_sudaddress = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel_gpibempty = new System.Windows.Forms.FlowLayoutPanel();
            this.button_loss = new System.Windows.Forms.Button();
            this.flowLayoutPanel_portmapping = new System.Windows.Forms.FlowLayoutPanel();
            this.button_portmapping = new System.Windows.Forms.Button();
            this.panel_portmapping = new System.Windows.Forms.Panel();
            this.textBox_portmapping = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label_suggest = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label_current = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel_gpibid.SuspendLayout();
            this.panel_gpibid.SuspendLayout();
            this.flowLayoutPanel_gpibaddress.SuspendLayout();
            this.panel_address.SuspendLayout();
            this.flowLayoutPanel_lansubtype.SuspendLayout();
            this.flowLayoutPanel_lanip.SuspendLayout();
            this.flowLayoutPanel_lansubaddress.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel_portmapping.SuspendLayout();
            this.panel_portmapping.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.label_id);
            this.flowLayoutPanel1.Controls.Add(this.comboBox_type);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel_gpibid);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel_gpibaddress);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel_lansubtype);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel_lanip);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel_lansubaddress);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel_gpibempty);
            this.flowLayoutPanel1.Controls.Add(this.button_loss);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel_portmapping);
            this.flowLayoutPanel1.Controls.Add(this.panel4);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Controls.Add(this.panel3);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(800, 131);
            this.flowLayoutPanel1.TabIndex = 22;
            this.flowLayoutPanel1.Resize += new System.EventHandler(this.flowLayoutPanel1_Resize);
            // 
            // label_id
            // 
            this.label_id.BackColor = System.Drawing.Color.Transparent;
            this.label_id.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_id.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label_id.Location = new System.Drawing.Point(3, 0);
            this.label_id.Name = "label_id";
            this.label_id.Size = new System.Drawing.Size(66, 34);
            this.label_id.TabIndex = 22;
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
            this.comboBox_type.TabIndex = 28;
            this.comboBox_type.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_DrawItem);
            this.comboBox_type.SelectedIndexChanged += new System.EventHandler(this.comboBox_type_SelectedIndexChanged);
            // 
            // flowLayoutPanel_gpibid
            // 
            this.flowLayoutPanel_gpibid.Controls.Add(this.label_gpibid);
            this.flowLayoutPanel_gpibid.Controls.Add(this.panel_gpibid);
            this.flowLayoutPanel_gpibid.Location = new System.Drawing.Point(184, 0);
            this.flowLayoutPanel_gpibid.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.flowLayoutPanel_gpibid.Name = "flowLayoutPanel_gpibid";
            this.flowLayoutPanel_gpibid.Size = new System.Drawing.Size(168, 31);
            this.flowLayoutPanel_gpibid.TabIndex = 25;
            // 
            // label_gpibid
            // 
            this.label_gpibid.BackColor = System.Drawing.Color.Transparent;
            this.label_gpibid.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_gpibid.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label_gpibid.Location = new System.Drawing.Point(3, 0);
            this.label_gpibid.Name = "label_gpibid";
            this.label_gpibid.Size = new System.Drawing.Size(67, 31);
            this.label_gpibid.TabIndex = 28;
            this.label_gpibid.Text = "GPIB ID";
            this.label_gpibid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_gpibid
            // 
            this.panel_gpibid.BackColor = System.Drawing.Color.White;
            this.panel_gpibid.Controls.Add(this.textBox_gpibid);
            this.panel_gpibid.Location = new System.Drawing.Point(73, 5);
            this.panel_gpibid.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.panel_gpibid.Name = "panel_gpibid";
            this.panel_gpibid.Size = new System.Drawing.Size(91, 21);
            this.panel_gpibid.TabIndex = 27;
            // 
            // textBox_gpibid
            // 
            this.textBox_gpibid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_gpibid.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.5F);
            this.textBox_gpibid.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.textBox_gpibid.Location = new System.Drawing.Point(5, 2);
            this.textBox_gpibid.Margin = new System.Windows.Forms.Padding(5, 1, 0, 1);
            this.textBox_gpibid.Name = "textBox_gpibid";
            this.textBox_gpibid.Size = new System.Drawing.Size(86, 18);
            this.textBox_gpibid.TabIndex = 3;
            this.textBox_gpibid.Leave += new System.EventHandler(this.textBox_gpibid_Leave);
            // 
            // flowLayoutPanel_gpibaddress
            // 
            this.flowLayoutPanel_gpibaddress.Controls.Add(this.label_address);
            this.flowLayoutPanel_gpibaddress.Controls.Add(this.panel_address);
            this.flowLayoutPanel_gpibaddress.Location = new System.Drawing.Point(358, 0);
            this.flowLayoutPanel_gpibaddress.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.flowLayoutPanel_gpibaddress.Name = "flowLayoutPanel_gpibaddress";
            this.flowLayoutPanel_gpibaddress.Size = new System.Drawing.Size(198, 31);
            this.flowLayoutPanel_gpibaddress.TabIndex = 26;
            // 
            // label_address
            // 
            this.label_address.BackColor = System.Drawing.Color.Transparent;
            this.label_address.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_address.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label_address.Location = new System.Drawing.Point(3, 0);
            this.label_address.Name = "label_address";
            this.label_address.Size = new System.Drawing.Size(62, 31);
            this.label_address.TabIndex = 29;
            this.label_address.Text = "Address";
            this.label_address.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_address
            // 
            this.panel_address.BackColor = System.Drawing.Color.White;
            this.panel_address.Controls.Add(this.textBox_address);
            this.panel_address.Location = new System.Drawing.Point(68, 5);
            this.panel_address.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.panel_address.Name = "panel_address";
            this.panel_address.Size = new System.Drawing.Size(126, 21);
            this.panel_address.TabIndex = 28;
            // 
            // textBox_address
            // 
            this.textBox_address.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_address.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.5F);
            this.textBox_address.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.textBox_address.Location = new System.Drawing.Point(5, 1);
            this.textBox_address.Margin = new System.Windows.Forms.Padding(5, 1, 0, 1);
            this.textBox_address.Name = "textBox_address";
            this.textBox_address.Size = new System.Drawing.Size(121, 18);
            this.textBox_address.TabIndex = 3;
            this.textBox_address.Leave += new System.EventHandler(this.textBox_address_Leave);
            // 
            // flowLayoutPanel_lansubtype
            // 
            this.flowLayoutPanel_lansubtype.Controls.Add(this.label_lantype);
            this.flowLayoutPanel_lansubtype.Controls.Add(this.comboBox_lantype);
            this.flowLayoutPanel_lansubtype.Location = new System.Drawing.Point(562, 0);
            this.flowLayoutPanel_lansubtype.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.flowLayoutPanel_lansubtype.Name = "flowLayoutPanel_lansubtype";
            this.flowLayoutPanel_lansubtype.Size = new System.Drawing.Size(168, 31);
            this.flowLayoutPanel_lansubtype.TabIndex = 24;
            // 
            // label_lantype
            // 
            this.label_lantype.BackColor = System.Drawing.Color.Transparent;
            this.label_lantype.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_lantype.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label_lantype.Location = new System.Drawing.Point(3, 0);
            this.label_lantype.Name = "label_lantype";
            this.label_lantype.Size = new System.Drawing.Size(67, 31);
            this.label_lantype.TabIndex = 34;
            this.label_lantype.Text = "SubType";
            this.label_lantype.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBox_lantype
            // 
            this.comboBox_lantype.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_lantype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_lantype.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_lantype.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.5F);
            this.comboBox_lantype.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.comboBox_lantype.FormattingEnabled = true;
            this.comboBox_lantype.IntegralHeight = false;
            this.comboBox_lantype.ItemHeight = 15;
            this.comboBox_lantype.Items.AddRange(new object[] {
            "Instr",
            "Sub Instr",
            "Socket",
            "HiSlip"});
            this.comboBox_lantype.Location = new System.Drawing.Point(73, 5);
            this.comboBox_lantype.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.comboBox_lantype.Name = "comboBox_lantype";
            this.comboBox_lantype.Size = new System.Drawing.Size(91, 21);
            this.comboBox_lantype.TabIndex = 33;
            this.comboBox_lantype.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_DrawItem);
            this.comboBox_lantype.SelectedIndexChanged += new System.EventHandler(this.comboBox_lantype_SelectedIndexChanged);
            // 
            // flowLayoutPanel_lanip
            // 
            this.flowLayoutPanel_lanip.Controls.Add(this.label_ip);
            this.flowLayoutPanel_lanip.Controls.Add(this.ipControl_ip);
            this.flowLayoutPanel_lanip.Location = new System.Drawing.Point(3, 31);
            this.flowLayoutPanel_lanip.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.flowLayoutPanel_lanip.Name = "flowLayoutPanel_lanip";
            this.flowLayoutPanel_lanip.Size = new System.Drawing.Size(198, 31);
            this.flowLayoutPanel_lanip.TabIndex = 23;
            // 
            // label_ip
            // 
            this.label_ip.BackColor = System.Drawing.Color.Transparent;
            this.label_ip.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ip.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label_ip.Location = new System.Drawing.Point(3, 0);
            this.label_ip.Name = "label_ip";
            this.label_ip.Size = new System.Drawing.Size(62, 31);
            this.label_ip.TabIndex = 32;
            this.label_ip.Text = "IP";
            this.label_ip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ipControl_ip
            // 
            this.ipControl_ip.BackColor = System.Drawing.SystemColors.Window;
            this.ipControl_ip.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipControl_ip.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ipControl_ip.IP = ((uint)(0u));
            this.ipControl_ip.Location = new System.Drawing.Point(68, 5);
            this.ipControl_ip.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.ipControl_ip.MyBackColor = System.Drawing.SystemColors.Window;
            this.ipControl_ip.MyFont = new System.Drawing.Font("Microsoft Sans Serif", 11.5F);
            this.ipControl_ip.MyForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ipControl_ip.Name = "ipControl_ip";
            this.ipControl_ip.Size = new System.Drawing.Size(126, 21);
            this.ipControl_ip.TabIndex = 33;
            this.ipControl_ip.Leave += new System.EventHandler(this.ipControl_ip_Leave);
            // 
            // flowLayoutPanel_lansubaddress
            // 
            this.flowLayoutPanel_lansubaddress.Controls.Add(this.label_subAddress);
            this.flowLayoutPanel_lansubaddress.Controls.Add(this.panel1);
            this.flowLayoutPanel_lansubaddress.Location = new System.Drawing.Point(207, 31);
            this.flowLayoutPanel_lansubaddress.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.flowLayoutPanel_lansubaddress.Name = "flowLayoutPanel_lansubaddress";
            this.flowLayoutPanel_lansubaddress.Size = new System.Drawing.Size(172, 31);
            this.flowLayoutPanel_lansubaddress.TabIndex = 23;
            // 
            // label_subAddress
            // 
            this.label_subAddress.BackColor = System.Drawing.Color.Transparent;
            this.label_subAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_subAddress.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label_subAddress.Location = new System.Drawing.Point(3, 0);
            this.label_subAddress.Name = "label_subAddress";
            this.label_subAddress.Size = new System.Drawing.Size(88, 31);
            this.label_subAddress.TabIndex = 41;
            this.label_subAddress.Text = "SubAddress";
            this.label_subAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.textBox_sudaddress);
            this.panel1.Location = new System.Drawing.Point(94, 5);
            this.panel1.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(75, 21);
            this.panel1.TabIndex = 40;
            // 
            // textBox_sudaddress
            // 
            this.textBox_sudaddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_sudaddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.5F);
            this.textBox_sudaddress.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.textBox_sudaddress.Location = new System.Drawing.Point(5, 1);
            this.textBox_sudaddress.Margin = new System.Windows.Forms.Padding(5, 1, 0, 1);
            this.textBox_sudaddress.Name = "textBox_sudaddress";
            this.textBox_sudaddress.Size = new System.Drawing.Size(70, 18);
            this.textBox_sudaddress.TabIndex = 3;
            this.textBox_sudaddress.Enter += new System.EventHandler(this.textBox_sudaddress_Enter);
            this.textBox_sudaddress.Leave += new System.EventHandler(this.textBox_sudaddress_Leave);
            // 
            // flowLayoutPanel_gpibempty
            // 
            this.flowLayoutPanel_gpibempty.Location = new System.Drawing.Point(385, 31);
            this.flowLayoutPanel_gpibempty.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.flowLayoutPanel_gpibempty.Name = "flowLayoutPanel_gpibempty";
            this.flowLayoutPanel_gpibempty.Size = new System.Drawing.Size(172, 31);
            this.flowLayoutPanel_gpibempty.TabIndex = 27;
            // 
            // button_loss
            // 
            this.button_loss.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F);
            this.button_loss.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.button_loss.Location = new System.Drawing.Point(563, 31);
            this.button_loss.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.button_loss.Name = "button_loss";
            this.button_loss.Size = new System.Drawing.Size(59, 31);
            this.button_loss.TabIndex = 37;
            this.button_loss.Text = "Loss";
            this.button_loss.UseVisualStyleBackColor = true;
            this.button_loss.Click += new System.EventHandler(this.button_loss_Click);
            // 
            // flowLayoutPanel_portmapping
            // 
            this.flowLayoutPanel_portmapping.Controls.Add(this.button_portmapping);
            this.flowLayoutPanel_portmapping.Controls.Add(this.panel_portmapping);
            this.flowLayoutPanel_portmapping.Location = new System.Drawing.Point(3, 62);
            this.flowLayoutPanel_portmapping.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.flowLayoutPanel_portmapping.Name = "flowLayoutPanel_portmapping";
            this.flowLayoutPanel_portmapping.Size = new System.Drawing.Size(544, 31);
            this.flowLayoutPanel_portmapping.TabIndex = 23;
            // 
            // button_portmapping
            // 
            this.button_portmapping.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_portmapping.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.button_portmapping.Location = new System.Drawing.Point(0, 0);
            this.button_portmapping.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.button_portmapping.Name = "button_portmapping";
            this.button_portmapping.Size = new System.Drawing.Size(111, 31);
            this.button_portmapping.TabIndex = 23;
            this.button_portmapping.Text = "Port Mapping";
            this.button_portmapping.UseVisualStyleBackColor = true;
            this.button_portmapping.Click += new System.EventHandler(this.button_portmapping_Click);
            // 
            // panel_portmapping
            // 
            this.panel_portmapping.BackColor = System.Drawing.Color.White;
            this.panel_portmapping.Controls.Add(this.textBox_portmapping);
            this.panel_portmapping.Location = new System.Drawing.Point(114, 5);
            this.panel_portmapping.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.panel_portmapping.Name = "panel_portmapping";
            this.panel_portmapping.Size = new System.Drawing.Size(430, 21);
            this.panel_portmapping.TabIndex = 36;
            // 
            // textBox_portmapping
            // 
            this.textBox_portmapping.BackColor = System.Drawing.Color.White;
            this.textBox_portmapping.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_portmapping.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.5F);
            this.textBox_portmapping.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.textBox_portmapping.Location = new System.Drawing.Point(3, 1);
            this.textBox_portmapping.Margin = new System.Windows.Forms.Padding(5, 1, 0, 1);
            this.textBox_portmapping.Name = "textBox_portmapping";
            this.textBox_portmapping.ReadOnly = true;
            this.textBox_portmapping.Size = new System.Drawing.Size(415, 18);
            this.textBox_portmapping.TabIndex = 3;
            // 
            // panel4
            // 
            this.flowLayoutPanel1.SetFlowBreak(this.panel4, true);
            this.panel4.Location = new System.Drawing.Point(553, 65);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(22, 16);
            this.panel4.TabIndex = 40;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.label_suggest);
            this.panel2.Controls.Add(this.label1);
            this.flowLayoutPanel1.SetFlowBreak(this.panel2, true);
            this.panel2.Location = new System.Drawing.Point(3, 93);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(700, 19);
            this.panel2.TabIndex = 38;
            // 
            // label_suggest
            // 
            this.label_suggest.AutoSize = true;
            this.label_suggest.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_suggest.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.label_suggest.Location = new System.Drawing.Point(105, 2);
            this.label_suggest.Name = "label_suggest";
            this.label_suggest.Size = new System.Drawing.Size(27, 15);
            this.label_suggest.TabIndex = 1;
            this.label_suggest.Text = "null";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.label1.Location = new System.Drawing.Point(3, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Suggest Version";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.Controls.Add(this.label_current);
            this.panel3.Controls.Add(this.label2);
            this.flowLayoutPanel1.SetFlowBreak(this.panel3, true);
            this.panel3.Location = new System.Drawing.Point(3, 112);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(700, 19);
            this.panel3.TabIndex = 39;
            // 
            // label_current
            // 
            this.label_current.AutoSize = true;
            this.label_current.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_current.ForeColor = System.Drawing.Color.Red;
            this.label_current.Location = new System.Drawing.Point(105, 2);
            this.label_current.Name = "label_current";
            this.label_current.Size = new System.Drawing.Size(27, 15);
            this.label_current.TabIndex = 1;
            this.label_current.Text = "null";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(3, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "Current Version";
            // 
            // Instrument
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "Instrument";
            this.Size = new System.Drawing.Size(800, 262);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel_gpibid.ResumeLayout(false);
            this.panel_gpibid.ResumeLayout(false);
            this.panel_gpibid.PerformLayout();
            this.flowLayoutPanel_gpibaddress.ResumeLayout(false);
            this.panel_address.ResumeLayout(false);
            this.panel_address.PerformLayout();
            this.flowLayoutPanel_lansubtype.ResumeLayout(false);
            this.flowLayoutPanel_lanip.ResumeLayout(false);
            this.flowLayoutPanel_lansubaddress.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel_portmapping.ResumeLayout(false);
            this.panel_portmapping.ResumeLayout(false);
            this.panel_portmapping.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label_id;
        private System.Windows.Forms.Button button_loss;
        private System.Windows.Forms.ComboBox comboBox_type;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_portmapping;
        private System.Windows.Forms.Panel panel_portmapping;
        private System.Windows.Forms.TextBox textBox_portmapping;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_lansubaddress;
        private System.Windows.Forms.Label label_subAddress;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBox_sudaddress;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_lanip;
        private System.Windows.Forms.Label label_ip;
        private InsSettingPlugin.IpControl ipControl_ip;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_lansubtype;
        private System.Windows.Forms.Label label_lantype;
        private System.Windows.Forms.ComboBox comboBox_lantype;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_gpibid;
        private System.Windows.Forms.Label label_gpibid;
        private System.Windows.Forms.Panel panel_gpibid;
        private System.Windows.Forms.TextBox textBox_gpibid;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_gpibaddress;
        private System.Windows.Forms.Label label_address;
        private System.Windows.Forms.Panel panel_address;
        private System.Windows.Forms.TextBox textBox_address;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_gpibempty;
        private System.Windows.Forms.Button button_portmapping;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_suggest;
        private System.Windows.Forms.Label label_current;
        private System.Windows.Forms.Panel panel4;
    }
}
