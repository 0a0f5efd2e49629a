/*
 * Adds BandA and BandF checkboxes to the inherited FilterBase panel for the TD mode. Init sets
 * _modeInfo to ModeInfoTD.Instance, runs the base setup, then binds each checkbox's Checked to
 * Select on _bandInfo entries 0 and 1.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SettingPlugin
{
    class FilterTD : FilterBase
    {
        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox _checkbox_BandA;
        private System.Windows.Forms.CheckBox _checkbox_BandF;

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
            this._checkbox_BandA = new System.Windows.Forms.CheckBox();
            this._checkbox_BandF = new System.Windows.Forms.CheckBox();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this._checkbox_BandA);
            this.panel.Controls.Add(this._checkbox_BandF);
            this.panel.Controls.SetChildIndex(this._checkbox_BandF, 0);
            this.panel.Controls.SetChildIndex(this._checkbox_BandA, 0);
            // 
            // _checkbox_BandA
            // 
            this._checkbox_BandA.AutoSize = true;
            this._checkbox_BandA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._checkbox_BandA.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this._checkbox_BandA.Location = new System.Drawing.Point(50, 23);
            this._checkbox_BandA.Name = "_checkbox_BandA";
            this._checkbox_BandA.Size = new System.Drawing.Size(62, 19);
            this._checkbox_BandA.TabIndex = 0;
            this._checkbox_BandA.Text = "BandA";
            this._checkbox_BandA.UseVisualStyleBackColor = true;
            // 
            // _checkbox_BandF
            // 
            this._checkbox_BandF.AutoSize = true;
            this._checkbox_BandF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._checkbox_BandF.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this._checkbox_BandF.Location = new System.Drawing.Point(50, 48);
            this._checkbox_BandF.Name = "_checkbox_BandF";
            this._checkbox_BandF.Size = new System.Drawing.Size(62, 19);
            this._checkbox_BandF.TabIndex = 0;
            this._checkbox_BandF.Text = "BandF";
            this._checkbox_BandF.UseVisualStyleBackColor = true;
            // 
            // FilterTD
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "FilterTD";
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region 初始化

        public FilterTD()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            _modeInfo = ModeInfoTD.Instance;
            base.Init();

            // _bandInfo must hold at least two entries once base.Init() returns; OnPropertyChanged
            // pushes each toggle into Select at once.
            _checkbox_BandA.DataBindings.Add(
                new System.Windows.Forms.Binding("Checked",
                    _bandInfo[0], "Select", false,
                    System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));

            _checkbox_BandF.DataBindings.Add(
                new System.Windows.Forms.Binding("Checked",
                    _bandInfo[1], "Select", false,
                    System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));

            // Both bands start selected; this is set after the bindings exist.
            _bandInfo[0].Select = true;
            _bandInfo[1].Select = true;
        }

        #endregion
    }
}
