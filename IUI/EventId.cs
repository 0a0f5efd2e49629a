namespace Renbevia.IUI
{
    /// <summary>
    /// Events of the main window raised on the WindowsOperate slot.
    /// </summary>
    public enum EventId
    {
        EvtUiShow,
        UI_SHOWN = EvtUiShow,
        EvtShowOption,
    }
}
