/*
 * Holds process-wide application state and a broadcast event through the single instance created
 * by the private constructor. The constructor builds one AppEvent per EventChannel name. Init must
 * run before Release, because Release calls into the log object that Init creates. Subscribers
 * join Ev through a lock-free compare-and-swap loop. SendBroadcast runs the handlers on the
 * caller's thread. AsyncSendBroadcast starts each handler separately through BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Threading;
using System.Windows.Forms;

namespace Global.GUIHelp
{
    public class App
    {
        /// <summary>
        /// Has one slot per EventChannel name, filled in the constructor, so an index in 0..count-1
        /// always finds an AppEvent.
        /// </summary>
        private AppEvent[] _appEvent;

        public static readonly App Instance = new App();

        /// <summary>
        /// This field is public, so writing it directly bypasses the GBusState setter.
        /// </summary>
        public static BusState m_busState = BusState.INVALID;

        public static Form DeskTop = null;

        public static string StartupPath;

        public static string ResPath;

        public static IServiceContainer ServiceCntr = new ServiceContainer();

        /// <summary>
        /// Stays null until Init assigns it.
        /// </summary>
        public Renbevia.ISpLog.ISpLogExtend Log;

        public static Dictionary<string, object> GlobalInfo = new Dictionary<string, object>();

        /// <summary>
        /// Backing delegate for Ev. The broadcast methods read it once into a local.
        /// </summary>
        private static EventHandler<UsrEvArgs> _ev = null;

        public static bool CmdLine = false;

        public static bool SeqFileMode = false;

        public AppEvent[] AppEvent
        {
            get
            {
                return this._appEvent;
            }
        }

        public static event EventHandler<UsrEvArgs> Ev
        {
            add
            {
                // Delegates are immutable, so Combine builds a new chain. The exchange stores it
                // only if _ev still equals the snapshot; otherwise the loop retries with the newer
                // value, so concurrent adds are not lost.
                EventHandler<UsrEvArgs> current = App._ev;
                EventHandler<UsrEvArgs> expected;
                do
                {
                    expected = current;
                    EventHandler<UsrEvArgs> combined = (EventHandler<UsrEvArgs>)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange<EventHandler<UsrEvArgs>>(ref App._ev, combined, expected);
                }
                while ((object)current != expected);
            }
            remove
            {
                // Uses the same retry pattern. If value was never subscribed, Remove returns the
                // snapshot unchanged, the exchange succeeds and the loop ends.
                EventHandler<UsrEvArgs> current = App._ev;
                EventHandler<UsrEvArgs> expected;
                do
                {
                    expected = current;
                    EventHandler<UsrEvArgs> remaining = (EventHandler<UsrEvArgs>)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<EventHandler<UsrEvArgs>>(ref App._ev, remaining, expected);
                }
                while (current != expected);
            }
        }

        public static BusState GBusState
        {
            get
            {
                return App.m_busState;
            }
            set
            {
                // Assigning the current value returns early. No change notification is raised
                // either way.
                if (App.m_busState == value)
                {
                    return;
                }
                App.m_busState = value;
            }
        }

        private App()
        {
            // Enum.GetNames counts names, not distinct values; for example, an enum with three
            // names gives slots 0 to 2.
            int channelCount = Enum.GetNames(typeof(EventChannel)).Length;
            this._appEvent = new AppEvent[channelCount];
            for (int i = 0; i < channelCount; i++)
            {
                this._appEvent[i] = new AppEvent();
            }
        }

        public void Init()
        {
            // The import step runs before the log object is constructed and initialised.
            global::AppDllHelper.AppISpLogImporter.Import();
            this.Log = new Renbevia.ISpLog.ISpLogExtend();
            this.Log.Init();
        }

        public void Release()
        {
            this.Log.Release();
        }

        public static void AsyncSendBroadcast(object sender, object id, object subID, EventState state, object data)
        {
            // The local snapshot keeps the null check and the invocation on the same chain, even
            // if subscribers change meanwhile.
            EventHandler<UsrEvArgs> ev = App._ev;
            if (ev != null)
            {
                UsrEvArgs e = new UsrEvArgs(id, subID, state, data);
                // All handlers share the same UsrEvArgs instance. No callback is passed and
                // EndInvoke is never called, so the caller does not wait for any handler.
                foreach (Delegate handler in ev.GetInvocationList())
                {
                    ((EventHandler<UsrEvArgs>)handler).BeginInvoke(sender, e, null, null);
                }
            }
        }

        public static void AsyncSendBroadcast(object sender, object id, EventState state, object data)
        {
            // These overloads pass a null subID, and the shortest one also passes null data.
            App.AsyncSendBroadcast(sender, id, null, state, data);
        }

        public static void AsyncSendBroadcast(object sender, object id, EventState state)
        {
            App.AsyncSendBroadcast(sender, id, null, state, null);
        }

        public static void SendBroadcast(object sender, object id, object subID, EventState state, object data)
        {
            EventHandler<UsrEvArgs> ev = App._ev;
            if (ev != null)
            {
                UsrEvArgs e = new UsrEvArgs(id, subID, state, data);
                // Handlers run in subscription order on this thread. An exception from one handler
                // skips the remaining handlers and reaches the caller.
                ev(sender, e);
            }
        }

        public static void SendBroadcast(object sender, object id, EventState state, object data)
        {
            App.SendBroadcast(sender, id, null, state, data);
        }

        public static void SendBroadcast(object sender, object id, EventState state)
        {
            App.SendBroadcast(sender, id, null, state, null);
        }
    }
}
