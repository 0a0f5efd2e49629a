using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Global.GUIHelp;
using Renbevia.Option;
using Renbevia.ServerHelp;
using Renbevia.UiSpace;
using Renbevia.XmlParse;

namespace Renbevia.Tests
{
    /// <summary>
    /// The screen of a program started in its own AppDomain: it answers the message boxes that
    /// come up (keeping their texts) and acts on the main window on its UI thread.
    /// </summary>
    public class Station : MarshalByRefObject
    {
        private readonly List<string> _messages = new List<string>();
        private readonly List<string> _toasts = new List<string>();
        private bool _askAgain = true;

        /// <summary>
        /// Starts the program in a fresh AppDomain over dir on a UI thread of its own, the splash
        /// loading seqPath by itself, with its screen watched; main is the program's thread.
        /// </summary>
        public static Station Launch(string dir, string seqPath, bool socketServer, out Thread main, int dutCount = 1, Privilege privilege = Privilege.All)
        {
            Station station = Install.Create<Station>(Install.Domain(dir));
            station.Watch();
            main = Install.Sta(() => station.Start(seqPath, socketServer, dutCount, privilege));
            return station;
        }

        public string[] Messages { get { lock (_messages) { return _messages.ToArray(); } } }

        public string[] Toasts { get { lock (_toasts) { return _toasts.ToArray(); } } }

        public string[] Actions { get { return SeqParserHelper.Instance.ActionList.ToArray(); } }

        public bool ExitNoQuestion { get { return OptionHelper.Instance.ExitNoQuestion; } }

        public void Watch()
        {
            new Thread(() =>
            {
                while (true)
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (form.GetType().Name == "MessageBoxForm" && form.Visible)
                        {
                            lock (_messages)
                            {
                                _messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                            }
                            form.BeginInvoke(new Action(form.Close));
                        }
                        else if (form is Login && form.Visible)
                        {
                            lock (_messages)
                            {
                                _messages.Add("Login");
                            }
                            form.BeginInvoke(new Action(form.Close));
                        }
                        else if (form is FormConfirmExit && form.Visible)
                        {
                            form.BeginInvoke(new Action(() =>
                            {
                                ((CheckBox)form.Controls.Find("checkBoxAsk", true)[0]).Checked = _askAgain;
                                form.DialogResult = DialogResult.OK;
                            }));
                        }
                    }
                    Thread.Sleep(200);
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The start that Program.Main makes after its checks, on the calling (STA) thread, up to
        /// the end of the program: the splash loads seqPath by itself, as with -project.
        /// </summary>
        public void Start(string seqPath, bool socketServer, int dutCount, Privilege privilege)
        {
            string msg = string.Empty;
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            OptionHelper.Instance.Init(ref msg);
            LanguageHelp.Instance.Init();
            OptionHelper.Instance.SeqPath = seqPath;
            OptionHelper.Instance.SocketServer = socketServer;
            OptionHelper.Instance.DutCount = dutCount;
            OptionHelper.Instance.Privilege = privilege;
            App.SeqFileMode = true;
            UiHelp.Instance.Init();
            App.Instance.Init();
            App.StartupPath = AppDomain.CurrentDomain.BaseDirectory;
            App.ResPath = App.StartupPath + "/UI/_res";
            App.Instance.AppEvent[0].RegistEvent(Global.GUIHelp.EventId.Toast, (o, e) =>
            {
                lock (_toasts)
                {
                    _toasts.Add((string)e.Data);
                }
            });
            UiHelp.Instance.Start();
        }

        /// <summary>
        /// Fills the login form and presses OK: its DialogResult and the privilege then held.
        /// </summary>
        public string Login(string userName, string password)
        {
            string result = null;
            Thread thread = new Thread(() =>
            {
                using (Login login = new Login())
                {
                    login.Show();
                    login.Controls.Find("textBoxUserName", true)[0].Text = userName;
                    login.Controls.Find("textBoxPassword", true)[0].Text = password;
                    ((Button)login.Controls.Find("buttonOk", true)[0]).PerformClick();
                    result = login.DialogResult + " " + (int)OptionHelper.Instance.Privilege;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            return result;
        }

        /// <summary>
        /// Whether the title menu's settings item can be chosen.
        /// </summary>
        public bool SettingsItemEnabled()
        {
            ContextMenuStrip menu = (ContextMenuStrip)typeof(AtyMain).GetField("_advanceMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(UiHelp.Instance.AtyMainCtx);
            bool enabled = false;
            OnUi(() => enabled = menu.Items[0].Enabled);
            return enabled;
        }

        public bool WaitMainWindow(int milliseconds)
        {
            for (int waited = 0; waited < milliseconds; waited += 200)
            {
                AtyMain main = UiHelp.Instance.AtyMainCtx;
                if (main != null && main.IsHandleCreated && main.Visible)
                {
                    return true;
                }
                Thread.Sleep(200);
            }
            return false;
        }

        public bool Release(bool check, bool askAgain)
        {
            _askAgain = askAgain;
            return (bool)UiHelp.Instance.AtyMainCtx.Invoke(new Func<bool>(() => UiHelp.Instance.Release(check)));
        }

        public void StartDut(int id)
        {
            DutManagerHelper.Instance.StartDut(id);
        }

        public bool IsRunning(int id)
        {
            return DutManagerHelper.Instance.IsRunning(id);
        }

        /// <summary>
        /// Asks DUT id's tile to press its Start (or Stop), as the outside control does.
        /// </summary>
        public void Click(int id, bool start)
        {
            App.Instance.AppEvent[(int)ModuleId.App].CallEvent(this, new AppEventArgs(start ? Global.GUIHelp.EventId.ClickStart : Global.GUIHelp.EventId.ClickStop, id, EventState.CallEvent, null, null));
        }

        /// <summary>
        /// Presses keys on the main window, as its KeyDown sees them.
        /// </summary>
        public void Press(Keys keys)
        {
            AtyMain main = UiHelp.Instance.AtyMainCtx;
            main.Invoke(new Action(() => typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { new KeyEventArgs(keys) })));
        }

        /// <summary>
        /// Waits until DUT id has counted one more test than before: its TestCount and PassCount.
        /// </summary>
        public int[] WaitCounted(int id, int before, int milliseconds)
        {
            SpinWait.SpinUntil(() => OptionHelper.Instance.DutOption[id].TestCount > before && !IsRunning(id), milliseconds);
            Thread.Sleep(500);
            return new[] { OptionHelper.Instance.DutOption[id].TestCount, OptionHelper.Instance.DutOption[id].PassCount };
        }

        /// <summary>
        /// The status bar's loop mode on circle, with LoopMaxTimes runs LoopInterval ms apart.
        /// </summary>
        public void Loop(int maxTimes, int interval)
        {
            OptionHelper.Instance.LoopMaxTimes = maxTimes;
            OptionHelper.Instance.LoopInterval = interval;
            OptionHelper.Instance.LoopTest = true;
        }

        /// <summary>
        /// Raises a toast of text (unless null) from a worker thread, then reads on the UI thread
        /// whether the toast window is shown and its text.
        /// </summary>
        public string ToastFromWorker(string text)
        {
            if (text != null)
            {
                Thread worker = new Thread(() => Toast.MakeText(text));
                worker.Start();
                worker.Join();
            }
            Form toast = (Form)typeof(AtyMain).GetField("m_frmToast", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(UiHelp.Instance.AtyMainCtx);
            string shown = null;
            OnUi(() => shown = toast.Visible + " " + toast.Controls.Find("lb_toast", true)[0].Text);
            return shown;
        }

        /// <summary>
        /// The station's total test and pass counts.
        /// </summary>
        public int[] Totals()
        {
            return new[] { OptionHelper.Instance.TotalTestCount, OptionHelper.Instance.TotalPassCount };
        }

        public int ItemCount(int id)
        {
            return DutManagerHelper.Instance.GetItemCount(id);
        }

        public string LogFolder(int id)
        {
            return Path.GetDirectoryName(DutManagerHelper.Instance.GetLogPath(id));
        }

        private ActionPlugin.SubDutTbItem Tile(int id)
        {
            return Find<ActionPlugin.SubDutTbItem>(Home).First(t => (int)typeof(ActionPlugin.SubDutTbItem).GetField("_id", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(t) == id);
        }

        /// <summary>
        /// The text of a named control of DUT id's tile.
        /// </summary>
        public string TileText(int id, string name)
        {
            Control tile = Tile(id);
            return (string)tile.Invoke(new Func<string>(() => tile.Controls.Find(name, true)[0].Text));
        }

        /// <summary>
        /// The text of the tile's assert popup while it is shown, else null.
        /// </summary>
        public string AssertPopupText(int id)
        {
            Control tile = Tile(id);
            ActionPlugin.AssertPopup popup = (ActionPlugin.AssertPopup)typeof(ActionPlugin.SubDutTbItem).GetField("_assertPopup", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tile);
            return (string)tile.Invoke(new Func<string>(() => popup.Visible ? popup.textBox_Text.Text : null));
        }

        /// <summary>
        /// Answers count SpatLib popups of a run with Submit, as the page's button does: each
        /// one's title (null for one that did not come), marked when it was set off the popup's
        /// UI thread.
        /// </summary>
        public string[] SubmitPopups(int count)
        {
            FieldInfo field = typeof(ActionPlugin.FrmHome).GetField("_popup", BindingFlags.NonPublic | BindingFlags.Instance);
            ActionPlugin.SpatLibPopup popup = null;
            bool offThread = false;
            string[] titles = new string[count];
            for (int i = 0; i < count; i++)
            {
                if (!SpinWait.SpinUntil(() => (popup = (ActionPlugin.SpatLibPopup)field.GetValue(Home)) != null && popup.IsHandleCreated && popup.Visible, 10000))
                {
                    break;
                }
                if (i == 0)
                {
                    popup.TextChanged += (o, e) => offThread |= popup.InvokeRequired;
                }
                titles[i] = (string)popup.Invoke(new Func<string>(() => popup.Text)) + (offThread ? " (set off the UI thread)" : "");
                popup.Invoke(new Action(popup.Submit));
                SpinWait.SpinUntil(() => !popup.Visible, 10000);
            }
            return titles;
        }

        /// <summary>
        /// The test-item grid as painted: each row's cell texts, then its back colour's name.
        /// </summary>
        public string[][] GridRows()
        {
            DataGridView grid = (DataGridView)Home.Controls.Find("subDutTrace", true)[0];
            return (string[][])grid.Invoke(new Func<string[][]>(() =>
            {
                using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(grid.Width, grid.Height))
                {
                    grid.DrawToBitmap(bitmap, grid.ClientRectangle);
                }
                return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => (c.FormattedValue ?? "").ToString())
                    .Concat(new[] { r.DefaultCellStyle.BackColor.Name }).ToArray()).ToArray();
            }));
        }

        /// <summary>
        /// Shows the SETTINGS page with count DUTs, as its count box does.
        /// </summary>
        public void ShowSettings(int count)
        {
            OnUi(() =>
            {
                App.Instance.AppEvent[0].CallEvent(this, new AppEventArgs(Global.GUIHelp.EventId.Workspace, 51, EventState.Show, null, null));
                ((ComboBox)Settings.Controls.Find("comboBox_count", true)[0]).SelectedIndex = count - 1;
            });
        }

        /// <summary>
        /// The SETTINGS page's checks of its port and power-supply rows, as Apply runs them.
        /// </summary>
        public bool[] CheckRows()
        {
            bool[] valid = null;
            OnUi(() => valid = new[] { SettingPlugin.Port.CheckValid(), SettingPlugin.PowerSupply.CheckValid() });
            return valid;
        }

        public void SetDut(int id, uint usbId, Renbevia.Framework.DriverType powerSupply, uint gpibAddress)
        {
            Renbevia.Framework.FrameworkTaskConfig task = Renbevia.Framework.FrameworkConfig.TaskConfig[id];
            task.PortType = Renbevia.Framework.PortType.USB;
            task.PortUsbId = usbId;
            task.PsDriverType = powerSupply;
            task.PsGpibId = 0;
            task.PsGpibAddr = gpibAddress;
        }

        /// <summary>
        /// Types a sub-address into DUT 1's instrument row (reached over LAN as lanType) and
        /// leaves the box: the sub-address then kept.
        /// </summary>
        public uint TypeSubAddress(Renbevia.Instrument.LanType lanType, string text)
        {
            Control row = Find<SettingPlugin.Instrument>(Settings).First();
            Renbevia.Framework.FrameworkConfig.TaskConfig[0].InsLanType = lanType;
            OnUi(() =>
            {
                row.Controls.Find("textBox_sudaddress", true)[0].Text = text;
                foreach (string handler in new[] { "textBox_sudaddress_Enter", "textBox_sudaddress_Leave" })
                {
                    typeof(SettingPlugin.Instrument).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(row, new object[] { null, EventArgs.Empty });
                }
            });
            return Renbevia.Framework.FrameworkConfig.TaskConfig[0].InsSubAddr;
        }

        /// <summary>
        /// Chooses a tester model as the page's model box does: DUT 1's port mapping afterwards.
        /// </summary>
        public int[] SelectModel(string name)
        {
            OnUi(() => Renbevia.Framework.FrameworkConfig.SelectInstrument(name));
            return Renbevia.Framework.FrameworkConfig.TaskConfig[0].InsPortMapping.Cast<int>().ToArray();
        }

        private void OnUi(Action action)
        {
            UiHelp.Instance.AtyMainCtx.Invoke(action);
        }

        private static Form Settings
        {
            get { return (Form)ProHelp.Instance.Plugins.First(p => p is SettingPlugin.FrmSetting); }
        }

        private static Form Home
        {
            get { return (Form)ProHelp.Instance.Plugins.First(p => p is ActionPlugin.FrmHome); }
        }

        private static IEnumerable<T> Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T)
                {
                    yield return (T)child;
                }
                foreach (T found in Find<T>(child))
                {
                    yield return found;
                }
            }
        }

        /// <summary>
        /// Closes the splash as its close button does.
        /// </summary>
        public void CloseSplash()
        {
            Form splash = Application.OpenForms.Cast<Form>().First(f => f is FrmSplash);
            splash.Invoke(new Action(splash.Close));
        }
    }
}
