/*
 * Starts the Windows Forms application. Main first points the working directory and the process
 * PATH at the program's folder, reads the processor address width through WMI, and exits early if
 * a named mutex shows another copy is running. It then registers the .seq file type for the
 * current user and adds UI subfolders to the assembly probing path. The rest of startup runs
 * inside a delegate invoked at the end of Main: options, language, command-line switches, expiry
 * check, optional login, then UI start-up, with any failed step ending the program before the UI
 * starts.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AppDllHelper;
using Microsoft.Win32;
using System.Reflection;
using System.Management;
using Renbevia.Option;
using System.Runtime.InteropServices;
using Renbevia.Validity;


namespace Renbevia
{
    /// <summary>
    /// Detects a running copy by checking for a named kernel mutex.
    /// </summary>
    public static class Instance
    {
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr OpenMutex(uint dwDesiredAccess, int bInheritHandle, string lpName);
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr CreateMutex(IntPtr lpMutexAttributes, int bInitialOwner, string lpName);

        /// <summary>
        /// 实例化
        /// </summary>
        /// <param name="appId">appId</param>
        public static bool IsFirst(string appId)
        {
            // A zero handle means no mutex with this name exists yet, so this process creates one
            // and counts as the first.
            IntPtr mutex = OpenMutex(0x001F0001, 0, appId);
            if (mutex == IntPtr.Zero)
            {
                // The returned handle is never closed, so the mutex stays alive until the process
                // exits and later launches find it.
                CreateMutex(IntPtr.Zero, 0, appId);
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    static class Program
    {

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // 读取参数
            string addressWidth;
            // Relative file paths used later then resolve against the executable's folder,
            // whatever folder the program was launched from.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // Only this process's PATH changes, so DLL lookups that search PATH also look in the
            // App subfolder.
            SetPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App"));
            addressWidth = null;
            try
            {
                ConnectionOptions options = new ConnectionOptions();
                ManagementScope scope = new ManagementScope(@"\\localhost", options);
                ObjectQuery query = new ObjectQuery("select AddressWidth from Win32_Processor");
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
                ManagementObjectCollection queryCollection = searcher.Get();
                // If WMI returns several processors, the last one's width is kept.
                foreach (ManagementObject m in queryCollection)
                {
                    addressWidth = m["AddressWidth"].ToString();
                }
            }
            catch (NotImplementedException)
            {
                // No WMI on this platform: the system's own width stands in.
                addressWidth = Environment.Is64BitOperatingSystem ? "64" : "32";
            }
            // The check comes before any registry or UI work, so a second copy leaves everything
            // untouched.
            if (!Instance.IsFirst("Renbevia"))
            {
                MessageBox.Show("Renbevia is already run!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                // Writing under the current user needs no admin rights; any failure is swallowed
                // so startup continues.
                RegistryKey hkSoftware = Registry.CurrentUser.CreateSubKey("Software");

                RegistryKey hkseq = hkSoftware.CreateSubKey("Classes").CreateSubKey(".seq");
                hkseq.SetValue("", "seq_auto_file");
                RegistryKey hkseq_edit_command = hkSoftware.CreateSubKey("Classes").CreateSubKey("seq_auto_file").CreateSubKey("shell").CreateSubKey("edit").CreateSubKey("command");
                // Only a width of "32" picks System32; "64" or a null width picks SysWow64.
                // ExpandString lets %SystemRoot% be expanded when the command runs.
                hkseq_edit_command.SetValue("", "%SystemRoot%\\" + (addressWidth == "32" ? "System32" : "SysWow64") + "\\NOTEPAD.EXE \"%1\"", RegistryValueKind.ExpandString);
                RegistryKey hkseq_open_command = hkSoftware.CreateSubKey("Classes").CreateSubKey("seq_auto_file").CreateSubKey("shell").CreateSubKey("open").CreateSubKey("command");
                hkseq_open_command.SetValue("", "\"" + Application.ExecutablePath + "\" -project \"%1\"", RegistryValueKind.ExpandString);
            }
            catch (Exception)
            {
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Both lookups reach private framework members by reflection. They add the listed UI
            // subfolders to the probing path so assemblies placed there can be loaded.
            var method = typeof(AppDomainSetup).GetMethod("UpdateContextProperty",
                                            BindingFlags.NonPublic | BindingFlags.Static);
            var getFusionContextMethod = typeof(AppDomain).GetMethod(
                        "GetFusionContext", BindingFlags.NonPublic | BindingFlags.Instance);
            // Invoke static method UpdateContextProperty of AppDomainSetup with 
            // 3 params:
            //    fusionContext - value returned by AppDomain.GetFusionContext
            //    key - name of your new private path property
            //    value - value of the property                             
            method?.Invoke(null, new[] { 
                getFusionContextMethod.Invoke(AppDomain.CurrentDomain, null),
                "PRIVATE_BINPATH",
                @"UI\Global;UI\SDK;UI\Interface;UI\Service;UI\Plugin;UI\UI;UI\SocketServer;" });
            // The delegate captures args and addressWidth from Main. A return inside it simply
            // ends Main.
            EventHandler Invoking = null;
            Invoking += delegate(object o, EventArgs e)
            {
                AppCrashImporter.Import();
                AppCrashImporter.CrashDump();
                OptionHelper.Instance.AddressWidth = addressWidth;
                OptionHelper.Instance.Version = Global.GUIHelp.Func.GetAssemblyVer(Assembly.GetExecutingAssembly());
                OptionHelper.Instance.CmdLine = Global.GUIHelp.App.CmdLine;
                
                string error= string.Empty;
                // If Init fails, the program ends without any message, and the error text is not
                // shown.
                if (!OptionHelper.Instance.Init(ref error))
                {
                    return;
                }

                Global.GUIHelp.LanguageHelp.Instance.Language = OptionHelper.Instance.Language;
                Global.GUIHelp.LanguageHelp.Instance.Init();

                #region 参数解析
                bool bPrivilege = false;
                // A single argument is ignored, since every switch needs a following value. Each
                // switch advances i past its value, so the value is never read as a switch.
                if (args.Length > 1)
                {
                    // 解析命令行参数，key1 value1 key2 value2...
                    for (int i = 0; i < args.Length; i++)
                    {
                        if (args[i].Equals("-project", StringComparison.OrdinalIgnoreCase))
                        {//release 版
                            ++i;
                            // For example, "-project a.seq" sets SeqPath to "a.seq". "-project
                            // a.txt" is skipped, and a switch with no value after it does nothing.
                            if (i < args.Length && args[i].EndsWith(".seq", StringComparison.OrdinalIgnoreCase))
                            {
                                Global.GUIHelp.App.SeqFileMode = true;
                                OptionHelper.Instance.SeqPath = args[i];
                            }
                        }
                        else if (args[i].Equals("-privilege", StringComparison.OrdinalIgnoreCase))
                        {
                            ++i;
                            int level;
                            if (i < args.Length && int.TryParse(args[i], out level))
                            {
                                bPrivilege = true;
                                // For example, "-privilege 3" stores the enum value 3 and marks
                                // the level as given.
                                OptionHelper.Instance.Privilege = (Privilege)level;
                            }
                        }
                    }
                }
                #endregion

                ValidityHelper.Instance.Init();
                if (ValidityHelper.Instance.isExpired())
                {
                    MessageBox.Show(Global.GUIHelp.LanguageHelp.GetString("Expired"));
                    return;
                }

                // With the login on, the switch's level is not taken without it.
                if (!bPrivilege || OptionHelper.Instance.ShowLogin)
                {
                    // There are three outcomes. When login is shown, only a dialog ending with OK
                    // continues. Without login and without a -privilege switch, the level becomes
                    // All. A -privilege switch without login keeps the given level.
                    if (OptionHelper.Instance.ShowLogin)
                    {//login
                        Login login = new Login();
                        if (login.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                    }
                    else
                    {//release 
                        OptionHelper.Instance.Privilege = Privilege.All;
                    }
                }
                
                // UiHelp.Init runs before App.Init, and both paths are set before Start.
                Renbevia.UiSpace.UiHelp.Instance.Init();
                Global.GUIHelp.App.Instance.Init();
                Global.GUIHelp.App.StartupPath = Application.StartupPath;
                // Joined with a forward slash, for example "C:\Renbevia" gives
                // "C:\Renbevia/UI/_res".
                Global.GUIHelp.App.ResPath = Global.GUIHelp.App.StartupPath + "/UI/_res";
                Renbevia.UiSpace.UiHelp.Instance.Start();
            };
            // Runs the startup steps at once, on the STA main thread.
            Invoking(null, null);
        }

        /// <summary>
        /// Appends pathValue to the process PATH unless an entry already matches it exactly. The
        /// comparison is case-sensitive, so "C:\x\App" and "c:\x\app" count as different.
        /// </summary>
        private static void SetPath(string pathValue)
        {
            string oldPath = Environment.GetEnvironmentVariable("PATH", EnvironmentVariableTarget.Process);
            string[] pathArr = oldPath.Split(Path.PathSeparator);
            bool repeat = false;
            foreach(string p in pathArr)
            {
                if (p == pathValue)
                {
                    repeat = true;
                }
            }
            if (!repeat)
            {
                Environment.SetEnvironmentVariable("PATH", oldPath + Path.PathSeparator + pathValue, EnvironmentVariableTarget.Process);
            }
        }
    }
}
