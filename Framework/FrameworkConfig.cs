/*
 * Builds each DUT slot's settings from the option database, keeps them in a static array and
 * writes them back. InitData must run before TaskConfig holds anything. It first picks the tester
 * model, whose default port mapping seeds any slot without a saved one. It then sizes the array by
 * MaxDutCount, reads each slot's fields with defaults and its loss tables, and finally raises the
 * init status event on the equipment bus slot. ApplyData saves every field and table of the
 * current array, while SelectInstrument saves only the model name and notifies InsTypeChanged
 * listeners.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using AppDllHelper;
using Renbevia.Instrument;
using Renbevia.Option;

namespace Renbevia.Framework
{
    /// <summary>
    /// The station's test settings: one FrameworkTaskConfig per DUT slot and the current tester
    /// model, kept in the option database (DutConfig_n rows, LossTable_Dutn_MODE tables and the
    /// InstrumentType setting). InitData loads them (and tells the bus), ApplyData saves them.
    /// </summary>
    public static class FrameworkConfig
    {
        /// <summary>
        /// Empty until InitData runs, so ApplyData called before it saves nothing.
        /// </summary>
        private static FrameworkTaskConfig[] _taskConfig = new FrameworkTaskConfig[0];
        private static List<InstrumentData> _instruments;

        public static FrameworkTaskConfig[] TaskConfig { get { return _taskConfig; } }

        /// <summary>
        /// The current tester model.
        /// </summary>
        public static InstrumentData InstrumentData { get; private set; }

        /// <summary>
        /// Raised when another tester model is chosen.
        /// </summary>
        public static event Action InsTypeChanged;

        /// <summary>
        /// Every tester model that the program's InstrumentInterface classes describe.
        /// </summary>
        public static List<InstrumentData> Instruments
        {
            get
            {
                if (_instruments == null)
                {
                    // Creates one instance of every concrete InstrumentInterface class in this
                    // assembly, each of which may describe several models, and sorts all the
                    // models by name. The list is built on first use and then cached for the rest
                    // of the run.
                    _instruments = Assembly.GetExecutingAssembly().GetTypes()
                        .Where(t => typeof(InstrumentInterface).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract)
                        .SelectMany(t => ((InstrumentInterface)Activator.CreateInstance(t)).Data)
                        .OrderBy(d => d.Name).ToList();
                }
                return _instruments;
            }
        }

        /// <summary>
        /// Makes the named model the current one and saves the choice.
        /// </summary>
        public static void SelectInstrument(string name)
        {
            // First throws when no model has this name, and in that case nothing is saved or
            // raised.
            InstrumentData = Instruments.First(d => d.Name == name);
            OptionHelper.Instance.SetConfig("InstrumentType", name);
            if (InsTypeChanged != null)
            {
                InsTypeChanged();
            }
        }

        public static void InitData()
        {
            // On a fresh database the first model in name order is the default, and a saved name
            // that no longer matches any model falls back to it too.
            string type = (string)OptionHelper.Instance.GetConfig("InstrumentType", Instruments[0].Name);
            InstrumentData = Instruments.FirstOrDefault(d => d.Name == type) ?? Instruments[0];

            OptionHelper option = OptionHelper.Instance;
            // Replacing the array drops any edits to the old one that ApplyData has not saved.
            _taskConfig = new FrameworkTaskConfig[option.MaxDutCount];
            for (int i = 0; i < _taskConfig.Length; i++)
            {
                FrameworkTaskConfig task = new FrameworkTaskConfig();
                task.PortType = (PortType)option.GetDutConfig(i, "PortType", PortType.USB);
                task.PortUsbId = (uint)option.GetDutConfig(i, "PortUsbId", 0u);
                task.PortUartId = (string)option.GetDutConfig(i, "PortUartId", string.Empty);
                task.PortBaudrate = (uint)option.GetDutConfig(i, "PortBaudrate", 115200u);
                task.PsDriverType = (DriverType)option.GetDutConfig(i, "PsDriverType", DriverType.Dummy);
                task.PsGpibId = (uint)option.GetDutConfig(i, "PsGpibId", 0u);
                task.PsGpibAddr = (uint)option.GetDutConfig(i, "PsGpibAddr", 5u);
                task.PsVoltage = (double)option.GetDutConfig(i, "PsVoltage", 3.8);
                task.PsIp = (uint)option.GetDutConfig(i, "PsIp", 0u);
                task.InsDriverType = (DriverType)option.GetDutConfig(i, "InsDriverType", DriverType.Dummy);
                task.InsGpibId = (uint)option.GetDutConfig(i, "InsGpibId", 0u);
                task.InsGpibAddr = (uint)option.GetDutConfig(i, "InsGpibAddr", 14u);
                task.InsIp = (uint)option.GetDutConfig(i, "InsIp", 0u);
                task.InsLanType = (LanType)option.GetDutConfig(i, "InsLanType", LanType.Instr);
                task.InsSubAddr = (uint)option.GetDutConfig(i, "InsSubAddr", 0u);
                // The mapping is stored as text. When none is saved, the current model's default
                // mapping is turned into text and parsed back, so each slot gets its own array.
                task.InsPortMapping = ParseMapping((string)option.GetDutConfig(i, "InsPortMapping", MappingText(InstrumentData.DefaultPortMapping)));
                task.SuggestVersion = string.Empty;
                task.CurrenVersion = string.Empty;
                // One table per loss mode, indexed by LOSS_MODE_E value; LossTableName turns that
                // index into the table name.
                task.ArrLoss = new DataTable[(int)AppFrameworkImporter.LOSS_MODE_E.MAX_LOSS_MODE];
                for (int mode = 0; mode < task.ArrLoss.Length; mode++)
                {
                    task.ArrLoss[mode] = option.GetTable(LossTableName(i, mode));
                }
                _taskConfig[i] = task;
            }
            // Raised only after every slot is built, so listeners see the full array.
            Global.GUIHelp.App.Instance.AppEvent[(int)Global.GUIHelp.DataLayerEvent.Type_Equipment].CallEvent(null,
                new Global.GUIHelp.AppEventArgs(Renbevia.ServerHelp.EventId.Event_Id_INIT_STATUS, 0, Global.GUIHelp.EventState.Success, null, null));
        }

        public static void ApplyData()
        {
            OptionHelper option = OptionHelper.Instance;
            for (int i = 0; i < _taskConfig.Length; i++)
            {
                FrameworkTaskConfig task = _taskConfig[i];
                option.SetDutConfig(i, "PortType", task.PortType);
                option.SetDutConfig(i, "PortUsbId", task.PortUsbId);
                // A null UART id is saved as an empty string, the same default that InitData reads
                // back.
                option.SetDutConfig(i, "PortUartId", task.PortUartId ?? string.Empty);
                option.SetDutConfig(i, "PortBaudrate", task.PortBaudrate);
                option.SetDutConfig(i, "PsDriverType", task.PsDriverType);
                option.SetDutConfig(i, "PsGpibId", task.PsGpibId);
                option.SetDutConfig(i, "PsGpibAddr", task.PsGpibAddr);
                option.SetDutConfig(i, "PsVoltage", task.PsVoltage);
                option.SetDutConfig(i, "PsIp", task.PsIp);
                option.SetDutConfig(i, "InsDriverType", task.InsDriverType);
                option.SetDutConfig(i, "InsGpibId", task.InsGpibId);
                option.SetDutConfig(i, "InsGpibAddr", task.InsGpibAddr);
                option.SetDutConfig(i, "InsIp", task.InsIp);
                option.SetDutConfig(i, "InsLanType", task.InsLanType);
                option.SetDutConfig(i, "InsSubAddr", task.InsSubAddr);
                option.SetDutConfig(i, "InsPortMapping", MappingText(task.InsPortMapping));
                for (int mode = 0; mode < task.ArrLoss.Length; mode++)
                {
                    // Each table is saved under the same name that InitData reads it from.
                    option.SetTable(LossTableName(i, mode), task.ArrLoss[mode]);
                }
            }
        }

        /// <summary>
        /// The option database's loss tables by LOSS_MODE_E, whose later names alias these.
        /// </summary>
        private static readonly string[] LossModes = { "GSM", "WCDMA", "TD", "C2K", "LTE", "NR", "WLAN", "BT", "GPS", "DMR" };

        /// <summary>
        /// For example, dut 2 and mode 4 give "LossTable_Dut2_LTE".
        /// </summary>
        private static string LossTableName(int dut, int mode)
        {
            return string.Format("LossTable_Dut{0}_{1}", dut, LossModes[mode]);
        }

        private static string MappingText(int[,] mapping)
        {
            // Cast<int> walks the 2D array row by row, so a 2 x 3 mapping {{1,0,2},{0,3,0}}
            // becomes "1,0,2,0,3,0".
            return string.Join(",", mapping.Cast<int>());
        }

        private static int[,] ParseMapping(string text)
        {
            // Any item that is not a number, including an empty text, makes int.Parse throw.
            int[] values = text.Split(',').Select(int.Parse).ToArray();
            int[,] mapping = new int[(int)AppFrameworkImporter.PORT_MAPPING_MODE.MAX_PORT_MAPPING_MODE, (int)AppFrameworkImporter.RF_ANT.MAX_RF_ANT];
            // Values fill the mapping in row order. A shorter list leaves the remaining cells 0,
            // and a longer one is cut at the array's size. BlockCopy counts bytes, hence the
            // sizeof(int) factor.
            Buffer.BlockCopy(values, 0, mapping, 0, Math.Min(values.Length, mapping.Length) * sizeof(int));
            return mapping;
        }
    }
}
