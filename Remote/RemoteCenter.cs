/*
 * Turns command-line arguments into a headless run of a test sequence, or into a one-shot import
 * or export of the per-mode loss tables as JSON. CommandLineArgumentParser wraps each argument in
 * a CommandLineArgument that shares the parser's list, so a flag's value is read as the argument
 * that follows it. RemoteCenter.Init checks the flags, keeps the settings in fields and registers
 * handlers on the GUI and framework event channels. From then on control moves through those
 * handlers: splash ready loads the sequence, UI ready starts a run, progress and result events
 * print "[Status]" and "[Report]" lines, and each finished run either starts the next loop or
 * releases the UI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices; //引入DLLImport属性所在的命名空间
using AppDllHelper;
using Global.GUIHelp;
using Renbevia.ServerHelp;
using static Renbevia.ER.ErrorRepairHelper;
using Renbevia.Option;
using Renbevia.Framework;


namespace Renbevia.Remote
{
    /// <summary>
    /// Only a match on the whole argument text counts, so "-count=3" is not found by Get("-count").
    /// </summary>
    public class CommandLineArgumentParser
    {
        /// <summary>
        /// Shared with every CommandLineArgument this parser creates, which reads its neighbours
        /// from this list by index.
        /// </summary>
        private List<CommandLineArgument> _arguments;

        public static CommandLineArgumentParser Parse(string[] args)
        {
            return new CommandLineArgumentParser(args);
        }

        public CommandLineArgumentParser(string[] args)
        {
            _arguments = new List<CommandLineArgument>();
            for (int i = 0; i < args.Length; i++)
            {
                // Arguments are stored as given, so file paths keep their case; flags are looked up
                // without regard to case.
                _arguments.Add(new CommandLineArgument(_arguments, i, args[i]));
            }
        }

        /// <summary>
        /// Returns the first argument whose text equals the name, compared through the implicit
        /// string conversion, or null when there is none. With a repeated flag, only the first
        /// occurrence and the argument after it are seen.
        /// </summary>
        public CommandLineArgument Get(string argumentName)
        {
            return _arguments.FirstOrDefault(p => string.Equals((string)p, argumentName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Uses the same test as Get but counts every match, and is true when there is at least
        /// one.
        /// </summary>
        public bool Has(string argumentName)
        {
            return _arguments.Where(p => string.Equals((string)p, argumentName, StringComparison.OrdinalIgnoreCase)).Count() > 0;
        }

        public int Count()
        {
            return _arguments.Count;
        }
    }

    /// <summary>
    /// Holds one table per radio mode, each indexed [row, column] with columns in COLOUM_NAME_E
    /// order. The property names become the JSON keys.
    /// </summary>
    public class LossValue
    {
        public double[,] GSM { get; set; }
        public double[,] TD { get; set; }
        public double[,] WCDMA { get; set; }
        public double[,] C2K { get; set; }
        public double[,] LTE { get; set; }
        public double[,] WLAN { get; set; }
        public double[,] BT { get; set; }
        public double[,] GPS { get; set; }
        public double[,] CW { get; set; }
        public double[,] NR { get; set; }
    }
    /// <summary>
    /// Root object of the loss JSON, so the tables sit under a top-level "Loss" key.
    /// </summary>
    public class JsonLoss
    {
        public LossValue Loss { get; set; }
    }

    /// <summary>
    /// Init writes the fields and the event handlers read them. The handlers are registered only at
    /// the end of a successful Init, after every field they use has been set.
    /// </summary>
    public class RemoteCenter
    {
        private static RemoteCenter _instance = null;
        /// <summary>
        /// Total loops requested, 1 unless -count gives another value.
        /// </summary>
        private int _count = 1;
        /// <summary>
        /// Loops not yet finished. It starts equal to _count and is decremented in
        /// OnAppFrameworkEnd.
        /// </summary>
        private int _leftCount = 1;
        /// <summary>
        /// Stays true only while every result event reports SUCCESS.
        /// </summary>
        private bool _result = true;
        /// <summary>
        /// Percent bounds, 0 to 100 by default, onto which overall progress is mapped before
        /// printing.
        /// </summary>
        private double _maxProcess = 100;
        private double _minProcess = 0;
        private bool _armlog = false;
        private string _seqPath = string.Empty;
        public RemoteCenter()
        {
        }

        /// <summary>
        /// Creates the object on first use. The constructor is public, so this gives one shared
        /// object but does not stop others being made.
        /// </summary>
        public static RemoteCenter Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new RemoteCenter();
                }
                return _instance;
            }
        }


        /// <summary>
        /// Returns true only when a run should start. Help, loss import and loss export do their
        /// work and return false, and so does any bad or missing argument. Flags are checked in a
        /// fixed order, so -li wins over -le and both win over -project.
        /// </summary>
        public bool Init(string[] args)
        {
            CommandLineArgumentParser parser = CommandLineArgumentParser.Parse(args);
            // Usage is also printed when there are no arguments at all.
            if (parser.Get("-help") != null || parser.Count() == 0)
            {
                Console.WriteLine("-help           get help infomation");
                Console.WriteLine("-project        specify seq file");
                Console.WriteLine("-count          loop count");
                Console.WriteLine("-minp           min process");
                Console.WriteLine("-maxp           max process");
                Console.WriteLine("-li             loss import");
                Console.WriteLine("-le             loss export");
                Console.WriteLine("-mes            silent mes");
                Console.WriteLine("-armlog         enable armlog, this is a boolean param, it means there is no second value string");

                return false;
            }


            // The path is whatever argument follows the flag. The DUT manager is set up only
            // around the import and released before returning.
            if (parser.Get("-li") != null && parser.Get("-li").Next != null)
            {
                string path = parser.Get("-li").Next;
                DutManagerHelper.Instance.Init();
                Loss_Import(path);
                DutManagerHelper.Instance.Release();
                return false;
            }

            if (parser.Get("-le") != null && parser.Get("-le").Next != null)
            {
                string path = parser.Get("-le").Next;
                DutManagerHelper.Instance.Init();
                Loss_Export(path);
                DutManagerHelper.Instance.Release();
                return false;
            }

            // -project is required. Its value must end in .seq and name an existing file, or Init
            // returns false.
            if (parser.Get("-project") != null && parser.Get("-project").Next != null)
            {
                // The parser keeps the argument as typed; the pattern ignores case, so it matches a
                // ".seq" extension written in any case.
                if (System.Text.RegularExpressions.Regex.IsMatch(parser.Get("-project").Next, @".*\.SEQ$", System.Text.RegularExpressions.RegexOptions.IgnoreCase)
                    && System.IO.File.Exists(parser.Get("-project").Next))
                {
                    _seqPath = parser.Get("-project").Next;
                    if (!System.IO.File.Exists(_seqPath))
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                System.Console.WriteLine("there is no 'project' param");
                return false;
            }
            // -count with no following argument keeps the default of 1. A value that is not an
            // integer, including another flag placed after it, stops Init.
            if (parser.Get("-count") != null)
            {
                if (parser.Get("-count").Next != null)
                {
                    if (!Int32.TryParse(parser.Get("-count").Next, out _count))
                    {
                        System.Console.WriteLine("convert '-count' param  to int fail");
                        return false;
                    }
                    else
                    {
                        _leftCount = _count;
                    }
                }
            }

            // -minp and -maxp are percentages. Double.TryParse uses the current culture, so the
            // decimal separator follows system settings.
            if (parser.Get("-minp") != null)
            {
                if (parser.Get("-minp").Next != null)
                {
                    if (!Double.TryParse(parser.Get("-minp").Next, out _minProcess))
                    {
                        System.Console.WriteLine("convert '-minp' param  to double fail");
                        return false;
                    }
                }
            }

            if (parser.Get("-maxp") != null)
            {
                if (parser.Get("-maxp").Next != null)
                {
                    if (!Double.TryParse(parser.Get("-maxp").Next, out _maxProcess))
                    {
                        System.Console.WriteLine("convert '-maxp' param  to double fail");
                        return false;
                    }
                }
            }

            // -armlog takes no value; its presence alone sets the flag, which OnUI_Ready applies
            // later.
            if (parser.Get("-armlog") != null)
            {
                _armlog = true;
            }

            // Set at once on the shared options object, unlike -armlog.
            if (parser.Get("-mes") != null)
            {
                OptionHelper.Instance.SilentMes = true;
            }

            // Registered last, so no handler is added for a call that returned false above.
            App.Instance.AppEvent[(int)AppName.APP_NAME_GUI_UIHELP].RegistEvent(Global.GUIHelp.EventId.UI_HELP_SPLASH_READY, OnSplashReady);
            App.Instance.AppEvent[(int)AppName.APP_NAME_GUI_UIHELP].RegistEvent(Global.GUIHelp.EventId.UI_HELP_READY, OnUI_Ready);
            App.Instance.AppEvent[(int)AppName.APP_NAME_FRAMEWORK].RegistEvent(Renbevia.ServerHelp.EventId.FRAMEWORK_IMPORTER_ONE_FINISH, this.OnAppFrameworkEnd);
            App.Instance.AppEvent[(int)AppName.APP_NAME_FRAMEWORK].RegistEvent(Renbevia.ServerHelp.EventId.FRAMEWORK_IMPORTER_PROGRESS, this.OnAppFrameworkStatus);
            App.Instance.AppEvent[(int)AppName.APP_NAME_FRAMEWORK].RegistEvent(Renbevia.ServerHelp.EventId.FRAMEWORK_IMPORTER_RESULT, this.OnAppFrameworkResult);
            return true;
        }

        #region 框架加载事件
        /// <summary>
        /// Asks the UI helper to load the sequence, passing _seqPath as the event's extra data.
        /// </summary>
        private void OnSplashReady(Object sender, AppEventArgs e)
        {
            App.Instance.AppEvent[(int)AppName.APP_NAME_GUI_UIHELP].CallEvent(this,
                new AppEventArgs(Global.GUIHelp.EventId.UI_HELP_LOAD, null, EventState.COMPLETE, this._seqPath));
        }

        /// <summary>
        /// The ARM log option is set on the first DUT only. If the DUT manager is not enabled, the
        /// exit value becomes DUT_INIT_FAIL and the UI is released without a run.
        /// </summary>
        private void OnUI_Ready(Object sender, AppEventArgs e)
        {
            if (_armlog)
            {
                OptionHelper.Instance.DutOption[0].ArmLogelEnable = true;
            }
            if (!DutManagerHelper.Instance.Enable)
            {
                System.Console.WriteLine(@"[Report] Init Environment Fail");
                App.GlobalInfo["returnValue"] = (uint)ErrorCodeDefinition.DUT_INIT_FAIL;
                UiSpace.UiHelp.Instance.Release(false);
            }
            else
            {
                App.Instance.AppEvent[(int)AppName.APP_NAME_GUI_UIHELP].CallEvent(this,
                    new AppEventArgs(Global.GUIHelp.EventId.UI_HELP_RUN, 0, EventState.COMPLETE));
            }
        }

        /// <summary>
        /// e.Data must be a dictionary with the keys "ri", "ei", "actionName" and "errorCode"; a
        /// missing key or wrong type throws. For action "Tx", repair "A" and error "B" the line
        /// reads "[Report] Tx:A/B", while a blank action name is printed without descriptions.
        /// </summary>
        private void OnAppFrameworkResult(Object sender, AppEventArgs e)
        {
            var reportValue = (Dictionary<string, Object>)e.Data;
            RepairInfo rp = (RepairInfo)reportValue["ri"];
            ErrorInfo ei = (ErrorInfo)reportValue["ei"];
            string actionName = (string)reportValue["actionName"];
            if (actionName.Trim().Length != 0)
            {
                actionName += ":";
                actionName += rp.Description;
                actionName += ("/" + ei.Description_EN);
            }
            System.Console.WriteLine(@"[Report] " + actionName);
            // Once any result is not SUCCESS, _result stays false for all later loops.
            _result = _result && (e.State == EventState.SUCCESS ? true : false);
            // Each result overwrites this, so the last reported error code becomes the exit value.
            App.GlobalInfo["returnValue"] = reportValue["errorCode"];
        }

        private void OnAppFrameworkEnd(Object sender, AppEventArgs e)
        {

            // Each finished run uses up one loop. The UI is released when the counter reaches
            // zero (at once for a count of zero or less); until then the sequence is started again.
            if ((--_leftCount) <= 0)
            {
                // Pass or fail is printed once for all loops together.
                if (_result)
                {
                    System.Console.WriteLine(@"[Status] pass");
                }
                else
                {
                    System.Console.WriteLine(@"[Status] fail");
                }
                App.Instance.AppEvent[(int)AppName.APP_NAME_GUI_UIHELP].CallEvent(this,
                    new AppEventArgs(Global.GUIHelp.EventId.UI_HELP_RELEASE, null, EventState.COMPLETE));

            }
            else
            {

                App.Instance.AppEvent[(int)AppName.APP_NAME_GUI_UIHELP].CallEvent(this,
                    new AppEventArgs(Global.GUIHelp.EventId.UI_HELP_RUN, 0, EventState.COMPLETE));
            }
        }

        /// <summary>
        /// Prints only for ING and SUCCESS states and only while loops remain. _leftCount &gt; 0
        /// also implies _count &gt; 0, so _count is never a zero divisor below.
        /// </summary>
        private void OnAppFrameworkStatus(Object sender, AppEventArgs e)
        {
            if (e.State == EventState.ING || e.State == EventState.SUCCESS)
            {
                if (_leftCount > 0)
                {
                    // Fraction of the current run: e.Data plus one over e.Reserved, both read
                    // through ToString and double.Parse.
                    double progress = (double.Parse(e.Data.ToString()) + 1) / double.Parse(e.Reserved.ToString());
                    // Adds the loops already finished, (_count - _leftCount) of _count, to the
                    // current run's share.
                    progress = (_count - _leftCount) * 1.0 / _count + progress * 1.0 / _count;
                    // Maps 0..1 onto _minProcess.._maxProcess percent. With count 2, one loop
                    // done, Data 1, Reserved 5, minp 20 and maxp 60, the run fraction is 0.4 and
                    // overall 1/2 + 0.4/2 = 0.7. The printed value is 0.2 + 0.7*40/100 = 0.48,
                    // shown as "48%".
                    progress = (_minProcess / 100) + progress * (_maxProcess - _minProcess) / 100;

                    System.Console.WriteLine(@"[Status] {0:0%}", progress);
                }
            }
        }

        #endregion
        #region Json与Csv工厂文件转换相关接口



        private double[,] GetJsonLoss(AppFrameworkImporter.LOSS_MODE_E mode)
        {
            double[,] lossValue =
                new double[FrameworkConfig.TaskConfig[0].ArrLoss[(int)mode].Rows.Count, (int)AppFrameworkImporter.COLOUM_NAME_E.COLOUM_MAX];
            for (int j = 0;
                 j < FrameworkConfig.TaskConfig[0].ArrLoss[(int)mode].Rows.Count;
                 j++)
            {
                System.Data.DataRow row = FrameworkConfig.TaskConfig[0].ArrLoss[(int)mode].Rows[j];
                for (int k = 0; k < (int)AppFrameworkImporter.COLOUM_NAME_E.COLOUM_MAX; k++)
                {
                    lossValue[j, k] = Convert.ToDouble(row.ItemArray[k]);
                }
            }
            return lossValue;
        }

        /// <summary>
        /// Builds one JsonLoss from all ten mode tables and writes it as indented JSON, replacing
        /// any file at path. TD is filled from the TDSCDMA table, and Loss_Import writes it back
        /// there. Only serialization errors are caught here; errors opening or writing the file
        /// pass to the caller.
        /// </summary>
        private bool Loss_Export(String path)
        {
            JsonLoss exp = new JsonLoss();
            exp.Loss = new LossValue();
            exp.Loss.GSM = GetJsonLoss(AppFrameworkImporter.LOSS_MODE_E.LOSS_GSM);
            exp.Loss.TD = GetJsonLoss(AppFrameworkImporter.LOSS_MODE_E.LOSS_TDSCDMA);
            exp.Loss.WCDMA = GetJsonLoss(AppFrameworkImporter.LOSS_MODE_E.LOSS_WCDMA);
            exp.Loss.C2K = GetJsonLoss(AppFrameworkImporter.LOSS_MODE_E.LOSS_C2K);
            exp.Loss.LTE = GetJsonLoss(AppFrameworkImporter.LOSS_MODE_E.LOSS_LTE);
            exp.Loss.WLAN = GetJsonLoss(AppFrameworkImporter.LOSS_MODE_E.LOSS_WLAN);
            exp.Loss.GPS = GetJsonLoss(AppFrameworkImporter.LOSS_MODE_E.LOSS_GPS);
            exp.Loss.BT = GetJsonLoss(AppFrameworkImporter.LOSS_MODE_E.LOSS_BT);
            exp.Loss.CW = GetJsonLoss(AppFrameworkImporter.LOSS_MODE_E.LOSS_CW);
            exp.Loss.NR = GetJsonLoss(AppFrameworkImporter.LOSS_MODE_E.LOSS_NR);

            String JsonData = "";
            
                try
                {
                    // Json.NET writes each two-dimensional array as an array of row arrays.
                    JsonData = Newtonsoft.Json.JsonConvert.SerializeObject(exp,Newtonsoft.Json.Formatting.Indented);
                }
                catch (Exception)
                {
                    System.Console.WriteLine("Serialize Json Fail");
                    return false;
                }
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(path, false))
                {
                    sw.Write(JsonData);
                }

            return true;
        }

        /// <summary>
        /// Replaces the first task's table for the mode with the rows of tb. An empty array passes
        /// the check below, so a mode given as [] in the JSON ends up with an empty table.
        /// </summary>
        private void SetJsonLoss(AppFrameworkImporter.LOSS_MODE_E mode, double[,] tb)
        {
            // A mode missing from the JSON, or whose rows have fewer columns than the table, leaves
            // that station table unchanged.
            if (tb == null || (tb.GetLength(0) > 0 && tb.GetLength(1) < (int)AppFrameworkImporter.COLOUM_NAME_E.COLOUM_MAX))
            {
                return;
            }
            FrameworkConfig.TaskConfig[0].ArrLoss[(int)mode].Rows.Clear();
            for(int i = 0 ; i < tb.GetLength(0) ; i ++)
            {
                // Rows.Add fills columns by position, so this list must follow the table's column
                // order. Each of the 17 values is taken from tb by its COLOUM_NAME_E index.
                FrameworkConfig.TaskConfig[0].ArrLoss[(int)mode].Rows.Add(new object[] { tb[i, (int)AppFrameworkImporter.COLOUM_NAME_E.COLOUM_TX_FREQ], 
																						 tb[i, (int)AppFrameworkImporter.COLOUM_NAME_E.COLOUM_TX_HIGHLIMIT],
																						 tb[i, (int)AppFrameworkImporter.COLOUM_NAME_E.COLOUM_TX_LOWLIMIT], 
                                                                                         tb[i, (int)AppFrameworkImporter.COLOUM_NAME_E.COLOUM_TX_GBTEST],
																						 tb[i, (int)AppFrameworkImporter.COLOUM_NAME_E.COLOUM_TX_GB_CHANNEL],
																						 tb[i, (int)AppFrameworkImporter.COLOUM_NAME_E.COLOUM_TX_OFFSET], 
																						 tb[i, (int)AppFrameworkImporter.COLOUM_NAME_E.COLOUM_TX_LINEAR],
																						 tb[i, (int)AppFrameworkImporter.COLOUM_NAME_E.COLOUM_TX_PL1], 
																						 tb[i, (int)AppFrameworkImporter.COLOUM_NAME_E.COLOUM_TX_PL2_L1], 
                                                                                         tb[i, (int)AppFrameworkImporter.COLOUM_NAME_E.COLOUM_TX_PL2_L23_M1],
																						 tb[i, (int)AppFrameworkImporter.COLOUM_NAME_E.COLOUM_TX_PL2_L23],
																						 tb[i, (int)AppFrameworkImporter.COLOUM_NAME_E.COLOUM_TX_PL4], 
																						 tb[i, (int)AppFrameworkImporter.COLOUM_NAME_E.COLOUM_TX_PL4_L3], 
                                                                                         tb[i, (int)AppFrameworkImporter.COLOUM_NAME_E.COLOUM_RX_FREQ],
																						 tb[i, (int)AppFrameworkImporter.COLOUM_NAME_E.COLOUM_RX_HIGHLIMIT], 
																						 tb[i, (int)AppFrameworkImporter.COLOUM_NAME_E.COLOUM_RX_LOWLIMIT],
                                                                                         tb[i, (int)AppFrameworkImporter.COLOUM_NAME_E.COLOUM_RX_OFFSET]});
            }
        }

        /// <summary>
        /// Reads the whole file, parses it as JsonLoss and replaces each mode table present, then
        /// calls FrameworkConfig.ApplyData once after all ten. A parse failure returns before any
        /// table is changed. Errors opening or reading the file are not caught here.
        /// </summary>
        private void Loss_Import(String path)
        {
            String InputText = "";
            
                using (System.IO.StreamReader sr = new System.IO.StreamReader(path))
                {
                    InputText = sr.ReadToEnd();
                }
                JsonLoss imp = new JsonLoss();
                try
                {
                    imp = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonLoss>(InputText);
                    // An empty file or one without the Loss object holds no tables.
                    if (imp == null || imp.Loss == null)
                    {
                        System.Console.WriteLine("Deserialize fail");
                        return;
                    }
                }
                catch (Exception)
                {
                    System.Console.WriteLine("Deserialize fail");
                    return;
                }
                SetJsonLoss(AppFrameworkImporter.LOSS_MODE_E.LOSS_GSM, imp.Loss.GSM);
                SetJsonLoss(AppFrameworkImporter.LOSS_MODE_E.LOSS_TDSCDMA, imp.Loss.TD);
                SetJsonLoss(AppFrameworkImporter.LOSS_MODE_E.LOSS_WCDMA, imp.Loss.WCDMA);
                SetJsonLoss(AppFrameworkImporter.LOSS_MODE_E.LOSS_C2K, imp.Loss.C2K);
                SetJsonLoss(AppFrameworkImporter.LOSS_MODE_E.LOSS_LTE, imp.Loss.LTE);
                SetJsonLoss(AppFrameworkImporter.LOSS_MODE_E.LOSS_WLAN, imp.Loss.WLAN);
                SetJsonLoss(AppFrameworkImporter.LOSS_MODE_E.LOSS_GPS, imp.Loss.GPS);
                SetJsonLoss(AppFrameworkImporter.LOSS_MODE_E.LOSS_BT, imp.Loss.BT);
                SetJsonLoss(AppFrameworkImporter.LOSS_MODE_E.LOSS_CW, imp.Loss.CW);
                SetJsonLoss(AppFrameworkImporter.LOSS_MODE_E.LOSS_NR, imp.Loss.NR);
                FrameworkConfig.ApplyData();

            
        }


        #endregion
    }
    /// <summary>
    /// Keeps a reference to the parser's list rather than a copy. Next and Previous therefore look
    /// up neighbours on each access and see the full list, though it was shorter when this object
    /// was made.
    /// </summary>
    public class CommandLineArgument
    {
        private List<CommandLineArgument> _arguments;
        private int _index;
        private string _argumentText;

        public CommandLineArgument Next
        {
            get
            {
                // The last argument has no Next.
                if (_index < _arguments.Count - 1)
                {
                    return _arguments[_index + 1];
                }
                return null;
            }
        }

        public CommandLineArgument Previous
        {
            get
            {
                if (_index > 0)
                {
                    return _arguments[_index - 1];
                }
                return null;
            }
        }

        internal CommandLineArgument(List<CommandLineArgument> args, int index, string argument)
        {
            _arguments = args;
            _index = index;
            _argumentText = argument;
        }

        /// <summary>
        /// Same result as Next; no position is moved.
        /// </summary>
        public CommandLineArgument Take()
        {
            return Next;
        }

        /// <summary>
        /// Collects up to count arguments after this one and stops early at the end, so a count of
        /// zero or less gives an empty list. For arguments a b c, Take(5) on a gives b and c.
        /// </summary>
        public IEnumerable<CommandLineArgument> Take(int count)
        {
            var list = new List<CommandLineArgument>();

            var current = this;
            for (int i = 0; i < count; i++)
            {
                var next = current.Next;
                if (next == null)
                    break;
                list.Add(next);
                current = next;
            }

            return list;
        }

        /// <summary>
        /// Used by the parser's comparisons and by Init, which assigns Next straight to a string. A
        /// null argument throws NullReferenceException.
        /// </summary>
        public static implicit operator string(CommandLineArgument argument)
        {
            return argument._argumentText;
        }

        public override string ToString()
        {
            return _argumentText;
        }
    }
}
