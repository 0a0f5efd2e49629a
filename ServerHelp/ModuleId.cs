namespace Renbevia.ServerHelp
{
    /// <summary>
    /// Bus slots of App.AppEvent: the application side and the test framework side.
    /// </summary>
    public enum ModuleId
    {
        App = (int)Global.GUIHelp.EventChannel.Common,
        Fw = (int)Global.GUIHelp.EventChannel.Runtime,
    }
}
