using System;
using System.Windows.Forms;
using Global.GUIHelp;
using Renbevia.Option;

namespace ActionPlugin.Frm
{
    /// <summary>
    /// The narrow panel at the right of the DUT tiles: Start all and Stop all. Each asks every DUT's
    /// tile to press its own Start or Stop, so a tile that is already running (or idle) stays as it
    /// is.
    /// </summary>
    public partial class Aside : UserControl
    {
        public Aside()
        {
            InitializeComponent();
        }

        public void Init()
        {
            btn_startAll.Text = LanguageHelp.GetString("start_all");
            btn_stopAll.Text = LanguageHelp.GetString("stop_all");
            // The outside control's "start all" (ClickStartAll) does what Start all does.
            App.Instance.AppEvent[(int)Renbevia.ServerHelp.ModuleId.App].RegistEvent(Global.GUIHelp.EventId.ClickStartAll, (o, e) => CallAll(Global.GUIHelp.EventId.ClickStart));
        }

        private void btn_startAll_Click(object sender, EventArgs e)
        {
            CallAll(Global.GUIHelp.EventId.ClickStart);
        }

        private void btn_stopAll_Click(object sender, EventArgs e)
        {
            CallAll(Global.GUIHelp.EventId.ClickStop);
        }

        /// <summary>
        /// Raises id once per DUT, SubId 0 to DutCount - 1, on the bus slot the tiles listen on.
        /// </summary>
        private void CallAll(Global.GUIHelp.EventId id)
        {
            int count = OptionHelper.Instance.DutCount;
            for (int i = 0; i < count; i++)
            {
                App.Instance.AppEvent[(int)Renbevia.ServerHelp.ModuleId.App].CallEvent
                (
                    this,
                    new AppEventArgs(id, i, EventState.CallEvent, null, null)
                );
            }
        }
    }
}
