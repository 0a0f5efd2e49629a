namespace Global.GUIHelp
{
    partial class UsrSelectBox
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
            this.rcTxBox = new UsrRichTextBox();
            this.SuspendLayout();
            // 
            // rcTxBox
            // 
            this.rcTxBox.BackColor = System.Drawing.SystemColors.HighlightText;
            this.rcTxBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rcTxBox.Font = new System.Drawing.Font("SimSun", 10F);
            this.rcTxBox.Location = new System.Drawing.Point(0, 0);
            this.rcTxBox.Margin = new System.Windows.Forms.Padding(0);
            this.rcTxBox.Name = "rcTxBox";
            this.rcTxBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rcTxBox.Size = new System.Drawing.Size(108, 114);
            this.rcTxBox.TabIndex = 0;
            this.rcTxBox.Text = "";
            this.rcTxBox.TextChanged += new System.EventHandler(this.onTextChanged);
            // 
            // UsrSelectBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(10, 10);
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.rcTxBox);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UsrSelectBox";
            this.Size = new System.Drawing.Size(108, 114);
            this.ResumeLayout(false);
        }

        private UsrRichTextBox rcTxBox;
    }
}
