/*
 * Wraps a System.Timers.Timer that fires once per Start and runs the callback on the thread behind
 * Core.Context, so the callback can touch controls. Create and CreateStart return null when
 * Core.Context is null, and callers must allow for that. For a repeating effect, Start has to be
 * called again after each callback.
 */
using System;
using System.Timers;
using System.Threading;
using System.Windows.Forms;

namespace ASkin.UI.Animation
{
    class TimerEx
    {
        System.Timers.Timer _timer;

        Action _callback;
        bool _sync;

        internal Action Callback
        {
            get
            {
                return _callback;
            }
            set
            {
                _callback = value;
            }
        }

        internal bool Sync
        {
            get
            {
                return _sync;
            }
            set
            {
                _sync = value;
            }
        }

        internal static TimerEx Create()
        {
            // There is no context to marshal callbacks onto, so no timer is made.
            if (Core.Context == null)
                return null;
            
            TimerEx timer = new TimerEx();
            timer.Init();
            return timer;
        }

        internal void Start(Action callback, int interval, bool sync)
        {
            // A null callback or a negative interval is ignored silently. An interval of 0 keeps
            // the timer's current interval, which for a new System.Timers.Timer is 100 ms.
            if (callback == null || interval < 0)
                return;

            if (interval > 0)
                _timer.Interval = interval;

            _callback = callback;
            _sync = sync;
            Start();
        }

        internal static TimerEx CreateStart(Action callback, int interval, bool sync)
        {
            TimerEx timer = Create();

            if (timer == null)
                return null;

            timer.Start(callback, interval, sync);
            return timer;
        }

        private TimerEx()
        { 
            _timer = new System.Timers.Timer();
        }

        private void Init()
        {
            // One-shot: the Elapsed event is raised once per Start, not on every interval.
            _timer.AutoReset = false;
            _timer.Elapsed += new ElapsedEventHandler(_timer_Elapsed);
        }

        private void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Any exception from Send or from the callback is discarded, so it does not reach the
            // timer's thread-pool thread.
            try
            {
                // Send blocks this thread-pool thread until the callback has finished on the
                // context's thread.
                Core.Context.Send(t =>
                {
                    if (_callback != null)
                        _callback.Invoke();
                }, null);
            }
            catch (Exception)
            {
            }
        }

        internal void Start()
        {
            if (_timer != null)
                _timer.Start();
        }

        internal void Stop()
        {
            if (_timer != null)
                _timer.Stop();
        }
    }
}
