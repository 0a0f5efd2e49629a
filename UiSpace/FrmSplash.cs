/*
 * Brings up the station services on a worker thread while the form reports each step, then loads a
 * sequence file and hands over to the main window. The Shown handler calls Init, which fixes the
 * starting path, creates the main UI object, registers for the start request and starts the worker
 * that runs the load steps in a fixed order. The worker uses Invoke to run progress updates and
 * UI-bound steps on the UI thread. Start can be pressed by hand, with Enter, by the start-request
 * event or automatically in sequence-file mode. It checks _path, loads the file through the parser
 * and then the device manager, and unhooks the closing handler before closing. The shared field
 * _path can be replaced by the file dialog, the start-request payload or MES before Start reads
 * it.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using ASkin.UI;
using ASkin.UI.Forms;
using ASkin.UI.Controls;
using Global.GUIHelp;
using System.Threading;
using Renbevia.ER;
using Renbevia.Option;
using Renbevia.ServerHelp;
using Renbevia.XmlParse;

namespace Renbevia.UiSpace
{
    /// <summary>
    /// Start-up form: loads the station services on a worker thread while showing progress, then
    /// loads the chosen sequence and closes with DialogResult.OK so the caller can open the main
    /// window.
    /// </summary>
    public class FrmSplash : ASkinForm
    {
        /// <summary>
        /// Hides the MES button until Init finds out whether MES is active. The icon is read from
        /// App.ResPath, so Image.FromFile throws here if that file is missing.
        /// </summary>
        public FrmSplash()
        {
            InitializeComponent();

            button_MES.Visible = false;
            button_MES.Text = "";
            button_MES.Image = Image.FromFile(App.ResPath + "/drawable/icon/mesrv.ico");

            this.StartPosition = FormStartPosition.CenterScreen;

            // Every pixel painted in panel1's back colour becomes see-through.
            this.TransparencyKey = panel1.BackColor;
        }

        /// <summary>
        /// The sequence file that Start loads. Init seeds it from the options, and the file dialog,
        /// the start-request payload or MES may each replace it before Start reads it.
        /// </summary>
        private string _path;
        private ToolTip _toolTip = new ToolTip();
        public delegate void DgLoad();

        /// <summary>
        /// Shown fires only the first time the form is displayed, so Init and its worker thread run
        /// once per form.
        /// </summary>
        private void FrmSplash_Shown(object sender, EventArgs e)
        {
            // The designer sets Opacity to 0. This callback is queued, so it runs only after Init
            // below has started the worker, and then it blocks the UI thread for 500 ms before
            // showing the form.
            BeginInvoke(new Action(() =>
            {
                Thread.Sleep(500);
                Opacity = 1;
            }));

            Init();
        }

        /// <summary>
        /// Must run on the UI thread, because it sets controls directly and creates AtyMain before
        /// the worker that initialises it starts.
        /// </summary>
        public void Init()
        {
            // The label is R followed by the configured version, so version 3.2 shows R3.2.
            lb_ver0.Text = string.Format("R{0}", OptionHelper.Instance.Version);
            ShowInTaskbar = true;
            //path init
            _path = OptionHelper.Instance.SeqPath;
            // The label holds only the file name (dir\demo.seq shows demo.seq), and the tooltip
            // keeps the full path.
            label_SeqPath.Text = Path.GetFileName(_path);
            _toolTip.SetToolTip(label_SeqPath, _path);

            // Created here on the UI thread before the worker starts. The worker later calls its
            // Init back on this thread.
            UiHelp.Instance.AtyMainCtx = new AtyMain();
            App.DeskTop = UiHelp.Instance.AtyMainCtx;

            // buttonMES_Click raises this event after a successful login, which leads to an
            // automatic start.
            App.Instance.AppEvent[(int)EventClass.OP].RegistEvent(Global.GUIHelp.EventId.ShowSplashRequest, OnSplashStart);

            // The sequence can be chosen by hand only when the EngMode bit is set in Privilege.
            button_Select.Enabled = !((OptionHelper.Instance.Privilege & Privilege.EngMode) == 0);

            // Only visibility is decided here. ChangeProgress at 100 decides whether the MES
            // button can be clicked.
            button_MES.Visible = MesHelper.Instance.IsActived;

            // Progress steps run in this fixed order. ProHelp and the main UI are initialised
            // through Invoke on the UI thread, and the other steps run on this worker.
            new Thread(() =>
            {
                // Each step first moves the bar synchronously and then runs its work inside
                // LogMemoryChange under a step label. The lambdas return true and nothing here
                // checks the result, unlike in button_Start_Click.
                InvokeChangeProgress(10, LanguageHelp.GetString("verify_tip"));
                App.Instance.Log.LogMemoryChange(() =>
                {
                    AuthenticationHelp.Instance.Init();
                    AuthenticationHelp.Instance.VerifyFiles();
                    return true;
                }, "Init AuthenticationHelp");

                InvokeChangeProgress(20, LanguageHelp.GetString("load_proHelp"));
                App.Instance.Log.LogMemoryChange(() =>
                {
                    // On the worker InvokeRequired is true, so ProHelp is initialised on the UI
                    // thread. Invoke blocks until it finishes, so the next step never overlaps it.
                    if (InvokeRequired)
                    {
                        Invoke(new Action(() =>
                        {
                            ProHelp.Instance.Init();
                        }));
                    }
                    else
                    {
                        ProHelp.Instance.Init();
                    }
                    return true;
                }, "Init ProHelp");

                InvokeChangeProgress(40, LanguageHelp.GetString("load_dutManagerHelp"));
                App.Instance.Log.LogMemoryChange(() =>
                {
                    DutManagerHelper.Instance.Init();
                    return true;
                }, "Init DutManagerHelper");

                InvokeChangeProgress(60, LanguageHelp.GetString("load_spatlibHelp"));
                App.Instance.Log.LogMemoryChange(() =>
                {
                    SpatlibHelp.Instance.Init();
                    return true;
                }, "Init SpatlibHelp");

                InvokeChangeProgress(70, LanguageHelp.GetString("load_seqParserHelp"));
                App.Instance.Log.LogMemoryChange(() =>
                {
                    SeqParserHelper.Instance.Init();
                    return true;
                }, "Init Seq Parser");

                InvokeChangeProgress(80, LanguageHelp.GetString("load_UI"));
                App.Instance.Log.LogMemoryChange(() =>
                {
                    // AtyMain was created on the UI thread in Init, and WinForms controls must be
                    // used from the thread that created them, so its Init is marshalled there.
                    if (InvokeRequired)
                    {
                        Invoke(new Action(() =>
                        {
                            UiHelp.Instance.AtyMainCtx.Init();
                        }));
                    }
                    else
                    {
                        UiHelp.Instance.AtyMainCtx.Init();
                    }
                    return true;
                }, "Init UI");

                // Font set-up and ErrorRepairHelper run on the worker with no progress step of
                // their own, after the 80 step and before 100.
                OptionHelper.Instance.InitFont();
                OptionHelper.Instance.UpdateFontDisplay();

                ErrorRepairHelper.Instance.Init();

                // Reaching 100 is what enables the close and start buttons, so this must come
                // after every load step.
                InvokeChangeProgress(100, LanguageHelp.GetString("Welcome"));
                // Loading ends with two events raised from the worker thread. The first is a
                // notify event carrying SplashHide as its UI state, and the second is a call event
                // with no payload.
                App.Instance.AppEvent[(int)EventClass.OP].CallEvent(this, new AppEventArgs(Protocol.EventId.SplashLoadDone, null, EventState.NotifyEvent, Protocol.UIState.SplashHide, null));
                App.Instance.AppEvent[(int)EventClass.OP].CallEvent(this, new AppEventArgs(Global.GUIHelp.EventId.SplashHide, null, EventState.CallEvent, null, null));

                // In sequence-file mode, Start is pressed with no user input once loading ends.
                if (App.SeqFileMode)
                {
                    // Start is made visible and clicked through an Action handed to UpdateUI, the
                    // same pattern OnSplashStart uses, because this code runs on the worker
                    // thread.
                    Action load = new Action(() => 
                        {
                            button_Start.Visible = true;
                            button_Start.PerformClick();
                        });
                    load.UpdateUI(false);
                }
            }).Start();
        }

        /// <summary>
        /// Handler for ShowSplashRequest. A non-null payload replaces _path through ToString, and
        /// then Start is shown and clicked, so the same existence check and loads run as for a
        /// manual start.
        /// </summary>
        private void OnSplashStart(object sender, AppEventArgs e)
        {
            // A null payload keeps the current path. The MES login raises this event with null.
            if (e.Data != null)
            {
                _path = e.Data.ToString();
            }

            new Action(() =>
                {
                    button_Start.Visible = true;
                    button_Start.PerformClick();
                }).UpdateUI(false);
        }

        /// <summary>
        /// Invoke is synchronous, so the worker waits until the bar shows the step before going on.
        /// </summary>
        private void InvokeChangeProgress(int progress, string msg)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => ChangeProgress(progress, msg)));
            }
            else
            {
                ChangeProgress(progress, msg);
            }
        }

        /// <summary>
        /// Runs on the UI thread. At 100 the load_end text replaces the message just set, so the
        /// Welcome text passed by Init is overwritten at once.
        /// </summary>
        private void ChangeProgress(int progress, string msg)
        {
            progressBar.Text = msg;
            progressBar.Value = progress;
            if (progress == 100)
            {
                _windowButtonsClose.Enabled = true; 
                progressBar.Text = LanguageHelp.GetString("load_end");
                progressBar.Value = 100;

                button_Start.Enabled = true;
                button_Start.Focus();
                button_MES.Enabled = MesHelper.Instance.IsActived;
            }
        }

        /// <summary>
        /// Release runs only for closes whose reason is UserClosing; closes for any other reason
        /// skip it.
        /// </summary>
        private void FrmSplash_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                _windowButtonsClose.Enabled = false;
                // The close button stays disabled while Release runs; if Release returns false the
                // close is cancelled and the button enabled again.
                if (!UiHelp.Instance.Release(false))
                {
                    e.Cancel = true;
                    _windowButtonsClose.Enabled = true;
                }
            }
        }

        /// <summary>
        /// PerformClick does nothing while Start is disabled, so Enter pressed before loading
        /// reaches 100 is ignored.
        /// </summary>
        private void FrmSplash_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                button_Start.PerformClick();
                // KeyPreview is on, so the form sees Enter first. Suppressing it keeps the focused
                // control from handling it too.
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Moves focus off the button, picks the path, checks that the file exists, starts the MES
        /// upload if MES is active, then runs the two loads in order.
        /// </summary>
        private void button_Start_Click(object sender, EventArgs e)
        {
            panel1.Focus();

            // While MES is active and supplies a path, that path replaces the shown or selected
            // one.
            if (MesHelper.Instance.IsActived&&MesHelper.Instance.GetSeqPath())
            {
                _path = MesHelper.Instance.SeqPath;
            }
            // Each use trims the path but _path itself keeps its spaces, so " demo.seq " is
            // checked and loaded as "demo.seq". A missing file stops here and leaves the form
            // open.
            if (!File.Exists(_path.Trim()))
            {
                MessageBox.Show(string.Format("{0} does not exist!", _path.Trim()));
                return;
            }
            // The upload process starts before the sequence is loaded, so it has already started
            // even if a load below fails.
            if (MesHelper.Instance.IsActived)
            {
                MesHelper.Instance.LanuchUploadProcess();
            }

            // LoadSeq fills msg by ref, and it is shown only when parsing fails outside
            // command-line mode.
            string msg = "";
            // Two load phases. A failure in either stops here without closing the form. On the
            // command line it reports, sets returnValue to 1 and releases.
            if (!App.Instance.Log.LogMemoryChange(() =>
            {
                if (!SeqParserHelper.Instance.LoadSeq(_path.Trim(), ref msg))
                {
                    if (!App.CmdLine)
                    {
                        MessageBox.Show(msg);
                    }
                    else
                    {
                        Console.WriteLine("[Report] Load Seq Fail");
                        // 1u stores a boxed uint, so code reading returnValue must unbox it as
                        // uint and not as int.
                        App.GlobalInfo["returnValue"] = 1u;
                        UiHelp.Instance.Release(false);
                    }
                    return false;
                }
                return true;
            }, "Seq Parser Service Load Seq"))
            {
                return;
            }

            if (!App.Instance.Log.LogMemoryChange(() =>
            {
                // SpatLib is looked up under the application's start-up folder, not the sequence
                // folder.
                if (!DutManagerHelper.Instance.LoadSeqFile(Application.StartupPath + "\\App\\SpatLib",_path.Trim()))
                {
                    if (App.CmdLine)
                    {
                        Console.WriteLine("[Report] Load Seq Fail");
                        App.GlobalInfo["returnValue"] = 1u;
                        UiHelp.Instance.Release(false);
                    }
                    return false;
                }
                // DialogResult is set before Close so the caller sees OK when the dialog returns.
                this.DialogResult = DialogResult.OK;
                // Close() from code also gives CloseReason.UserClosing. Unhooking keeps the
                // hand-over from running Release.
                this.FormClosing -= FrmSplash_FormClosing;
                // The form closes inside this lambda, before LogMemoryChange returns and before
                // MemoryRecord runs.
                Close();
                return true;
            }, "App Framework Load Seq"))
            {
                return;
            }

            // Reached only when both loads have succeeded.
            App.Instance.Log.MemoryRecord();
        }

        /// <summary>
        /// Opens a dialog that starts in the Project folder under the base directory. Its filter
        /// offers .seq in either letter case first and all files second.
        /// </summary>
        private void button_Select_Click(object sender, EventArgs e)
        {
            panel1.Focus();
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.FileName = "*.seq";
            openFileDialog.Filter = "SEQ File|*.seq;*.SEQ|All files(*.*)|*.*";
            openFileDialog.InitialDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Project");
            // A cancelled dialog leaves the previous path in place.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                _path = openFileDialog.FileName;
                label_SeqPath.Text = Path.GetFileName(_path);
                _toolTip.SetToolTip(label_SeqPath, _path);
            }
        }

        private void FrmSplash_Load(object sender, EventArgs e)
        {
            // The icon is read from the base directory, and constructing the Icon throws if that
            // file is missing.
            Icon = new Icon(AppDomain.CurrentDomain.BaseDirectory + @"UI\_res\drawable\icon\renbevia_logo.ico");
            // Skin and toast set-up run only at run time, not in the designer.
            if (!base.DesignMode)
            {
                ASkin.UI.Core.Init();
                ASkin.UI.Toast.Toast.Init(this);

                BindWinMsg(panel1);
            }
        }

        /// <summary>
        /// Starts the MES login from the MES button.
        /// </summary>
        private void buttonMES_Click(object sender, EventArgs e)
        {
            // A failed login disables Start, so no sequence can be loaded until a later login
            // succeeds.
            if (!MesHelper.Instance.LaunchLoginProcess())
            {
                button_Start.Enabled = false;
                return;
            }
            
            button_Start.Enabled = true;
            // The null payload reaches OnSplashStart, which keeps _path and then presses Start.
            App.Instance.AppEvent[(int)EventClass.OP].CallEvent(this, new AppEventArgs(Global.GUIHelp.EventId.ShowSplashRequest, null, EventState.CallEvent, null, null));
        }

        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose only reaches base.Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It sets Opacity to 0 until Shown reveals the form, turns on KeyPreview,
        /// makes Start the AcceptButton and the close button the CancelButton with
        /// DialogResult.Cancel, and wires the four form handlers last.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSplash));
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_MES = new System.Windows.Forms.Button();
            this.lb_ver0 = new System.Windows.Forms.Label();
            this.label_SeqPath = new System.Windows.Forms.Label();
            this.progressBar = new ASkin.UI.Controls.ASkinProgressBar();
            this.button_Select = new System.Windows.Forms.Button();
            this.lb_title = new System.Windows.Forms.Label();
            this.button_Start = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _windowButtonsClose
            // 
            resources.ApplyResources(this._windowButtonsClose, "_windowButtonsClose");
            this._windowButtonsClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._windowButtonsClose.DisableBackColor = System.Drawing.Color.FromArgb(211, 227, 236);
            this._windowButtonsClose.DisableForeColor = System.Drawing.Color.Silver;
            this._windowButtonsClose.HoverBackColor = System.Drawing.Color.FromArgb(211, 227, 236);
            this._windowButtonsClose.HoverForeColor = System.Drawing.Color.Red;
            this._windowButtonsClose.NormalBackColor = System.Drawing.Color.FromArgb(211, 227, 236);
            this._windowButtonsClose.PressBackColor = System.Drawing.Color.FromArgb(211, 227, 236);
            this._windowButtonsClose.PressForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            // 
            // _windowButtonsMaximize
            // 
            resources.ApplyResources(this._windowButtonsMaximize, "_windowButtonsMaximize");
            // 
            // _windowButtonsMinimize
            // 
            resources.ApplyResources(this._windowButtonsMinimize, "_windowButtonsMinimize");
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.button_MES);
            this.panel1.Controls.Add(this.lb_ver0);
            this.panel1.Controls.Add(this.label_SeqPath);
            this.panel1.Controls.Add(this.progressBar);
            this.panel1.Controls.Add(this.button_Select);
            this.panel1.Controls.Add(this.lb_title);
            this.panel1.Controls.Add(this.button_Start);
            this.panel1.Name = "panel1";
            // 
            // button_MES
            // 
            resources.ApplyResources(this.button_MES, "button_MES");
            this.button_MES.BackColor = System.Drawing.Color.FromArgb(134, 153, 177);
            this.button_MES.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(254, 254, 254);
            this.button_MES.FlatAppearance.BorderSize = 0;
            this.button_MES.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.button_MES.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.button_MES.ForeColor = System.Drawing.Color.FromArgb(254, 254, 254);
            this.button_MES.Name = "button_MES";
            this.button_MES.UseVisualStyleBackColor = false;
            this.button_MES.Click += new System.EventHandler(this.buttonMES_Click);
            // 
            // lb_ver0
            // 
            resources.ApplyResources(this.lb_ver0, "lb_ver0");
            this.lb_ver0.BackColor = System.Drawing.Color.Transparent;
            this.lb_ver0.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lb_ver0.Name = "lb_ver0";
            // 
            // label_SeqPath
            // 
            resources.ApplyResources(this.label_SeqPath, "label_SeqPath");
            this.label_SeqPath.AutoEllipsis = true;
            this.label_SeqPath.BackColor = System.Drawing.Color.FromArgb(192, 208, 221);
            this.label_SeqPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label_SeqPath.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label_SeqPath.Name = "label_SeqPath";
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.BackColor = System.Drawing.Color.Transparent;
            this.progressBar.ForeColor = System.Drawing.Color.FromArgb(254, 254, 254);
            this.progressBar.Name = "progressBar";
            this.progressBar.ProgressBarBlockSpace = 0;
            this.progressBar.ProgressBarBlockWidth = 1;
            this.progressBar.ProgressBarFillColor = System.Drawing.Color.DimGray;
            this.progressBar.ProgressBarMarginOffset = false;
            this.progressBar.ProgressBarPercent = false;
            this.progressBar.Value = 50;
            // 
            // button_Select
            // 
            resources.ApplyResources(this.button_Select, "button_Select");
            this.button_Select.BackColor = System.Drawing.Color.FromArgb(134, 153, 177);
            this.button_Select.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(254, 254, 254);
            this.button_Select.FlatAppearance.BorderSize = 0;
            this.button_Select.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.button_Select.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.button_Select.ForeColor = System.Drawing.Color.FromArgb(254, 254, 254);
            this.button_Select.Name = "button_Select";
            this.button_Select.UseVisualStyleBackColor = false;
            this.button_Select.Click += new System.EventHandler(this.button_Select_Click);
            // 
            // lb_title
            // 
            resources.ApplyResources(this.lb_title, "lb_title");
            this.lb_title.BackColor = System.Drawing.Color.Transparent;
            this.lb_title.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lb_title.Name = "lb_title";
            // 
            // button_Start
            // 
            resources.ApplyResources(this.button_Start, "button_Start");
            this.button_Start.BackColor = System.Drawing.Color.FromArgb(134, 153, 177);
            this.button_Start.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(254, 254, 254);
            this.button_Start.FlatAppearance.BorderSize = 0;
            this.button_Start.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.button_Start.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.button_Start.ForeColor = System.Drawing.Color.FromArgb(254, 254, 254);
            this.button_Start.Name = "button_Start";
            this.button_Start.UseVisualStyleBackColor = false;
            this.button_Start.Click += new System.EventHandler(this.button_Start_Click);
            // 
            // FrmSplash
            // 
            this.AcceptButton = this.button_Start;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.DimGray;
            this.CancelButton = this._windowButtonsClose;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSplash";
            this.Opacity = 0D;
            this.Resizable = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSplash_FormClosing);
            this.Load += new System.EventHandler(this.FrmSplash_Load);
            this.Shown += new System.EventHandler(this.FrmSplash_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmSplash_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Back colour is white, so white is the colour the constructor makes see-through.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lb_title;
        private System.Windows.Forms.Label lb_ver0;
        private System.Windows.Forms.Label label_SeqPath;
        private System.Windows.Forms.Button button_Start;
        private System.Windows.Forms.Button button_Select;
        /// <summary>
        /// The designer value of 50 is replaced by 10 at the worker's first step.
        /// </summary>
        private ASkin.UI.Controls.ASkinProgressBar progressBar;
        private System.Windows.Forms.Button button_MES;
    }
}
