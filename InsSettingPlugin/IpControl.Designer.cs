namespace InsSettingPlugin
{
    partial class IpControl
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
            this.textBoxIp1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxIp2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxIp3 = new System.Windows.Forms.TextBox();
            this.textBoxIp4 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBoxIp1
            // 
            this.textBoxIp1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxIp1.Font = new System.Drawing.Font("Microsoft YaHei", 9.5F);
            this.textBoxIp1.ForeColor = System.Drawing.Color.Gray;
            this.textBoxIp1.Location = new System.Drawing.Point(3, 0);
            this.textBoxIp1.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxIp1.Name = "textBoxIp1";
            this.textBoxIp1.Size = new System.Drawing.Size(24, 17);
            this.textBoxIp1.TabIndex = 0;
            this.textBoxIp1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxIp1.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxIp1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxIp1_KeyPress);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("SimSun", 8F);
            this.label1.Location = new System.Drawing.Point(27, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(8, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = ".";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("SimSun", 8F);
            this.label2.Location = new System.Drawing.Point(59, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(8, 17);
            this.label2.TabIndex = 3;
            this.label2.Text = ".";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // textBoxIp2
            // 
            this.textBoxIp2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxIp2.Font = new System.Drawing.Font("Microsoft YaHei", 9.5F);
            this.textBoxIp2.ForeColor = System.Drawing.Color.Gray;
            this.textBoxIp2.Location = new System.Drawing.Point(35, 0);
            this.textBoxIp2.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxIp2.Name = "textBoxIp2";
            this.textBoxIp2.Size = new System.Drawing.Size(24, 17);
            this.textBoxIp2.TabIndex = 2;
            this.textBoxIp2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxIp2.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxIp2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxIp2_KeyPress);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("SimSun", 8F);
            this.label3.Location = new System.Drawing.Point(91, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(8, 17);
            this.label3.TabIndex = 5;
            this.label3.Text = ".";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // textBoxIp3
            // 
            this.textBoxIp3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxIp3.Font = new System.Drawing.Font("Microsoft YaHei", 9.5F);
            this.textBoxIp3.ForeColor = System.Drawing.Color.Gray;
            this.textBoxIp3.Location = new System.Drawing.Point(67, 0);
            this.textBoxIp3.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxIp3.Name = "textBoxIp3";
            this.textBoxIp3.Size = new System.Drawing.Size(24, 17);
            this.textBoxIp3.TabIndex = 4;
            this.textBoxIp3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxIp3.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxIp3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxIp3_KeyPress);
            // 
            // textBoxIp4
            // 
            this.textBoxIp4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxIp4.Font = new System.Drawing.Font("Microsoft YaHei", 9.5F);
            this.textBoxIp4.ForeColor = System.Drawing.Color.Gray;
            this.textBoxIp4.Location = new System.Drawing.Point(99, 0);
            this.textBoxIp4.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxIp4.Name = "textBoxIp4";
            this.textBoxIp4.Size = new System.Drawing.Size(24, 17);
            this.textBoxIp4.TabIndex = 6;
            this.textBoxIp4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxIp4.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxIp4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxIp4_KeyPress);
            // 
            // IpControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.textBoxIp4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxIp3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxIp2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxIp1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "IpControl";
            this.Size = new System.Drawing.Size(129, 19);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBoxIp1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxIp2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxIp3;
        private System.Windows.Forms.TextBox textBoxIp4;
    }
}
