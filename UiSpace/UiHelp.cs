/*
 * Singleton that runs the UI lifetime. Start brings up MesHelper and optional remote services,
 * shows a splash screen, then runs the main form's message loop on the calling thread. Release
 * refuses to exit while any DUT slot is running and may ask for confirmation. It then releases
 * services on a worker thread and ends the application.
 */
using System.Text;
using System.Windows.Forms;
using Global.GUIHelp;
using System.Threading;
using Renbevia.ServerHelp;
using Renbevia.Option;
using ASkin.UI;

namespace Renbevia.UiSpace
{
    public class UiHelp
    {

        /// <summary>
        /// The only instance; the constructor is private.
        /// </summary>
        public static readonly UiHelp Instance = new UiHelp();
        
        /// <summary>
        /// Must be assigned before Start, which runs it as the main form.
        /// </summary>
        public AtyMain AtyMainCtx;

        private UiHelp()
        { 
        
        }

        public void Init()
        {
            // Remote closes skip the confirmation through Release(false), but they are still
            // refused while a slot is running.
            App.Instance.AppEvent[(int)AppEventType.WindowsOperate].RegistEvent(Global.GUIHelp.EventId.EvtUiRemoteClose, this.OnRemoteClose);
        }

        private void OnRemoteClose(object sender, AppEventArgs e)
        {
            this.Release(false);
        }
        public void Start(){
            MesHelper.Instance.Init();
            //Remote Start

            if (OptionHelper.Instance.OckRemote)
                OCKRemote.OCKRemote.Instance().init();
            if (OptionHelper.Instance.SocketServer)
            {
                Remote.Remote.Instance.Init();
                Remote.Remote.Instance.StartSocketServer();
            }


            FrmSplash splash = new FrmSplash();
            // The splash screen runs its own message loop. Any result other than OK reports the UI
            // as closed and returns without showing the main form.
            Application.Run(splash);
            if (splash.DialogResult != DialogResult.OK)
            {
                App.Instance.AppEvent[(int)AppEventType.WindowsOperate].CallEvent(this, new AppEventArgs(Protocol.EventId.EvtUiState, null, EventState.GetDataFromOtherModule, Protocol.UIState.Close, null));
                return;
            }
            splash = null;

            App.Instance.AppEvent[(int)AppEventType.WindowsOperate].CallEvent(this, new AppEventArgs(Protocol.EventId.EvtUiState, null, EventState.Ready, Protocol.UIState.Show, null));

        
            // Blocks until the main form's message loop ends.
            Application.Run(UiHelp.Instance.AtyMainCtx);
            
        }



        /// <summary>
        /// Returns false, with nothing released, if a slot is running or the user declines.
        /// Otherwise it starts shutdown and returns true at once, before the services have been
        /// released.
        /// </summary>
        public bool Release(bool check)
        {
            for (int i = 0; i < OptionHelper.Instance.MaxDutCount; i++)
            {
                if (DutManagerHelper.Instance.IsRunning(i))
                {
                    MessageBox.Show(LanguageHelp.GetString("close_error"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            if (check && !Renbevia.Option.OptionHelper.Instance.ExitNoQuestion)
            {
                var dlg = new FormConfirmExit();
                dlg.ShowDialog();
                if (dlg.DialogResult != DialogResult.OK)
                {
                    return false;
                }
                // Saves the dialog's choice, so later exits skip the question once the user
                // chooses not to be asked.
                Renbevia.Option.OptionHelper.Instance.ExitNoQuestion = !dlg.Ask;
            }

           // Shutdown runs off the UI thread so the message loop keeps pumping while services
           // release. Application.Exit goes last, handed to the UI thread.
           Thread ThreadClose = new Thread(new ThreadStart(() =>
            {
                // 先关闭reomote，因为UI已经关闭了，无法应答
                if (OptionHelper.Instance.SocketServer)
                {
                    Remote.Remote.Instance.StopSocketServer();
                }
                DutManagerHelper.Instance.Release();
                SpatlibHelp.Instance.Release();
                MesHelper.Instance.Release();
                App.Instance.Release();
                Renbevia.ER.ErrorRepairHelper.Instance.Release();
                new System.Action(Application.Exit).UpdateUI(false);
            }));
            ThreadClose.SetApartmentState(ApartmentState.MTA);
            ThreadClose.Start();
            return true;
        }


    }
}
