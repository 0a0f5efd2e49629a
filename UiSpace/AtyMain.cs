/*
 * Hosts the main window: a skinned form holding the title bar, workspace and status bar, plus two
 * title buttons, one for an advanced menu and one for alarms. Init must run after construction. It
 * starts the child parts, sizes the window, makes a red-tinted copy of the alarm icon, and wires
 * the timer and application events. A half-second timer swaps the alarm icon between its normal
 * and red forms after the exception list changes, until the user opens the alarm dialog. A close
 * by the user is always cancelled here and passed to UiHelp.Release, which ends the application
 * from another thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using Global.GUIHelp;
using ASkin.UI.Forms;
using Renbevia.Option;
using Renbevia.ServerHelp;
using Renbevia.IUI;
using OCKRemote;
using AppDllHelper;
using Renbevia.ER;
using ASkin.UI.Toast;
using System.Resources;
using System.ComponentModel;
using System.Timers;


// call Init to initialize

namespace Renbevia.UiSpace
{
    public class AtyMain : ASkinForm
    {
        /// <summary>
        /// Window message in which the system asks for a window's maximised size and position;
        /// handled in WndProc.
        /// </summary>
        private const long WM_GETMINMAXINFO = 0x0024;

        /// <summary>
        /// Matches the native POINT layout; Sequential keeps x before y so Marshal can copy it to
        /// and from the message buffer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct POINTAPI
        {
            public int x;
            public int y;
        }

        /// <summary>
        /// Field order must match the native MINMAXINFO, because WndProc reads and writes it
        /// through the message's LParam pointer; reordering the fields would shift every value.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct MINMAXINFO
        {
            public POINTAPI ptReserved;
            public POINTAPI ptMaxSize;
            public POINTAPI ptMaxPosition;
            public POINTAPI ptMinTrackSize;
            public POINTAPI ptMaxTrackSize;
        };

            


        /// <summary>
        /// Owns the designer components, among them the advanced menu; disposed in Dispose.
        /// </summary>
        private IContainer components;
        private global::Renbevia.UiSpace.SubStatusBar subStatusBar;
        private global::Renbevia.UiSpace.TitleBar titleBar;
        private Panel panel;
        private SubWorkspace subWorkspace;

        /// <summary>
        /// Drives the alarm icon flash; it is set up in Init and stopped only by the alarm button
        /// handler.
        /// </summary>
        System.Timers.Timer _alarmTimer = new System.Timers.Timer();
        
        #region 初始化

        /// <summary>
        /// The alarm dialog is created here, but its Init runs later in Init. The FormClosing hook
        /// sends every user close through the shutdown path.
        /// </summary>
        public AtyMain()
        {
            this.InitializeComponent();

            this.MinimumSize = new System.Drawing.Size(800, 600);

            FrmALarmCtx = new FrmAlarm();

            this.StartPosition = FormStartPosition.CenterScreen;

            this.FormClosing += new FormClosingEventHandler(AtyMain_FormClosing);
        }

        /// <summary>
        /// Each call adds another ExceptionChanged handler and another Click handler to both title
        /// buttons, so it is meant to run once per form.
        /// </summary>
        public void Init()
        {
            // The form stays topmost only while Init runs; TopMost is set back to false once
            // sizing is done below.
            this.TopMost = true;
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            m_frmToast.Desktop = this;
            m_frmToast.Init();
            this.titleBar.Init();
            this.subStatusBar.Init();
            this.subWorkspace.Init();
            // The plugin UI setting may be absent, and its Init is skipped when it is null.
            IUi iUi = (IUi)ProHelp.Instance.PluginUiSetting;
            if (iUi != null)
            {
                iUi.Init();
            }

            int w, h;

            w = Screen.PrimaryScreen.WorkingArea.Width;
            h = Screen.PrimaryScreen.WorkingArea.Height;

            // The normal bounds are the primary working area less 200 by 150, centred. For
            // example, a 1920x1040 area gives a 1720x890 window at (100, 75).
            this.Width = w - 200;
            this.Height = h - 150;
            this.Location = new Point((w / 2) - (this.Width / 2), (h / 2) - (this.Height / 2));

            this.TopMost = false;
            // The red variant is made once from the loaded icon, so both bitmaps have the same
            // size and the flash only swaps them.
            _normal = (Bitmap)Bitmap.FromFile(App.ResPath + "/drawable/icon/alarm.png");
            _red = GetRed(_normal);
            // Without the EditOptionSimplePassword privilege bit, the first advanced-menu item
            // (settings) is disabled from the start.
            if (((int)OptionHelper.Instance.Privilege & (int)Privilege.EditOptionSimplePassword) == 0)
            {
                _advanceMenu.Items[0].Enabled = false;
            }
            _button_advance.BackgroundImage = Bitmap.FromFile(App.ResPath + "/drawable/icon/Arrow_Down.png");
            _button_advance.Padding = new Padding(7, 5, 7, 5);
            _button_advance.Click += new EventHandler(_button_advance_Click);

           
            _button_warning.BackgroundImage = _normal;
            _button_warning.Padding = new Padding(3, 3, 3, 3);
            _button_warning.Click += new EventHandler(_button_warning_Click);

            // Repeating 500 ms ticks, so the icon changes twice a second and a full red-and-normal
            // cycle takes one second.
            _alarmTimer.AutoReset = true;
            _alarmTimer.Interval = 500;
            _alarmTimer.Elapsed += new ElapsedEventHandler(_alarmTimer_Elapsed);

            // Runs the alarm dialog's Init inside the logger's memory-change wrapper, under the
            // label "Init FrmAlarm".
            App.Instance.Log.LogMemoryChange(() =>
            {
                FrmALarmCtx.Init();
                return true;
            }, "Init FrmAlarm");
            // Left maximised here; AtyMain_Shown switches back to Normal, so the centred bounds
            // computed above become the visible size.
            this.WindowState = FormWindowState.Maximized;

            RenbeviaExceptionHelper.ExceptionChanged += new EventHandler(RenbeviaExceptionHelper_ExceptionChanged);

            // Exceptions recorded before the subscription above raise no event. Flashing therefore
            // starts here if the list is already non-empty and flicker is enabled.
            if (RenbeviaExceptionHelper.ExceptionList.Count != 0 && OptionHelper.Instance.AlarmFlicker)
            {
                _alarmTimer.Start();
            }
            // The working event disables the settings item, and the end event may enable it again;
            // both handlers marshal to the UI thread.
            App.Instance.AppEvent[(int)AppEventType.FrameworkState].RegistEvent(Renbevia.ServerHelp.EventId.EvtFrameworkEnd, this.OnAppFrameworkEnd);
            App.Instance.AppEvent[(int)AppEventType.FrameworkState].RegistEvent(Renbevia.ServerHelp.EventId.EvtframeworkWorking, this.OnAppFrameworkWorking);
        }

        void OnAppFrameworkWorking(object sender, AppEventArgs e)
        {
            // Framework events can arrive on another thread, and menu items must change on the UI
            // thread, so the change is invoked there synchronously.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    _advanceMenu.Items[0].Enabled = false;
                }));
            }
            else
            {
                _advanceMenu.Items[0].Enabled = false;
            }
        }

        /// <summary>
        /// Re-enables settings only when no DUT slot from 0 to MaxDutCount-1 is running and the
        /// privilege has the EditOptionSimplePassword bit. Any running slot leaves it disabled.
        /// </summary>
        void OnAppFrameworkEnd(object sender, AppEventArgs e)
        {
            if (((int)OptionHelper.Instance.Privilege & (int)Privilege.EditOptionSimplePassword) == 0)
            {
                return;
            }
            for (int i = 0; i < OptionHelper.Instance.MaxDutCount; i++)
            {
                if (DutManagerHelper.Instance.IsRunning(i))
                {
                    return;
                }
            }
            // Reached only after the privilege check and the running-slot check both pass.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    _advanceMenu.Items[0].Enabled = true;
                }));
            }
            else
            {
                _advanceMenu.Items[0].Enabled = true;
            }
        }


        /// <summary>
        /// Starts flashing on any change to the exception list while flicker is enabled; the
        /// handler never looks at the list itself.
        /// </summary>
        void RenbeviaExceptionHelper_ExceptionChanged(object sender, EventArgs e)
        {
            if(OptionHelper.Instance.AlarmFlicker)
            _alarmTimer.Start();


        }

        /// <summary>
        /// Returns a new bitmap in which each opaque, near-white pixel (alpha above 100 and R, G
        /// and B each above 200) becomes solid red (255, 40, 40); every other pixel is copied
        /// unchanged. For example, ARGB (255, 230, 230, 230) turns red while (255, 180, 230, 230)
        /// stays as it is.
        /// </summary>
        private Bitmap  GetRed(Bitmap srcBitmap)
        {
            int w = srcBitmap.Width;
            int h = srcBitmap.Height;
            Bitmap bmp = new Bitmap(w, h);

            Color color;
            for (int i = 0; i < h; i++)
            {
                for (int j = 0; j < w; j++)
                {
                    color = srcBitmap.GetPixel(j, i);
                    if (color.A > 100
                        && color.R > 200
                        && color.G > 200
                        && color.B > 200)
                    {
                        bmp.SetPixel(j, i, Color.FromArgb(255, 40, 40));

                    }
                    else
                    {
                        bmp.SetPixel(j, i, color);
                    }
                }
            }
           return bmp;
        }


        /// <summary>
        /// Normal and red-tinted alarm icons; _normalImage records whether the next tick should
        /// show the normal one.
        /// </summary>
        Bitmap _normal;
        Bitmap _red;
        bool _normalImage=false;
        void _alarmTimer_Elapsed(object sender, ElapsedEventArgs e)
        {

            // Timer ticks arrive on a thread-pool thread, so the swap is invoked on the UI thread.
            // Starting from false, the first tick shows red, the next shows normal, and so on.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    if (_normalImage)
                    {
                        _button_warning.BackgroundImage = _normal;
                    }
                    else
                    {
                        _button_warning.BackgroundImage = _red;
                    }
                    _normalImage = !_normalImage;

                }));
            }

        }



        #endregion

        #region 告警点击显示告警信息

        /// <summary>
        /// Stops the flash, resets the icon to normal, then opens the alarm dialog modally over
        /// this form. The F1 key also reaches this handler.
        /// </summary>
        void _button_warning_Click(object sender, EventArgs e)
        {
            _alarmTimer.Stop();
            _button_warning.BackgroundImage = _normal;
            FrmALarmCtx.ShowDialog(this);
        }

        #endregion

        private ContextMenuStrip _advanceMenu;
        private ToolStripMenuItem advanceSettingToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
    
        /// <summary>
        /// Toast window; Init binds it to this form as its desktop.
        /// </summary>
        Global.GUIHelp.FrmToast m_frmToast = new Global.GUIHelp.FrmToast();
        #region 高级菜单

        void _button_advance_Click(object sender, EventArgs e)
        {
            // Drops the menu down from the button's bottom-left corner.
            _advanceMenu.Show(_button_advance, new Point(0, _button_advance.Height));
        }

        #endregion

        #region 关闭窗体
        /// <summary>
        /// User closes are always cancelled. The window really closes when Release's shutdown
        /// thread calls Application.Exit, which raises this event with another reason, so the event
        /// passes through.
        /// </summary>
        void AtyMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                // The close button is disabled while the exit is negotiated and re-enabled on
                // every path that keeps the application running.
                _windowButtonsClose.Enabled = false;
                // Other modules receive the exit request and answer through arg.State. Error
                // vetoes the exit, CloseControlDlg skips the confirmation by calling
                // Release(false), and any other state asks for confirmation through Release(true).
                AppEventArgs arg = new AppEventArgs(Global.GUIHelp.EventId.EvtUiExit, null, EventState.GetDataFromOtherModule, null, null);
                App.Instance.AppEvent[(int)AppEventType.WindowsOperate].CallEvent(this, arg);
                if (arg.State == EventState.Error)
                {
                    _windowButtonsClose.Enabled = true;
                    return;
                }

                if (arg.State == EventState.CloseControlDlg)
                {
                    if (!UiHelp.Instance.Release(false))
                    {
                        _windowButtonsClose.Enabled = true;
                        return;
                    }
                }
                else if (!UiHelp.Instance.Release(true))
                {
                    // After a successful Release the button stays disabled while shutdown goes on.
                    _windowButtonsClose.Enabled = true;
                }
            }
        }
        #endregion

        #region 边框加阴影
        /// <summary>
        /// ORs a fixed bit into the window style each time the handle is created; all other base
        /// parameters are kept.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style = cp.Style | 0x00020000;
                return cp;
            }
        }
#endregion

        #region 主屏最大化时等于工作区

        protected override void WndProc(ref   Message m)
        {
            // Base processing runs first, so the system's default MINMAXINFO is filled in before
            // it is adjusted.
            base.WndProc(ref   m);

            switch (m.Msg)
            {
                case (int)WM_GETMINMAXINFO:
                    {
                        //       Get   the   MinMaxInfo   structure   which   windows   is   sending   with   the   message   so  
                        //   we   change   the   size   and   position   of   maximize   windows   according   to   the   need.  

                        MINMAXINFO MMI = (MINMAXINFO)m.GetLParam(typeof(MINMAXINFO));
                        // The maximised position is pinned to the origin of the primary working
                        // area. The size is overridden only when more than one screen is attached,
                        // and then it is set to the primary working area's width and height.
                        MMI.ptMaxPosition.x = Screen.PrimaryScreen.WorkingArea.X;
                        MMI.ptMaxPosition.y = Screen.PrimaryScreen.WorkingArea.Y;

                        //   get   the   no   of   screens   connected   to   the   system   if   it's   more   than   one   assign   the   whole   screen   size   to  
                        //   the   windows   so   that   it   covers   all   the   screens   as   a   whole
                        if (Screen.AllScreens.Length > 1)
                        {
                            MMI.ptMaxSize.x = Screen.PrimaryScreen.WorkingArea.Width;
                            MMI.ptMaxSize.y = Screen.PrimaryScreen.WorkingArea.Height;

                        }
                        // Writes the edited struct back into the buffer LParam points to, which is
                        // what the system reads after the message returns.
                        Marshal.StructureToPtr(MMI, m.LParam, true);
                    }
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Init leaves the window maximised, and on first show it returns to the centred normal
        /// bounds. It then tells other modules the UI is shown and runs the live-update import and
        /// version check with first argument 1; the menu's manual check passes 0.
        /// </summary>
        private void AtyMain_Shown(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            App.Instance.Log.LogMemoryChange("UI shown");
            App.Instance.AppEvent[(int)AppEventType.WindowsOperate].CallEvent(this, new AppEventArgs(Renbevia.IUI.EventId.EvtUiShow, null, EventState.Working, null, null));
            App.Instance.AppEvent[(int)AppEventType.WindowsOperate].CallEvent(this, new AppEventArgs(Global.GUIHelp.EventId.EvtUiStat, null, EventState.Working, null, null));
            LiveUpdateImporter.Import();
            LiveUpdateImporter.CheckToolVerUpdate(1, Application.ExecutablePath, "Renbevia", IntPtr.Zero);
        }
        /// <summary>
        /// KeyPreview lets the form see these keys before its child controls do. Alt+S suppresses
        /// the key press so the character never reaches the focused control. Keys with Ctrl are
        /// tested before bare F1 and F2, so Ctrl+F2 toggles the panel instead of raising the write
        /// event, and Ctrl+F1 falls into an empty branch and does not open the alarm dialog.
        /// </summary>
        private void AtyMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt && e.KeyCode == System.Windows.Forms.Keys.S)
            {
                App.Instance.AppEvent[(int)AppEventType.WindowsOperate].CallEvent(this, new AppEventArgs(Global.GUIHelp.EventId.EvtFilesSave, null, EventState.Working, null, null));
                e.SuppressKeyPress = true;
            }
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.F2)
            {
                App.Instance.AppEvent[(int)AppEventType.WindowsOperate].CallEvent(this, new AppEventArgs(Global.GUIHelp.EventId.EvtPanelToggle, null, EventState.Working, null, null));
            }
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.F1)
            {
            }
            else if (e.KeyCode == Keys.F1)
            {
                _button_warning_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F2)
            {
                App.Instance.AppEvent[(int)AppEventType.WindowsOperate].CallEvent(this, new AppEventArgs(Global.GUIHelp.EventId.EvtWrite, null, EventState.Working, null, null));
            }
            else if (e.KeyCode == Keys.F3)
            {
                App.Instance.AppEvent[(int)AppEventType.WindowsOperate].CallEvent(this, new AppEventArgs(Global.GUIHelp.EventId.EvtRead, null, EventState.Working, null, null));
            }
            else if (e.KeyCode == Keys.Delete)
            {
                App.Instance.AppEvent[(int)AppEventType.WindowsOperate].CallEvent(this, new AppEventArgs(Global.GUIHelp.EventId.EvtDelete, null, EventState.Working, null, null));
            }
        }



        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Skin setup, toast setup and title-bar message binding run only at run time, never in
            // the designer.
            if (!DesignMode)
            {
                ASkin.UI.Core.Init();
                ASkin.UI.Toast.Toast.Init(this);
                BindWinMsg(titleBar);
            }
        }

        /// <summary>
        /// Menu items are identified by position. Index 0 raises the show-option event, and index 1
        /// shows the error code dialog modally and disposes it afterwards. The third item is
        /// handled by its own Click handler.
        /// </summary>
        private void _advanceMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == _advanceMenu.Items[0])
            {
                App.Instance.AppEvent[(int)AppEventType.WindowsOperate].CallEvent(this, new AppEventArgs(Renbevia.IUI.EventId.EvtShowOption, null, EventState.Ok, null, null));
            }
            else if (e.ClickedItem == _advanceMenu.Items[1])
            {
                var ErrInfo = new ErrorCode() { ShowInTaskbar = false };
                ErrInfo.ShowDialog();
                ErrInfo.Dispose();
            }

        }

        /// <summary>
        /// Created in the constructor, initialised in Init, and shown modally by the alarm button.
        /// </summary>
        internal FrmAlarm FrmALarmCtx;
        private ASkin.UI.Controls.ASkinButton _button_advance;
        private ASkin.UI.Controls.ASkinButton _button_warning;
        private ToolStripMenuItem checkForUpdatesToolStripMenuItem;


        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AtyMain));
            this.panel = new System.Windows.Forms.Panel();
            this.subWorkspace = new Renbevia.UiSpace.SubWorkspace();
            this.titleBar = new Renbevia.UiSpace.TitleBar();
            this.subStatusBar = new Renbevia.UiSpace.SubStatusBar();
            this._button_advance = new ASkin.UI.Controls.ASkinButton();
            this._advanceMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.advanceSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._button_warning = new ASkin.UI.Controls.ASkinButton();
            this.panel.SuspendLayout();
            this._advanceMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // _windowButtonsClose
            // 
            resources.ApplyResources(this._windowButtonsClose, "_windowButtonsClose");
            this._windowButtonsClose.Animation = false;
            this._windowButtonsClose.HoverBackColor = System.Drawing.Color.Red;
            this._windowButtonsClose.HoverForeColor = System.Drawing.Color.White;
            this._windowButtonsClose.NormalBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(72)))), ((int)(((byte)(82)))));
            this._windowButtonsClose.NormalForeColor = System.Drawing.Color.White;
            this._windowButtonsClose.PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._windowButtonsClose.PressForeColor = System.Drawing.Color.White;
            // 
            // _windowButtonsMaximize
            // 
            resources.ApplyResources(this._windowButtonsMaximize, "_windowButtonsMaximize");
            this._windowButtonsMaximize.Animation = false;
            this._windowButtonsMaximize.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this._windowButtonsMaximize.HoverForeColor = System.Drawing.Color.White;
            this._windowButtonsMaximize.NormalBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(72)))), ((int)(((byte)(82)))));
            this._windowButtonsMaximize.NormalForeColor = System.Drawing.Color.White;
            this._windowButtonsMaximize.PressBackColor = System.Drawing.Color.Blue;
            this._windowButtonsMaximize.PressForeColor = System.Drawing.Color.White;
            // 
            // _windowButtonsMinimize
            // 
            resources.ApplyResources(this._windowButtonsMinimize, "_windowButtonsMinimize");
            this._windowButtonsMinimize.Animation = false;
            this._windowButtonsMinimize.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this._windowButtonsMinimize.HoverForeColor = System.Drawing.Color.White;
            this._windowButtonsMinimize.NormalBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(72)))), ((int)(((byte)(82)))));
            this._windowButtonsMinimize.NormalForeColor = System.Drawing.Color.White;
            this._windowButtonsMinimize.PressBackColor = System.Drawing.Color.Blue;
            this._windowButtonsMinimize.PressForeColor = System.Drawing.Color.White;
            // 
            // panel
            // 
            resources.ApplyResources(this.panel, "panel");
            this.panel.Controls.Add(this.subWorkspace);
            this.panel.Controls.Add(this.titleBar);
            this.panel.Controls.Add(this.subStatusBar);
            this.panel.Name = "panel";
            // 
            // subWorkspace
            // 
            resources.ApplyResources(this.subWorkspace, "subWorkspace");
            this.subWorkspace.BackColor = System.Drawing.Color.Silver;
            this.subWorkspace.Name = "subWorkspace";
            // 
            // titleBar
            // 
            resources.ApplyResources(this.titleBar, "titleBar");
            this.titleBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(72)))), ((int)(((byte)(82)))));
            this.titleBar.Name = "titleBar";
            // 
            // subStatusBar
            // 
            resources.ApplyResources(this.subStatusBar, "subStatusBar");
            this.subStatusBar.BackColor = System.Drawing.Color.WhiteSmoke;
            this.subStatusBar.Name = "subStatusBar";
            // 
            // _button_advance
            // 
            resources.ApplyResources(this._button_advance, "_button_advance");
            this._button_advance.Animation = false;
            this._button_advance.DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this._button_advance.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this._button_advance.DisableBorderWidth = 0;
            this._button_advance.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this._button_advance.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this._button_advance.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this._button_advance.HoverBorderWidth = 0;
            this._button_advance.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this._button_advance.IsPressed = false;
            this._button_advance.Name = "_button_advance";
            this._button_advance.NormalBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(72)))), ((int)(((byte)(82)))));
            this._button_advance.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this._button_advance.NormalBorderWidth = 0;
            this._button_advance.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this._button_advance.PressBackColor = System.Drawing.Color.Blue;
            this._button_advance.PressBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(255)))));
            this._button_advance.PressBorderWidth = 0;
            this._button_advance.PressForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._button_advance.Radio = false;
            // 
            // _advanceMenu
            // 
            resources.ApplyResources(this._advanceMenu, "_advanceMenu");
            this._advanceMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.advanceSettingToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem});
            this._advanceMenu.Name = "_advanceMenu";
            this._advanceMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this._advanceMenu_ItemClicked);
            // 
            // advanceSettingToolStripMenuItem
            // 
            resources.ApplyResources(this.advanceSettingToolStripMenuItem, "advanceSettingToolStripMenuItem");
            this.advanceSettingToolStripMenuItem.Name = "advanceSettingToolStripMenuItem";
            // 
            // helpToolStripMenuItem
            // 
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            resources.ApplyResources(this.checkForUpdatesToolStripMenuItem, "checkForUpdatesToolStripMenuItem");
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // _button_warning
            // 
            resources.ApplyResources(this._button_warning, "_button_warning");
            this._button_warning.Animation = false;
            this._button_warning.DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this._button_warning.DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this._button_warning.DisableBorderWidth = 0;
            this._button_warning.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this._button_warning.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this._button_warning.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this._button_warning.HoverBorderWidth = 0;
            this._button_warning.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this._button_warning.IsPressed = false;
            this._button_warning.Name = "_button_warning";
            this._button_warning.NormalBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(72)))), ((int)(((byte)(82)))));
            this._button_warning.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this._button_warning.NormalBorderWidth = 0;
            this._button_warning.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this._button_warning.PressBackColor = System.Drawing.Color.Blue;
            this._button_warning.PressBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(255)))));
            this._button_warning.PressBorderWidth = 0;
            this._button_warning.PressForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._button_warning.Radio = false;
            // 
            // AtyMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BorderColor = System.Drawing.Color.Gray;
            this.BorderWidth = 3;
            this.ControlButtons.Add(this._button_advance);
            this.ControlButtons.Add(this._button_warning);
            this.Controls.Add(this.panel);
            this.KeyPreview = true;
            this.Name = "AtyMain";
            this.Load += new System.EventHandler(this.AtyMain_Load);
            this.Shown += new System.EventHandler(this.AtyMain_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AtyMain_KeyDown);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this._advanceMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// components holds the advanced menu, so the menu is disposed with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing
                && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private void AtyMain_Load(object sender, EventArgs e)
        {
            // The icon path is built from the application's base directory, not from the current
            // directory.
            this.Icon = new System.Drawing.Icon(AppDomain.CurrentDomain.BaseDirectory+@"UI\_res\drawable\icon\renbevia_logo.ico");
        }

        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Manual update check; it makes the same call as AtyMain_Shown but with first argument
            // 0.
            LiveUpdateImporter.CheckToolVerUpdate(0, Application.ExecutablePath, "Renbevia", IntPtr.Zero);
        }
    }
}
