/*
 * A label showing elapsed time from a Stopwatch. A System.Timers.Timer ticks at the interval given
 * to Start, and each tick formats the time and writes it to Text on the UI thread. Start resets
 * and restarts both the timer and the stopwatch. Stop halts both and shows the final reading. Init
 * must attach the tick handler before Start has any visible effect.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Timers.Timer;

namespace Global.GUIHelp
{
    public class UsrLbStopwatch : Label
    {
        private IContainer components = null;

        /// <summary>
        /// Elapsed fires on a thread-pool thread, not the UI thread.
        /// </summary>
        public Timer TimerAnim = new Timer();

        private Stopwatch m_sw = new Stopwatch();

        public UsrLbStopwatch()
        {
            this.InitializeComponent();
        }

        public void Init()
        {
            this.TimerAnim.Elapsed += delegate (object o, ElapsedEventArgs e)
            {
                string szTime = Func.GetStopwatchText(this.m_sw);
                if (base.InvokeRequired)
                {
                    // Invoke blocks the timer thread until the UI thread has set the text.
                    base.Invoke(new Action(delegate ()
                    {
                        this.Text = szTime;
                    }));
                    return;
                }
                this.Text = szTime;
            };
        }

        public void Start(int freq)
        {
            // Stopping first halts any running session before the stopwatch is reset.
            this.Stop();
            base.Text = "0:0:0.000";
            // The interval is in milliseconds; for example, 100 gives about ten updates per
            // second. A value of zero or less makes the timer throw.
            this.TimerAnim.Interval = freq;
            this.TimerAnim.Enabled = true;
            this.TimerAnim.Start();
            this.m_sw.Reset();
            this.m_sw.Start();
        }

        public void Stop()
        {
            this.TimerAnim.Stop();
            this.m_sw.Stop();
            // The stopwatch is already stopped, so this text is the final elapsed time.
            base.Text = Func.GetStopwatchText(this.m_sw);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
                this.TimerAnim.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new Container();
        }
    }
}
