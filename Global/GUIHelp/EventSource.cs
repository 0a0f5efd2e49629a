namespace Global.GUIHelp
{
    /// <summary>
    /// Bus slots of App.AppEvent by source: the application's forms and the test framework.
    /// </summary>
    public enum EventSource
    {
        APP_FORM = (int)EventChannel.Common,
        FRAMEWORK = (int)EventChannel.Runtime,
    }
}
