/*
 * A label that draws the current frame of an image held by a GifHelp, scaled into ImgRect. Init
 * subscribes to the helper's frame and state events so that each change repaints the label. Play
 * and Stop pass straight to the helper. OnPaint draws the image only while the helper is running,
 * the image can animate and ImgRect is not empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Global.GUIHelp
{
    public class UsrLbGif : Label
    {
        private GifHelp m_gifHelp = new GifHelp();

        /// <summary>
        /// Destination rectangle in client coordinates. It defaults to 30×30 at the top-left
        /// corner.
        /// </summary>
        private Rectangle m_imgRect = new Rectangle(0, 0, 30, 30);

        private IContainer components = null;

        public Rectangle ImgRect
        {
            get
            {
                return this.m_imgRect;
            }
            set
            {
                this.m_imgRect = value;
                base.Invalidate();
            }
        }

        public Image Img
        {
            get
            {
                return this.m_gifHelp.Img;
            }
            set
            {
                this.m_gifHelp.Img = value;
            }
        }

        public UsrLbGif()
        {
            this.InitializeComponent();
            // User painting with double buffering avoids flicker when a repaint arrives on every
            // frame.
            base.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public void Init()
        {
            // Call Init once. A second call subscribes both handlers again, so each event then
            // repaints twice.
            this.m_gifHelp.FrameChanged += delegate (object o, EventArgs e)
            {
                base.Invalidate();
            };
            this.m_gifHelp.StateChanged += delegate (object o, EventArgs e)
            {
                // Passing true also invalidates the child controls.
                base.Invalidate(true);
            };
        }

        public void Play()
        {
            this.m_gifHelp.Play();
        }

        public void Stop(int frameIndex)
        {
            this.m_gifHelp.Stop(frameIndex);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.m_gifHelp.IsRunning && !this.ImgRect.IsEmpty && this.m_gifHelp.CanAnimate)
            {
                // Locks on the Image instance, so drawing does not overlap other code that locks
                // the same object.
                lock (this.m_gifHelp.Img)
                {
                    // The source is the whole image, so it is scaled to ImgRect; for example, a
                    // 60×60 image in the default rectangle draws at half size.
                    e.Graphics.DrawImage(this.m_gifHelp.Img, this.ImgRect, new Rectangle(0, 0, this.m_gifHelp.Img.Width, this.m_gifHelp.Img.Height), GraphicsUnit.Pixel);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new Container();
        }
    }
}
