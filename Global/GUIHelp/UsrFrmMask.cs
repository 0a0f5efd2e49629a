/*
 * Paints a translucent layer of its own BackColor over its whole area, using the alpha in Alpha.
 * Opaque style stops the control from painting its own background. A brush cached at construction
 * does the fill, and Dispose frees that brush.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Global.GUIHelp
{
    [ToolboxBitmap(typeof(UsrFrmMask))]
    public class UsrFrmMask : Control
    {
        private IContainer components = null;
        /// <summary>
        /// Color.FromArgb accepts alpha values 0 to 255; any other value makes it throw.
        /// </summary>
        private int _alpha = 125;
        private SolidBrush _brushBG;

        [Category("UsrFrmMask"), Description("设置透明度")]
        public int Alpha
        {
            get
            {
                return this._alpha;
            }
            set
            {
                this._alpha = value;
                // The brush captures BackColor at this moment. A later change to BackColor shows
                // only after Alpha is set again.
                this._brushBG.Color = Color.FromArgb(this._alpha, this.BackColor);
                if (base.Parent != null)
                {
                    // Repaints the parent area under the mask, including child controls, so the
                    // content beneath is redrawn before the new tint blends over it.
                    this.Parent.Invalidate(this.Bounds, true);
                }
            }
        }

        public UsrFrmMask() : this(125)
        {
        }

        public UsrFrmMask(int Alpha)
        {
            base.SetStyle(ControlStyles.Opaque, true);
            this.CreateControl();
            this._alpha = Alpha;
            this._brushBG = new SolidBrush(Color.FromArgb(this._alpha, this.BackColor));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.FillRectangle(this._brushBG, 0, 0, this.Size.Width, this.Size.Height);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                // ORs an extra extended-style bit into the creation parameters. It applies only
                // when the window handle is created.
                param.ExStyle |= 32;
                return param;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            if (disposing)
            {
                // The brush always exists, because the constructor creates it.
                this._brushBG.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new Container();
        }
    }
}
