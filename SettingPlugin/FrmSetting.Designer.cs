namespace SettingPlugin
{
    partial class FrmSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSetting));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.button_reset = new System.Windows.Forms.Button();
            this.button_apply = new System.Windows.Forms.Button();
            this.label_dutCount = new System.Windows.Forms.Label();
            this.comboBox_count = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel_Container = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel_port = new System.Windows.Forms.FlowLayoutPanel();
            this.moduleTitle_port = new SettingPlugin.ModuleTitle();
            this.flowLayoutPanel_powersupply = new System.Windows.Forms.FlowLayoutPanel();
            this.moduleTitle_powersupply = new SettingPlugin.ModuleTitle();
            this.flowLayoutPanel_instrument = new System.Windows.Forms.FlowLayoutPanel();
            this.moduleTitle_instrument = new SettingPlugin.InstrumentTitle();
            this.label_image = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.flowLayoutPanel_Container.SuspendLayout();
            this.flowLayoutPanel_port.SuspendLayout();
            this.flowLayoutPanel_powersupply.SuspendLayout();
            this.flowLayoutPanel_instrument.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label_image)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.splitContainer1.Panel1.Controls.Add(this.button_reset);
            this.splitContainer1.Panel1.Controls.Add(this.button_apply);
            this.splitContainer1.Panel1.Controls.Add(this.label_dutCount);
            this.splitContainer1.Panel1.Controls.Add(this.comboBox_count);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.flowLayoutPanel_Container);
            // 
            // button_reset
            // 
            resources.ApplyResources(this.button_reset, "button_reset");
            this.button_reset.Name = "button_reset";
            this.button_reset.UseVisualStyleBackColor = true;
            this.button_reset.Click += new System.EventHandler(this.button_reset_Click);
            // 
            // button_apply
            // 
            resources.ApplyResources(this.button_apply, "button_apply");
            this.button_apply.Name = "button_apply";
            this.button_apply.UseVisualStyleBackColor = true;
            this.button_apply.Click += new System.EventHandler(this.button_apply_Click);
            // 
            // label_dutCount
            // 
            resources.ApplyResources(this.label_dutCount, "label_dutCount");
            this.label_dutCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label_dutCount.Name = "label_dutCount";
            // 
            // comboBox_count
            // 
            this.comboBox_count.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_count, "comboBox_count");
            this.comboBox_count.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.comboBox_count.FormattingEnabled = true;
            this.comboBox_count.Items.AddRange(new object[] {
            resources.GetString("comboBox_count.Items"),
            resources.GetString("comboBox_count.Items1"),
            resources.GetString("comboBox_count.Items2"),
            resources.GetString("comboBox_count.Items3")});
            this.comboBox_count.Name = "comboBox_count";
            this.comboBox_count.SelectedIndexChanged += new System.EventHandler(this.comboBox_count_SelectedIndexChanged);
            // 
            // flowLayoutPanel_Container
            // 
            resources.ApplyResources(this.flowLayoutPanel_Container, "flowLayoutPanel_Container");
            this.flowLayoutPanel_Container.Controls.Add(this.flowLayoutPanel_port);
            this.flowLayoutPanel_Container.Controls.Add(this.flowLayoutPanel_powersupply);
            this.flowLayoutPanel_Container.Controls.Add(this.flowLayoutPanel_instrument);
            this.flowLayoutPanel_Container.Controls.Add(this.label_image);
            this.flowLayoutPanel_Container.Name = "flowLayoutPanel_Container";
            this.flowLayoutPanel_Container.SizeChanged += new System.EventHandler(this.flowLayoutPanel_Container_SizeChanged);
            this.flowLayoutPanel_Container.MouseClick += new System.Windows.Forms.MouseEventHandler(this.flowLayoutPanel_Container_MouseClick);
            // 
            // flowLayoutPanel_port
            // 
            resources.ApplyResources(this.flowLayoutPanel_port, "flowLayoutPanel_port");
            this.flowLayoutPanel_port.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel_port.Controls.Add(this.moduleTitle_port);
            this.flowLayoutPanel_port.Name = "flowLayoutPanel_port";
            // 
            // moduleTitle_port
            // 
            resources.ApplyResources(this.moduleTitle_port, "moduleTitle_port");
            this.moduleTitle_port.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.moduleTitle_port.Name = "moduleTitle_port";
            // 
            // flowLayoutPanel_powersupply
            // 
            resources.ApplyResources(this.flowLayoutPanel_powersupply, "flowLayoutPanel_powersupply");
            this.flowLayoutPanel_powersupply.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel_powersupply.Controls.Add(this.moduleTitle_powersupply);
            this.flowLayoutPanel_Container.SetFlowBreak(this.flowLayoutPanel_powersupply, true);
            this.flowLayoutPanel_powersupply.Name = "flowLayoutPanel_powersupply";
            // 
            // moduleTitle_powersupply
            // 
            resources.ApplyResources(this.moduleTitle_powersupply, "moduleTitle_powersupply");
            this.moduleTitle_powersupply.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.moduleTitle_powersupply.Name = "moduleTitle_powersupply";
            // 
            // flowLayoutPanel_instrument
            // 
            resources.ApplyResources(this.flowLayoutPanel_instrument, "flowLayoutPanel_instrument");
            this.flowLayoutPanel_instrument.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel_instrument.Controls.Add(this.moduleTitle_instrument);
            this.flowLayoutPanel_Container.SetFlowBreak(this.flowLayoutPanel_instrument, true);
            this.flowLayoutPanel_instrument.Name = "flowLayoutPanel_instrument";
            // 
            // moduleTitle_instrument
            // 
            resources.ApplyResources(this.moduleTitle_instrument, "moduleTitle_instrument");
            this.moduleTitle_instrument.Name = "moduleTitle_instrument";
            // 
            // label_image
            // 
            resources.ApplyResources(this.label_image, "label_image");
            this.label_image.Name = "label_image";
            this.label_image.TabStop = false;
            // 
            // FrmSetting
            // 
            this.AcceptButton = this.button_apply;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSetting";
            this.Shown += new System.EventHandler(this.FrmSetting_Shown);
            this.VisibleChanged += new System.EventHandler(this.FrmSetting_VisibleChanged);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.flowLayoutPanel_Container.ResumeLayout(false);
            this.flowLayoutPanel_Container.PerformLayout();
            this.flowLayoutPanel_port.ResumeLayout(false);
            this.flowLayoutPanel_powersupply.ResumeLayout(false);
            this.flowLayoutPanel_instrument.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.label_image)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_port;
        private ModuleTitle moduleTitle_port;
        private System.Windows.Forms.ComboBox comboBox_count;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_powersupply;
        private ModuleTitle moduleTitle_powersupply;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_instrument;
        private InstrumentTitle moduleTitle_instrument;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_Container;
        private System.Windows.Forms.PictureBox label_image;
        private System.Windows.Forms.Label label_dutCount;
        private System.Windows.Forms.Button button_apply;
        private System.Windows.Forms.Button button_reset;
    }
}
