/*
 * Builds a WinForms page of seventeen checkboxes labelled with WCDMA band numbers and ties each
 * one to the Select flag of an entry in the inherited _bandInfo list. The constructor only creates
 * and lays out the controls. Nothing is bound until Init runs: it sets the WCDMA mode data, calls
 * the base Init, then binds the checkboxes and ticks a default set of bands. The layout is a
 * four-column grid at x 24, 69, 114 and 159, with rows 25 pixels apart starting at y 26. Labels 1
 * to 4 fill the first row, the fourth row holds 13, 14, 19 and 20, and 21 sits alone on the fifth.
 * The panel, _modeInfo and _bandInfo come from FilterBase and are shared with it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SettingPlugin
{
    /// <summary>
    /// Band filter page for WCDMA: one checkbox per band, each two-way bound to the Select flag of
    /// a shared band entry.
    /// </summary>
    class FilterWCDMA : FilterBase
    {
        #region 组件设计器生成的代码

        /// <summary>
        /// Container that Dispose releases; InitializeComponent here never creates it, so the null
        /// check in Dispose is what keeps that call from throwing.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each field name ends in the band label its checkbox shows. The declaration order follows
        /// the order in which the checkboxes are added to the panel, not band order.
        /// </summary>
        private System.Windows.Forms.CheckBox _checkbox_20;
        private System.Windows.Forms.CheckBox _checkbox_10;
        private System.Windows.Forms.CheckBox _checkbox_5;
        private System.Windows.Forms.CheckBox _checkbox_19;
        private System.Windows.Forms.CheckBox _checkbox_14;
        private System.Windows.Forms.CheckBox _checkbox_9;
        private System.Windows.Forms.CheckBox _checkbox_4;
        private System.Windows.Forms.CheckBox _checkbox_13;
        private System.Windows.Forms.CheckBox _checkbox_8;
        private System.Windows.Forms.CheckBox _checkbox_3;
        private System.Windows.Forms.CheckBox _checkbox_12;
        private System.Windows.Forms.CheckBox _checkbox_7;
        private System.Windows.Forms.CheckBox _checkbox_2;
        private System.Windows.Forms.CheckBox _checkbox_21;
        private System.Windows.Forms.CheckBox _checkbox_11;
        private System.Windows.Forms.CheckBox _checkbox_6;
        private System.Windows.Forms.CheckBox _checkbox_1;

        /// <summary>
        /// Frees the designer container, then lets the base release the panel and the rest of the
        /// control tree.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only when disposing is true; on the finalizer path
            // only the base cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the look shared by every band checkbox, so the layout call below only carries
        /// position, width, tab order and label.
        /// </summary>
        private static void SetupBandCheckBox(System.Windows.Forms.CheckBox checkBox, string name,
            int x, int y, int width, int tabIndex, string text)
        {
            checkBox.AutoSize = true;
            checkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // RGB 64, 64, 64 is a dark gray, so every band label is drawn in the same muted color.
            checkBox.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            checkBox.Location = new System.Drawing.Point(x, y);
            // Each call passes the field's own name, which is the key that lookups by name in the
            // panel's Controls use.
            checkBox.Name = name;
            // Width 33 fits one-digit labels and 40 fits two-digit labels; AutoSize can still
            // change the final size.
            checkBox.Size = new System.Drawing.Size(width, 19);
            // The caller's TabIndex values do not follow the grid, so among these checkboxes Tab
            // moves through the bands as 6, 1, 11, 21, 7, 2, 12 and on.
            checkBox.TabIndex = tabIndex;
            checkBox.Text = text;
            checkBox.UseVisualStyleBackColor = true;
        }

        /// <summary>
        /// Creates every checkbox, adds each one to the inherited panel, fixes the stacking order
        /// and then styles and places each one, all while layout is suspended so the panel is laid
        /// out once at the end. Each SetChildIndex call moves a checkbox to index 0. The last one
        /// moved, _checkbox_20, therefore ends up first, and any control the panel already held
        /// sits behind all seventeen in z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this._checkbox_20 = new System.Windows.Forms.CheckBox();
            this._checkbox_10 = new System.Windows.Forms.CheckBox();
            this._checkbox_5 = new System.Windows.Forms.CheckBox();
            this._checkbox_19 = new System.Windows.Forms.CheckBox();
            this._checkbox_14 = new System.Windows.Forms.CheckBox();
            this._checkbox_9 = new System.Windows.Forms.CheckBox();
            this._checkbox_4 = new System.Windows.Forms.CheckBox();
            this._checkbox_13 = new System.Windows.Forms.CheckBox();
            this._checkbox_8 = new System.Windows.Forms.CheckBox();
            this._checkbox_3 = new System.Windows.Forms.CheckBox();
            this._checkbox_12 = new System.Windows.Forms.CheckBox();
            this._checkbox_7 = new System.Windows.Forms.CheckBox();
            this._checkbox_2 = new System.Windows.Forms.CheckBox();
            this._checkbox_21 = new System.Windows.Forms.CheckBox();
            this._checkbox_11 = new System.Windows.Forms.CheckBox();
            this._checkbox_6 = new System.Windows.Forms.CheckBox();
            this._checkbox_1 = new System.Windows.Forms.CheckBox();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this._checkbox_20);
            this.panel.Controls.Add(this._checkbox_10);
            this.panel.Controls.Add(this._checkbox_5);
            this.panel.Controls.Add(this._checkbox_19);
            this.panel.Controls.Add(this._checkbox_14);
            this.panel.Controls.Add(this._checkbox_9);
            this.panel.Controls.Add(this._checkbox_4);
            this.panel.Controls.Add(this._checkbox_13);
            this.panel.Controls.Add(this._checkbox_8);
            this.panel.Controls.Add(this._checkbox_3);
            this.panel.Controls.Add(this._checkbox_12);
            this.panel.Controls.Add(this._checkbox_7);
            this.panel.Controls.Add(this._checkbox_2);
            this.panel.Controls.Add(this._checkbox_21);
            this.panel.Controls.Add(this._checkbox_11);
            this.panel.Controls.Add(this._checkbox_6);
            this.panel.Controls.Add(this._checkbox_1);
            this.panel.TabIndex = 2;
            this.panel.Controls.SetChildIndex(this._checkbox_1, 0);
            this.panel.Controls.SetChildIndex(this._checkbox_6, 0);
            this.panel.Controls.SetChildIndex(this._checkbox_11, 0);
            this.panel.Controls.SetChildIndex(this._checkbox_21, 0);
            this.panel.Controls.SetChildIndex(this._checkbox_2, 0);
            this.panel.Controls.SetChildIndex(this._checkbox_7, 0);
            this.panel.Controls.SetChildIndex(this._checkbox_12, 0);
            this.panel.Controls.SetChildIndex(this._checkbox_3, 0);
            this.panel.Controls.SetChildIndex(this._checkbox_8, 0);
            this.panel.Controls.SetChildIndex(this._checkbox_13, 0);
            this.panel.Controls.SetChildIndex(this._checkbox_4, 0);
            this.panel.Controls.SetChildIndex(this._checkbox_9, 0);
            this.panel.Controls.SetChildIndex(this._checkbox_14, 0);
            this.panel.Controls.SetChildIndex(this._checkbox_19, 0);
            this.panel.Controls.SetChildIndex(this._checkbox_5, 0);
            this.panel.Controls.SetChildIndex(this._checkbox_10, 0);
            this.panel.Controls.SetChildIndex(this._checkbox_20, 0);

            SetupBandCheckBox(this._checkbox_20, "_checkbox_20", 159, 101, 40, 25, "20");
            SetupBandCheckBox(this._checkbox_10, "_checkbox_10", 69, 76, 40, 21, "10");
            SetupBandCheckBox(this._checkbox_5, "_checkbox_5", 24, 51, 33, 22, "5");
            SetupBandCheckBox(this._checkbox_19, "_checkbox_19", 114, 101, 40, 20, "19");
            SetupBandCheckBox(this._checkbox_14, "_checkbox_14", 69, 101, 40, 18, "14");
            SetupBandCheckBox(this._checkbox_9, "_checkbox_9", 24, 76, 33, 16, "9");
            SetupBandCheckBox(this._checkbox_4, "_checkbox_4", 159, 26, 33, 17, "4");
            SetupBandCheckBox(this._checkbox_13, "_checkbox_13", 24, 101, 40, 13, "13");
            SetupBandCheckBox(this._checkbox_8, "_checkbox_8", 159, 51, 33, 11, "8");
            SetupBandCheckBox(this._checkbox_3, "_checkbox_3", 114, 26, 33, 12, "3");
            SetupBandCheckBox(this._checkbox_12, "_checkbox_12", 159, 76, 40, 8, "12");
            SetupBandCheckBox(this._checkbox_7, "_checkbox_7", 114, 51, 33, 6, "7");
            SetupBandCheckBox(this._checkbox_2, "_checkbox_2", 69, 26, 33, 7, "2");
            SetupBandCheckBox(this._checkbox_21, "_checkbox_21", 24, 126, 40, 4, "21");
            SetupBandCheckBox(this._checkbox_11, "_checkbox_11", 114, 76, 40, 3, "11");
            SetupBandCheckBox(this._checkbox_6, "_checkbox_6", 69, 51, 33, 1, "6");
            SetupBandCheckBox(this._checkbox_1, "_checkbox_1", 24, 26, 33, 2, "1");
            // 
            // FilterWCDMA
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "FilterWCDMA";
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region 初始化

        /// <summary>
        /// Leaves the checkboxes unbound and unchecked; Init must be called before they reflect or
        /// change any band data.
        /// </summary>
        public FilterWCDMA()
        {
            InitializeComponent();
        }

        /// <summary>
        /// _modeInfo must be set before base.Init, which presumably fills _bandInfo from it;
        /// bindings made earlier would have no band data.
        /// </summary>
        public override void Init()
        {
            _modeInfo = ModeInfoWCDMA.Instance;
            base.Init();

            // Checkbox N binds to _bandInfo[N-1] for bands 1 to 14, so _bandInfo needs at least 17
            // entries or indexing throws.
            _checkbox_1.DataBindings.Add(
                new System.Windows.Forms.Binding("Checked",
                    _bandInfo[0], "Select", false,
                    System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            // The binding is checked when it is added, so each entry in _bandInfo must expose a
            // public Select property or this call throws. Turning formatting off passes the value
            // across without format strings.
            _checkbox_2.DataBindings.Add(
                new System.Windows.Forms.Binding("Checked",
                    _bandInfo[1], "Select", false,
                    System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            // Calling Init a second time on the same instance adds a second Checked binding to
            // each checkbox, which Windows Forms rejects with an ArgumentException, so Init runs
            // once per page.
            _checkbox_3.DataBindings.Add(
                new System.Windows.Forms.Binding("Checked",
                    _bandInfo[2], "Select", false,
                    System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            _checkbox_4.DataBindings.Add(
                new System.Windows.Forms.Binding("Checked",
                    _bandInfo[3], "Select", false,
                    System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            _checkbox_5.DataBindings.Add(
                new System.Windows.Forms.Binding("Checked",
                    _bandInfo[4], "Select", false,
                    System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            _checkbox_6.DataBindings.Add(
                new System.Windows.Forms.Binding("Checked",
                    _bandInfo[5], "Select", false,
                    System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            _checkbox_7.DataBindings.Add(
                new System.Windows.Forms.Binding("Checked",
                    _bandInfo[6], "Select", false,
                    System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            _checkbox_8.DataBindings.Add(
                new System.Windows.Forms.Binding("Checked",
                    _bandInfo[7], "Select", false,
                    System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            _checkbox_9.DataBindings.Add(
                new System.Windows.Forms.Binding("Checked",
                    _bandInfo[8], "Select", false,
                    System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            _checkbox_10.DataBindings.Add(
                new System.Windows.Forms.Binding("Checked",
                    _bandInfo[9], "Select", false,
                    System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            _checkbox_11.DataBindings.Add(
                new System.Windows.Forms.Binding("Checked",
                    _bandInfo[10], "Select", false,
                    System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            _checkbox_12.DataBindings.Add(
                new System.Windows.Forms.Binding("Checked",
                    _bandInfo[11], "Select", false,
                    System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            _checkbox_13.DataBindings.Add(
                new System.Windows.Forms.Binding("Checked",
                    _bandInfo[12], "Select", false,
                    System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            _checkbox_14.DataBindings.Add(
                new System.Windows.Forms.Binding("Checked",
                    _bandInfo[13], "Select", false,
                    System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            // Labels 15 to 18 have no checkbox, so labels 19, 20 and 21 take _bandInfo[14], [15]
            // and [16]. Keep this order in step with the band list.
            _checkbox_19.DataBindings.Add(
                new System.Windows.Forms.Binding("Checked",
                    _bandInfo[14], "Select", false,
                    System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            _checkbox_20.DataBindings.Add(
                new System.Windows.Forms.Binding("Checked",
                    _bandInfo[15], "Select", false,
                    System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            // Label 21 maps to index 16. For labels 19 to 21 the index is the label minus 5,
            // against the label minus 1 for labels 1 to 14.
            _checkbox_21.DataBindings.Add(
                new System.Windows.Forms.Binding("Checked",
                    _bandInfo[16], "Select", false,
                    System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));

            // Bands are ticked only after binding, so with OnPropertyChanged the checkboxes can
            // show these defaults. Index 0, 1, 3, 4 and 7 are bands 1, 2, 4, 5 and 8.
            _bandInfo[0].Select = true;
            // Select is set on the entries, not on the checkboxes, so a checkbox only redraws if
            // its entry raises a change notification for Select.
            _bandInfo[1].Select = true;
            _bandInfo[3].Select = true;
            _bandInfo[4].Select = true;
            // Bands 3, 6, 7 and 9 to 21 are left untouched here and keep whatever Select value
            // their entries held before Init.
            _bandInfo[7].Select = true;
        }

        #endregion
    }
}
