namespace Global.GUIHelp
{
    /// <summary>
    /// Bus slots of App.AppEvent for the settings page: the framework's runs and the equipment.
    /// </summary>
    public enum DataLayerEvent
    {
        Type_Setting = (int)EventChannel.Runtime,
        Type_Equipment = (int)EventChannel.Runtime,
    }
}
