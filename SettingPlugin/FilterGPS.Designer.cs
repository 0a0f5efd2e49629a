namespace SettingPlugin
{
    partial class FilterGPS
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
            this._checkbox_GPS = new System.Windows.Forms.CheckBox();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this._checkbox_GPS);
            this.panel.Dock = System.Windows.Forms.DockStyle.None;
            this.panel.TabIndex = 0;
            this.panel.Controls.SetChildIndex(this._checkbox_GPS, 0);
            // 
            // _checkbox_GPS
            // 
            this._checkbox_GPS.AutoSize = true;
            this._checkbox_GPS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._checkbox_GPS.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this._checkbox_GPS.Location = new System.Drawing.Point(50, 23);
            this._checkbox_GPS.Name = "_checkbox_GPS";
            this._checkbox_GPS.Size = new System.Drawing.Size(62, 19);
            this._checkbox_GPS.TabIndex = 0;
            this._checkbox_GPS.Text = "GPS";
            this._checkbox_GPS.UseVisualStyleBackColor = true;
            // 
            // FilterGPS
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "FilterGPS";
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox _checkbox_GPS;
    }
}
