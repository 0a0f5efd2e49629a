/*
 * A WinForms status-bar control for the test station. It shows the overall pass rate, lets the
 * operator choose the loop mode and the trace level, and launches helper tools: a log viewer,
 * Explorer, NI MAX, a frequency calculator, a signal scanner, Logel and an MES upload. Init binds
 * the two combo boxes to the OptionHelper singleton and registers for application events.
 * DutSelect events set _id, and the log, folder and Logel buttons act on that DUT.
 * OptionHelper.PropertyChanged keeps the pass-rate label and the loop mode in step with the
 * options, and the tool paths are read from the registry once during Init.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using Process = System.Diagnostics.Process;
using System.Runtime.InteropServices;
using Global.GUIHelp;
using Microsoft.Win32;
using Renbevia.Protocol;
using Renbevia.Option;

namespace Renbevia.UiSpace
{
    /// <summary>
    /// Status-bar panel for the station. Init must be called once, before the control first loads,
    /// because the first pass-rate text is drawn from the Load handler it attaches.
    /// </summary>
    public class SubStatusBar : UserControl
    {
        /// <summary>
        /// Called by btn_hz, btn_ni and btn_ScanSignal with the MainWindowHandle of the first
        /// process that matches the tool's name.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SwitchToThisWindow")] //实现将已经最小化的窗口调整为激活状态并显示到远置
        public static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);

        private int _id;
        private String _maxPath = string.Empty;
        private string _notepadPath = string.Empty;
        private string _scanSignalPath = string.Empty;

        /// <summary>
        /// Only builds the designer controls. Combo items, combo handlers, icons, tool paths and
        /// event registrations all come from Init.
        /// </summary>
        public SubStatusBar()
        {
            InitializeComponent();
        }

        public void Init()
        {
            // Other languages keep the fonts set by the designer.
            if (OptionHelper.Instance.Language == Language.English)
            {
                this.cbBox_loopMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular);
                this.cbBox_traceLv.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular);
                this.lb_allPassRet.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular);
            }
            else if (OptionHelper.Instance.Language == Language.Chinese)
            {
                this.cbBox_loopMode.Font = new System.Drawing.Font("Microsoft YaHei", 10F, System.Drawing.FontStyle.Regular);
                this.cbBox_traceLv.Font = new System.Drawing.Font("Microsoft YaHei", 10F, System.Drawing.FontStyle.Regular);
                this.lb_allPassRet.Font = new System.Drawing.Font("Microsoft YaHei", 10F, System.Drawing.FontStyle.Regular);
            }
            //loopMode
            cbBox_loopMode.Items.Add(LanguageHelp.GetString("loop_mode_normal"));
            // Item order matters: index 0 is normal and index 1 is circle. Every SelectedIndex
            // test in this class maps 0 to LoopTest false and 1 to LoopTest true.
            cbBox_loopMode.Items.Add(LanguageHelp.GetString("loop_mode_circle"));
            if (OptionHelper.Instance.LoopTest)
            {
                cbBox_loopMode.SelectedIndex = 1;
            }
            else
            {
                cbBox_loopMode.SelectedIndex = 0;
            }
            //TraceLv
            cbBox_traceLv.DataSource = AppDllHelper.AppISpLogImporter._level;
            cbBox_traceLv.SelectedIndex = (int)Renbevia.ISpLog.ISpLogHelper.Level;
            // The handlers are attached only after both initial selections are made, so filling
            // the boxes from the current options never writes LoopTest or Level back.
            this.cbBox_traceLv.SelectedIndexChanged += cbBox_traceLv_SelectedIndexChanged;
            this.cbBox_loopMode.SelectedIndexChanged += cbBox_loopMode_SelectedIndexChanged;
            Load += (o, e) =>
            {
                CalcPassRate();
            };
            // Pass-rate and AutoStart changes reach this control through this subscription to the
            // static event.
            OptionHelper.PropertyChanged += OptionHelper_PropertyChanged;

            //iniMaxPath
            GetMaxPath();
            // The tool paths are read only once here, so NI MAX or Notepad++ installed later does
            // not change this control's buttons.
            GetNotepadPath();
            // DutSelect supplies the DUT index in SubId, and UI_SHOWN decides whether the MES
            // button appears.
            App.Instance.AppEvent[(int)EventChannel.Common].RegistEvent(Global.GUIHelp.EventId.DutSelect, OnDutSelect);
            App.Instance.AppEvent[(int)EventChannel.Common].RegistEvent(Renbevia.IUI.EventId.UI_SHOWN, OnUI_Shown);
            // Image.FromFile throws if an icon file is missing, which stops the rest of Init.
            this.btn_trace.Image = Image.FromFile(App.ResPath + "/drawable/icon/trace.png");
            this.btn_ni.Image = Image.FromFile(App.ResPath + "/drawable/icon/NI.jpg");
            this.btn_hz.Image = Image.FromFile(App.ResPath + "/drawable/icon/freq24.png");
            this.btn_logel.Image = Image.FromFile(App.ResPath + "/drawable/icon/logel.ico");
            this.btn_ScanSignal.Image = Image.FromFile(App.ResPath + "/drawable/icon/scan_signal.png");
            this.btn_folder.Image = Image.FromFile(App.ResPath + "/drawable/icon/folder.png");

            // Without the LoopMode privilege bit, both loop mode and trace level are read-only.
            if ((OptionHelper.Instance.Privilege & Privilege.LoopMode) == 0)
            {
                this.cbBox_traceLv.Enabled = false;
                this.cbBox_loopMode.Enabled = false;
            }
        }
        private void OnUI_Shown(object sender, AppEventArgs e)
        {
            // The MES button is only ever made visible here and is never hidden again.
            if (ServerHelp.MesHelper.Instance.IsActived)
            {
                this.btn_MES.Visible = true;
            }
        }
        private void OnDutSelect(object sender, AppEventArgs e)
        {
            // Remembers the selected DUT. It stays 0 until the first DutSelect event, and the log,
            // folder and Logel buttons all act on it.
            _id = (int)e.SubId;
        }
        /// <summary>
        /// Opens the Measurement &amp; Automation Explorer key under HKLM read-only and reads
        /// CurrentMxsPath as a folder. The key is closed before the file test. A value that is not
        /// a string becomes null through the as cast, and Path.Combine then throws.
        /// </summary>
        private void GetMaxPath()
        {
            RegistryKey root = Registry.LocalMachine;
            RegistryKey niKey = root.OpenSubKey(@"SOFTWARE\National Instruments\Measurement & Automation Explorer", false);
            // The MAX button is hidden unless the registry names a folder that holds NIMax.exe. In
            // that case _maxPath stays empty and btn_ni_Click does nothing.
            if (niKey == null)
            {
                btn_ni.Visible = false;
                return;
            }
            Object value = niKey.GetValue("CurrentMxsPath");
            niKey.Close();
            if (value == null)
            {
                btn_ni.Visible = false;
                return;
            }
            if (!File.Exists(Path.Combine(value as string, "NIMax.exe")))
            {
                btn_ni.Visible = false;
                return;
            }
            _maxPath = Path.Combine(value as string, "NIMax.exe");
        }

        /// <summary>
        /// GetValue with an empty name reads the key's default value. The code treats that value as
        /// the folder that holds notepad++.exe.
        /// </summary>
        private void GetNotepadPath()
        {
            RegistryKey root = Registry.LocalMachine;
            // The 32-bit registry view is tried first, then the native one. If nothing is found,
            // _notepadPath stays empty and btn_trace falls back to Windows Notepad.
            RegistryKey npKey = root.OpenSubKey(@"SOFTWARE\Wow6432Node\Notepad++", false);
            if (npKey == null)
            {
                npKey = root.OpenSubKey(@"SOFTWARE\Notepad++", false);
                if (npKey == null)
                {
                    return;
                }
            }
            Object value = npKey.GetValue("");
            npKey.Close();
            if (value == null)
            {
                return;
            }
            if (!File.Exists(Path.Combine(value as string, "notepad++.exe")))
            {
                return;
            }
            _notepadPath = Path.Combine(value as string, "notepad++.exe");
        }

        /// <summary>
        /// When the operator picks normal while AutoStart is on, the assignment below changes the
        /// index. That re-enters this handler before the outer call goes on, so the toast and the
        /// LoopTest write both run in the nested call and again in the outer one.
        /// </summary>
        private void cbBox_loopMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While AutoStart is on, loop mode is pinned to circle. Any operator choice ends with
            // LoopTest true.
            if (OptionHelper.Instance.AutoStart)
            {
                cbBox_loopMode.SelectedIndex = 1;
                ASkin.UI.Toast.Toast.MakeText("Auto Start Mode");
            }
            if (cbBox_loopMode.SelectedIndex == 0)
            {
                OptionHelper.Instance.LoopTest = false;
            }
            else
            {
                OptionHelper.Instance.LoopTest = true;
            }
        }
        /// <summary>
        /// Property names other than TotalTestCount and AutoStart are ignored.
        /// </summary>
        void OptionHelper_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "TotalTestCount")
            {
                // TotalTestCount can be raised off the UI thread, so the label update is
                // marshalled before it touches the control.
                if (InvokeRequired)
                {
                    this.Invoke(new Action(CalcPassRate));
                }
                else
                {
                    CalcPassRate();
                }
            }
            else if (e.PropertyName == "AutoStart")
            {
                // Setting SelectedIndex raises cbBox_loopMode_SelectedIndexChanged, which updates
                // LoopTest. Turning AutoStart on forces circle mode, and turning it off drops back
                // to normal mode.
                if (OptionHelper.Instance.AutoStart)
                {
                    cbBox_loopMode.SelectedIndex = 1;
                }
                else
                {
                    cbBox_loopMode.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// Public so other code can refresh the label. The Load handler from Init and
        /// TotalTestCount changes both call it.
        /// </summary>
        public void CalcPassRate()
        {
            // With zero tests the ratio would be 0/0 and print NaN. A fixed zero text is shown
            // instead. For example, 45 passes of 50 tests shows "(45/50)90.00%".
            if (OptionHelper.Instance.TotalTestCount != 0)
            {
                // The pass count is cast to double before dividing, because integer division would
                // turn 45/50 into 0. The {2:F} format then prints two decimals, so 0.9 × 100 shows
                // as 90.00.
                this.lb_allPassRet.Text = LanguageHelp.GetString("pass_total") + String.Format(":  ({0}/{1}){2:F}%", OptionHelper.Instance.TotalPassCount, OptionHelper.Instance.TotalTestCount, (((double)OptionHelper.Instance.TotalPassCount) / OptionHelper.Instance.TotalTestCount) * 100);
            }
            else
            {
                // Prints "(0/0)0.00%" after the localized prefix.
                this.lb_allPassRet.Text = LanguageHelp.GetString("pass_total") + String.Format(":  ({0}/{1}){2:F}%", 0, 0, 0);
            }
        }

        /// <summary>
        /// The Win32 call that writes key=value into the named section of an ini file, creating the
        /// section and key when they are missing.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filepath);

        /// <summary>
        /// Requires LogelPath to be set already. Both callers in btn_logel_Click ensure that, and
        /// Path.GetDirectoryName turns it into the folder that holds logel.ini.
        /// </summary>
        private void ChangeArmLogelIni()
        {
            // The ini beside the Logel executable is rewritten on every launch. This must happen
            // before Process.Start so Logel starts with these settings.
            String iniPath = Path.Combine(Path.GetDirectoryName(OptionHelper.Instance.LogelPath), "logel.ini");

            WritePrivateProfileString("MS", "Type", "0", iniPath);
            // _id must be a valid index into DutOption. Logel is pointed at the local socket port
            // of the currently selected DUT.
            WritePrivateProfileString("MS", "ChannelServerPort", OptionHelper.Instance.DutOption[_id].SocketPort.ToString(), iniPath);
            WritePrivateProfileString("MS", "ChannelServerIP", "127.0.0.1", iniPath);
            WritePrivateProfileString("Settings", "Auto Start Logging", "1", iniPath);
        }

        /// <summary>
        /// The checks run cheapest first: the name, then the executable, then the ini. For example,
        /// C:\Tools\ArmLogel.exe passes the name test, because it contains logel.exe when case is
        /// ignored.
        /// </summary>
        private bool CheckLogel(string path)
        {
            // The test is a case-insensitive substring match on the path. The ini must already
            // exist next to the executable, because it is what ChangeArmLogelIni edits.
            if (path.IndexOf("Logel.exe", StringComparison.OrdinalIgnoreCase) == -1)
            {
                return false;
            }
            if (!File.Exists(path))
            {
                return false;
            }
            if (!File.Exists(Path.Combine(Path.GetDirectoryName(path), "logel.ini")))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applies the new level to ISpLogHelper.Level, which is shared by the whole application
        /// and not only by the current DUT.
        /// </summary>
        void cbBox_traceLv_SelectedIndexChanged(object sender, EventArgs e)
        {
            Renbevia.ISpLog.ISpLogHelper.Level = (AppDllHelper.AppISpLogImporter.LogLevel)cbBox_traceLv.SelectedIndex;
        }

        /// <summary>
        /// Opens the log file of the selected DUT. The path is wrapped in quotes so a path with
        /// spaces reaches the editor as one argument. Errors from GetLogPath or from starting the
        /// process are shown in an error box.
        /// </summary>
        private void btn_trace_Click(object sender, EventArgs e)
        {
            try
            {
                String logPath = ServerHelp.DutManagerHelper.Instance.GetLogPath(_id);
                if (!String.IsNullOrEmpty(_notepadPath))
                {
                    ProcessStartInfo start = new ProcessStartInfo(_notepadPath, "\"" + logPath + "\"");
                    Process.Start(start);
                }
                else
                {
                    ProcessStartInfo start = new ProcessStartInfo("Notepad.exe", "\"" + logPath + "\"");
                    Process.Start(start);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The checks run in this order: DUT enable flag, running instance, saved path. Only then
        /// is the ini written and Logel launched. _id must be a valid index into DutOption.
        /// </summary>
        private void btn_logel_Click(object sender, EventArgs e)
        {
            // A single-DUT station always enables Logel. With several DUTs, each one must have
            // been enabled beforehand.
            if (1 == OptionHelper.Instance.DutCount)
            {
                // On a single-DUT station the flag is written into the options before the running
                // and path checks, so it stays set even if the launch stops below.
                OptionHelper.Instance.DutOption[_id].ArmLogelEnable = true;
            }
            else
            {
                if (!OptionHelper.Instance.DutOption[_id].ArmLogelEnable)
                {
                    // _id is zero-based, so the message shows _id + 1 as the DUT number.
                    MessageBox.Show(String.Format(LanguageHelp.GetString("logel_disable"), _id + 1), "Logel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }


            bool logelRunning = false;
            // ProcessName carries no .exe extension, so the names are compared without one.
            Process[] plist = Process.GetProcesses();
            // Only one Logel or ArmLogel may run at a time, whichever DUT started it.
            foreach (Process p in plist)
            {
                if (p.ProcessName == "Logel" || p.ProcessName == "ArmLogel")
                {
                    logelRunning = true;
                    break;
                }
            }

            if (logelRunning)
            {
                MessageBox.Show(LanguageHelp.GetString("logel_opend"), "Logel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Both an empty saved path and a path that fails CheckLogel lead to the prompt that
            // lets the operator pick the executable.
            if (String.IsNullOrEmpty(OptionHelper.Instance.LogelPath) || !CheckLogel(OptionHelper.Instance.LogelPath))
            {
                if (MessageBox.Show(LanguageHelp.GetString("no_logel_path"), "Logel", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    OpenFileDialog ofd = new OpenFileDialog();
                    ofd.Multiselect = false;
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        if (!CheckLogel(ofd.FileName))
                        {
                            MessageBox.Show(LanguageHelp.GetString("logel_invalid"), "Logel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            // The path must be saved first, because ChangeArmLogelIni reads
                            // LogelPath to find the ini.
                            OptionHelper.Instance.LogelPath = ofd.FileName;
                            ChangeArmLogelIni();
                            Process.Start(OptionHelper.Instance.LogelPath);
                        }
                    }
                }
                // Both dialog outcomes end here. A newly chosen valid path has already been saved
                // and launched.
                return;
            }

            ChangeArmLogelIni();
            Process.Start(OptionHelper.Instance.LogelPath);
        }

        private void btn_hz_Click(object sender, EventArgs e)
        {
            // An already running instance is brought to the front instead of starting a second
            // one. MainWindowHandle is zero for a process without a visible main window.
            Process[] plist = System.Diagnostics.Process.GetProcessesByName("freqCalc");
            if (plist.Length > 0)
            {
                SwitchToThisWindow(plist[0].MainWindowHandle, true);
            }
            else
            {
                Process p = new System.Diagnostics.Process();
                // The tool is resolved under App.ResPath, while btn_ScanSignal resolves its tool
                // under App.StartupPath.
                p.StartInfo.FileName = App.ResPath + "\\tools\\FreqCalc\\freqCalc.exe";
                p.Start();
            }
        }

        /// <summary>
        /// Does nothing when GetMaxPath found no executable, and the button is hidden in that case
        /// anyway. Failures to find or start NI MAX are caught and produce no message.
        /// </summary>
        private void btn_ni_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_maxPath))
            {
                return;
            }
            try
            {
                Process[] plist = System.Diagnostics.Process.GetProcessesByName("NIMax");
                if (plist.Length > 0)
                {
                    SwitchToThisWindow(plist[0].MainWindowHandle, true);
                }
                else
                {
                    Process procMax = new System.Diagnostics.Process();
                    procMax.StartInfo.FileName = _maxPath;
                    procMax.Start();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Upload is handed to MesHelper. The button is reachable only after UI_SHOWN found MES
        /// active.
        /// </summary>
        private void btn_MES_click(object sender, EventArgs e)
        {
            Renbevia.ServerHelp.MesHelper.Instance.LanuchUploadProcess();
        }

        /// <summary>
        /// Like btn_hz, this brings the first ScanDisturbingTx instance forward or starts one if
        /// none is running.
        /// </summary>
        private void btn_ScanSignal_Click(object sender, EventArgs e)
        {
            Process[] plist = System.Diagnostics.Process.GetProcessesByName("ScanDisturbingTx");
            if (plist.Length > 0)
            {
                SwitchToThisWindow(plist[0].MainWindowHandle, true);
            }
            else
            {
                Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = App.StartupPath + "\\App\\ScanDisturbingTx.exe";
                p.Start();
            }
        }

        private void btn_folder_Click(object sender, EventArgs e)
        {
            try
            {
                string logPath = ServerHelp.DutManagerHelper.Instance.GetLogPath(_id);
                // Removing the file name leaves the folder with its trailing separator, for
                // example "D:\log\dut1.txt" becomes "D:\log\".
                string logdir = logPath.Replace(System.IO.Path.GetFileName(logPath), "");
                // Explorer receives the folder as its argument and opens that folder.
                Process.Start("explorer.exe", logdir);


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Owns toolTip1 and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lb_allPassRet;
        private System.Windows.Forms.Button btn_trace;
        private System.Windows.Forms.Button btn_hz;
        private MetroFramework.Controls.MetroComboBox cbBox_traceLv;
        private MetroFramework.Controls.MetroComboBox cbBox_loopMode;
        private System.Windows.Forms.Button btn_ni;
        private System.Windows.Forms.Button btn_MES;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btn_ScanSignal;
        private System.Windows.Forms.Button btn_folder;
        private System.Windows.Forms.Button btn_logel;

        /// <summary>
        /// Disposing components releases the tooltip. The base class disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. ApplyResources loads the localized text, size and position of each
        /// control from the resource file. Button click handlers are attached here, but the combo
        /// handlers are attached later in Init, after their first selections are made.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubStatusBar));
            this.btn_trace = new System.Windows.Forms.Button();
            this.lb_allPassRet = new System.Windows.Forms.Label();
            this.btn_hz = new System.Windows.Forms.Button();
            this.cbBox_traceLv = new MetroFramework.Controls.MetroComboBox();
            this.cbBox_loopMode = new MetroFramework.Controls.MetroComboBox();
            this.btn_ni = new System.Windows.Forms.Button();
            this.btn_MES = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btn_ScanSignal = new System.Windows.Forms.Button();
            this.btn_folder = new System.Windows.Forms.Button();
            this.btn_logel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_trace
            // 
            this.btn_trace.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.btn_trace, "btn_trace");
            this.btn_trace.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_trace.FlatAppearance.BorderSize = 0;
            this.btn_trace.Name = "btn_trace";
            this.toolTip1.SetToolTip(this.btn_trace, resources.GetString("btn_trace.ToolTip"));
            this.btn_trace.UseVisualStyleBackColor = false;
            this.btn_trace.Click += new System.EventHandler(this.btn_trace_Click);
            // 
            // lb_allPassRet
            // 
            this.lb_allPassRet.AutoEllipsis = true;
            resources.ApplyResources(this.lb_allPassRet, "lb_allPassRet");
            this.lb_allPassRet.ForeColor = System.Drawing.Color.FromArgb(60, 72, 82);
            this.lb_allPassRet.Name = "lb_allPassRet";
            // 
            // btn_hz
            // 
            this.btn_hz.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.btn_hz, "btn_hz");
            this.btn_hz.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_hz.FlatAppearance.BorderSize = 0;
            this.btn_hz.Name = "btn_hz";
            this.toolTip1.SetToolTip(this.btn_hz, resources.GetString("btn_hz.ToolTip"));
            this.btn_hz.UseVisualStyleBackColor = false;
            this.btn_hz.Click += new System.EventHandler(this.btn_hz_Click);
            // 
            // cbBox_traceLv
            // 
            this.cbBox_traceLv.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbBox_traceLv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBox_traceLv.FontSize = MetroFramework.MetroLinkSize.Medium;
            this.cbBox_traceLv.FontWeight = MetroFramework.MetroLinkWeight.Regular;
            this.cbBox_traceLv.FormattingEnabled = true;
            resources.ApplyResources(this.cbBox_traceLv, "cbBox_traceLv");
            this.cbBox_traceLv.Name = "cbBox_traceLv";
            this.cbBox_traceLv.Style = MetroFramework.MetroColorStyle.Silver;
            this.cbBox_traceLv.StyleManager = null;
            this.cbBox_traceLv.Theme = MetroFramework.MetroThemeStyle.Light;
            // 
            // cbBox_loopMode
            // 
            this.cbBox_loopMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbBox_loopMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBox_loopMode.FontSize = MetroFramework.MetroLinkSize.Medium;
            this.cbBox_loopMode.FontWeight = MetroFramework.MetroLinkWeight.Regular;
            this.cbBox_loopMode.FormattingEnabled = true;
            resources.ApplyResources(this.cbBox_loopMode, "cbBox_loopMode");
            this.cbBox_loopMode.Name = "cbBox_loopMode";
            this.cbBox_loopMode.Style = MetroFramework.MetroColorStyle.Silver;
            this.cbBox_loopMode.StyleManager = null;
            this.cbBox_loopMode.Theme = MetroFramework.MetroThemeStyle.Light;
            // 
            // btn_ni
            // 
            this.btn_ni.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.btn_ni, "btn_ni");
            this.btn_ni.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_ni.FlatAppearance.BorderSize = 0;
            this.btn_ni.Name = "btn_ni";
            this.toolTip1.SetToolTip(this.btn_ni, resources.GetString("btn_ni.ToolTip"));
            this.btn_ni.UseVisualStyleBackColor = false;
            this.btn_ni.Click += new System.EventHandler(this.btn_ni_Click);
            // 
            // btn_MES
            // 
            this.btn_MES.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.btn_MES, "btn_MES");
            this.btn_MES.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_MES.FlatAppearance.BorderSize = 0;
            this.btn_MES.Name = "btn_MES";
            this.btn_MES.UseVisualStyleBackColor = false;
            this.btn_MES.Click += new System.EventHandler(this.btn_MES_click);
            // 
            // btn_ScanSignal
            // 
            this.btn_ScanSignal.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.btn_ScanSignal, "btn_ScanSignal");
            this.btn_ScanSignal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_ScanSignal.FlatAppearance.BorderSize = 0;
            this.btn_ScanSignal.Name = "btn_ScanSignal";
            this.toolTip1.SetToolTip(this.btn_ScanSignal, resources.GetString("btn_ScanSignal.ToolTip"));
            this.btn_ScanSignal.UseVisualStyleBackColor = false;
            this.btn_ScanSignal.Click += new System.EventHandler(this.btn_ScanSignal_Click);
            // 
            // btn_folder
            // 
            this.btn_folder.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.btn_folder, "btn_folder");
            this.btn_folder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_folder.FlatAppearance.BorderSize = 0;
            this.btn_folder.Name = "btn_folder";
            this.toolTip1.SetToolTip(this.btn_folder, resources.GetString("btn_folder.ToolTip"));
            this.btn_folder.UseVisualStyleBackColor = false;
            this.btn_folder.Click += new System.EventHandler(this.btn_folder_Click);
            // 
            // btn_logel
            // 
            this.btn_logel.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.btn_logel, "btn_logel");
            this.btn_logel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_logel.FlatAppearance.BorderSize = 0;
            this.btn_logel.Name = "btn_logel";
            this.toolTip1.SetToolTip(this.btn_logel, resources.GetString("btn_logel.ToolTip"));
            this.btn_logel.UseVisualStyleBackColor = false;
            this.btn_logel.Click += new System.EventHandler(this.btn_logel_Click);
            // 
            // SubStatusBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.btn_logel);
            this.Controls.Add(this.btn_folder);
            this.Controls.Add(this.btn_MES);
            this.Controls.Add(this.btn_ScanSignal);
            this.Controls.Add(this.btn_ni);
            this.Controls.Add(this.btn_hz);
            this.Controls.Add(this.lb_allPassRet);
            this.Controls.Add(this.btn_trace);
            this.Controls.Add(this.cbBox_traceLv);
            this.Controls.Add(this.cbBox_loopMode);
            this.Name = "SubStatusBar";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
    }
}
