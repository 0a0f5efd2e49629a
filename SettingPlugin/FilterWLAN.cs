/*
 * A FilterBase panel for picking WLAN bands. InitializeComponent places two check boxes on the
 * inherited panel. Init points the shared mode info at the WLAN mode before the base
 * initialisation runs, then binds each box to one band entry's Select flag. Because the binding
 * writes on each click, the band entries follow the boxes with no further handler code.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renbevia.Framework;
using Renbevia.Instrument;
using Renbevia.Option;

namespace SettingPlugin
{
    /// <summary>
    /// WLAN band filter with one check box each for 2.4G and 5G.
    /// </summary>
    class FilterWLAN : FilterBase
    {
        private IContainer components;
        private CheckBox _checkbox_24G;
        private CheckBox _checkbox_50G;

        public FilterWLAN()
        {
            InitializeComponent();
        }


        public override void Init()
        {
            // _modeInfo is set before base.Init. The bindings follow it and read _bandInfo[0] for
            // 2.4G and _bandInfo[1] for 5G.
            _modeInfo = ModeInfoWLAN.Instance;
            base.Init();

            // OnPropertyChanged writes Select on every click, not only when focus leaves.
            _checkbox_24G.DataBindings.Add("Checked", _bandInfo[0], "Select", false, DataSourceUpdateMode.OnPropertyChanged);
            _checkbox_50G.DataBindings.Add("Checked", _bandInfo[1], "Select", false, DataSourceUpdateMode.OnPropertyChanged);

            // Both bands start selected each time Init runs.
            _bandInfo[0].Select = true;
            _bandInfo[1].Select = true;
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
        /// Both boxes go onto the inherited panel, which is undocked here rather than filling the
        /// control.
        /// </summary>
        private void InitializeComponent()
        {
            this._checkbox_24G = new CheckBox();
            this._checkbox_50G = new CheckBox();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this._checkbox_24G);
            this.panel.Controls.Add(this._checkbox_50G);
            this.panel.Dock = DockStyle.None;
            this.panel.TabIndex = 0;
            this.panel.Controls.SetChildIndex(this._checkbox_24G, 0);
            this.panel.Controls.SetChildIndex(this._checkbox_50G, 0);
            // 
            // _checkbox_24G
            // 
            this._checkbox_24G.AutoSize = true;
            this._checkbox_24G.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._checkbox_24G.ForeColor = Color.FromArgb(64, 64, 64);
            this._checkbox_24G.Location = new Point(50, 23);
            this._checkbox_24G.Name = "_checkbox_24G";
            this._checkbox_24G.Size = new Size(62, 19);
            this._checkbox_24G.TabIndex = 0;
            this._checkbox_24G.Text = "2.4G";
            this._checkbox_24G.UseVisualStyleBackColor = true;
            // 
            // _checkbox_50G
            // 
            this._checkbox_50G.AutoSize = true;
            this._checkbox_50G.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._checkbox_50G.ForeColor = Color.FromArgb(64, 64, 64);
            this._checkbox_50G.Location = new Point(50, 48);
            this._checkbox_50G.Name = "_checkbox_50G";
            this._checkbox_50G.Size = new Size(62, 19);
            this._checkbox_50G.TabIndex = 0;
            this._checkbox_50G.Text = "5.0G";
            this._checkbox_50G.UseVisualStyleBackColor = true;
            // 
            // FilterWLAN
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Name = "FilterWLAN";
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
