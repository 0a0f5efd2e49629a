namespace SettingPlugin
{
    partial class PortMapping
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortMapping));
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBox_Dummy = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBox_GPS_1 = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBox_BT_1 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBox_BT_2 = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.comboBox_WLAN_1 = new System.Windows.Forms.ComboBox();
            this.comboBox_WLAN_4 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox_WLAN_3 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBox_WLAN_2 = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_Cellular_5 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_Cellular_8 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox_Cellular_7 = new System.Windows.Forms.ComboBox();
            this.comboBox_Cellular_6 = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.comboBox_Cellular_1 = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.comboBox_Cellular_4 = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.comboBox_Cellular_3 = new System.Windows.Forms.ComboBox();
            this.comboBox_Cellular_2 = new System.Windows.Forms.ComboBox();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.comboBox_Dummy);
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.button_Cancel);
            this.panel1.Controls.Add(this.button_OK);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // comboBox_Dummy
            // 
            this.comboBox_Dummy.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_Dummy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_Dummy, "comboBox_Dummy");
            this.comboBox_Dummy.ForeColor = System.Drawing.Color.Gray;
            this.comboBox_Dummy.FormattingEnabled = true;
            this.comboBox_Dummy.Items.AddRange(new object[] {
            resources.GetString("comboBox_Dummy.Items"),
            resources.GetString("comboBox_Dummy.Items1"),
            resources.GetString("comboBox_Dummy.Items2"),
            resources.GetString("comboBox_Dummy.Items3"),
            resources.GetString("comboBox_Dummy.Items4"),
            resources.GetString("comboBox_Dummy.Items5"),
            resources.GetString("comboBox_Dummy.Items6"),
            resources.GetString("comboBox_Dummy.Items7"),
            resources.GetString("comboBox_Dummy.Items8")});
            this.comboBox_Dummy.Name = "comboBox_Dummy";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.comboBox_GPS_1);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label12.Name = "label12";
            // 
            // comboBox_GPS_1
            // 
            this.comboBox_GPS_1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_GPS_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_GPS_1, "comboBox_GPS_1");
            this.comboBox_GPS_1.ForeColor = System.Drawing.Color.Gray;
            this.comboBox_GPS_1.FormattingEnabled = true;
            this.comboBox_GPS_1.Items.AddRange(new object[] {
            resources.GetString("comboBox_GPS_1.Items"),
            resources.GetString("comboBox_GPS_1.Items1"),
            resources.GetString("comboBox_GPS_1.Items2"),
            resources.GetString("comboBox_GPS_1.Items3"),
            resources.GetString("comboBox_GPS_1.Items4"),
            resources.GetString("comboBox_GPS_1.Items5"),
            resources.GetString("comboBox_GPS_1.Items6"),
            resources.GetString("comboBox_GPS_1.Items7"),
            resources.GetString("comboBox_GPS_1.Items8")});
            this.comboBox_GPS_1.Name = "comboBox_GPS_1";
            this.comboBox_GPS_1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_DrawItem);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.comboBox_BT_1);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.comboBox_BT_2);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label8.Name = "label8";
            // 
            // comboBox_BT_1
            // 
            this.comboBox_BT_1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_BT_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_BT_1, "comboBox_BT_1");
            this.comboBox_BT_1.ForeColor = System.Drawing.Color.Gray;
            this.comboBox_BT_1.FormattingEnabled = true;
            this.comboBox_BT_1.Items.AddRange(new object[] {
            resources.GetString("comboBox_BT_1.Items"),
            resources.GetString("comboBox_BT_1.Items1"),
            resources.GetString("comboBox_BT_1.Items2"),
            resources.GetString("comboBox_BT_1.Items3"),
            resources.GetString("comboBox_BT_1.Items4"),
            resources.GetString("comboBox_BT_1.Items5"),
            resources.GetString("comboBox_BT_1.Items6"),
            resources.GetString("comboBox_BT_1.Items7"),
            resources.GetString("comboBox_BT_1.Items8")});
            this.comboBox_BT_1.Name = "comboBox_BT_1";
            this.comboBox_BT_1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_DrawItem);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label9.Name = "label9";
            // 
            // comboBox_BT_2
            // 
            this.comboBox_BT_2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_BT_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_BT_2, "comboBox_BT_2");
            this.comboBox_BT_2.ForeColor = System.Drawing.Color.Gray;
            this.comboBox_BT_2.FormattingEnabled = true;
            this.comboBox_BT_2.Items.AddRange(new object[] {
            resources.GetString("comboBox_BT_2.Items"),
            resources.GetString("comboBox_BT_2.Items1"),
            resources.GetString("comboBox_BT_2.Items2"),
            resources.GetString("comboBox_BT_2.Items3"),
            resources.GetString("comboBox_BT_2.Items4"),
            resources.GetString("comboBox_BT_2.Items5"),
            resources.GetString("comboBox_BT_2.Items6"),
            resources.GetString("comboBox_BT_2.Items7"),
            resources.GetString("comboBox_BT_2.Items8")});
            this.comboBox_BT_2.Name = "comboBox_BT_2";
            this.comboBox_BT_2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_DrawItem);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.comboBox_WLAN_1);
            this.groupBox2.Controls.Add(this.comboBox_WLAN_4);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.comboBox_WLAN_3);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.comboBox_WLAN_2);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label16, "label16");
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label16.Name = "label16";
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label17, "label17");
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label17.Name = "label17";
            // 
            // comboBox_WLAN_1
            // 
            this.comboBox_WLAN_1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_WLAN_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_WLAN_1, "comboBox_WLAN_1");
            this.comboBox_WLAN_1.ForeColor = System.Drawing.Color.Gray;
            this.comboBox_WLAN_1.FormattingEnabled = true;
            this.comboBox_WLAN_1.Items.AddRange(new object[] {
            resources.GetString("comboBox_WLAN_1.Items"),
            resources.GetString("comboBox_WLAN_1.Items1"),
            resources.GetString("comboBox_WLAN_1.Items2"),
            resources.GetString("comboBox_WLAN_1.Items3"),
            resources.GetString("comboBox_WLAN_1.Items4"),
            resources.GetString("comboBox_WLAN_1.Items5"),
            resources.GetString("comboBox_WLAN_1.Items6"),
            resources.GetString("comboBox_WLAN_1.Items7"),
            resources.GetString("comboBox_WLAN_1.Items8")});
            this.comboBox_WLAN_1.Name = "comboBox_WLAN_1";
            this.comboBox_WLAN_1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_DrawItem);
            // 
            // comboBox_WLAN_4
            // 
            this.comboBox_WLAN_4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_WLAN_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_WLAN_4, "comboBox_WLAN_4");
            this.comboBox_WLAN_4.ForeColor = System.Drawing.Color.Gray;
            this.comboBox_WLAN_4.FormattingEnabled = true;
            this.comboBox_WLAN_4.Items.AddRange(new object[] {
            resources.GetString("comboBox_WLAN_4.Items"),
            resources.GetString("comboBox_WLAN_4.Items1"),
            resources.GetString("comboBox_WLAN_4.Items2"),
            resources.GetString("comboBox_WLAN_4.Items3"),
            resources.GetString("comboBox_WLAN_4.Items4"),
            resources.GetString("comboBox_WLAN_4.Items5"),
            resources.GetString("comboBox_WLAN_4.Items6"),
            resources.GetString("comboBox_WLAN_4.Items7"),
            resources.GetString("comboBox_WLAN_4.Items8")});
            this.comboBox_WLAN_4.Name = "comboBox_WLAN_4";
            this.comboBox_WLAN_4.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_DrawItem);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label6.Name = "label6";
            // 
            // comboBox_WLAN_3
            // 
            this.comboBox_WLAN_3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_WLAN_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_WLAN_3, "comboBox_WLAN_3");
            this.comboBox_WLAN_3.ForeColor = System.Drawing.Color.Gray;
            this.comboBox_WLAN_3.FormattingEnabled = true;
            this.comboBox_WLAN_3.Items.AddRange(new object[] {
            resources.GetString("comboBox_WLAN_3.Items"),
            resources.GetString("comboBox_WLAN_3.Items1"),
            resources.GetString("comboBox_WLAN_3.Items2"),
            resources.GetString("comboBox_WLAN_3.Items3"),
            resources.GetString("comboBox_WLAN_3.Items4"),
            resources.GetString("comboBox_WLAN_3.Items5"),
            resources.GetString("comboBox_WLAN_3.Items6"),
            resources.GetString("comboBox_WLAN_3.Items7"),
            resources.GetString("comboBox_WLAN_3.Items8")});
            this.comboBox_WLAN_3.Name = "comboBox_WLAN_3";
            this.comboBox_WLAN_3.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_DrawItem);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label7.Name = "label7";
            // 
            // comboBox_WLAN_2
            // 
            this.comboBox_WLAN_2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_WLAN_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_WLAN_2, "comboBox_WLAN_2");
            this.comboBox_WLAN_2.ForeColor = System.Drawing.Color.Gray;
            this.comboBox_WLAN_2.FormattingEnabled = true;
            this.comboBox_WLAN_2.Items.AddRange(new object[] {
            resources.GetString("comboBox_WLAN_2.Items"),
            resources.GetString("comboBox_WLAN_2.Items1"),
            resources.GetString("comboBox_WLAN_2.Items2"),
            resources.GetString("comboBox_WLAN_2.Items3"),
            resources.GetString("comboBox_WLAN_2.Items4"),
            resources.GetString("comboBox_WLAN_2.Items5"),
            resources.GetString("comboBox_WLAN_2.Items6"),
            resources.GetString("comboBox_WLAN_2.Items7"),
            resources.GetString("comboBox_WLAN_2.Items8")});
            this.comboBox_WLAN_2.Name = "comboBox_WLAN_2";
            this.comboBox_WLAN_2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_DrawItem);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.comboBox_Cellular_5);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.comboBox_Cellular_8);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.comboBox_Cellular_7);
            this.groupBox1.Controls.Add(this.comboBox_Cellular_6);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.comboBox_Cellular_1);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.comboBox_Cellular_4);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.comboBox_Cellular_3);
            this.groupBox1.Controls.Add(this.comboBox_Cellular_2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label2.Name = "label2";
            // 
            // comboBox_Cellular_5
            // 
            this.comboBox_Cellular_5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_Cellular_5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_Cellular_5, "comboBox_Cellular_5");
            this.comboBox_Cellular_5.ForeColor = System.Drawing.Color.Gray;
            this.comboBox_Cellular_5.FormattingEnabled = true;
            this.comboBox_Cellular_5.Items.AddRange(new object[] {
            resources.GetString("comboBox_Cellular_5.Items"),
            resources.GetString("comboBox_Cellular_5.Items1"),
            resources.GetString("comboBox_Cellular_5.Items2"),
            resources.GetString("comboBox_Cellular_5.Items3"),
            resources.GetString("comboBox_Cellular_5.Items4"),
            resources.GetString("comboBox_Cellular_5.Items5"),
            resources.GetString("comboBox_Cellular_5.Items6"),
            resources.GetString("comboBox_Cellular_5.Items7"),
            resources.GetString("comboBox_Cellular_5.Items8")});
            this.comboBox_Cellular_5.Name = "comboBox_Cellular_5";
            this.comboBox_Cellular_5.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_DrawItem);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label3.Name = "label3";
            // 
            // comboBox_Cellular_8
            // 
            this.comboBox_Cellular_8.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_Cellular_8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_Cellular_8, "comboBox_Cellular_8");
            this.comboBox_Cellular_8.ForeColor = System.Drawing.Color.Gray;
            this.comboBox_Cellular_8.FormattingEnabled = true;
            this.comboBox_Cellular_8.Items.AddRange(new object[] {
            resources.GetString("comboBox_Cellular_8.Items"),
            resources.GetString("comboBox_Cellular_8.Items1"),
            resources.GetString("comboBox_Cellular_8.Items2"),
            resources.GetString("comboBox_Cellular_8.Items3"),
            resources.GetString("comboBox_Cellular_8.Items4"),
            resources.GetString("comboBox_Cellular_8.Items5"),
            resources.GetString("comboBox_Cellular_8.Items6"),
            resources.GetString("comboBox_Cellular_8.Items7"),
            resources.GetString("comboBox_Cellular_8.Items8")});
            this.comboBox_Cellular_8.Name = "comboBox_Cellular_8";
            this.comboBox_Cellular_8.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_DrawItem);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label4.Name = "label4";
            // 
            // comboBox_Cellular_7
            // 
            this.comboBox_Cellular_7.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_Cellular_7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_Cellular_7, "comboBox_Cellular_7");
            this.comboBox_Cellular_7.ForeColor = System.Drawing.Color.Gray;
            this.comboBox_Cellular_7.FormattingEnabled = true;
            this.comboBox_Cellular_7.Items.AddRange(new object[] {
            resources.GetString("comboBox_Cellular_7.Items"),
            resources.GetString("comboBox_Cellular_7.Items1"),
            resources.GetString("comboBox_Cellular_7.Items2"),
            resources.GetString("comboBox_Cellular_7.Items3"),
            resources.GetString("comboBox_Cellular_7.Items4"),
            resources.GetString("comboBox_Cellular_7.Items5"),
            resources.GetString("comboBox_Cellular_7.Items6"),
            resources.GetString("comboBox_Cellular_7.Items7"),
            resources.GetString("comboBox_Cellular_7.Items8")});
            this.comboBox_Cellular_7.Name = "comboBox_Cellular_7";
            this.comboBox_Cellular_7.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_DrawItem);
            // 
            // comboBox_Cellular_6
            // 
            this.comboBox_Cellular_6.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_Cellular_6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_Cellular_6, "comboBox_Cellular_6");
            this.comboBox_Cellular_6.ForeColor = System.Drawing.Color.Gray;
            this.comboBox_Cellular_6.FormattingEnabled = true;
            this.comboBox_Cellular_6.Items.AddRange(new object[] {
            resources.GetString("comboBox_Cellular_6.Items"),
            resources.GetString("comboBox_Cellular_6.Items1"),
            resources.GetString("comboBox_Cellular_6.Items2"),
            resources.GetString("comboBox_Cellular_6.Items3"),
            resources.GetString("comboBox_Cellular_6.Items4"),
            resources.GetString("comboBox_Cellular_6.Items5"),
            resources.GetString("comboBox_Cellular_6.Items6"),
            resources.GetString("comboBox_Cellular_6.Items7"),
            resources.GetString("comboBox_Cellular_6.Items8")});
            this.comboBox_Cellular_6.Name = "comboBox_Cellular_6";
            this.comboBox_Cellular_6.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_DrawItem);
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label21, "label21");
            this.label21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label21.Name = "label21";
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label22, "label22");
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label22.Name = "label22";
            // 
            // comboBox_Cellular_1
            // 
            this.comboBox_Cellular_1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_Cellular_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_Cellular_1, "comboBox_Cellular_1");
            this.comboBox_Cellular_1.ForeColor = System.Drawing.Color.Gray;
            this.comboBox_Cellular_1.FormattingEnabled = true;
            this.comboBox_Cellular_1.Items.AddRange(new object[] {
            resources.GetString("comboBox_Cellular_1.Items"),
            resources.GetString("comboBox_Cellular_1.Items1"),
            resources.GetString("comboBox_Cellular_1.Items2"),
            resources.GetString("comboBox_Cellular_1.Items3"),
            resources.GetString("comboBox_Cellular_1.Items4"),
            resources.GetString("comboBox_Cellular_1.Items5"),
            resources.GetString("comboBox_Cellular_1.Items6"),
            resources.GetString("comboBox_Cellular_1.Items7"),
            resources.GetString("comboBox_Cellular_1.Items8")});
            this.comboBox_Cellular_1.Name = "comboBox_Cellular_1";
            this.comboBox_Cellular_1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_DrawItem);
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label23, "label23");
            this.label23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label23.Name = "label23";
            // 
            // comboBox_Cellular_4
            // 
            this.comboBox_Cellular_4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_Cellular_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_Cellular_4, "comboBox_Cellular_4");
            this.comboBox_Cellular_4.ForeColor = System.Drawing.Color.Gray;
            this.comboBox_Cellular_4.FormattingEnabled = true;
            this.comboBox_Cellular_4.Items.AddRange(new object[] {
            resources.GetString("comboBox_Cellular_4.Items"),
            resources.GetString("comboBox_Cellular_4.Items1"),
            resources.GetString("comboBox_Cellular_4.Items2"),
            resources.GetString("comboBox_Cellular_4.Items3"),
            resources.GetString("comboBox_Cellular_4.Items4"),
            resources.GetString("comboBox_Cellular_4.Items5"),
            resources.GetString("comboBox_Cellular_4.Items6"),
            resources.GetString("comboBox_Cellular_4.Items7"),
            resources.GetString("comboBox_Cellular_4.Items8")});
            this.comboBox_Cellular_4.Name = "comboBox_Cellular_4";
            this.comboBox_Cellular_4.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_DrawItem);
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label24, "label24");
            this.label24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label24.Name = "label24";
            // 
            // comboBox_Cellular_3
            // 
            this.comboBox_Cellular_3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_Cellular_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_Cellular_3, "comboBox_Cellular_3");
            this.comboBox_Cellular_3.ForeColor = System.Drawing.Color.Gray;
            this.comboBox_Cellular_3.FormattingEnabled = true;
            this.comboBox_Cellular_3.Items.AddRange(new object[] {
            resources.GetString("comboBox_Cellular_3.Items"),
            resources.GetString("comboBox_Cellular_3.Items1"),
            resources.GetString("comboBox_Cellular_3.Items2"),
            resources.GetString("comboBox_Cellular_3.Items3"),
            resources.GetString("comboBox_Cellular_3.Items4"),
            resources.GetString("comboBox_Cellular_3.Items5"),
            resources.GetString("comboBox_Cellular_3.Items6"),
            resources.GetString("comboBox_Cellular_3.Items7"),
            resources.GetString("comboBox_Cellular_3.Items8")});
            this.comboBox_Cellular_3.Name = "comboBox_Cellular_3";
            this.comboBox_Cellular_3.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_DrawItem);
            // 
            // comboBox_Cellular_2
            // 
            this.comboBox_Cellular_2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_Cellular_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_Cellular_2, "comboBox_Cellular_2");
            this.comboBox_Cellular_2.ForeColor = System.Drawing.Color.Gray;
            this.comboBox_Cellular_2.FormattingEnabled = true;
            this.comboBox_Cellular_2.Items.AddRange(new object[] {
            resources.GetString("comboBox_Cellular_2.Items"),
            resources.GetString("comboBox_Cellular_2.Items1"),
            resources.GetString("comboBox_Cellular_2.Items2"),
            resources.GetString("comboBox_Cellular_2.Items3"),
            resources.GetString("comboBox_Cellular_2.Items4"),
            resources.GetString("comboBox_Cellular_2.Items5"),
            resources.GetString("comboBox_Cellular_2.Items6"),
            resources.GetString("comboBox_Cellular_2.Items7"),
            resources.GetString("comboBox_Cellular_2.Items8")});
            this.comboBox_Cellular_2.Name = "comboBox_Cellular_2";
            this.comboBox_Cellular_2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_DrawItem);
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // PortMapping
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PortMapping";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.PortMapping_Shown);
            this.panel1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox comboBox_Cellular_1;
        private System.Windows.Forms.ComboBox comboBox_Cellular_4;
        private System.Windows.Forms.ComboBox comboBox_Cellular_3;
        private System.Windows.Forms.ComboBox comboBox_Cellular_2;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBox_GPS_1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBox_BT_1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboBox_BT_2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comboBox_WLAN_1;
        private System.Windows.Forms.ComboBox comboBox_WLAN_4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox_WLAN_3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBox_WLAN_2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox_Cellular_5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_Cellular_8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox_Cellular_7;
        private System.Windows.Forms.ComboBox comboBox_Cellular_6;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox comboBox_Dummy;
    }
}
