using System;
using System.Collections.Generic;

namespace Global.GUIHelp
{
    public class AppEvent
    {
        private Dictionary<object, EventHandler<AppEventArgs>> _eventMap = new Dictionary<object, EventHandler<AppEventArgs>>();

        public void RegistEvent(object obj, EventHandler<AppEventArgs> target)
        {
            // The first handler for an id is stored directly; later ones are combined and run in
            // registration order.
            if (!_eventMap.ContainsKey(obj))
                _eventMap.Add(obj, target.Invoke);
            else
                _eventMap[obj] = (EventHandler<AppEventArgs>)Delegate.Combine(_eventMap[obj], target);
        }

        /// <summary>
        /// 没有命中事件将会静默
        /// </summary>
        public void CallEvent(object sender, AppEventArgs e)
        {
            // An id with no registered handler is ignored silently.
            if (_eventMap.ContainsKey(e.Id))
                _eventMap[e.Id](sender, e);
        }
    }
}
