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
        /// <summary>
        /// Raised when the main window is shown; the workspace shows its first page on it.
        /// </summary>
        EvtUiStat,
        ShowSplashRequest,
        SplashHide,
        /// <summary>
        /// Shows the workspace page whose WorkspaceAttb.ID is the event's SubId.
        /// </summary>
        Workspace,
        Shown = EvtUiStat,
        EvtUiExit = Close,
        EvtFilesSave = KeyAltS,
        EvtPanelToggle = KeyCtrlF2,
        EvtWrite = KeyF2,
        EvtRead = KeyF3,
        EvtDelete = KeyDelete,
        EvtUiRemoteClose = RemoteClose,
        /// <summary>
        /// A DUT's page is brought forward (the tile selected, its test items shown).
        /// </summary>
        APP_FORM_PREPARED = DutSelect,
        UI_HELP_SPLASH_READY = SplashHide,
        UI_HELP_READY = EvtUiStat,
        UI_HELP_LOAD = ShowSplashRequest,
        UI_HELP_RUN = ClickStart,
        UI_HELP_RELEASE = RemoteClose,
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
        GetDataFromOtherModule,
        Error,
        CloseControlDlg,
        Ok,
        NotifyEvent,
        CallEvent,
        NONE,
        SUCCESS,
        FAIL,
        Arrive,
        ActionInfo,
        Progress,
        Loop,
        SequenceName,
        LoopInfo,
        COMPLETE,
        ING = Progress,
    }
}
