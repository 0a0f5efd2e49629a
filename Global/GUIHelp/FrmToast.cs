/*
 * Shows a borderless, always-on-top toast centred on the primary screen whenever a Toast event
 * arrives on the common event channel. Init must run once, on the UI thread, before any event
 * arrives: it sets up the fade, the slide and a 3-second timer, and registers OnToast. OnToast
 * moves the call onto the UI thread. Toast sizes the form to the text, slides it up into place and
 * restarts the timer. The timer's tick starts a 300 ms fade, and Hide is registered as that fade's
 * stop callback.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Global.GUIHelp
{
    public partial class FrmToast : Form
    {
        UsrOpacityAnim m_animOpacity = new UsrOpacityAnim();
        UsrLocationAnim m_animLocation = new UsrLocationAnim ();
        System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer();

        public Form Desktop = null;

        public FrmToast()
        {
            InitializeComponent();                   
        }

        public void Init()
        {
            this.ShowInTaskbar = false;
            this.TopMost = true;
            // The handle is made here, on the UI thread, so that a toast raised on another thread
            // finds InvokeRequired set and is shown through Invoke.
            this.CreateHandle();

            m_animOpacity.TargetOB = this;
            m_animOpacity.StartVar = 0.8;
            m_animOpacity.EndVar = 0.1;
            m_animOpacity.CallBackDgAnimStop += () => { Hide();  };

            m_animLocation.TargetOB = this;

            m_timer.Interval  = 3000;
            m_timer.Tick += (object o, EventArgs e) => 
            { 
                // The timer is stopped first so each toast triggers only one fade.
                m_timer.Stop();
                m_animOpacity.Start(300);
            };

            App.Instance.AppEvent[(int)EventChannel.Common].RegistEvent (EventId.Toast, OnToast);
        }

        private void OnToast (object sender, AppEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(Toast), e.Data.ToString ());
            }
            else
            {
                Toast(e.Data.ToString());
            }
        }

        private void Toast(string msg)
        {            
            this.Show();

            // Resets the opacity because an earlier fade may have left it near its end value of
            // 0.1.
            this.Opacity = 0.8;
            this.lb_toast.Text = msg;

            Size size = Func.GetTextSize (msg, this.lb_toast.Font);
            // Adds 6 pixels of padding. For example, text measuring 194x24 gives a 200x30 form.
            int w = size.Width + 6;
            int h = size.Height + 6;
            this.Size = new Size(w, h);

            int screenW, screenH;
            screenW = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            screenH = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
         
            int posX, posY;
            // For example, a 1920-wide screen with w = 200 gives posX = 860.
            posX = (screenW - w) / 2;
            posY = (screenH - h) / 2;

            m_animLocation.StartPos = new Point(posX, posY + 50);
            m_animLocation.EndPos = new Point(posX, posY);
            m_animLocation.Start(100);

            // Stop then Start restarts the 3-second countdown, so a toast shown during another one
            // stays up for the full time again.
            m_timer.Stop();
            m_timer.Start();            
        } 
    }
}
