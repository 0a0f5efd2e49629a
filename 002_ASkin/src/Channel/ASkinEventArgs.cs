using System;

namespace ASkin.Channel
{
    /// <summary>
    /// Id selects the handler chain in ASkinEvent; State is the only member a handler can change,
    /// so it can report back to the caller.
    /// </summary>
    public class ASkinEventArgs : EventArgs
    {
        private object           _id;
        private object           _subId;
        private ASkinEventState  _state;
        private object           _data;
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

        public ASkinEventState State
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

        /// <summary>
        /// All values are stored as given, with no null checks; Id must be non-null before dispatch
        /// because it is used as a dictionary key.
        /// </summary>
        public ASkinEventArgs(object id, object subId, ASkinEventState state, object data, object reserved)
        { 
            this._id = id;
            this._subId = subId;
            this._state = state;
            this._data = data;
            this._reserved = reserved;
        }
    }
}
