namespace Global.GUIHelp
{
    /// <summary>
    /// Bus slots of App.AppEvent as the command-line runner names them.
    /// </summary>
    public enum AppName
    {
        APP_NAME_GUI_UIHELP = (int)EventChannel.Common,
        APP_NAME_FRAMEWORK = (int)EventChannel.Runtime,
    }
}
