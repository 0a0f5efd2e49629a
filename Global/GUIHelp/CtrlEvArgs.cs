/*
 * Event arguments carrying one integer ID, set at construction and writable afterwards.
 */
using System;

namespace Global.GUIHelp
{
    public class CtrlEvArgs : EventArgs
    {
        public CtrlEvArgs(int id)
        {
            ID = id;
        }
        public int ID { get; set; }
    }
}
