namespace ActionPlugin.Frm
{
    partial class Aside
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Aside));
            this.btn_startAll = new System.Windows.Forms.Button();
            this.btn_stopAll = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_startAll
            // 
            resources.ApplyResources(this.btn_startAll, "btn_startAll");
            this.btn_startAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(142)))), ((int)(((byte)(179)))));
            this.btn_startAll.FlatAppearance.BorderSize = 0;
            this.btn_startAll.ForeColor = System.Drawing.Color.White;
            this.btn_startAll.Name = "btn_startAll";
            this.btn_startAll.UseVisualStyleBackColor = false;
            this.btn_startAll.Click += new System.EventHandler(this.btn_startAll_Click);
            // 
            // btn_stopAll
            // 
            resources.ApplyResources(this.btn_stopAll, "btn_stopAll");
            this.btn_stopAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.btn_stopAll.FlatAppearance.BorderSize = 0;
            this.btn_stopAll.ForeColor = System.Drawing.Color.White;
            this.btn_stopAll.Name = "btn_stopAll";
            this.btn_stopAll.UseVisualStyleBackColor = false;
            this.btn_stopAll.Click += new System.EventHandler(this.btn_stopAll_Click);
            // 
            // Aside
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btn_stopAll);
            this.Controls.Add(this.btn_startAll);
            resources.ApplyResources(this, "$this");
            this.Name = "Aside";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_startAll;
        private System.Windows.Forms.Button btn_stopAll;
    }
}
