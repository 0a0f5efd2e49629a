/*
 * Slides a form in straight steps between two points. Start puts the form at StartPos and starts
 * the base timer. Each timeout then moves it one step closer, until the last step lands exactly on
 * EndPos and stops the timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Global.GUIHelp
{
    /// <summary>
    /// Moves a form from StartPos to EndPos in Interval even steps.
    /// </summary>
    public class UsrLocationAnim : Anim
    {
        private Form _target;
        private int _step;

        public Form TargetOB
        {
            set
            {
                Stop();
                _target = value;
            }
        }

        public Point StartPos { get; set; }

        public Point EndPos { get; set; }

        public override void Start(int duration)
        {
            _step = 0;
            _target.Location = StartPos;
            base.Start(duration);
        }

        public override void onTimeout(object sender, EventArgs args)
        {
            _step++;
            if (_step >= Interval)
            {
                _target.Location = EndPos;
                Stop();
                return;
            }

            // The steps use integer division. For example, StartPos (0,0), EndPos (100,0) and
            // Interval 4 give X = 25, 50 and 75 on steps 1 to 3, and step 4 sets EndPos itself.
            _target.Location = new Point(StartPos.X + (EndPos.X - StartPos.X) * _step / Interval,
                StartPos.Y + (EndPos.Y - StartPos.Y) * _step / Interval);
        }
    }
}
