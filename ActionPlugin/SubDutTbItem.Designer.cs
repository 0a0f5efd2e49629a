namespace ActionPlugin
{
    partial class SubDutTbItem
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lb_state;
        private ASkin.UI.Controls.ASkinProgressBar _progressBar;
        private Global.GUIHelp.UsrLbStopwatch lb_time;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel_titleBar;
        private Global.GUIHelp.UsrBtnID btn_stop;
        private Global.GUIHelp.UsrBtnID btn_start;
        private System.Windows.Forms.Label lb_icon;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label lb_pass;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label label1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubDutTbItem));
            this.lb_state = new System.Windows.Forms.Label();
            this.lb_time = new Global.GUIHelp.UsrLbStopwatch();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lb_pass = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_titleBar = new System.Windows.Forms.Panel();
            this.btn_stop = new Global.GUIHelp.UsrBtnID();
            this.btn_start = new Global.GUIHelp.UsrBtnID();
            this.lb_icon = new System.Windows.Forms.Label();
            this._progressBar = new ASkin.UI.Controls.ASkinProgressBar();
            this.panel3.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel_titleBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb_state
            // 
            this.lb_state.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.lb_state.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lb_state, "lb_state");
            this.lb_state.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lb_state.Name = "lb_state";
            this.lb_state.Click += new System.EventHandler(this.lb_state_Click);
            // 
            // lb_time
            // 
            this.lb_time.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.lb_time, "lb_time");
            this.lb_time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lb_time.Name = "lb_time";
            this.lb_time.Click += new System.EventHandler(this.SubDutTbItem_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.panel7);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.panel7.Controls.Add(this.lb_time);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.panel5);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.panel5.Controls.Add(this.lb_state);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.panel6);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panel6.Controls.Add(this._progressBar);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.Gainsboro;
            this.panel8.Controls.Add(this.lb_pass);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // lb_pass
            // 
            this.lb_pass.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lb_pass, "lb_pass");
            this.lb_pass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lb_pass.Name = "lb_pass";
            this.lb_pass.Click += new System.EventHandler(this.SubDutTbItem_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Controls.Add(this.panel8);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.White;
            this.panel9.Controls.Add(this.panel10);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.Gainsboro;
            this.panel10.Controls.Add(this.label1);
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label1.Name = "label1";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.panel_titleBar);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Controls.Add(this.panel3);
            this.flowLayoutPanel1.Controls.Add(this.panel4);
            this.flowLayoutPanel1.Controls.Add(this.panel9);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.SizeChanged += new System.EventHandler(this.flowLayoutPanel1_SizeChanged);
            // 
            // panel_titleBar
            // 
            this.panel_titleBar.Controls.Add(this.btn_stop);
            this.panel_titleBar.Controls.Add(this.btn_start);
            this.panel_titleBar.Controls.Add(this.lb_icon);
            resources.ApplyResources(this.panel_titleBar, "panel_titleBar");
            this.panel_titleBar.Name = "panel_titleBar";
            this.panel_titleBar.Click += new System.EventHandler(this.SubDutTbItem_Click);
            // 
            // btn_stop
            // 
            resources.ApplyResources(this.btn_stop, "btn_stop");
            this.btn_stop.ID = 1;
            this.btn_stop.Name = "btn_stop";
            this.btn_stop.UseVisualStyleBackColor = true;
            this.btn_stop.ClickedWithID += new System.EventHandler<Global.GUIHelp.CtrlEvArgs>(this.OnBtnClicked);
            // 
            // btn_start
            // 
            resources.ApplyResources(this.btn_start, "btn_start");
            this.btn_start.ID = 0;
            this.btn_start.Name = "btn_start";
            this.btn_start.UseVisualStyleBackColor = true;
            this.btn_start.ClickedWithID += new System.EventHandler<Global.GUIHelp.CtrlEvArgs>(this.OnBtnClicked);
            // 
            // lb_icon
            // 
            resources.ApplyResources(this.lb_icon, "lb_icon");
            this.lb_icon.BackColor = System.Drawing.Color.Transparent;
            this.lb_icon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_icon.ForeColor = System.Drawing.Color.White;
            this.lb_icon.Name = "lb_icon";
            this.lb_icon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lb_icon_MouseClick);
            // 
            // _progressBar
            // 
            this._progressBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this._progressBar, "_progressBar");
            this._progressBar.ForeColor = System.Drawing.Color.White;
            this._progressBar.Name = "_progressBar";
            this._progressBar.ProgressBarBlockSpace = 0;
            this._progressBar.ProgressBarBlockWidth = 1;
            this._progressBar.ProgressBarBoderStyle = ASkin.UI.Controls.TProgressBarBorderStyle.None;
            this._progressBar.ProgressBarMarginOffset = false;
            this._progressBar.ProgressBarPercent = false;
            this._progressBar.Click += new System.EventHandler(this.SubDutTbItem_Click);
            // 
            // SubDutTbItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Silver;
            this.Controls.Add(this.flowLayoutPanel1);
            resources.ApplyResources(this, "$this");
            this.Name = "SubDutTbItem";
            this.Click += new System.EventHandler(this.SubDutTbItem_Click);
            this.panel3.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel_titleBar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public bool Online;

        #endregion
    }
}
