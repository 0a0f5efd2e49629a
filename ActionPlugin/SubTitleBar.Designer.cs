namespace ActionPlugin
{
    partial class SubTitleBar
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubTitleBar));
            this.lb_seq = new System.Windows.Forms.Label();
            this.lb_project = new System.Windows.Forms.Label();
            this.lb_version = new System.Windows.Forms.Label();
            this.lb_dutCount = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lb_seq
            // 
            resources.ApplyResources(this.lb_seq, "lb_seq");
            this.lb_seq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lb_seq.Name = "lb_seq";
            // 
            // lb_project
            // 
            resources.ApplyResources(this.lb_project, "lb_project");
            this.lb_project.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lb_project.Name = "lb_project";
            // 
            // lb_version
            // 
            resources.ApplyResources(this.lb_version, "lb_version");
            this.lb_version.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lb_version.Name = "lb_version";
            // 
            // lb_dutCount
            // 
            resources.ApplyResources(this.lb_dutCount, "lb_dutCount");
            this.lb_dutCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lb_dutCount.Name = "lb_dutCount";
            // 
            // SubTitleBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lb_version);
            this.Controls.Add(this.lb_project);
            this.Controls.Add(this.lb_seq);
            this.Controls.Add(this.lb_dutCount);
            resources.ApplyResources(this, "$this");
            this.Name = "SubTitleBar";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lb_seq;
        private System.Windows.Forms.Label lb_project;
        private System.Windows.Forms.Label lb_version;
        private System.Windows.Forms.Label lb_dutCount;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
