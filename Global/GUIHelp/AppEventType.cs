namespace Global.GUIHelp
{
    /// <summary>
    /// Bus slots of App.AppEvent: the window side and the test framework side.
    /// </summary>
    public enum AppEventType
    {
        WindowsOperate = (int)EventChannel.Common,
        FrameworkState = (int)EventChannel.Runtime,
    }
}
