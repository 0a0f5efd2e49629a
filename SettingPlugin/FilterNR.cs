/*
 * Lays out a panel of 27 band tick boxes and links each one to the Select flag of a band entry.
 * The constructor builds and places the boxes through InitializeComponent, but leaves them
 * unbound. Init must then be called once. It picks the NR mode data, lets the base class fill
 * _bandInfo, and binds box i to _bandInfo[i], so a tick changes that entry at once.
 */
using System.Windows.Forms;

namespace SettingPlugin
{
    /// <summary>
    /// The grid of band tick boxes lays out as four columns, 45 pixels apart, from x = 20. Rows are
    /// 25 pixels apart from y = 24. TabIndex runs in the same ascending order as the bindings in
    /// Init.
    /// </summary>
    internal class FilterNR : FilterBase
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// These fields are not declared in band order. Screen position comes from Location and
        /// TabIndex in InitializeComponent, and the data link comes from the index order in Init.
        /// </summary>
        private CheckBox _checkbox_50;
        private CheckBox _checkbox_38;
        private CheckBox _checkbox_28;
        private CheckBox _checkbox_20;
        private CheckBox _checkbox_5;
        private CheckBox _checkbox_41;
        private CheckBox _checkbox_3;
        private CheckBox _checkbox_8;
        private CheckBox _checkbox_2;
        private CheckBox _checkbox_7;
        private CheckBox _checkbox_1;
        private CheckBox _checkbox_80;
        private CheckBox _checkbox_81;
        private CheckBox _checkbox_82;
        private CheckBox _checkbox_83;
        private CheckBox _checkbox_84;
        private CheckBox _checkbox_86;
        private CheckBox _checkbox_71;
        private CheckBox _checkbox_74;
        private CheckBox _checkbox_75;
        private CheckBox _checkbox_76;
        private CheckBox _checkbox_77;
        private CheckBox _checkbox_78;
        private CheckBox _checkbox_79;
        private CheckBox _checkbox_70;
        private CheckBox _checkbox_66;
        private CheckBox _checkbox_51;

        /// <summary>
        /// After this the boxes exist and are placed, but they carry no bindings until Init runs.
        /// </summary>
        public FilterNR()
        {
            // This must run before Init, because Init binds the boxes created here and would hit
            // null fields if called first.
            InitializeComponent();
        }

        /// <summary>
        /// Binds each band box two ways to the "Select" flag of its band entry. With
        /// OnPropertyChanged, a tick reaches the data source as soon as Checked changes, not when
        /// the box loses focus. Calling this twice adds a second "Checked" binding to each box,
        /// which DataBindings rejects.
        /// </summary>
        public override void Init()
        {
            // This assignment comes first so that base.Init() works from the NR mode data.
            _modeInfo = ModeInfoNR.Instance;
            // This must run after _modeInfo is set and before the bindings below. The bindings
            // read _bandInfo, which is expected to be filled by base.Init() from the mode info.
            base.Init();
            // Each _bandInfo index must match the box for that band. The indices follow ascending
            // band number, 1, 2, 3, 5, 7, 8, 20 and on up to 86, so index 3 is band 5, not band 4.
            // Adding or removing a band means renumbering every later line here, and an index past
            // the end of _bandInfo throws.
            _checkbox_1.DataBindings.Add("Checked", _bandInfo[0], "Select", false, DataSourceUpdateMode.OnPropertyChanged);
            // Each box's _bandInfo index equals its TabIndex, so both follow the same row-by-row
            // band order.
            _checkbox_2.DataBindings.Add("Checked", _bandInfo[1], "Select", false, DataSourceUpdateMode.OnPropertyChanged);
            _checkbox_3.DataBindings.Add("Checked", _bandInfo[2], "Select", false, DataSourceUpdateMode.OnPropertyChanged);
            _checkbox_5.DataBindings.Add("Checked", _bandInfo[3], "Select", false, DataSourceUpdateMode.OnPropertyChanged);
            _checkbox_7.DataBindings.Add("Checked", _bandInfo[4], "Select", false, DataSourceUpdateMode.OnPropertyChanged);
            _checkbox_8.DataBindings.Add("Checked", _bandInfo[5], "Select", false, DataSourceUpdateMode.OnPropertyChanged);
            _checkbox_20.DataBindings.Add("Checked", _bandInfo[6], "Select", false, DataSourceUpdateMode.OnPropertyChanged);
            _checkbox_28.DataBindings.Add("Checked", _bandInfo[7], "Select", false, DataSourceUpdateMode.OnPropertyChanged);
            _checkbox_38.DataBindings.Add("Checked", _bandInfo[8], "Select", false, DataSourceUpdateMode.OnPropertyChanged);
            _checkbox_41.DataBindings.Add("Checked", _bandInfo[9], "Select", false, DataSourceUpdateMode.OnPropertyChanged);
            _checkbox_50.DataBindings.Add("Checked", _bandInfo[10], "Select", false, DataSourceUpdateMode.OnPropertyChanged);
            _checkbox_51.DataBindings.Add("Checked", _bandInfo[11], "Select", false, DataSourceUpdateMode.OnPropertyChanged);
            _checkbox_66.DataBindings.Add("Checked", _bandInfo[12], "Select", false, DataSourceUpdateMode.OnPropertyChanged);
            _checkbox_70.DataBindings.Add("Checked", _bandInfo[13], "Select", false, DataSourceUpdateMode.OnPropertyChanged);
            _checkbox_71.DataBindings.Add("Checked", _bandInfo[14], "Select", false, DataSourceUpdateMode.OnPropertyChanged);
            _checkbox_74.DataBindings.Add("Checked", _bandInfo[15], "Select", false, DataSourceUpdateMode.OnPropertyChanged);
            _checkbox_75.DataBindings.Add("Checked", _bandInfo[16], "Select", false, DataSourceUpdateMode.OnPropertyChanged);
            _checkbox_76.DataBindings.Add("Checked", _bandInfo[17], "Select", false, DataSourceUpdateMode.OnPropertyChanged);
            _checkbox_77.DataBindings.Add("Checked", _bandInfo[18], "Select", false, DataSourceUpdateMode.OnPropertyChanged);
            _checkbox_78.DataBindings.Add("Checked", _bandInfo[19], "Select", false, DataSourceUpdateMode.OnPropertyChanged);
            _checkbox_79.DataBindings.Add("Checked", _bandInfo[20], "Select", false, DataSourceUpdateMode.OnPropertyChanged);
            _checkbox_80.DataBindings.Add("Checked", _bandInfo[21], "Select", false, DataSourceUpdateMode.OnPropertyChanged);
            _checkbox_81.DataBindings.Add("Checked", _bandInfo[22], "Select", false, DataSourceUpdateMode.OnPropertyChanged);
            _checkbox_82.DataBindings.Add("Checked", _bandInfo[23], "Select", false, DataSourceUpdateMode.OnPropertyChanged);
            _checkbox_83.DataBindings.Add("Checked", _bandInfo[24], "Select", false, DataSourceUpdateMode.OnPropertyChanged);
            _checkbox_84.DataBindings.Add("Checked", _bandInfo[25], "Select", false, DataSourceUpdateMode.OnPropertyChanged);
            // Index 26 is the last one read, so _bandInfo needs at least 27 entries.
            _checkbox_86.DataBindings.Add("Checked", _bandInfo[26], "Select", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Releases the components container, if one exists, only when called through Dispose and
        /// not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the container is disposed here. The check boxes belong to the panel's Controls
            // and are released with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // This call sits outside the check, so it runs whether or not disposing is true.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each box sits at x = 20 + 45 × (i mod 4) and y = 24 + 25 × (i div 4), where i is its
        /// TabIndex. For example, band 86 has i = 26, which gives column 2 and row 6, so it sits at
        /// (110, 174). One-digit labels get width 33 and two-digit labels get 40. Each
        /// SetChildIndex call moves a box to index 0, so all 27 boxes end up ahead of any earlier
        /// panel control, with _checkbox_80, moved last, at index 0. Layout stays suspended until
        /// every box is added and placed.
        /// </summary>
        private void InitializeComponent()
        {
            _checkbox_3 = new CheckBox();
            _checkbox_8 = new CheckBox();
            _checkbox_2 = new CheckBox();
            _checkbox_7 = new CheckBox();
            _checkbox_1 = new CheckBox();
            _checkbox_5 = new CheckBox();
            _checkbox_20 = new CheckBox();
            _checkbox_28 = new CheckBox();
            _checkbox_38 = new CheckBox();
            _checkbox_41 = new CheckBox();
            _checkbox_50 = new CheckBox();
            _checkbox_51 = new CheckBox();
            _checkbox_66 = new CheckBox();
            _checkbox_70 = new CheckBox();
            _checkbox_79 = new CheckBox();
            _checkbox_78 = new CheckBox();
            _checkbox_77 = new CheckBox();
            _checkbox_76 = new CheckBox();
            _checkbox_75 = new CheckBox();
            _checkbox_74 = new CheckBox();
            _checkbox_71 = new CheckBox();
            _checkbox_86 = new CheckBox();
            _checkbox_84 = new CheckBox();
            _checkbox_83 = new CheckBox();
            _checkbox_82 = new CheckBox();
            _checkbox_81 = new CheckBox();
            _checkbox_80 = new CheckBox();
            panel.SuspendLayout();
            SuspendLayout();
            //
            // panel
            //
            panel.Controls.Add(_checkbox_80);
            panel.Controls.Add(_checkbox_81);
            panel.Controls.Add(_checkbox_82);
            panel.Controls.Add(_checkbox_83);
            panel.Controls.Add(_checkbox_84);
            panel.Controls.Add(_checkbox_86);
            panel.Controls.Add(_checkbox_71);
            panel.Controls.Add(_checkbox_74);
            panel.Controls.Add(_checkbox_75);
            panel.Controls.Add(_checkbox_76);
            panel.Controls.Add(_checkbox_77);
            panel.Controls.Add(_checkbox_78);
            panel.Controls.Add(_checkbox_79);
            panel.Controls.Add(_checkbox_70);
            panel.Controls.Add(_checkbox_66);
            panel.Controls.Add(_checkbox_51);
            panel.Controls.Add(_checkbox_50);
            panel.Controls.Add(_checkbox_38);
            panel.Controls.Add(_checkbox_28);
            panel.Controls.Add(_checkbox_20);
            panel.Controls.Add(_checkbox_5);
            panel.Controls.Add(_checkbox_41);
            panel.Controls.Add(_checkbox_3);
            panel.Controls.Add(_checkbox_8);
            panel.Controls.Add(_checkbox_2);
            panel.Controls.Add(_checkbox_7);
            panel.Controls.Add(_checkbox_1);
            panel.TabIndex = 3;
            panel.Controls.SetChildIndex(_checkbox_1, 0);
            panel.Controls.SetChildIndex(_checkbox_7, 0);
            panel.Controls.SetChildIndex(_checkbox_2, 0);
            panel.Controls.SetChildIndex(_checkbox_8, 0);
            panel.Controls.SetChildIndex(_checkbox_3, 0);
            panel.Controls.SetChildIndex(_checkbox_41, 0);
            panel.Controls.SetChildIndex(_checkbox_5, 0);
            panel.Controls.SetChildIndex(_checkbox_20, 0);
            panel.Controls.SetChildIndex(_checkbox_28, 0);
            panel.Controls.SetChildIndex(_checkbox_38, 0);
            panel.Controls.SetChildIndex(_checkbox_50, 0);
            panel.Controls.SetChildIndex(_checkbox_51, 0);
            panel.Controls.SetChildIndex(_checkbox_66, 0);
            panel.Controls.SetChildIndex(_checkbox_70, 0);
            panel.Controls.SetChildIndex(_checkbox_79, 0);
            panel.Controls.SetChildIndex(_checkbox_78, 0);
            panel.Controls.SetChildIndex(_checkbox_77, 0);
            panel.Controls.SetChildIndex(_checkbox_76, 0);
            panel.Controls.SetChildIndex(_checkbox_75, 0);
            panel.Controls.SetChildIndex(_checkbox_74, 0);
            panel.Controls.SetChildIndex(_checkbox_71, 0);
            panel.Controls.SetChildIndex(_checkbox_86, 0);
            panel.Controls.SetChildIndex(_checkbox_84, 0);
            panel.Controls.SetChildIndex(_checkbox_83, 0);
            panel.Controls.SetChildIndex(_checkbox_82, 0);
            panel.Controls.SetChildIndex(_checkbox_81, 0);
            panel.Controls.SetChildIndex(_checkbox_80, 0);
            //
            // _checkbox_3
            //
            _checkbox_3.AutoSize = true;
            _checkbox_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _checkbox_3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            _checkbox_3.Location = new System.Drawing.Point(110, 24);
            _checkbox_3.Name = "_checkbox_3";
            _checkbox_3.Size = new System.Drawing.Size(33, 19);
            _checkbox_3.TabIndex = 2;
            _checkbox_3.Text = "3";
            _checkbox_3.UseVisualStyleBackColor = true;
            //
            // _checkbox_8
            //
            _checkbox_8.AutoSize = true;
            _checkbox_8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _checkbox_8.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            _checkbox_8.Location = new System.Drawing.Point(65, 49);
            _checkbox_8.Name = "_checkbox_8";
            _checkbox_8.Size = new System.Drawing.Size(33, 19);
            _checkbox_8.TabIndex = 5;
            _checkbox_8.Text = "8";
            _checkbox_8.UseVisualStyleBackColor = true;
            //
            // _checkbox_2
            //
            _checkbox_2.AutoSize = true;
            _checkbox_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _checkbox_2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            _checkbox_2.Location = new System.Drawing.Point(65, 24);
            _checkbox_2.Name = "_checkbox_2";
            _checkbox_2.Size = new System.Drawing.Size(33, 19);
            _checkbox_2.TabIndex = 1;
            _checkbox_2.Text = "2";
            _checkbox_2.UseVisualStyleBackColor = true;
            //
            // _checkbox_7
            //
            _checkbox_7.AutoSize = true;
            _checkbox_7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _checkbox_7.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            _checkbox_7.Location = new System.Drawing.Point(20, 49);
            _checkbox_7.Name = "_checkbox_7";
            _checkbox_7.Size = new System.Drawing.Size(33, 19);
            _checkbox_7.TabIndex = 4;
            _checkbox_7.Text = "7";
            _checkbox_7.UseVisualStyleBackColor = true;
            //
            // _checkbox_1
            //
            _checkbox_1.AutoSize = true;
            _checkbox_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _checkbox_1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            _checkbox_1.Location = new System.Drawing.Point(20, 24);
            _checkbox_1.Name = "_checkbox_1";
            _checkbox_1.Size = new System.Drawing.Size(33, 19);
            _checkbox_1.TabIndex = 0;
            _checkbox_1.Text = "1";
            _checkbox_1.UseVisualStyleBackColor = true;
            //
            // _checkbox_5
            //
            _checkbox_5.AutoSize = true;
            _checkbox_5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _checkbox_5.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            _checkbox_5.Location = new System.Drawing.Point(155, 24);
            _checkbox_5.Name = "_checkbox_5";
            _checkbox_5.Size = new System.Drawing.Size(33, 19);
            _checkbox_5.TabIndex = 3;
            _checkbox_5.Text = "5";
            _checkbox_5.UseVisualStyleBackColor = true;
            //
            // _checkbox_20
            //
            _checkbox_20.AutoSize = true;
            _checkbox_20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _checkbox_20.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            _checkbox_20.Location = new System.Drawing.Point(110, 49);
            _checkbox_20.Name = "_checkbox_20";
            _checkbox_20.Size = new System.Drawing.Size(40, 19);
            _checkbox_20.TabIndex = 6;
            _checkbox_20.Text = "20";
            _checkbox_20.UseVisualStyleBackColor = true;
            //
            // _checkbox_28
            //
            _checkbox_28.AutoSize = true;
            _checkbox_28.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _checkbox_28.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            _checkbox_28.Location = new System.Drawing.Point(155, 49);
            _checkbox_28.Name = "_checkbox_28";
            _checkbox_28.Size = new System.Drawing.Size(40, 19);
            _checkbox_28.TabIndex = 7;
            _checkbox_28.Text = "28";
            _checkbox_28.UseVisualStyleBackColor = true;
            //
            // _checkbox_38
            //
            _checkbox_38.AutoSize = true;
            _checkbox_38.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _checkbox_38.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            _checkbox_38.Location = new System.Drawing.Point(20, 74);
            _checkbox_38.Name = "_checkbox_38";
            _checkbox_38.Size = new System.Drawing.Size(40, 19);
            _checkbox_38.TabIndex = 8;
            _checkbox_38.Text = "38";
            _checkbox_38.UseVisualStyleBackColor = true;
            //
            // _checkbox_41
            //
            _checkbox_41.AutoSize = true;
            _checkbox_41.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _checkbox_41.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            _checkbox_41.Location = new System.Drawing.Point(65, 74);
            _checkbox_41.Name = "_checkbox_41";
            _checkbox_41.Size = new System.Drawing.Size(40, 19);
            _checkbox_41.TabIndex = 9;
            _checkbox_41.Text = "41";
            _checkbox_41.UseVisualStyleBackColor = true;
            //
            // _checkbox_50
            //
            _checkbox_50.AutoSize = true;
            _checkbox_50.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _checkbox_50.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            _checkbox_50.Location = new System.Drawing.Point(110, 74);
            _checkbox_50.Name = "_checkbox_50";
            _checkbox_50.Size = new System.Drawing.Size(40, 19);
            _checkbox_50.TabIndex = 10;
            _checkbox_50.Text = "50";
            _checkbox_50.UseVisualStyleBackColor = true;
            //
            // _checkbox_51
            //
            _checkbox_51.AutoSize = true;
            _checkbox_51.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _checkbox_51.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            _checkbox_51.Location = new System.Drawing.Point(155, 74);
            _checkbox_51.Name = "_checkbox_51";
            _checkbox_51.Size = new System.Drawing.Size(40, 19);
            _checkbox_51.TabIndex = 11;
            _checkbox_51.Text = "51";
            _checkbox_51.UseVisualStyleBackColor = true;
            //
            // _checkbox_66
            //
            _checkbox_66.AutoSize = true;
            _checkbox_66.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _checkbox_66.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            _checkbox_66.Location = new System.Drawing.Point(20, 99);
            _checkbox_66.Name = "_checkbox_66";
            _checkbox_66.Size = new System.Drawing.Size(40, 19);
            _checkbox_66.TabIndex = 12;
            _checkbox_66.Text = "66";
            _checkbox_66.UseVisualStyleBackColor = true;
            //
            // _checkbox_70
            //
            _checkbox_70.AutoSize = true;
            _checkbox_70.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _checkbox_70.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            _checkbox_70.Location = new System.Drawing.Point(65, 99);
            _checkbox_70.Name = "_checkbox_70";
            _checkbox_70.Size = new System.Drawing.Size(40, 19);
            _checkbox_70.TabIndex = 13;
            _checkbox_70.Text = "70";
            _checkbox_70.UseVisualStyleBackColor = true;
            //
            // _checkbox_79
            //
            _checkbox_79.AutoSize = true;
            _checkbox_79.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _checkbox_79.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            _checkbox_79.Location = new System.Drawing.Point(20, 149);
            _checkbox_79.Name = "_checkbox_79";
            _checkbox_79.Size = new System.Drawing.Size(40, 19);
            _checkbox_79.TabIndex = 20;
            _checkbox_79.Text = "79";
            _checkbox_79.UseVisualStyleBackColor = true;
            //
            // _checkbox_78
            //
            _checkbox_78.AutoSize = true;
            _checkbox_78.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _checkbox_78.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            _checkbox_78.Location = new System.Drawing.Point(155, 124);
            _checkbox_78.Name = "_checkbox_78";
            _checkbox_78.Size = new System.Drawing.Size(40, 19);
            _checkbox_78.TabIndex = 19;
            _checkbox_78.Text = "78";
            _checkbox_78.UseVisualStyleBackColor = true;
            //
            // _checkbox_77
            //
            _checkbox_77.AutoSize = true;
            _checkbox_77.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _checkbox_77.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            _checkbox_77.Location = new System.Drawing.Point(110, 124);
            _checkbox_77.Name = "_checkbox_77";
            _checkbox_77.Size = new System.Drawing.Size(40, 19);
            _checkbox_77.TabIndex = 18;
            _checkbox_77.Text = "77";
            _checkbox_77.UseVisualStyleBackColor = true;
            //
            // _checkbox_76
            //
            _checkbox_76.AutoSize = true;
            _checkbox_76.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _checkbox_76.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            _checkbox_76.Location = new System.Drawing.Point(65, 124);
            _checkbox_76.Name = "_checkbox_76";
            _checkbox_76.Size = new System.Drawing.Size(40, 19);
            _checkbox_76.TabIndex = 17;
            _checkbox_76.Text = "76";
            _checkbox_76.UseVisualStyleBackColor = true;
            //
            // _checkbox_75
            //
            _checkbox_75.AutoSize = true;
            _checkbox_75.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _checkbox_75.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            _checkbox_75.Location = new System.Drawing.Point(20, 124);
            _checkbox_75.Name = "_checkbox_75";
            _checkbox_75.Size = new System.Drawing.Size(40, 19);
            _checkbox_75.TabIndex = 16;
            _checkbox_75.Text = "75";
            _checkbox_75.UseVisualStyleBackColor = true;
            //
            // _checkbox_74
            //
            _checkbox_74.AutoSize = true;
            _checkbox_74.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _checkbox_74.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            _checkbox_74.Location = new System.Drawing.Point(155, 99);
            _checkbox_74.Name = "_checkbox_74";
            _checkbox_74.Size = new System.Drawing.Size(40, 19);
            _checkbox_74.TabIndex = 15;
            _checkbox_74.Text = "74";
            _checkbox_74.UseVisualStyleBackColor = true;
            //
            // _checkbox_71
            //
            _checkbox_71.AutoSize = true;
            _checkbox_71.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _checkbox_71.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            _checkbox_71.Location = new System.Drawing.Point(110, 99);
            _checkbox_71.Name = "_checkbox_71";
            _checkbox_71.Size = new System.Drawing.Size(40, 19);
            _checkbox_71.TabIndex = 14;
            _checkbox_71.Text = "71";
            _checkbox_71.UseVisualStyleBackColor = true;
            //
            // _checkbox_86
            //
            _checkbox_86.AutoSize = true;
            _checkbox_86.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _checkbox_86.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            _checkbox_86.Location = new System.Drawing.Point(110, 174);
            _checkbox_86.Name = "_checkbox_86";
            _checkbox_86.Size = new System.Drawing.Size(40, 19);
            _checkbox_86.TabIndex = 26;
            _checkbox_86.Text = "86";
            _checkbox_86.UseVisualStyleBackColor = true;
            //
            // _checkbox_84
            //
            _checkbox_84.AutoSize = true;
            _checkbox_84.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _checkbox_84.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            _checkbox_84.Location = new System.Drawing.Point(65, 174);
            _checkbox_84.Name = "_checkbox_84";
            _checkbox_84.Size = new System.Drawing.Size(40, 19);
            _checkbox_84.TabIndex = 25;
            _checkbox_84.Text = "84";
            _checkbox_84.UseVisualStyleBackColor = true;
            //
            // _checkbox_83
            //
            _checkbox_83.AutoSize = true;
            _checkbox_83.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _checkbox_83.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            _checkbox_83.Location = new System.Drawing.Point(20, 174);
            _checkbox_83.Name = "_checkbox_83";
            _checkbox_83.Size = new System.Drawing.Size(40, 19);
            _checkbox_83.TabIndex = 24;
            _checkbox_83.Text = "83";
            _checkbox_83.UseVisualStyleBackColor = true;
            //
            // _checkbox_82
            //
            _checkbox_82.AutoSize = true;
            _checkbox_82.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _checkbox_82.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            _checkbox_82.Location = new System.Drawing.Point(155, 149);
            _checkbox_82.Name = "_checkbox_82";
            _checkbox_82.Size = new System.Drawing.Size(40, 19);
            _checkbox_82.TabIndex = 23;
            _checkbox_82.Text = "82";
            _checkbox_82.UseVisualStyleBackColor = true;
            //
            // _checkbox_81
            //
            _checkbox_81.AutoSize = true;
            _checkbox_81.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _checkbox_81.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            _checkbox_81.Location = new System.Drawing.Point(110, 149);
            _checkbox_81.Name = "_checkbox_81";
            _checkbox_81.Size = new System.Drawing.Size(40, 19);
            _checkbox_81.TabIndex = 22;
            _checkbox_81.Text = "81";
            _checkbox_81.UseVisualStyleBackColor = true;
            //
            // _checkbox_80
            //
            _checkbox_80.AutoSize = true;
            _checkbox_80.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _checkbox_80.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            _checkbox_80.Location = new System.Drawing.Point(65, 149);
            _checkbox_80.Name = "_checkbox_80";
            _checkbox_80.Size = new System.Drawing.Size(40, 19);
            _checkbox_80.TabIndex = 21;
            _checkbox_80.Text = "80";
            _checkbox_80.UseVisualStyleBackColor = true;
            //
            // FilterNR
            //
            AutoScaleMode = AutoScaleMode.None;
            BackColor = System.Drawing.Color.White;
            Name = "FilterNR";
            panel.ResumeLayout(false);
            panel.PerformLayout();
            ResumeLayout(false);

        }
    }
}
