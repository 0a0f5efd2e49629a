/*
 * Shows one DUT's test status as a tile: a connection icon, a state line, a progress bar, a
 * stopwatch, a pass rate and a line of watched info values. Init must run once after construction;
 * it loads the icon images, subscribes the handlers to framework and app events and builds the
 * info dictionary. Handlers for per-DUT events compare e.SubId with _id and then move the work
 * onto the UI thread through Invoke or ASkin.UI.Core.UpdateUI. A run goes start button →
 * DutManagerHelper.StartDut, then start, status and result events set the working look, advance
 * the bar and finally colour the tile green or red. The shared imageState field ties the handlers
 * together: once it is Assert, port and progress events leave the tile alone until SetWorkingState
 * or SetIdleState puts it back to Normal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using Global.GUIHelp;
using Renbevia.ServerHelp;
using Renbevia.Option;
using System.IO;

namespace ActionPlugin
{
    public partial class SubDutTbItem : UserControl
    {
        #region Private Member
        /// <summary>
        /// The numeric values are used directly as indexes into _imageList, so their order must
        /// match the order in which Init adds the four images.
        /// </summary>
        private enum ImageState
        {
            Normal = 0,
            PlugIn = 1,
            PlugOut = 2,
            Assert = 3
        }
        private ImageState _imageState;
        /// <summary>
        /// The setter also swaps the icon, so it reads _imageList; assigning before Init has
        /// created the list throws a NullReferenceException.
        /// </summary>
        private ImageState imageState
        {
            get { return _imageState; }
            set
            {
                _imageState = value;
                lb_icon.Image = _imageList.Images[(int)value];
            }
        }

        /// <summary>
        /// Created in Init rather than the constructor, because the images are loaded from
        /// App.ResPath there.
        /// </summary>
        private System.Windows.Forms.ImageList _imageList;
        private DutInfoPopup _dutInfoPopup;

        private ActionListPopup _actionListPopup;
        private ER_Popup _erPopup;
        /// <summary>
        /// Created at field initialisation, unlike the other popups, which are built in the
        /// constructor because they take the DUT id.
        /// </summary>
        private AssertPopup _assertPopup = new AssertPopup();
        private int _id;
        /// <summary>
        /// Keys are the watched info names from ConcernedInfo; values start empty and are filled by
        /// DutInfo events. Names not already present are ignored.
        /// </summary>
        private Dictionary<string, string> _info = new Dictionary<string, string>();
        #endregion
        #region Constructor
        /// <summary>
        /// id is the DUT's index in OptionHelper.Instance.DutOption and the SubId that events are
        /// matched against; folders on disk use id + 1, so id 0 writes under Dut1.
        /// </summary>
        public SubDutTbItem(int id)
        {
            InitializeComponent();
            _id = id;
            _dutInfoPopup = new DutInfoPopup(_id);
            _actionListPopup = new ActionListPopup(_id);
            _erPopup = new ER_Popup(_id);
            _assertPopup.ShowInTaskbar = false;
            _dutInfoPopup.ShowInTaskbar = false;
            // Turns on double-buffered user painting so the many colour and text changes during a
            // run redraw without flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }
        #endregion
        #region Public Method
        /// <summary>
        /// Each call subscribes every handler again, so calling it twice makes each event run its
        /// handler twice.
        /// </summary>
        public void Init()
        {
            this.Dock = DockStyle.Fill;

            _imageList = new ImageList();
            _imageList.ImageSize = new Size(32, 32);
            // Added in the ImageState order Normal, PlugIn, PlugOut, Assert. Image.FromFile throws
            // FileNotFoundException if a file is missing, which stops Init before any events are
            // subscribed.
            _imageList.Images.Add(Image.FromFile(App.ResPath + "/drawable/icon/dut.png"));
            _imageList.Images.Add(Image.FromFile(App.ResPath + "/drawable/icon/dutUsbConnect.png"));
            _imageList.Images.Add(Image.FromFile(App.ResPath + "/drawable/icon/dutUsbDisconnect.png"));
            _imageList.Images.Add(Image.FromFile(App.ResPath + "/drawable/icon/dutAssert.png"));
            imageState = ImageState.Normal;
            
            lb_time.Init();

            // The pass rate is first computed when the control loads; afterwards only TestCount
            // changes refresh it.
            this.Load += (o, e) =>
                {
                    CalcPassRate();
                };

            _actionListPopup.Init();
            _erPopup.Init();

            DutOptionHelper.DutPropertyChanged += DutOptionHelper_DutPropertyChanged;

            // Load-sequence and environment-init results are not per DUT; their handlers do not
            // check SubId, so every tile reacts.
            App.Instance.AppEvent[(int)Renbevia.ServerHelp.ModuleId.App].RegistEvent(Renbevia.ServerHelp.EventId.LoadSequenceFile, OnFrameworkLoadSeqFileStatus);
            App.Instance.AppEvent[(int)Renbevia.ServerHelp.ModuleId.App].RegistEvent(Renbevia.ServerHelp.EventId.InitEnvironment, OnInitEnvironmentStatus);

            App.Instance.AppEvent[(int)Renbevia.ServerHelp.ModuleId.Fw].RegistEvent(Renbevia.ServerHelp.EventId.FWState, OnAppFrameworkStatus);
            App.Instance.AppEvent[(int)Renbevia.ServerHelp.ModuleId.Fw].RegistEvent(Renbevia.ServerHelp.EventId.ClearData, OnAppFrameworkClearData);
            App.Instance.AppEvent[(int)Renbevia.ServerHelp.ModuleId.Fw].RegistEvent(Renbevia.ServerHelp.EventId.FWResult, OnAppFrameworkResult);
            App.Instance.AppEvent[(int)Renbevia.ServerHelp.ModuleId.Fw].RegistEvent(Renbevia.ServerHelp.EventId.FWReset, OnAppFrameworkReset);
            App.Instance.AppEvent[(int)Renbevia.ServerHelp.ModuleId.Fw].RegistEvent(Renbevia.ServerHelp.EventId.FWEnd, OnAppFrameworkEnd);
            App.Instance.AppEvent[(int)Renbevia.ServerHelp.ModuleId.Fw].RegistEvent(Renbevia.ServerHelp.EventId.FWStart, OnAppFrameworkStart);
            App.Instance.AppEvent[(int)Renbevia.ServerHelp.ModuleId.Fw].RegistEvent(Renbevia.ServerHelp.EventId.FWStatus, OnAppFrameworkStartStatus);
            App.Instance.AppEvent[(int)Renbevia.ServerHelp.ModuleId.Fw].RegistEvent(Renbevia.ServerHelp.EventId.Port, OnAppFrameworkPort);
            App.Instance.AppEvent[(int)Renbevia.ServerHelp.ModuleId.Fw].RegistEvent(Renbevia.ServerHelp.EventId.XmlAssert, OnAppFrameworkAssert);

            // DutSelect is broadcast to all tiles; OnDutSelect uses the id mismatch to grey the
            // other tiles rather than to ignore the event.
            App.Instance.AppEvent[(int)Renbevia.ServerHelp.ModuleId.App].RegistEvent(Global.GUIHelp.EventId.DutSelect, OnDutSelect);
            App.Instance.AppEvent[(int)Renbevia.ServerHelp.ModuleId.App].RegistEvent(Global.GUIHelp.EventId.ClickStart, OnClickStart);
            App.Instance.AppEvent[(int)Renbevia.ServerHelp.ModuleId.App].RegistEvent(Global.GUIHelp.EventId.ClickStop, OnClickStop);

            App.Instance.AppEvent[(int)Renbevia.ServerHelp.ModuleId.Fw].RegistEvent(Renbevia.ServerHelp.EventId.DutInfo, OnAppFrameworkDutInfo);

            GenInfoDict();

            OptionHelper.PropertyChanged += OptionHelper_PropertyChanged;
        }

        /// <summary>
        /// Data carries the info name and Reserved its value, both as strings. A name that is not
        /// in the ConcernedInfo list is dropped without updating the label.
        /// </summary>
        void OnAppFrameworkDutInfo(object sender, AppEventArgs e)
        {
            if (_id != (int)e.SubId)
            {
                return;
            }

            string name = (string)e.Data;
            string value = (string)e.Reserved;
            if (_info.ContainsKey(name))
            {
                _info[name] = value;
                UpdateInfo();
            }
        }

        /// <summary>
        /// Builds "name = value; " for each entry, e.g. IMEI = 123 and SN still empty gives "IMEI =
        /// 123; SN = ; ". With an empty dictionary label1 keeps whatever text it had.
        /// </summary>
        void UpdateInfo()
        {
            if (_info.Count != 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, string> pair in _info)
                {
                    sb.Append(pair.Key);
                    sb.Append(" = ");
                    sb.Append(pair.Value);
                    sb.Append("; ");
                }
                // The string is built on the calling thread and only the label assignment is
                // passed to UpdateUI.
                ASkin.UI.Core.UpdateUI(() => { this.label1.Text = sb.ToString(); }, true);
            }
        }

        /// <summary>
        /// Rebuilds the watched names and resets every value to empty, so values received before a
        /// start, status or clear event are discarded. For "IMEI;SN;" the trailing empty entry is
        /// removed, giving two keys; a repeated name makes Dictionary.Add throw ArgumentException.
        /// </summary>
        void GenInfoDict()
        {
            _info.Clear();

            if (OptionHelper.Instance.ConcernedInfo != string.Empty)
            {
                string[] names = OptionHelper.Instance.ConcernedInfo.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string name in names)
                {
                    _info.Add(name, string.Empty);
                }
            }

            UpdateInfo();

        }

        /// <summary>
        /// Only a change of ConcernedInfo rebuilds the list; other option changes are ignored here.
        /// </summary>
        void OptionHelper_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ConcernedInfo")
            {
                GenInfoDict();
            }
        }

        /// <summary>
        /// Invoke blocks the framework thread until the assert display has been updated on the UI
        /// thread.
        /// </summary>
        void OnAppFrameworkAssert(object sender, AppEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<object, AppEventArgs>(this.AppFrameworkAssert), sender, e);
            }
            else
            {
                this.AppFrameworkAssert(sender, e);
            }
        }

        /// <summary>
        /// The icon switches to Assert for any assert-state event for this DUT, including the
        /// memory-dump states and values that match no case.
        /// </summary>
        void AppFrameworkAssert(object sender, AppEventArgs e)
        {
            if (_id != (int)e.SubId)
            {
                return;
            }
            imageState = ImageState.Assert;
            int state = (int)e.Data;

            switch (state)
            {
                case (int)AppDllHelper.AppFrameworkImporter.AssertState.ASSERT_INFO: //assert
                    lb_state.Text = "DUT Asserted!";
                    // Converts lone "\n" to "\r\n" so the TextBox breaks lines, then collapses the
                    // "\r\r\n" produced from text that already had "\r\n": "a\r\nb\n" becomes
                    // "a\r\r\nb\r\n" and then "a\r\nb\r\n".
                    _assertPopup.textBox_Text.Text = ((string)e.Reserved).Replace("\n", "\r\n").Replace("\r\r\n", "\r\n");
                    _assertPopup.textBox_Text.Select(0, 0);
                    // Estimates the text height as lines × (font height + 1) + 6; with 10 lines
                    // and a 13-pixel font that is 146, so a box at least 146 high gets only a
                    // horizontal scrollbar.
                    if ((_assertPopup.textBox_Text.Lines.Length) * (_assertPopup.textBox_Text.Font.Height + 1) + 6 <= _assertPopup.textBox_Text.Height)
                    {
                        _assertPopup.textBox_Text.ScrollBars = ScrollBars.Horizontal;
                    }
                    else
                    {
                        _assertPopup.textBox_Text.ScrollBars = ScrollBars.Both;
                    }
                    // The popup is anchored just inside the icon, with the offset converted from
                    // tile to screen coordinates.
                    Toast.Instance.ShowToolTip(_assertPopup, PointToScreen(new Point(lb_icon.Location.X + 25, lb_icon.Location.Y + 16)));
                    break;
                case (int)AppDllHelper.AppFrameworkImporter.AssertState.MEM_DUMP_START: //mem dump
                    lb_state.Text = LanguageHelp.GetString("mem_dump");
                    break;
                case (int)AppDllHelper.AppFrameworkImporter.AssertState.MEM_DUMP_END: //mem dump finish
                    lb_state.Text = LanguageHelp.GetString("mem_dump_finish");
                    break;
                case (int)AppDllHelper.AppFrameworkImporter.AssertState.MEM_DUMP_ERROR: //mem dump failed
                    lb_state.Text = LanguageHelp.GetString("mem_dump_failed");
                    break;
            }
        }

        /// <summary>
        /// The id check runs before marshalling; both branches ignore plug changes while the icon
        /// is in the Assert state, so an assert is not hidden by a later USB event.
        /// </summary>
        void OnAppFrameworkPort(object sender, AppEventArgs e)
        {
            if (_id != (int)e.SubId)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                Action a = new Action
                  (
                      () =>
                      {
                          if (imageState == ImageState.Assert)
                          {
                              return;
                          }
                          // Data must be a boxed bool: true means connected, false disconnected.
                          bool pluggedIn = (bool)e.Data;
                          if (pluggedIn)
                          {
                              imageState = ImageState.PlugIn;
                          }
                          else
                          {
                              imageState = ImageState.PlugOut;
                          }
                      }
                  );

                Invoke(a);
            }
            else
            {
                bool pluggedIn = (bool)e.Data;
                if (imageState == ImageState.Assert)
                {
                    return;
                }
                if (pluggedIn)
                {
                    imageState = ImageState.PlugIn;
                }
                else
                {
                    imageState = ImageState.PlugOut;
                }
            }
        }

        /// <summary>
        /// Goes through btn_start, whose ClickedWithID is wired to OnBtnClicked, so a remote start
        /// follows the same path as a user click.
        /// </summary>
        void OnClickStart(object sender, AppEventArgs e)
        {
            if (_id != (int)e.SubId)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                Action a =
                (
                    () =>
                    {

                        this.btn_start.PerformClick();

                    }
                );
                Invoke(a);

            }
            else
            {
                this.btn_start.PerformClick();
            }

        }

        /// <summary>
        /// Stop is routed through btn_stop in the same way, using UpdateUI instead of an explicit
        /// Invoke.
        /// </summary>
        void OnClickStop(object sender, AppEventArgs e)
        {
            if (_id != (int)e.SubId)
            {
                return;
            }

            ASkin.UI.Core.UpdateUI
                (
                    () =>
                    {
                        this.btn_stop.PerformClick();
                    }
                    , true
                );

        }

        /// <summary>
        /// Start is enabled only when environment init succeeded and
        /// DutManagerHelper.Instance.Enable is true; stop is disabled in every case, since nothing
        /// is running yet.
        /// </summary>
        void OnInitEnvironmentStatus(object sender, AppEventArgs e)
        {

            ASkin.UI.Core.UpdateUI
                (
                    () =>
                    {
                        if (e.State == EventState.Success)
                        {
                            if (DutManagerHelper.Instance.Enable)
                            {
                                this.btn_start.Enabled = true;
                            }
                            else
                            {
                                this.btn_start.Enabled = false;
                            }
                        }
                        else
                        {
                            this.btn_start.Enabled = false;
                        }
                        this.btn_stop.Enabled = false;
                    }
                    , true
                );
        }

        /// <summary>
        /// One DutSelect event recolours every tile: the matching one gets the blue highlight and
        /// all others revert to Silver, so only one tile looks selected.
        /// </summary>
        void OnDutSelect(object sender, AppEventArgs e)
        {
            if (_id != (int)e.SubId)
            {
                panel_titleBar.BackColor = Color.Silver;
                this.BackColor = Color.Silver;
            }
            else
            {
                panel_titleBar.BackColor = Color.FromArgb(255, 78, 142, 179);
                this.BackColor = Color.FromArgb(255, 78, 142, 179);
            }
        }

        /// <summary>
        /// Swaps the buttons to the running pair and clears the watched info values, without
        /// touching the progress look.
        /// </summary>
        void OnAppFrameworkStartStatus(object sender, AppEventArgs e)
        {
            if (_id != (int)e.SubId)
            {
                return;
            }

            ASkin.UI.Core.UpdateUI
                (
                    () =>
                    {
                        SetStartState();   
                        GenInfoDict();
                    }
                    ,true
                );
        }

        /// <summary>
        /// With AutoStart on, only the buttons change here; the working look then comes from an
        /// ActionInfo status event, whose handler calls SetWorkingState.
        /// </summary>
        void OnAppFrameworkStart(object sender, AppEventArgs e)
        {
            if (_id != (int)e.SubId)
            {
                return;
            }

            ASkin.UI.Core.UpdateUI
                (
                    () =>
                    {
                        SetStartState();
                        if (!OptionHelper.Instance.AutoStart)
                        {
                            SetWorkingState();
                            GenInfoDict();
                        }
                        
                    }
                    ,true
                );

        }

        /// <summary>
        /// Same button rule as OnInitEnvironmentStatus, applied on the thread that raised the event
        /// and to every tile.
        /// </summary>
        void OnFrameworkLoadSeqFileStatus(object sender, AppEventArgs e)
        {
            if (e.State == EventState.Success)
            {
                if (DutManagerHelper.Instance.Enable)
                {
                    this.btn_start.Enabled = true;
                }
                else
                {
                    this.btn_start.Enabled = false;
                }
            }
            else
            {
                this.btn_start.Enabled = false;
            }
            this.btn_stop.Enabled = false;
        }

        /// <summary>
        /// Returns the tile to its idle look and empties the watched info values.
        /// </summary>
        void OnAppFrameworkClearData(object sender, AppEventArgs e)
        {
            if (_id != (int)e.SubId)
            {
                return;
            }

            ASkin.UI.Core.UpdateUI
                (
                    () =>
                    {
                        SetIdleState();
                        GenInfoDict();
                    }
                    ,true
                );
        }

        /// <summary>
        /// ActionInfo starts the working look and shows the action text even while asserted, and it
        /// clears Assert by resetting the icon; every other status is ignored while the icon is in
        /// the Assert state.
        /// </summary>
        void OnAppFrameworkStatus(object sender, AppEventArgs e)
        {
            if (_id != (int)e.SubId)
            {
                return;
            }

            if (e.State == EventState.ActionInfo)
            {
                Action a = () =>
                {
                    SetWorkingState();
                    lb_state.Text = e.Reserved.ToString();
                    GenInfoDict();
                };
                ASkin.UI.Core.UpdateUI(a, true);
            }
            else
            {
                if (imageState == ImageState.Assert)
                {
                    return;
                }
                ASkin.UI.Core.UpdateUI
                (
                    () =>
                    {
                        if (e.State == EventState.Progress || e.State == EventState.Loop)
                        {
                            // Data and Reserved must be boxed UInt32 values, since unboxing to
                            // another type throws. Integer math truncates: 37 steps done of 120
                            // gives 3700 / 120 = 30.
                            UInt32 percent = (UInt32)e.Data * 100 / (UInt32)e.Reserved;
                            _progressBar.Value = (int)percent;
                        }
                        else if (e.State == EventState.SequenceName)
                        {
                            lb_state.Text = e.Reserved.ToString();
                        }
                        else if(e.State == EventState.LoopInfo)
                        {
                            // Shows the loop label followed by Data as a percentage, e.g. "Loop 3
                            // 45%".
                            lb_state.Text = e.Reserved.ToString() + "  " + (UInt32)e.Data + "%";
                        }
                    }
                    , true
                );
            }
        }

        /// <summary>
        /// Only start is re-enabled here; stop is turned off in ResultChanged or by a reset.
        /// </summary>
        void OnAppFrameworkEnd(object sender, AppEventArgs e)
        {
            if (_id != (int)e.SubId)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                
                Action a =
                (
                    () =>
                    {
                        this.btn_start.Enabled = true;

                    }
                );
                Invoke(a);
                
            }
            else
            {
                this.btn_start.Enabled = true;
            }
        }

        void OnAppFrameworkResult(object sender, AppEventArgs e)
        {
            if (_id != (int)e.SubId)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                
                Action a =
                (
                    () =>
                    {
                        ResultChanged(e);
                    }
                );
                Invoke(a);
                
            }
            else
            {
                ResultChanged(e);
            }

        }

        /// <summary>
        /// Runs on the UI thread. The bar is filled to 100 either way; success turns the tile
        /// green, failure turns it red, shows the failing action and repair code, and saves a
        /// screenshot.
        /// </summary>
        void ResultChanged(AppEventArgs e)
        {
            this.btn_stop.Enabled = false;
            lb_time.Stop();
            // The cast runs before the state check, so Data must be this dictionary type or null
            // even on success; only the failure branch reads its "actionName" and "repairCode"
            // entries.
            Dictionary<string, object> erInfo = (Dictionary<string, object>)e.Data;
            _progressBar.Value = 100;
            if (e.State == EventState.Success)
            {
                _progressBar.ProgressBarFillColor = Color.Green;
                _progressBar.Text = LanguageHelp.GetString("pass");
                lb_state.Text = LanguageHelp.GetString("all_pass");
                lb_state.BackColor = Color.Green;
                lb_time.BackColor = Color.Green;
                lb_pass.BackColor = Color.Green;
                lb_state.ForeColor = Color.White;
                lb_time.ForeColor = Color.White;
                lb_pass.ForeColor = Color.White;
            }
            else
            {
                lb_state.Text = (string)erInfo["actionName"];
                _progressBar.ProgressBarFillColor = Color.Red;
                _progressBar.Text = (string)erInfo["repairCode"];
                lb_state.BackColor = Color.Red;
                lb_time.BackColor = Color.Red;
                lb_pass.BackColor = Color.Red;
                lb_state.ForeColor = Color.White;
                lb_time.ForeColor = Color.White;
                lb_pass.ForeColor = Color.White;
                _progressBar.Cursor = Cursors.Hand;

                // 通知主界面该Dut截图
                App.Instance.AppEvent[(int)Renbevia.ServerHelp.ModuleId.App].CallEvent
                (
                    this,
                    new AppEventArgs(Global.GUIHelp.EventId.DutSelect, _id, EventState.Arrive, true, null)
                );

                // The DutSelect event is raised first so the captured window shows this tile
                // highlighted; DrawToBitmap renders the top-level form at its current size.
                Form frm = Func.GetTopLevelForm(this);

                Bitmap bitmap = new Bitmap(frm.Width, frm.Height);

                frm.DrawToBitmap(bitmap, new Rectangle(0, 0, frm.Width, frm.Height));

                // For id 2 the file is BaseDirectory + "sys/Dut3/Screenshot.bmp"; each failure
                // overwrites the previous screenshot of this DUT.
                string folder = AppDomain.CurrentDomain.BaseDirectory + string.Format("sys/Dut{0}/", _id + 1);
                string file = folder + "Screenshot.bmp";

                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }

                bitmap.Save(file);
                bitmap.Dispose();

                // The saved file is handed to DutManagerHelper to be added to this DUT's log
                // folder.
                DutManagerHelper.Instance.AddFileToLogFolder(_id, file, true);
            }
        }

        /// <summary>
        /// Only TestCount changes refresh the rate; a PassCount change on its own leaves the label
        /// as it is.
        /// </summary>
        void DutOptionHelper_DutPropertyChanged(object sender, DutPropertyChangedEventArgs e)
        {
            if (e.Id != _id)
            {
                return;
            }
            if (e.PropertyName == "TestCount")
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(CalcPassRate));
                }
                else
                {
                    CalcPassRate();
                }
            }
        }

        /// <summary>
        /// Reads both counters from this DUT's options: 7 passes of 9 tests gives "(7/9)77.78%",
        /// and a total of 0 gives "(0/0)0.00%" instead of dividing by zero.
        /// </summary>
        public void CalcPassRate()
        {
            int total = OptionHelper.Instance.DutOption[_id].TestCount;
            int pass = OptionHelper.Instance.DutOption[_id].PassCount;
            double rate = 0;
            if (total != 0)
            {
                rate = ((double)pass / total) * 100;
            }
            lb_pass.Text = string.Format("({0}/{1}){2:F2}%", pass, total, rate);

        }
        #endregion
        #region Event Handle
        /// <summary>
        /// ID 0 is btn_start and ID 1 is btn_stop, as set in InitializeComponent.
        /// </summary>
        private void OnBtnClicked(object sender, CtrlEvArgs ev)
        {
            switch (ev.ID)
            {
                case 0:
                    {
                        (sender as UsrBtnID).Enabled = false;
                        // Start disables its own button and resets the loop counter before asking
                        // DutManagerHelper to start, so a repeated click cannot start the DUT
                        // twice.
                        OptionHelper.Instance.DutOption[_id].LoopCount = 0;
                        DutManagerHelper.Instance.StartDut(_id);
                        break;
                    }
                case 1:
                    {
                        DutManagerHelper.Instance.StopDut(_id);
                        break;
                    }
            }
        }
        #endregion
        #region Private Method

        /// <summary>
        /// Puts the buttons in the running pair: only stop is usable.
        /// </summary>
        private void SetStartState()
        {
            this.btn_start.Enabled = false;
            this.btn_stop.Enabled = true;
        }

        /// <summary>
        /// Resets the tile for a new run: clears any assert icon and the error popup flag, restarts
        /// the stopwatch with 1000, restores the default colours (220,220,220 is Gainsboro) and
        /// shows an orange empty bar.
        /// </summary>
        private void SetWorkingState()
        {
            _erPopup.Display = false;
            imageState = ImageState.Normal;
            lb_time.Start(1000);
            lb_state.Text = "";
            lb_state.BackColor = Color.FromArgb(250, 250, 250);
            lb_time.BackColor = Color.FromArgb(230, 230, 230);
            lb_pass.BackColor = Color.FromArgb(220, 220, 220);
            lb_state.ForeColor = Color.FromArgb(64, 64, 64);
            lb_time.ForeColor = Color.FromArgb(64, 64, 64);
            lb_pass.ForeColor = Color.FromArgb(64, 64, 64);
            _progressBar.ProgressBarFillColor = Color.Orange;
            _progressBar.Text = LanguageHelp.GetString("work");
            _progressBar.Value = 0;
            lb_time.Text = "";
            _progressBar.Cursor = Cursors.Default;
            // Invalidate followed by Update repaints the tile at once rather than waiting for the
            // next paint message.
            this.Invalidate();
            this.Update();
        }

        /// <summary>
        /// Same reset as SetWorkingState except that the stopwatch is stopped and the bar is shown
        /// grey with "..." as an idle tile.
        /// </summary>
        private void SetIdleState()
        {
            _erPopup.Display = false;
            imageState = ImageState.Normal;
            lb_time.Stop();
            lb_state.Text = "";
            lb_state.BackColor = Color.FromArgb(250, 250, 250);
            lb_time.BackColor = Color.FromArgb(230, 230, 230);
            lb_pass.BackColor = Color.FromArgb(220, 220, 220);
            lb_state.ForeColor = Color.FromArgb(64, 64, 64);
            lb_time.ForeColor = Color.FromArgb(64, 64, 64);
            lb_pass.ForeColor = Color.FromArgb(64, 64, 64);
            _progressBar.ProgressBarFillColor = Color.FromArgb(240, 240, 240);
            _progressBar.Text = "...";
            _progressBar.Value = 0;
            lb_time.Text = "";
            _progressBar.Cursor = Cursors.Default;
            this.Invalidate();
            this.Update();
        }

        /// <summary>
        /// Raises DutSelect with null Data, unlike ResultChanged, which passes true.
        /// </summary>
        public void SetItemSelected()
        {
            App.Instance.AppEvent[(int)Renbevia.ServerHelp.ModuleId.App].CallEvent
            (
                this,
                new AppEventArgs(Global.GUIHelp.EventId.DutSelect, _id, EventState.Arrive, null, null)
            );
        }

        /// <summary>
        /// Clears texts and the bar only; colours, icon and button states are left as they are.
        /// </summary>
        public void ClearDataCache()
        {
            lb_state.Text = "...";
            _progressBar.Value = 0;
            _progressBar.Text = "";
            lb_time.Text = "0:0:0";
            this.Invalidate();
            this.Update();
        }
        #endregion

        /// <summary>
        /// Selecting any part of the tile raises DutSelect; the error popup is shown only while its
        /// Display flag is set, which SetWorkingState and SetIdleState clear.
        /// </summary>
        private void SubDutTbItem_Click(object sender, EventArgs e)
        {
            SetItemSelected();
            if (_erPopup.Display == true)
            {
                Toast.Instance.ShowToolTip(_erPopup, Control.MousePosition);
            }
        }

        /// <summary>
        /// The state line opens this DUT's action list popup at the mouse position.
        /// </summary>
        private void lb_state_Click(object sender, EventArgs e)
        {
            SetItemSelected();
            Toast.Instance.ShowToolTip(_actionListPopup, Control.MousePosition);
        }

        /// <summary>
        /// While asserted the icon reopens the assert text; otherwise the info popup is rebuilt on
        /// each click, with Socket Port first when ArmLogelEnable is set, then the device info
        /// pairs.
        /// </summary>
        private void lb_icon_MouseClick(object sender, MouseEventArgs e)
        {
            if (imageState == ImageState.Assert)
            {
                Toast.Instance.ShowToolTip(_assertPopup, Control.MousePosition);
            }
            else
            {
                Dictionary<string, string> info = DutManagerHelper.Instance.GetDutInfoDic(_id);
                _dutInfoPopup.Clear();

                if (OptionHelper.Instance.DutOption[_id].ArmLogelEnable == true)
                {
                    _dutInfoPopup.Add("Socket Port", (OptionHelper.Instance.DutOption[_id].SocketPort).ToString());
                }

                foreach (string key in info.Keys)
                {
                    _dutInfoPopup.Add(key, info[key]);
                }

                Toast.Instance.ShowToolTip(_dutInfoPopup, Control.MousePosition);
            }
        }

        /// <summary>
        /// A framework reset brings back the idle button pair without changing the tile's colours
        /// or text.
        /// </summary>
        private void OnAppFrameworkReset(object sender, AppEventArgs e)
        {
            if (_id != (int)e.SubId)
            {
                return;
            }
            ASkin.UI.Core.UpdateUI(
                () =>
                {
                    this.btn_start.Enabled = true;
                    this.btn_stop.Enabled = false;
                }
            , true);
        }

        /// <summary>
        /// FlowLayoutPanel does not stretch its children, so each row panel is resized to the
        /// panel's width to keep the rows full width.
        /// </summary>
        private void flowLayoutPanel1_SizeChanged(object sender, EventArgs e)
        {
            panel_titleBar.Width = flowLayoutPanel1.Width;
            panel1.Width = flowLayoutPanel1.Width;
            panel2.Width = flowLayoutPanel1.Width;
            panel3.Width = flowLayoutPanel1.Width;
            panel4.Width = flowLayoutPanel1.Width;
            panel9.Width = flowLayoutPanel1.Width;
        }
    }
}
