/*
 * Fades a form's opacity between StartVar and EndVar on the base animation's ticks. Start fixes a
 * per-tick step and the initial opacity, and each tick adds the step until opacity passes EndVar.
 */
using System;
using System.Windows.Forms;

namespace Global.GUIHelp
{
    public class UsrOpacityAnim : Anim
    {
        public Direction Direct
        {
            get { return m_direct;}
            set
            {
                // A direction change swaps the endpoints, so the fade reverses; reassigning the
                // same direction leaves them alone.
                if (m_direct != value)
                {
                    m_direct = value;
                    double tmp = StartVar;
                    StartVar = EndVar;
                    EndVar = tmp;
                }
            }
        }
        public Form TargetOB
        {
            private get { return tarOB; }
            set
            {
                // Stopping first keeps ticks from writing to the previous form.
                Stop();
                tarOB = value;
            }
        }
        public double StartVar { get; set; }
        public double EndVar { get; set; }

        public override void Start(int duration)
        {
            // For example, StartVar 0, EndVar 1 and Interval 20 give a step of 0.05.
            offset = (EndVar - StartVar)/Interval;
            TargetOB.Opacity = StartVar;
            base.Start(duration);
        }
        public override void Stop()
        {
            base.Stop();
        }

        public override void onTimeout(object sender, EventArgs args)
        {
            TargetOB.Opacity = TargetOB.Opacity + offset;

            // The step's sign picks which side of EndVar ends the fade.
            if (offset.CompareTo(0.0d) > 0)
            {
                if (TargetOB.Opacity.CompareTo(EndVar) > 0)
                    Stop();
            }
            else
            {
                if (TargetOB.Opacity.CompareTo(EndVar) < 0)
                    Stop();
            }
        }
        private Direction m_direct;
        private Form tarOB;
        private double offset;
    }
}
