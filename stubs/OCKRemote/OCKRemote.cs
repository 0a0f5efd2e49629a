// Stand-in for the OCK remote library: the link to an outside automation host that drives the
// station when SystemConfig.ini sets [OCK] Remote=1. That host is not rebuilt here, so the link
// only reports in the program log that no OCK host is connected.
using Global.GUIHelp;
using Renbevia.ISpLog;

namespace OCKRemote
{
    public class OCKRemote
    {
        private static readonly OCKRemote _instance = new OCKRemote();

        public static OCKRemote Instance()
        {
            return _instance;
        }

        public void init()
        {
            App.Instance.Log.WriteLog("OCK remote: no OCK host is connected to this station.", ISpLogHelper.LogLevel.Attention);
        }
    }
}
