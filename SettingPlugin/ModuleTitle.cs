/*
 * A section title: a docked label whose text is exposed as MyText, underlined with a dashed line
 * in the current fore colour.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Global.GUIHelp;

namespace SettingPlugin
{
    public partial class ModuleTitle : UserControl
    {
        [Localizable(true), Category("Appearance")]
        public string MyText
        {
            get
            {
                return this.label1.Text;
            }
            set
            {
                this.label1.Text = value;
            }
        }

        public ModuleTitle()
        {
            InitializeComponent();
        }

        internal void Init()
        {
            // A font or colour change from the options page also recolours the dashed line,
            // because OnPaint draws it with ForeColor.
            Renbevia.Option.OptionHelper.Instance.RegisterFontEvent(Renbevia.Option.Page.Page_Setting, "Label: Module Title",
               this, "Font", "ForeColor", "BackColor");
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(ForeColor, 2))
            {
                pen.DashStyle = DashStyle.Custom;
                pen.DashPattern = new float[] { 2f, 1f };
                // The line sits in the 2 px bottom padding, below the docked label. The dash
                // pattern scales with the 2 px pen, giving 4 px dashes and 2 px gaps.
                e.Graphics.DrawLine(pen, 0, Height - 1, Width, Height - 1);
            }
        }
    }
}
