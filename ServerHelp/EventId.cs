namespace Renbevia.ServerHelp
{
    /// <summary>
    /// Events of the test framework and the DUT manager. Names that stand for the same event share
    /// its value, so one raise reaches every listener of it.
    /// </summary>
    public enum EventId
    {
        /// <summary>
        /// A sequence was loaded into the framework (ModuleId.App; State Success or Fail).
        /// </summary>
        LoadSequenceFile,
        /// <summary>
        /// The test environment was set up (ModuleId.App; State Success or Fail).
        /// </summary>
        InitEnvironment,
        /// <summary>
        /// A DUT's run started (ModuleId.Fw; SubId = DUT).
        /// </summary>
        FWStart,
        EvtframeworkWorking = FWStart,
        Event_Id_APPLICATION_WORKING = FWStart,
        FWStatus,
        /// <summary>
        /// Progress of a run: State ActionInfo (Reserved = action) or Progress (Data = step,
        /// Reserved = steps).
        /// </summary>
        FWState,
        FRAMEWORK_IMPORTER_PROGRESS = FWState,
        ClearData,
        /// <summary>
        /// The result of a run: State Success or Fail, Data = the failure's details.
        /// </summary>
        FWResult,
        FWReset,
        /// <summary>
        /// A DUT's run ended.
        /// </summary>
        FWEnd,
        EvtFrameworkEnd = FWEnd,
        Event_Id_APPLICATION_FINISH_SETTING = FWEnd,
        /// <summary>
        /// Data = true when the DUT is plugged in, false when plugged out.
        /// </summary>
        Port,
        XmlAssert,
        /// <summary>
        /// Data = info name, Reserved = its value.
        /// </summary>
        DutInfo,
        FW_EVENT_WIN_POPUP,
        /// <summary>
        /// The DUT's test items changed: Data 0 = reload now, otherwise soon.
        /// </summary>
        FW_EVENT_DIRECTIVE_TEST,
        /// <summary>
        /// A DUT's test environment after Apply (DataLayerEvent.Type_Equipment; SubId = DUT;
        /// State Ok, or Data = the error).
        /// </summary>
        Event_Id_INTIT_ENVIRONMENT_STATUS,
        /// <summary>
        /// The settings were loaded again (DataLayerEvent.Type_Equipment).
        /// </summary>
        Event_Id_INIT_STATUS,
        /// <summary>
        /// A failing action (Data: actionName, repairCode, errorCode, ri, ei).
        /// </summary>
        FRAMEWORK_IMPORTER_RESULT,
        /// <summary>
        /// A DUT's run ended, after FWEnd.
        /// </summary>
        FRAMEWORK_IMPORTER_ONE_FINISH,
    }
}
