using System;
using System.Windows.Forms;

namespace Global.GUIHelp
{
    /// <summary>
    /// Base of the timed animations: Start(duration) calls onTimeout Interval times, spread over
    /// the duration, until a subclass calls Stop.
    /// </summary>
    public class Anim
    {
        private Timer _timer = new Timer();

        /// <summary>
        /// Number of steps an animation takes.
        /// </summary>
        public int Interval { get; set; }

        /// <summary>
        /// Raised once when a running animation stops.
        /// </summary>
        public event Action CallBackDgAnimStop;

        public Anim()
        {
            Interval = 20;
            _timer.Tick += onTimeout;
        }

        public virtual void Start(int duration)
        {
            _timer.Stop();
            _timer.Interval = Math.Max(1, duration / Math.Max(1, Interval));
            _timer.Start();
        }

        public virtual void Stop()
        {
            if (!_timer.Enabled)
            {
                return;
            }

            _timer.Stop();
            if (CallBackDgAnimStop != null)
            {
                CallBackDgAnimStop();
            }
        }

        public virtual void onTimeout(object sender, EventArgs args)
        {
        }
    }
}
