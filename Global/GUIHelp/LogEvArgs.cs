using System;

namespace Global.GUIHelp
{
    /// <summary>
    /// Arguments of LogEvHandler.
    /// </summary>
    public class LogEvArgs : EventArgs
    {
    }
}
