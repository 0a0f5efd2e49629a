namespace SettingPlugin
{
    partial class FilterBase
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
            this.panel = new System.Windows.Forms.Panel();
            this.checkBox_SelectAll = new System.Windows.Forms.CheckBox();
            this.checkBox_sameTRX = new System.Windows.Forms.CheckBox();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.checkBox_SelectAll);
            this.panel.Controls.Add(this.checkBox_sameTRX);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(231, 350);
            this.panel.TabIndex = 0;
            // 
            // checkBox_SelectAll
            // 
            this.checkBox_SelectAll.AutoSize = true;
            this.checkBox_SelectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.checkBox_SelectAll.Location = new System.Drawing.Point(127, 319);
            this.checkBox_SelectAll.Name = "checkBox_SelectAll";
            this.checkBox_SelectAll.Size = new System.Drawing.Size(76, 19);
            this.checkBox_SelectAll.TabIndex = 1;
            this.checkBox_SelectAll.Text = "Select All";
            this.checkBox_SelectAll.UseVisualStyleBackColor = true;
            this.checkBox_SelectAll.CheckedChanged += new System.EventHandler(this.checkBox_SelectAll_CheckedChanged);
            // 
            // checkBox_sameTRX
            // 
            this.checkBox_sameTRX.AutoSize = true;
            this.checkBox_sameTRX.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.checkBox_sameTRX.Location = new System.Drawing.Point(23, 320);
            this.checkBox_sameTRX.Name = "checkBox_sameTRX";
            this.checkBox_sameTRX.Size = new System.Drawing.Size(94, 19);
            this.checkBox_sameTRX.TabIndex = 0;
            this.checkBox_sameTRX.Text = "Same TXRX";
            this.checkBox_sameTRX.UseVisualStyleBackColor = true;
            this.checkBox_sameTRX.CheckedChanged += new System.EventHandler(this.checkBox_sameTRX_CheckedChanged);
            // 
            // FilterBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel);
            this.Name = "FilterBase";
            this.Size = new System.Drawing.Size(231, 350);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
        }

        protected System.Windows.Forms.Panel panel;
        private System.Windows.Forms.CheckBox checkBox_SelectAll;
        private System.Windows.Forms.CheckBox checkBox_sameTRX;
    }
}
