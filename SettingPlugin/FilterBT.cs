/*
 * A FilterBase panel for the BT mode that adds no controls of its own and only restyles the
 * inherited panel. Init sets the shared _modeInfo to ModeInfoBT.Instance before the base setup
 * runs, so the base setup starts with the BT instance already set.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SettingPlugin
{
    class FilterBT : FilterBase
    {
        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components;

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
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Dock = System.Windows.Forms.DockStyle.None;
            this.panel.TabIndex = 0;
            // 
            // FilterBT
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "FilterBT";
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region 初始化

        public FilterBT()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            _modeInfo = ModeInfoBT.Instance;
            base.Init();
        }

        #endregion
    }
}
