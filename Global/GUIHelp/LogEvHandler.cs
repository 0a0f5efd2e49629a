/*
 * Delegate type for handlers that receive a sender and LogEvArgs.
 */
namespace Global.GUIHelp
{
    public delegate void LogEvHandler(object sender, LogEvArgs ev);
}
