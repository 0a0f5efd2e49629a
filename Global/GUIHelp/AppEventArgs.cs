/*
 * Carries the key that AppEvent uses to pick a handler chain, an optional sub-key, a state, a
 * payload and a spare slot. Every field except _state is set once in the five-argument
 * constructor. The shorter constructors chain to it and pass null for the missing data and
 * reserved values.
 */
using System;

namespace Global.GUIHelp
{
    /// <summary>
    /// Id selects the handler chain in AppEvent; State is the only member a handler can change,
    /// so it can report back to the caller.
    /// </summary>
    public class AppEventArgs : EventArgs
    {
        /// <summary>
        /// Used by AppEvent.CallEvent as a Dictionary key, so it must not be null when raised
        /// through AppEvent, and it is matched by Equals and GetHashCode.
        /// </summary>
        private object           _id;
        /// <summary>
        /// AppEvent never reads this value, so its meaning is left to the handlers.
        /// </summary>
        private object           _subId;
        private EventState  _state;
        private object           _data;
        /// <summary>
        /// Read-only after construction, like _data, and null unless the five-argument constructor
        /// is used.
        /// </summary>
        private object           _reserved;

        public object Id
        {
            get
            {
                return _id;
            }
        }

        public object SubId
        {
            get
            {
                return _subId;
            }
        }

        public EventState State
        {
            get
            {
                return _state;
            }

            set
            {
                _state = value;
            }
        }

        public object Data
        {
            get
            {
                return _data;
            }
        }

        public object Reserved
        {
            get
            {
                return _reserved;
            }
        }

        public AppEventArgs(object id, object subId, EventState state)
            : this(id, subId, state, null, null)
        {
        }

        public AppEventArgs(object id, object subId, EventState state, object data)
            : this(id, subId, state, data, null)
        {
        }

        public AppEventArgs(object id, object subId, EventState state, object data, object reserved)
        { 
            this._id = id;
            this._subId = subId;
            this._state = state;
            this._data = data;
            this._reserved = reserved;
        }
    }
}
