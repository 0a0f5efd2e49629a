namespace Global.GUIHelp {
    partial class UsrBtnAnim {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lb_text = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lb_text
            // 
            this.lb_text.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_text.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lb_text.Font = new System.Drawing.Font("Lucida Console", 10F);
            this.lb_text.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lb_text.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_text.Location = new System.Drawing.Point(3, 0);
            this.lb_text.Name = "lb_text";
            this.lb_text.Size = new System.Drawing.Size(79, 30);
            this.lb_text.TabIndex = 0;
            this.lb_text.Text = "Button";
            this.lb_text.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UsrBtn0
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.lb_text);
            this.DoubleBuffered = true;
            this.Name = "UsrBtn0";
            this.Size = new System.Drawing.Size(85, 30);
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.Label lb_text;
    }
}
