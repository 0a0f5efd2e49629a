namespace Global.GUIHelp
{
    //用于GUI Event
    public enum EventId
    {
        Toast,
        Init,
        KeyAltS,
        /// <summary>
        /// Alias kept for compatibility, so it has the same value as KeyAltS.
        /// </summary>
        ClickStartAll = KeyAltS,//兼容
        KeyF1,
        KeyF2,
        KeyF3,
        KeyDelete,
        Close,
        DutSelect,
        ClickStart,
        ClickStop,
        SplashReady,
        SplashStart,
        UI_Ready,
        RemoteClose,
        KeyCtrlF1,
        KeyCtrlF2,
        RenbeviaMSGSend,
        RenbeviaMSGReceive,
        SocketMSGSend,
        SocketMSGReceive,
        LoadSeqExternal,
    }

    /// <summary>
    /// Outcome or status that goes with an EventId in UsrEvArgs.
    /// </summary>
    public enum EventState
    {
        Invalid,
        Success,
        Fail,
        Change,
        Open,
        Close,
        Show,
        Hide,
        Timeout,
        Cancel,
        Ready,
        Working,
        SetSN,
    }
}
