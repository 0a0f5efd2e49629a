using System;
using System.Windows.Forms;

namespace ASkin.UI.Animation
{
    /// <summary>
    /// Runs a step callback a fixed number of times on the UI thread, spread over a duration.
    /// Subclasses set _targetTime to the step count before calling Start and read _currentTime,
    /// which is 1 on the first step and equals _targetTime on the last.
    /// </summary>
    public abstract class AnimationBase
    {
        protected int _targetTime;
        protected int _currentTime;

        TransitionType _transitionType;
        TimerEx _timer;

        // Bumped by every Start, so a tick already queued by a replaced run is ignored.
        int _run;

        /// <summary>
        /// Stops any run still going on this object, then calls step _targetTime times, one every
        /// duration / _targetTime ms (at least 1 ms). A step count below 1 is treated as 1.
        /// </summary>
        protected void Start(Control control, TransitionType transitionType, int duration, Action step)
        {
            Stop();

            if (_targetTime < 1)
            {
                _targetTime = 1;
            }

            _transitionType = transitionType;
            _currentTime = 0;

            int run = ++_run;
            int interval = Math.Max(1, duration / _targetTime);

            TimerEx timer = TimerEx.Create();

            // Without Core.Context nothing can be marshalled, so only the last step runs, at once.
            if (timer == null)
            {
                _currentTime = _targetTime;
                step();
                return;
            }

            _timer = timer;
            timer.Start(() =>
            {
                if (run != _run)
                {
                    return;
                }

                if (control != null && control.IsDisposed)
                {
                    Stop();
                    return;
                }

                _currentTime++;
                step();

                // The timer fires once per Start, so it is re-armed until the last step.
                if (run == _run && _currentTime < _targetTime)
                {
                    timer.Start();
                }
            }, interval, true);
        }

        /// <summary>
        /// Value at step currentTime of targetTime, moving from start by change (signed) along
        /// the curve of the current TransitionType.
        /// </summary>
        protected double MakeTransition(int currentTime, double start, int targetTime, double change)
        {
            if (targetTime <= 0 || currentTime >= targetTime)
            {
                return start + change;
            }

            switch (_transitionType)
            {
                case TransitionType.Linear:
                default:
                    return change * currentTime / targetTime + start;
            }
        }

        void Stop()
        {
            // Invalidates any tick still queued for the old run.
            _run++;

            if (_timer != null)
            {
                _timer.Stop();
                _timer = null;
            }
        }
    }
}
