using System;
using System.Collections.Generic;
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
        private readonly List<string> _received = new List<string>();
        private bool _askAgain = true;

        public string[] Messages { get { lock (_messages) { return _messages.ToArray(); } } }

        public string[] Received { get { lock (_received) { return _received.ToArray(); } } }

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
        public void Start(string seqPath, bool socketServer)
        {
            string msg = string.Empty;
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            OptionHelper.Instance.Init(ref msg);
            LanguageHelp.Instance.Init();
            OptionHelper.Instance.SeqPath = seqPath;
            OptionHelper.Instance.SocketServer = socketServer;
            OptionHelper.Instance.Privilege = Privilege.All;
            App.SeqFileMode = true;
            UiHelp.Instance.Init();
            App.Instance.Init();
            App.StartupPath = AppDomain.CurrentDomain.BaseDirectory;
            App.ResPath = App.StartupPath + "/UI/_res";
            App.Instance.AppEvent[0].RegistEvent(Global.GUIHelp.EventId.SocketMSGReceive, (o, e) =>
            {
                lock (_received)
                {
                    _received.Add((string)e.Data);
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

        public bool IsFirst(string appId)
        {
            return Renbevia.Instance.IsFirst(appId);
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
        /// Closes the splash as its close button does.
        /// </summary>
        public void CloseSplash()
        {
            Form splash = Application.OpenForms.Cast<Form>().First(f => f is FrmSplash);
            splash.Invoke(new Action(splash.Close));
        }
    }
}
