/*
 * Init starts the framework and creates a task for every DUT slot, each registered with
 * OnFramework and its slot index. ApplyConfig then builds and applies the environment of each DUT
 * in use from FrameworkConfig. StartDut resets the slot, opens a fresh log for the run and runs
 * the task. The framework then calls OnFramework, which unpacks status, item, info, result, port,
 * assert and popup data, fills the slot's Dut record and raises events on the Fw slot. The STOP
 * status hands off to OnEnd on a pool thread, which counts the run, closes its log and may
 * schedule the next loop run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using AppDllHelper;
using Global.GUIHelp;
using Renbevia.ER;
using Renbevia.Framework;
using Renbevia.ISpLog;
using Renbevia.Instrument;
using Renbevia.Option;
using F = AppDllHelper.AppFrameworkImporter;

namespace Renbevia.ServerHelp
{
    /// <summary>
    /// Runs the loaded sequence on each DUT through the test framework (one framework task per DUT
    /// slot) and turns the framework's callbacks into bus events, the DUT's test items, its info
    /// and its log.
    /// </summary>
    public class DutManagerHelper
    {
        /// <summary>
        /// The single instance; it is also the sender of every event raised through Raise.
        /// </summary>
        public static readonly DutManagerHelper Instance = new DutManagerHelper();

        /// <summary>
        /// The framework calls it with the DUT id given at CreateTask and one SPCALLBACK_DATA;
        /// a non-zero return asks it to stop the run, or refuses a popup.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate uint FrameworkCallback(IntPtr param, IntPtr data);

        /// <summary>
        /// One DUT slot's state across runs. Items and Info are read and written under a lock on
        /// the Dut, because framework callbacks and the reading methods can run on different
        /// threads.
        /// </summary>
        private class Dut
        {
            public IntPtr Task;
            /// <summary>
            /// Volatile because IsRunning reads it without the lock.
            /// </summary>
            public volatile bool Running;
            /// <summary>
            /// Set by StopDut; OnEnd and the loop timer check it so that a stopped DUT does not
            /// start again.
            /// </summary>
            public bool Stopped;
            public bool Pass;
            /// <summary>
            /// The run's first failure. It is set at the same time Pass turns false, so it is
            /// non-null whenever Pass is false at the end of a run.
            /// </summary>
            public Dictionary<string, object> Failure;
            public List<UIITem> Items = new List<UIITem>();
            public Dictionary<string, string> Info = new Dictionary<string, string>();
            /// <summary>
            /// A new log for each run, opened by StartDut and closed and released by OnEnd.
            /// </summary>
            public ISpLogHelper Log;
            public string LogPath = string.Empty;
        }

        /// <summary>
        /// Held in a field so the delegate stays reachable while the framework keeps its function
        /// pointer; a collected delegate would leave the native side calling freed code.
        /// </summary>
        private FrameworkCallback _callback;
        /// <summary>
        /// Empty until Init, so IsRunning returns false before it.
        /// </summary>
        private Dut[] _duts = new Dut[0];

        /// <summary>
        /// True once the test environment of every DUT is set up.
        /// </summary>
        public bool Enable { get; private set; }

        private DutManagerHelper()
        {
            _callback = OnFramework;
        }

        /// <summary>
        /// On the command line (loss import and export) it comes before the program's start, so
        /// it loads the options itself then, and the framework gets no log.
        /// </summary>
        public void Init()
        {
            string msg = string.Empty;
            if (OptionHelper.Instance.DutOption == null)
            {
                OptionHelper.Instance.CmdLine = App.CmdLine;
                OptionHelper.Instance.Init(ref msg);
            }
            IntPtr log = App.Instance.Log == null ? IntPtr.Zero : App.Instance.Log.Handle;
            FrameworkConfig.InitData();
            F.Import();
            F.Startup(log);
            // A task is made for every slot up to MaxDutCount, while ApplyConfig only sets up the
            // DutCount slots in use.
            _duts = new Dut[OptionHelper.Instance.MaxDutCount];
            for (int i = 0; i < _duts.Length; i++)
            {
                F.SPCALLBACK_PARAM param = new F.SPCALLBACK_PARAM();
                param.pFunc = Marshal.GetFunctionPointerForDelegate(_callback);
                // The slot index travels in pParam and comes back as OnFramework's param, which is
                // how a callback finds its Dut.
                param.pParam = (IntPtr)i;
                IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(param));
                Marshal.StructureToPtr(param, ptr, false);
                _duts[i] = new Dut();
                _duts[i].Task = F.CreateTask(ptr, log);
                Marshal.FreeHGlobal(ptr);
            }
            ApplyConfig();
        }

        public void Release()
        {
            foreach (Dut dut in _duts)
            {
                F.FreeTask(dut.Task);
            }
            _duts = new Dut[0];
            F.Cleanup();
            Enable = false;
        }

        /// <summary>
        /// Sets up the test environment of every DUT in use from FrameworkConfig; each DUT's
        /// outcome goes out as Event_Id_INTIT_ENVIRONMENT_STATUS, the whole as InitEnvironment.
        /// </summary>
        public bool ApplyConfig()
        {
            bool ok = true;
            // Stops at the smaller of the slot count and DutCount. For example, 8 slots with
            // DutCount 2 sets up DUTs 0 and 1 only.
            for (int i = 0; i < _duts.Length && i < OptionHelper.Instance.DutCount; i++)
            {
                F.ENVIROMENT_SETTING setting = BuildSetting(i);
                IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(setting));
                Marshal.StructureToPtr(setting, ptr, false);
                uint error = F.InitEnvironment(_duts[i].Task, ptr);
                // DestroyStructure frees the unmanaged copies that StructureToPtr made for string
                // and reference fields, before the block itself is freed.
                Marshal.DestroyStructure(ptr, typeof(F.ENVIROMENT_SETTING));
                Marshal.FreeHGlobal(ptr);
                // One failing DUT makes the whole result false, but the loop goes on so every DUT
                // in use still reports its outcome.
                ok = error == 0 && ok;
                App.Instance.AppEvent[(int)DataLayerEvent.Type_Equipment].CallEvent(this, new AppEventArgs(EventId.Event_Id_INTIT_ENVIRONMENT_STATUS, i,
                    error == 0 ? EventState.Ok : EventState.Fail, error == 0 ? null : string.Format("InitEnvironment: error {0}", error), null));
            }
            Enable = ok;
            Raise(ModuleId.App, EventId.InitEnvironment, 0, ok ? EventState.Success : EventState.Fail, null, null);
            return ok;
        }

        /// <summary>
        /// The framework's environment of DUT id from its settings: the DUT's port, the tester
        /// (its VISA address, port mapping and cable loss) and the power supply.
        /// </summary>
        private static F.ENVIROMENT_SETTING BuildSetting(int id)
        {
            FrameworkTaskConfig task = FrameworkConfig.TaskConfig[id];
            InstrumentData model = FrameworkConfig.InstrumentData;
            F.ENVIROMENT_SETTING setting = new F.ENVIROMENT_SETTING();
            if (task.PortType == PortType.UART)
            {
                setting.ca.eChannel = F.CHANNEL_TYPE.UART;
                // Only the digits of the UART id are kept; for example, COM12 gives port 12. An id
                // with no digits leaves the port at 0.
                uint.TryParse(new string((task.PortUartId ?? string.Empty).Where(char.IsDigit).ToArray()), out setting.ca.com.dwPort);
                setting.ca.com.dwBaud = task.PortBaudrate;
            }
            else
            {
                setting.ca.eChannel = F.CHANNEL_TYPE.USB;
                setting.ca.com.dwPort = task.PortUsbId;
            }
            // The framework is told about multiple devices only when more than one DUT is in use.
            setting.bMultiDevice = OptionHelper.Instance.DutCount > 1 ? 1u : 0u;

            string subAddr = new[] { "", "::inst{0}", "::{0}", "::hislip{0}" }[(int)task.InsLanType];
            string lanEnd = task.InsLanType == LanType.Socket ? "::SOCKET" : "::INSTR";
            setting.rf.io = Gpib(task.InsDriverType, task.InsGpibId, task.InsGpibAddr,
                model.IpHead + "::" + Ip(task.InsIp) + string.Format(subAddr, task.InsSubAddr) + lanEnd);
            setting.rf.deviceName = model.Name;
            // The device info points at the same address string chosen for the tester's I/O.
            setting.rf.pDevInfo = setting.rf.io.szGpibAddr;
            setting.rf.arrAntMap = Ports(task.InsPortMapping, (int)F.PORT_MAPPING_MODE.Cellular);
            setting.rf.arrAntMapWlan = Ports(task.InsPortMapping, (int)F.PORT_MAPPING_MODE.WLAN);
            setting.rf.arrAntMapBT = Ports(task.InsPortMapping, (int)F.PORT_MAPPING_MODE.BT);
            setting.rf.arrAntMapGPS = Ports(task.InsPortMapping, (int)F.PORT_MAPPING_MODE.GPS);
            setting.rf.loss.gsmLoss = Loss(task, F.LOSS_MODE_E.GSM);
            setting.rf.loss.tdLoss = Loss(task, F.LOSS_MODE_E.TD);
            setting.rf.loss.c2kLoss = Loss(task, F.LOSS_MODE_E.C2K);
            setting.rf.loss.wcdmaLoss = Loss(task, F.LOSS_MODE_E.WCDMA);
            setting.rf.loss.lteLoss = Loss(task, F.LOSS_MODE_E.LTE);
            setting.rf.loss.wlanLoss = Loss(task, F.LOSS_MODE_E.WLAN);
            setting.rf.loss.btLoss = Loss(task, F.LOSS_MODE_E.BT);
            setting.rf.loss.gpsLoss = Loss(task, F.LOSS_MODE_E.GPS);
            // The DMR loss table fills the cwLoss slot.
            setting.rf.loss.cwLoss = Loss(task, F.LOSS_MODE_E.DMR);
            setting.rf.loss.nrLoss = Loss(task, F.LOSS_MODE_E.NR);
            // On LAN, the power supply's address is always TCPIP::ip::INSTR, with no IpHead or
            // sub-address.
            setting.dc.io = Gpib(task.PsDriverType, task.PsGpibId, task.PsGpibAddr, "TCPIP::" + Ip(task.PsIp) + "::INSTR");
            setting.fVoltage = (float)task.PsVoltage;
            return setting;
        }

        private static F.GPIB_PARAM Gpib(DriverType driver, uint id, uint addr, string lanAddress)
        {
            F.GPIB_PARAM io = new F.GPIB_PARAM();
            // Indexed by DriverType in declaration order: the first value maps to NI, the next two
            // to VISA, and the fourth to the dummy type.
            io.eGpibType = new[] { F.E_GPIB_TYPE.GPIB_NI, F.E_GPIB_TYPE.GPIB_VISA, F.E_GPIB_TYPE.GPIB_VISA, F.E_GPIB_TYPE.GPIB_DUMMY }[(int)driver];
            // A driver other than LAN gets a GPIB address; for example, id 0 and address 20 give
            // GPIB0::20::INSTR.
            io.szGpibAddr = driver == DriverType.LAN ? lanAddress : string.Format("GPIB{0}::{1}::INSTR", id, addr);
            return io;
        }

        private static string Ip(uint ip)
        {
            // The highest byte comes first; for example, 0x0A000001 gives 10.0.0.1.
            return string.Format("{0}.{1}.{2}.{3}", ip >> 24, (ip >> 16) & 255, (ip >> 8) & 255, ip & 255);
        }

        /// <summary>
        /// One row of the port mapping: 0 is no port, n is port n.
        /// </summary>
        private static F.RF_PORT[] Ports(int[,] mapping, int row)
        {
            // Each value drops by one for every antenna up to MAX_RF_ANT, so 0 becomes -1 and port
            // n becomes n-1.
            return Enumerable.Range(0, (int)F.RF_ANT.MAX_RF_ANT).Select(col => (F.RF_PORT)(mapping[row, col] - 1)).ToArray();
        }

        private static F.RF_CABLE_LOSS_UNIT Loss(FrameworkTaskConfig task, F.LOSS_MODE_E mode)
        {
            System.Data.DataTable table = task.ArrLoss[(int)mode];
            F.RF_CABLE_LOSS_UNIT unit = new F.RF_CABLE_LOSS_UNIT();
            // At most 100 rows are passed; any rows past that are dropped.
            unit.nCount = Math.Min(table.Rows.Count, 100);
            unit.arrPoint = new F.RF_CABLE_LOSS_POINT[100];
            // All 100 points get a 16-value loss array; points past nCount keep zeros.
            for (int i = 0; i < 100; i++)
            {
                unit.arrPoint[i].dLoss = new double[16];
                if (i < unit.nCount)
                {
                    object[] row = table.Rows[i].ItemArray;
                    // Column 0 holds the frequency and columns 1 to 16 the losses, so each row
                    // needs at least 17 columns.
                    unit.arrPoint[i].dFreq = Convert.ToDouble(row[0]);
                    for (int j = 0; j < 16; j++)
                    {
                        unit.arrPoint[i].dLoss[j] = Convert.ToDouble(row[j + 1]);
                    }
                }
            }
            return unit;
        }

        public bool LoadSeqFile(string libDir, string seqPath)
        {
            // The framework returns 0 on success; the sequence path goes out with the event either
            // way.
            bool ok = F.LoadSeq(libDir, seqPath) == 0;
            Raise(ModuleId.App, EventId.LoadSequenceFile, 0, ok ? EventState.Success : EventState.Fail, seqPath, null);
            return ok;
        }

        public bool IsRunning(int id)
        {
            // Ids at or past the slot count, as any id is before Init or after Release, report not
            // running.
            return id < _duts.Length && _duts[id].Running;
        }

        public void StartDut(int id)
        {
            Dut dut = _duts[id];
            // The check and reset happen under the lock, so two starts of one DUT cannot both
            // pass; the second returns at once.
            lock (dut)
            {
                if (dut.Running)
                {
                    return;
                }
                dut.Running = true;
                dut.Stopped = false;
                dut.Pass = true;
                dut.Failure = null;
                dut.Items.Clear();
                dut.Info.Clear();
                // Each run opens its own log file, so LogPath changes with every start.
                OpenLog(id, dut);
            }
            Raise(ModuleId.Fw, EventId.FW_EVENT_DIRECTIVE_TEST, id, EventState.Change, 0, null);
            // The start event goes out with 0 as data before Run; OnItem raises the same event
            // with 1.
            F.Run(dut.Task);
        }

        public void StopDut(int id)
        {
            // Stopped is set before the framework stop, so OnEnd, which follows the STOP status,
            // sees it and does not loop.
            _duts[id].Stopped = true;
            F.Stop(_duts[id].Task);
        }

        public int GetItemCount(int id)
        {
            lock (_duts[id])
            {
                return _duts[id].Items.Count;
            }
        }

        public UIITem GetItem(int id, int index)
        {
            lock (_duts[id])
            {
                // An index outside the item list throws; GetItemCount gives the valid range.
                return _duts[id].Items[index];
            }
        }

        public Dictionary<string, string> GetDutInfoDic(int id)
        {
            lock (_duts[id])
            {
                // A copy is returned, so the caller can iterate it while callbacks keep adding
                // entries.
                return new Dictionary<string, string>(_duts[id].Info);
            }
        }

        /// <summary>
        /// The log file of the DUT's latest run.
        /// </summary>
        public string GetLogPath(int id)
        {
            return _duts[id].LogPath;
        }

        /// <summary>
        /// Copies a file into the folder of the DUT's log.
        /// </summary>
        public void AddFileToLogFolder(int id, string file, bool overwrite)
        {
            string folder = Path.GetDirectoryName(_duts[id].LogPath);
            // No copy is made when the log path has no folder part.
            if (!string.IsNullOrEmpty(folder))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)), overwrite);
            }
        }

        private void OpenLog(int id, Dut dut)
        {
            DateTime now = DateTime.Now;
            // The layout under LogPath is Log\yyyy_MM_dd\DUTn\DUTn_HH_mm_ss_fff.Log, with n one
            // above the slot index, so slot 0 writes under DUT1.
            string folder = Path.Combine(OptionHelper.Instance.LogPath, "Log", now.ToString("yyyy_MM_dd"), string.Format("DUT{0}", id + 1));
            Directory.CreateDirectory(folder);
            dut.LogPath = Path.GetFullPath(Path.Combine(folder, string.Format("DUT{0}_{1}.Log", id + 1, now.ToString("HH_mm_ss_fff"))));
            dut.Log = new ISpLogHelper();
            dut.Log.Init();
            dut.Log.Open(dut.LogPath);
        }

        private static void Raise(ModuleId slot, object id, int dut, EventState state, object data, object reserved)
        {
            // The slot selects the event channel by its index in AppEvent.
            App.Instance.AppEvent[(int)slot].CallEvent(Instance, new AppEventArgs(id, dut, state, data, reserved));
        }

        private static string Ansi(byte[] text)
        {
            // Reads up to the first zero byte, or the whole array if there is none; for example,
            // bytes 41 42 00 43 give AB.
            int end = Array.IndexOf(text, (byte)0);
            return System.Text.Encoding.ASCII.GetString(text, 0, end < 0 ? text.Length : end);
        }

        private uint OnFramework(IntPtr param, IntPtr data)
        {
            int id = (int)param;
            Dut dut = _duts[id];
            // The outer record names the kind of data in eType and points at its payload in
            // lpData, which each case unpacks into its own structure.
            F.SPCALLBACK_DATA cb = (F.SPCALLBACK_DATA)Marshal.PtrToStructure(data, typeof(F.SPCALLBACK_DATA));
            switch (cb.eType)
            {
                case F.CALLBACKDATA_TYPE.CallbackType_DutEvent_Port:
                    F.CALLBACKDATA_DUT_Event_Port port = (F.CALLBACKDATA_DUT_Event_Port)Marshal.PtrToStructure(cb.lpData, typeof(F.CALLBACKDATA_DUT_Event_Port));
                    // The data is true when the port is plugged in; the port name goes as the
                    // extra argument.
                    Raise(ModuleId.Fw, EventId.Port, id, EventState.Change, port.PlugState == F.PortEvent.PluggedIn, port.Name);
                    break;
                case F.CALLBACKDATA_TYPE.CallbackType_DutEvent_Assert:
                    F.CALLBACKDATA_DUT_Event_Assert dutAssert = (F.CALLBACKDATA_DUT_Event_Assert)Marshal.PtrToStructure(cb.lpData, typeof(F.CALLBACKDATA_DUT_Event_Assert));
                    Raise(ModuleId.Fw, EventId.XmlAssert, id, EventState.Change, (int)dutAssert.eState,
                        dutAssert.eState == F.AssertState.ASSERT_INFO ? Marshal.PtrToStringUni(dutAssert.Data) : null);
                    break;
                case F.CALLBACKDATA_TYPE.CallbackType_SpatLib_Status:
                    OnStatus(id, dut, (F.CALLBACKDATA_TEST_STATUS)Marshal.PtrToStructure(cb.lpData, typeof(F.CALLBACKDATA_TEST_STATUS)));
                    break;
                case F.CALLBACKDATA_TYPE.CallbackType_SpatLib_Item:
                    OnItem(id, dut, (F.CALLBACKDATA_TEST_ITEM)Marshal.PtrToStructure(cb.lpData, typeof(F.CALLBACKDATA_TEST_ITEM)));
                    break;
                case F.CALLBACKDATA_TYPE.CallbackType_SpatLib_Info:
                    F.CALLBACKDATA_DUT_INFO info = (F.CALLBACKDATA_DUT_INFO)Marshal.PtrToStructure(cb.lpData, typeof(F.CALLBACKDATA_DUT_INFO));
                    lock (dut)
                    {
                        // A repeated name overwrites the earlier value.
                        dut.Info[info.lpName] = info.lpInfo;
                    }
                    Raise(ModuleId.Fw, EventId.DutInfo, id, EventState.Change, info.lpName, info.lpInfo);
                    break;
                case F.CALLBACKDATA_TYPE.CallbackType_SpatLib_Result:
                    // The result's return value goes back to the framework, so FailStop can end
                    // the run.
                    return OnResult(id, dut, (F.CALLBACKDATA_TEST_RESULT)Marshal.PtrToStructure(cb.lpData, typeof(F.CALLBACKDATA_TEST_RESULT)));
                case F.CALLBACKDATA_TYPE.CallbackType_SpatLib_Popup:
                    AppEventArgs popup = new AppEventArgs(EventId.FW_EVENT_WIN_POPUP, id, EventState.Open,
                        Marshal.PtrToStructure(cb.lpData, typeof(F.CALLBACKDATA_SpatLib_Popup)), null);
                    App.Instance.AppEvent[(int)ModuleId.Fw].CallEvent(this, popup);
                    // State is read back after the listeners have run: SUCCESS gives 0, anything
                    // else 1.
                    return popup.State == EventState.SUCCESS ? 0u : 1u;
            }
            // Other callback kinds are ignored and let the run go on.
            return 0;
        }

        private void OnStatus(int id, Dut dut, F.CALLBACKDATA_TEST_STATUS status)
        {
            switch (status.eState)
            {
                case F.SPAT_STATE_E.START:
                    Raise(ModuleId.Fw, EventId.FWStart, id, EventState.Working, null, null);
                    break;
                case F.SPAT_STATE_E.WORK:
                    dut.Log.WriteLog(string.Format("Step {0}/{1}: {2}", status.u32CurrStep, status.u32TotalStep, status.lpActionName), ISpLogHelper.LogLevel.Info);
                    // ActionInfo sets the tile working and starts its clock: once a run.
                    Raise(ModuleId.Fw, EventId.FWState, id, status.u32CurrStep == 1 ? EventState.ActionInfo : EventState.SequenceName, null, status.lpActionName);
                    // Progress counts completed steps; for example, step 3 of 10 reports 2 and 10.
                    Raise(ModuleId.Fw, EventId.FWState, id, EventState.Progress, status.u32CurrStep - 1, status.u32TotalStep);
                    break;
                case F.SPAT_STATE_E.STOP:
                    // Skipped when the run has already failed, so a stop raises no second FAIL
                    // event.
                    if (status.errCode != 0 && dut.Pass)
                    {
                        // Stopped before the end: the run does not pass.
                        OnResult(id, dut, new F.CALLBACKDATA_TEST_RESULT { errCode = status.errCode, repairCode = status.szRepairCode, lpActionName = "Stop" });
                    }
                    // Reported from another thread, so that what the end starts (the next run) is
                    // not inside the framework's callback.
                    ThreadPool.QueueUserWorkItem(o => OnEnd(id, dut));
                    break;
            }
        }

        private void OnItem(int id, Dut dut, F.CALLBACKDATA_TEST_ITEM item)
        {
            // Copies the framework's item into a UI item; a non-zero result counts as a pass.
            UIITem ui = new UIITem
            {
                Name = item.lpName,
                Band = item.lpBand,
                Channel = item.nChannel,
                Condition = item.lpCond,
                lower = item.Value.low,
                value = item.Value.val,
                upper = item.Value.upp,
                Unit = item.lpUnit,
                result = item.result != 0,
            };
            lock (dut)
            {
                dut.Items.Add(ui);
            }
            // Failing items are logged at Attention, passing ones at Info.
            dut.Log.WriteLog(string.Format("Item {0}: {1} [{2}, {3}] {4} {5}", ui.Name, ui.value, ui.lower, ui.upper, ui.Unit, ui.result ? "pass" : "fail"),
                ui.result ? ISpLogHelper.LogLevel.Info : ISpLogHelper.LogLevel.Attention);
            Raise(ModuleId.Fw, EventId.FW_EVENT_DIRECTIVE_TEST, id, EventState.Change, 1, null);
        }

        /// <summary>
        /// Keeps the run's first failure; with FailStop on, a failure stops the run.
        /// </summary>
        private uint OnResult(int id, Dut dut, F.CALLBACKDATA_TEST_RESULT result)
        {
            // A zero errCode is a pass; the run goes on and no event is raised.
            if (result.errCode == 0)
            {
                return 0;
            }

            // The repair code is a zero-ended byte buffer, turned into text by Ansi.
            string repairCode = Ansi(result.repairCode);
            dut.Log.WriteLog(string.Format("Fail {0}: error 0x{1:X8}, repair {2}", result.lpActionName, result.errCode, repairCode), ISpLogHelper.LogLevel.Fatal);
            Dictionary<string, object> failure = new Dictionary<string, object>
            {
                { "actionName", result.lpActionName },
                { "repairCode", repairCode },
                { "errorCode", result.errCode },
                { "ri", ErrorRepairHelper.Instance.GetRepairInfo(repairCode) },
                { "ei", ErrorRepairHelper.Instance.GetErrorInfo(result.errCode) },
            };
            // Only the first failure is kept for the run's result; later ones are still logged and
            // raised.
            if (dut.Pass)
            {
                dut.Pass = false;
                dut.Failure = failure;
            }
            Raise(ModuleId.Fw, EventId.FRAMEWORK_IMPORTER_RESULT, id, EventState.FAIL, failure, null);
            // Returning 1 asks the framework to stop the run.
            return OptionHelper.Instance.FailStop ? 1u : 0u;
        }

        /// <summary>
        /// Counts the run, reports its result and end, and in loop mode starts the next run after
        /// LoopInterval, until stopped, LoopMaxTimes runs, or a failure that LoopBreak or
        /// LoopBreakErrorCode names.
        /// </summary>
        private void OnEnd(int id, Dut dut)
        {
            DutOptionHelper option = OptionHelper.Instance.DutOption[id];
            // DUTs end on their own threads; the totals they share are counted one at a time.
            lock (_duts)
            {
                if (dut.Pass)
                {
                    option.PassCount++;
                    OptionHelper.Instance.TotalPassCount++;
                }
                option.TestCount++;
                OptionHelper.Instance.TotalTestCount++;
            }
            // The run's log ends here; the next StartDut opens a new one.
            dut.Log.WriteLog(dut.Pass ? "Result: pass" : "Result: fail", ISpLogHelper.LogLevel.Info);
            dut.Log.Close();
            dut.Log.Release();

            // Running turns false before the events, so listeners may start the DUT again from
            // them.
            dut.Running = false;
            Raise(ModuleId.Fw, EventId.FWResult, id, dut.Pass ? EventState.Success : EventState.Fail, dut.Failure, null);
            Raise(ModuleId.Fw, EventId.FWEnd, id, EventState.Success, null, null);
            Raise(ModuleId.Fw, EventId.FRAMEWORK_IMPORTER_ONE_FINISH, id, EventState.Success, null, null);

            // LoopCount grows with every run, passed or not.
            option.LoopCount++;
            // With LoopCount starting at 0 and LoopMaxTimes 3, the DUT runs again after counts 1
            // and 2 but not after 3. A failure ends the loop when LoopBreak is on, or when its
            // repair code equals a non-empty LoopBreakErrorCode.
            bool again = OptionHelper.Instance.LoopTest && !dut.Stopped
                && (OptionHelper.Instance.LoopMaxTimes == 0 || option.LoopCount < OptionHelper.Instance.LoopMaxTimes)
                && (dut.Pass || !OptionHelper.Instance.LoopBreak)
                && (dut.Pass || OptionHelper.Instance.LoopBreakErrorCode.Length == 0 || OptionHelper.Instance.LoopBreakErrorCode != (string)dut.Failure["repairCode"]);
            if (again)
            {
                Timer timer = null;
                // A one-shot timer fires once after LoopInterval ms and disposes itself; timer is
                // declared first so the callback can capture it.
                timer = new Timer(o =>
                {
                    timer.Dispose();
                    // Stopped is checked again because a stop can come during the wait.
                    if (!dut.Stopped)
                    {
                        StartDut(id);
                    }
                }, null, OptionHelper.Instance.LoopInterval, Timeout.Infinite);
            }
        }
    }
}
