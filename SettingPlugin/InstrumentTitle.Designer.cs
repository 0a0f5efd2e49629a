namespace SettingPlugin
{
    partial class InstrumentTitle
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstrumentTitle));
            this.comboBox_instrument = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // comboBox_instrument
            // 
            resources.ApplyResources(this.comboBox_instrument, "comboBox_instrument");
            this.comboBox_instrument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_instrument.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_instrument.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.comboBox_instrument.FormattingEnabled = true;
            this.comboBox_instrument.Name = "comboBox_instrument";
            this.comboBox_instrument.SelectedIndexChanged += new System.EventHandler(this.comboBox_instrument_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // InstrumentTitle
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.comboBox_instrument);
            this.Controls.Add(this.label1);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Name = "InstrumentTitle";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox comboBox_instrument;
        private System.Windows.Forms.Label label1;
    }
}
