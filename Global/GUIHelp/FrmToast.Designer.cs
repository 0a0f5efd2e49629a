namespace Global.GUIHelp
{
    partial class FrmToast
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmToast));
            this.lb_toast = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lb_toast
            // 
            this.lb_toast.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            resources.ApplyResources(this.lb_toast, "lb_toast");
            this.lb_toast.ForeColor = System.Drawing.Color.White;
            this.lb_toast.Name = "lb_toast";
            // 
            // FrmToast
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.Controls.Add(this.lb_toast);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmToast";
            this.Opacity = 0.9;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lb_toast;
    }
}
