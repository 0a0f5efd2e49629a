/*
 * Hosts the home workspace: a title bar, a DUT container, a side panel and the trace grid, laid
 * out by the designer. Init must be called after construction; it starts each child, ties the grid
 * styles to the View font options and subscribes to framework popup requests. A popup request
 * announces its DUT, shows a reused modal SpatLibPopup on the UI thread, and writes the dialog
 * outcome back into the request's State.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Global.GUIHelp;
using ASkin;
using Renbevia.IUI;
using Renbevia.ServerHelp;
using Renbevia.Framework;
using Renbevia.Option;

namespace ActionPlugin
{
    [WorkspaceAttb(1, "HOME", "0.0.0.0", "Home.png")]
    public partial class FrmHome : Form, IUiWorkspace
    {
        /// <summary>
        /// Created on the first request and reused for every later one, with new title, paths and
        /// size each time.
        /// </summary>
        private SpatLibPopup _popup;
        private object _popupLock = new object();

        public WorkspaceAttb Attb { get; set; }

        public FrmHome()
        {
            InitializeComponent();

            // Only the two Chinese settings replace the designer's header font; any other language
            // keeps it.
            if (OptionHelper.Instance.Language == Language.chinese_simple)
            {
                subDutTrace.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Regular);
            }
            else if (OptionHelper.Instance.Language == Language.chinese_traditional)
            {
                subDutTrace.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft YaHei", 10, FontStyle.Regular);
            }
        }

        public void Init()
        {
            subTitleBar.Init();
            subDutContainer.Init();

            subDutTrace.Init();

            aside1.Init();

            OptionHelper.Instance.RegisterFontEvent(Page.VIEW, "View: Headers", subDutTrace.ColumnHeadersDefaultCellStyle,
                "Font", "", "");
            OptionHelper.Instance.RegisterFontEvent(Page.VIEW, "View: Content", subDutTrace.DefaultCellStyle,
                "Font", "ForeColor", "BackColor");

            App.Instance.AppEvent[(int)EventSource.FRAMEWORK].RegistEvent(Renbevia.ServerHelp.EventId.FW_EVENT_WIN_POPUP, OnAppFrameworkPopup);

            // The panel is 242 pixels high when ConcernedInfo holds text and 205 when it is empty;
            // OptionHelper_PropertyChanged reapplies the same rule on each later change.
            if (OptionHelper.Instance.ConcernedInfo != String.Empty)
            {
                panel1.Height = 242;
            }
            else
            {
                panel1.Height = 205;
            }

            OptionHelper.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OptionHelper_PropertyChanged);
        }

        private void OptionHelper_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ConcernedInfo")
            {
                if (OptionHelper.Instance.ConcernedInfo != String.Empty)
                {
                    panel1.Height = 242;
                }
                else
                {
                    panel1.Height = 205;
                }
            }
        }

        private void OnAppFrameworkPopup(object sender, AppEventArgs e)
        {
            // ShowDialog blocks inside Invoke, so the lock is held until the dialog closes and a
            // request from another thread waits here.
            lock (_popupLock)
            {
                // SubDutTrace listens for this event and switches its grid to this DUT when it
                // differs; Data is null, so an unchanged DUT is not reloaded.
                App.Instance.AppEvent[(int)EventSource.APP_FORM].CallEvent(this,
                    new AppEventArgs(Global.GUIHelp.EventId.APP_FORM_PREPARED, e.SubId, EventState.NONE, null, null));

                AppDllHelper.AppFrameworkImporter.CALLBACKDATA_SpatLib_Popup cb = (AppDllHelper.AppFrameworkImporter.CALLBACKDATA_SpatLib_Popup)e.Data;
                if (_popup == null)
                {
                    Invoke(new Action(() =>
                     {
                         _popup = new SpatLibPopup(this);
                     }));
                }
                // The popup is set up and shown on FrmHome's UI thread, as its handle was made
                // there.
                Invoke(new Action(() =>
                {
                    _popup.ShowInTaskbar = false;

                    // SubId is zero-based, so SubId 0 gives a title ending in " - DUT1".
                    _popup.Text = cb.Wnd.title + " - DUT" + ((int)e.SubId + 1);
                    _popup.StartPosition = FormStartPosition.CenterScreen;
                    _popup.JsonFilePath = cb.jsonFilePath;
                    _popup.HtmlFilePath = String.Format(@"file:///{0}", cb.htmlFilePath);

                    _popup.Size = new Size(cb.Wnd.cx, cb.Wnd.cy);
                     _popup.ShowDialog(this);
                }));
                

                // Cancel maps to FAIL and any other result, such as OK from Submit, to SUCCESS;
                // the raiser of the event reads it from e.State.
                if (_popup.DialogResult == DialogResult.Cancel)
                {
                    e.State = EventState.FAIL;
                }
                else
                {
                    e.State = EventState.SUCCESS;
                }
            }
        }
    }
}
