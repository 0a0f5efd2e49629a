/*
 * A FilterBase panel that adds no controls of its own. The constructor sets only the panel's
 * white, unscaled surface, and Init defers entirely to the base initialisation.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SettingPlugin
{
    /// <summary>
    /// Filter panel with no controls of its own.
    /// </summary>
    class FilterNull : FilterBase
    {
        private IContainer components;

        public FilterNull()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds nothing to the base initialisation.
        /// </summary>
        public override void Init()
        {
            base.Init();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only this control's own appearance, with no child controls created.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FilterNull
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Name = "FilterGSM";
            this.ResumeLayout(false);
        }
    }
}
