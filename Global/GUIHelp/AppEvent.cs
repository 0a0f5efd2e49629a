/*
 * Maps an id to a multicast handler chain. RegistEvent appends each handler to the chain for its
 * id, and CallEvent runs the chain for e.Id in registration order.
 */
using System;
using System.Collections.Generic;

namespace Global.GUIHelp
{
    public class AppEvent
    {
        private Dictionary<object, EventHandler<AppEventArgs>> _eventMap = new Dictionary<object, EventHandler<AppEventArgs>>();

        /// <summary>
        /// A handler registered twice for the same id runs twice. A null id throws, because
        /// Dictionary keys cannot be null.
        /// </summary>
        public void RegistEvent(object id, EventHandler<AppEventArgs> handler)
        {
            // The first handler is stored through handler.Invoke, so it must not be null. Later
            // handlers are combined onto the existing chain.
            if (!_eventMap.ContainsKey(id))
                _eventMap.Add(id, handler.Invoke);
            else
                _eventMap[id] = (EventHandler<AppEventArgs>)Delegate.Combine(_eventMap[id], handler);
        }

        /// <summary>
        /// 没有命中事件将会静默
        /// </summary>
        public void CallEvent(object sender, AppEventArgs e)
        {
            if (_eventMap.ContainsKey(e.Id))
                _eventMap[e.Id](sender, e);
        }
    }
}
