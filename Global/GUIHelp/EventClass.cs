namespace Global.GUIHelp
{
    /// <summary>
    /// Bus slot of App.AppEvent for the operator's actions.
    /// </summary>
    public enum EventClass
    {
        OP = (int)EventChannel.Common,
    }
}
