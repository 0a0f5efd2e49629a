namespace ActionPlugin
{
    partial class AssertPopup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssertPopup));
            this.textBox_Text = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox_Text
            // 
            this.textBox_Text.BackColor = System.Drawing.Color.White;
            this.textBox_Text.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox_Text, "textBox_Text");
            this.textBox_Text.Name = "textBox_Text";
            this.textBox_Text.ReadOnly = true;
            // 
            // AssertPopup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gray;
            this.Controls.Add(this.textBox_Text);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AssertPopup";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TextBox textBox_Text;
    }
}
