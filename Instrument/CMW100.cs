/*
 * Builds one fixed instrument description at construction: the name, an image path under the app's
 * resource folder, 8 ports, a default port mapping, a TCPIP address prefix, a library name, and
 * the instrument LAN settings. Data exposes that single-entry array to callers.
 */
using System.Linq;
using Global;
using Renbevia.Instrument;

namespace Renbevia.Instrument
{ 
    public class CMW100 : InstrumentInterface
    {
        private InstrumentData[] _instrumentData;
        public InstrumentData[] Data
        {
            get
            {
                // ToArray returns a new array on each call, so replacing its elements leaves the
                // stored array unchanged.
                return _instrumentData.ToArray();
            }
        }
        public CMW100()
        {
            _instrumentData = new InstrumentData[1];
            _instrumentData[0] = new InstrumentData();
            _instrumentData[0].Name = "CMW100";
            _instrumentData[0].ImagePath = Global.GUIHelp.App.ResPath + "/drawable/icon/Instrument/CMW100.jpg";
            _instrumentData[0].PortCount = 8;
            _instrumentData[0].DefaultPortMapping[0, 0] = 1;
            _instrumentData[0].DefaultPortMapping[0, 1] = 2;

            _instrumentData[0].IpHead = "TCPIP";
            _instrumentData[0].DllName = "CMW100";

            _instrumentData[0].API = false;
            // Only the Instr entry of SubLanData is set here.
            _instrumentData[0].SubLanData[(int)LanType.Instr].Enable = true;
            _instrumentData[0].SubLanData[(int)LanType.Instr].Regular = "";
            _instrumentData[0].SubLanData[(int)LanType.Instr].Prompt = "";
            _instrumentData[0].SubLanData[(int)LanType.Instr].Default = 0;
        }
    }
}
