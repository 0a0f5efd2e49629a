using System;
using System.Threading;
using System.Windows.Forms;

namespace ASkin.UI
{
    /// <summary>
    /// Holds the UI thread's synchronization context, used to marshal animation steps and
    /// control updates from worker threads.
    /// </summary>
    public static class Core
    {
        static SynchronizationContext _context;

        /// <summary>
        /// Null until Init has run.
        /// </summary>
        public static SynchronizationContext Context
        {
            get
            {
                return _context;
            }
        }

        /// <summary>
        /// Call on the UI thread. Captures its WindowsFormsSynchronizationContext, installing one
        /// first if the thread has none yet.
        /// </summary>
        public static void Init()
        {
            if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            }

            _context = SynchronizationContext.Current;
        }

        /// <summary>
        /// Runs action on the UI thread: sync waits for it (Send), otherwise it is queued (Post).
        /// Before Init the action runs directly on the calling thread.
        /// </summary>
        public static void UpdateUI(this Action action, bool sync)
        {
            if (action == null)
            {
                return;
            }

            SynchronizationContext context = _context;
            if (context == null)
            {
                action();
                return;
            }

            if (sync)
            {
                context.Send(t => action(), null);
            }
            else
            {
                context.Post(t => action(), null);
            }
        }
    }
}
