/*
 * Event arguments bundling an ID, sub-ID, state and payload. Each is fixed at construction, and
 * all but the state are typed loosely as object.
 */
using System;

namespace Global.GUIHelp
{
    public class UsrEvArgs : EventArgs
    {
        public UsrEvArgs(object id, object subID, EventState state, object data)
        {
            this.id = id;
            this.subID = subID;
            this.state = state;
            this.data = data;
        }
        public object ID { get { return id; } }
        public object SubID { get { return subID; } }
        /// <summary>
        /// State alone has a setter, so it can change after construction.
        /// </summary>
        public EventState State { get { return state; } set { state = value; } }
        public object Data { get { return data; } }
        private object id;
        private object subID;
        private EventState state;
        private object data;
    }
}
