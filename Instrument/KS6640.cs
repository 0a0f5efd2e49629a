/*
 * Describes one instrument model as a single InstrumentData entry filled in by the constructor and
 * read back through Data. The constructor sets identity, image path, port count, a default port
 * mapping, and, for the Instr, Socket and HiSlip LAN types, whether each is enabled, its
 * validation pattern, prompt text and default value.
 */
using System.Linq;
using Global.GUIHelp;

namespace Renbevia.Instrument
{
    public class KS6640 : InstrumentInterface
    {
        private InstrumentData[] _instrumentData;

        public InstrumentData[] Data
        {
            get
            {
                // ToArray builds a new array on each read, so replacing or resizing slots in the
                // returned array leaves the stored one unchanged.
                return _instrumentData.ToArray();
            }
        }

        public KS6640()
        {
            _instrumentData = new InstrumentData[1];
            _instrumentData[0] = new InstrumentData();

            _instrumentData[0].Name = "KS6640";
            _instrumentData[0].ImagePath = App.ResPath + "/drawable/icon/Instrument/EXM.png";
            _instrumentData[0].PortCount = 4;
            _instrumentData[0].DefaultPortMapping[0, 0] = 1;
            _instrumentData[0].DefaultPortMapping[0, 1] = 2;
            _instrumentData[0].IpHead = "TCPIP0";
            _instrumentData[0].DllName = "KS6640";
            _instrumentData[0].API = false;

            _instrumentData[0].SubLanData[(int)LanType.Instr].Enable = true;
            _instrumentData[0].SubLanData[(int)LanType.Instr].Regular = "";
            _instrumentData[0].SubLanData[(int)LanType.Instr].Prompt = "";
            _instrumentData[0].SubLanData[(int)LanType.Instr].Default = 0;

            _instrumentData[0].SubLanData[(int)LanType.Socket].Enable = true;
            // The middle digit may be 0 to 3, so 5025, 5125, 5225 and 5325 match, while 5425 or
            // 50255 do not.
            _instrumentData[0].SubLanData[(int)LanType.Socket].Regular = "^5[0-3]25{1}$";
            _instrumentData[0].SubLanData[(int)LanType.Socket].Prompt = "5025,5125,5225,5325";
            _instrumentData[0].SubLanData[(int)LanType.Socket].Default = 5025;

            _instrumentData[0].SubLanData[(int)LanType.HiSlip].Enable = true;
            // Exactly one digit from 0 to 3.
            _instrumentData[0].SubLanData[(int)LanType.HiSlip].Regular = "^[0-3]$";
            _instrumentData[0].SubLanData[(int)LanType.HiSlip].Prompt = "0-3";
            _instrumentData[0].SubLanData[(int)LanType.HiSlip].Default = 0;
        }
    }
}
