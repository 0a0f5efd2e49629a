namespace SettingPlugin
{
    partial class FrmAdd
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAdd));
            this.label_freqTitle = new System.Windows.Forms.Label();
            this.label_ant1Title = new System.Windows.Forms.Label();
            this.label_ant2Title = new System.Windows.Forms.Label();
            this.label_ant3Title = new System.Windows.Forms.Label();
            this.label_ant4Title = new System.Windows.Forms.Label();
            this.textbox_freq = new System.Windows.Forms.TextBox();
            this.textbox_ant1 = new System.Windows.Forms.TextBox();
            this.textbox_ant2 = new System.Windows.Forms.TextBox();
            this.textbox_ant3 = new System.Windows.Forms.TextBox();
            this.textbox_ant4 = new System.Windows.Forms.TextBox();
            this.label_MHz = new System.Windows.Forms.Label();
            this.button_OK = new System.Windows.Forms.Button();
            this.label_Range = new System.Windows.Forms.Label();
            this.textbox_ant1_rx = new System.Windows.Forms.TextBox();
            this.textbox_ant2_rx = new System.Windows.Forms.TextBox();
            this.textbox_ant3_rx = new System.Windows.Forms.TextBox();
            this.textbox_ant4_rx = new System.Windows.Forms.TextBox();
            this.textbox_ant8_rx = new System.Windows.Forms.TextBox();
            this.textbox_ant7_rx = new System.Windows.Forms.TextBox();
            this.textbox_ant6_rx = new System.Windows.Forms.TextBox();
            this.textbox_ant5_rx = new System.Windows.Forms.TextBox();
            this.textbox_ant8 = new System.Windows.Forms.TextBox();
            this.textbox_ant7 = new System.Windows.Forms.TextBox();
            this.textbox_ant6 = new System.Windows.Forms.TextBox();
            this.textbox_ant5 = new System.Windows.Forms.TextBox();
            this.label_ant8Title = new System.Windows.Forms.Label();
            this.label_ant7Title = new System.Windows.Forms.Label();
            this.label_ant6Title = new System.Windows.Forms.Label();
            this.label_ant5Title = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_freqTitle
            // 
            resources.ApplyResources(this.label_freqTitle, "label_freqTitle");
            this.label_freqTitle.BackColor = System.Drawing.Color.White;
            this.label_freqTitle.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label_freqTitle.Name = "label_freqTitle";
            // 
            // label_ant1Title
            // 
            resources.ApplyResources(this.label_ant1Title, "label_ant1Title");
            this.label_ant1Title.BackColor = System.Drawing.Color.White;
            this.label_ant1Title.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label_ant1Title.Name = "label_ant1Title";
            // 
            // label_ant2Title
            // 
            resources.ApplyResources(this.label_ant2Title, "label_ant2Title");
            this.label_ant2Title.BackColor = System.Drawing.Color.White;
            this.label_ant2Title.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label_ant2Title.Name = "label_ant2Title";
            // 
            // label_ant3Title
            // 
            resources.ApplyResources(this.label_ant3Title, "label_ant3Title");
            this.label_ant3Title.BackColor = System.Drawing.Color.White;
            this.label_ant3Title.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label_ant3Title.Name = "label_ant3Title";
            // 
            // label_ant4Title
            // 
            resources.ApplyResources(this.label_ant4Title, "label_ant4Title");
            this.label_ant4Title.BackColor = System.Drawing.Color.White;
            this.label_ant4Title.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label_ant4Title.Name = "label_ant4Title";
            // 
            // textbox_freq
            // 
            this.textbox_freq.BackColor = System.Drawing.Color.White;
            this.textbox_freq.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.textbox_freq, "textbox_freq");
            this.textbox_freq.Name = "textbox_freq";
            this.textbox_freq.Leave += new System.EventHandler(this.textbox_freq_Leave);
            // 
            // textbox_ant1
            // 
            this.textbox_ant1.BackColor = System.Drawing.Color.White;
            this.textbox_ant1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.textbox_ant1, "textbox_ant1");
            this.textbox_ant1.Name = "textbox_ant1";
            // 
            // textbox_ant2
            // 
            this.textbox_ant2.BackColor = System.Drawing.Color.White;
            this.textbox_ant2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.textbox_ant2, "textbox_ant2");
            this.textbox_ant2.Name = "textbox_ant2";
            // 
            // textbox_ant3
            // 
            this.textbox_ant3.BackColor = System.Drawing.Color.White;
            this.textbox_ant3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.textbox_ant3, "textbox_ant3");
            this.textbox_ant3.Name = "textbox_ant3";
            // 
            // textbox_ant4
            // 
            this.textbox_ant4.BackColor = System.Drawing.Color.White;
            this.textbox_ant4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.textbox_ant4, "textbox_ant4");
            this.textbox_ant4.Name = "textbox_ant4";
            // 
            // label_MHz
            // 
            resources.ApplyResources(this.label_MHz, "label_MHz");
            this.label_MHz.BackColor = System.Drawing.Color.White;
            this.label_MHz.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label_MHz.Name = "label_MHz";
            // 
            // button_OK
            // 
            this.button_OK.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // label_Range
            // 
            resources.ApplyResources(this.label_Range, "label_Range");
            this.label_Range.BackColor = System.Drawing.Color.White;
            this.label_Range.Name = "label_Range";
            // 
            // textbox_ant1_rx
            // 
            this.textbox_ant1_rx.BackColor = System.Drawing.Color.White;
            this.textbox_ant1_rx.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.textbox_ant1_rx, "textbox_ant1_rx");
            this.textbox_ant1_rx.Name = "textbox_ant1_rx";
            // 
            // textbox_ant2_rx
            // 
            this.textbox_ant2_rx.BackColor = System.Drawing.Color.White;
            this.textbox_ant2_rx.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.textbox_ant2_rx, "textbox_ant2_rx");
            this.textbox_ant2_rx.Name = "textbox_ant2_rx";
            // 
            // textbox_ant3_rx
            // 
            this.textbox_ant3_rx.BackColor = System.Drawing.Color.White;
            this.textbox_ant3_rx.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.textbox_ant3_rx, "textbox_ant3_rx");
            this.textbox_ant3_rx.Name = "textbox_ant3_rx";
            // 
            // textbox_ant4_rx
            // 
            this.textbox_ant4_rx.BackColor = System.Drawing.Color.White;
            this.textbox_ant4_rx.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.textbox_ant4_rx, "textbox_ant4_rx");
            this.textbox_ant4_rx.Name = "textbox_ant4_rx";
            // 
            // textbox_ant8_rx
            // 
            this.textbox_ant8_rx.BackColor = System.Drawing.Color.White;
            this.textbox_ant8_rx.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.textbox_ant8_rx, "textbox_ant8_rx");
            this.textbox_ant8_rx.Name = "textbox_ant8_rx";
            // 
            // textbox_ant7_rx
            // 
            this.textbox_ant7_rx.BackColor = System.Drawing.Color.White;
            this.textbox_ant7_rx.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.textbox_ant7_rx, "textbox_ant7_rx");
            this.textbox_ant7_rx.Name = "textbox_ant7_rx";
            // 
            // textbox_ant6_rx
            // 
            this.textbox_ant6_rx.BackColor = System.Drawing.Color.White;
            this.textbox_ant6_rx.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.textbox_ant6_rx, "textbox_ant6_rx");
            this.textbox_ant6_rx.Name = "textbox_ant6_rx";
            // 
            // textbox_ant5_rx
            // 
            this.textbox_ant5_rx.BackColor = System.Drawing.Color.White;
            this.textbox_ant5_rx.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.textbox_ant5_rx, "textbox_ant5_rx");
            this.textbox_ant5_rx.Name = "textbox_ant5_rx";
            // 
            // textbox_ant8
            // 
            this.textbox_ant8.BackColor = System.Drawing.Color.White;
            this.textbox_ant8.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.textbox_ant8, "textbox_ant8");
            this.textbox_ant8.Name = "textbox_ant8";
            // 
            // textbox_ant7
            // 
            this.textbox_ant7.BackColor = System.Drawing.Color.White;
            this.textbox_ant7.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.textbox_ant7, "textbox_ant7");
            this.textbox_ant7.Name = "textbox_ant7";
            // 
            // textbox_ant6
            // 
            this.textbox_ant6.BackColor = System.Drawing.Color.White;
            this.textbox_ant6.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.textbox_ant6, "textbox_ant6");
            this.textbox_ant6.Name = "textbox_ant6";
            // 
            // textbox_ant5
            // 
            this.textbox_ant5.BackColor = System.Drawing.Color.White;
            this.textbox_ant5.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.textbox_ant5, "textbox_ant5");
            this.textbox_ant5.Name = "textbox_ant5";
            // 
            // label_ant8Title
            // 
            resources.ApplyResources(this.label_ant8Title, "label_ant8Title");
            this.label_ant8Title.BackColor = System.Drawing.Color.White;
            this.label_ant8Title.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label_ant8Title.Name = "label_ant8Title";
            // 
            // label_ant7Title
            // 
            resources.ApplyResources(this.label_ant7Title, "label_ant7Title");
            this.label_ant7Title.BackColor = System.Drawing.Color.White;
            this.label_ant7Title.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label_ant7Title.Name = "label_ant7Title";
            // 
            // label_ant6Title
            // 
            resources.ApplyResources(this.label_ant6Title, "label_ant6Title");
            this.label_ant6Title.BackColor = System.Drawing.Color.White;
            this.label_ant6Title.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label_ant6Title.Name = "label_ant6Title";
            // 
            // label_ant5Title
            // 
            resources.ApplyResources(this.label_ant5Title, "label_ant5Title");
            this.label_ant5Title.BackColor = System.Drawing.Color.White;
            this.label_ant5Title.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label_ant5Title.Name = "label_ant5Title";
            // 
            // FrmAdd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.textbox_ant8_rx);
            this.Controls.Add(this.textbox_ant7_rx);
            this.Controls.Add(this.textbox_ant6_rx);
            this.Controls.Add(this.textbox_ant5_rx);
            this.Controls.Add(this.textbox_ant8);
            this.Controls.Add(this.textbox_ant7);
            this.Controls.Add(this.textbox_ant6);
            this.Controls.Add(this.textbox_ant5);
            this.Controls.Add(this.label_ant8Title);
            this.Controls.Add(this.label_ant7Title);
            this.Controls.Add(this.label_ant6Title);
            this.Controls.Add(this.label_ant5Title);
            this.Controls.Add(this.textbox_ant4_rx);
            this.Controls.Add(this.textbox_ant3_rx);
            this.Controls.Add(this.textbox_ant2_rx);
            this.Controls.Add(this.textbox_ant1_rx);
            this.Controls.Add(this.label_Range);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.textbox_ant4);
            this.Controls.Add(this.textbox_ant3);
            this.Controls.Add(this.textbox_ant2);
            this.Controls.Add(this.textbox_ant1);
            this.Controls.Add(this.textbox_freq);
            this.Controls.Add(this.label_ant4Title);
            this.Controls.Add(this.label_ant3Title);
            this.Controls.Add(this.label_ant2Title);
            this.Controls.Add(this.label_MHz);
            this.Controls.Add(this.label_ant1Title);
            this.Controls.Add(this.label_freqTitle);
            this.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAdd";
            this.Resizable = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_freqTitle;
        private System.Windows.Forms.Label label_ant1Title;
        private System.Windows.Forms.Label label_ant2Title;
        private System.Windows.Forms.Label label_ant3Title;
        private System.Windows.Forms.Label label_ant4Title;
        private System.Windows.Forms.TextBox textbox_freq;
        private System.Windows.Forms.TextBox textbox_ant1;
        private System.Windows.Forms.TextBox textbox_ant2;
        private System.Windows.Forms.TextBox textbox_ant3;
        private System.Windows.Forms.TextBox textbox_ant4;
        private System.Windows.Forms.Label label_MHz;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Label label_Range;
        private System.Windows.Forms.TextBox textbox_ant1_rx;
        private System.Windows.Forms.TextBox textbox_ant2_rx;
        private System.Windows.Forms.TextBox textbox_ant3_rx;
        private System.Windows.Forms.TextBox textbox_ant4_rx;
        private System.Windows.Forms.TextBox textbox_ant8_rx;
        private System.Windows.Forms.TextBox textbox_ant7_rx;
        private System.Windows.Forms.TextBox textbox_ant6_rx;
        private System.Windows.Forms.TextBox textbox_ant5_rx;
        private System.Windows.Forms.TextBox textbox_ant8;
        private System.Windows.Forms.TextBox textbox_ant7;
        private System.Windows.Forms.TextBox textbox_ant6;
        private System.Windows.Forms.TextBox textbox_ant5;
        private System.Windows.Forms.Label label_ant8Title;
        private System.Windows.Forms.Label label_ant7Title;
        private System.Windows.Forms.Label label_ant6Title;
        private System.Windows.Forms.Label label_ant5Title;
    }
}
