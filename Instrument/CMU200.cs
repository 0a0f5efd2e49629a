/*
 * Describes one instrument entry that the constructor fills with a display name, an image, four
 * ports, a default port mapping and TCPIP connection settings, and that Data exposes as a
 * one-element array.
 */
using System.Linq;
using Global.GUIHelp;

namespace Renbevia.Instrument
{
    public class CMU200 : InstrumentInterface
    { 
        private InstrumentData[] _instrumentData;
        public InstrumentData[] Data
        {
            get
            {
                // ToArray returns a new array on each get, so callers that replace its entries do
                // not change the stored one.
                return _instrumentData.ToArray();
            }
        }
        public CMU200()
        {
            _instrumentData = new InstrumentData[1];
            _instrumentData[0] = new InstrumentData();
            _instrumentData[0].Name = "CMU200";
            // The image path is fixed from App.ResPath when the object is constructed.
            _instrumentData[0].ImagePath = App.ResPath + "/drawable/icon/Instrument/CMU200.jpg";
            _instrumentData[0].PortCount = 4;
            _instrumentData[0].DefaultPortMapping[0, 0] = 2;
            _instrumentData[0].DefaultPortMapping[0, 1] = 3;

            _instrumentData[0].IpHead = "TCPIP";
            _instrumentData[0].DllName = "CMU200";
            _instrumentData[0].API = false;
            // The Instr entry is indexed by the enum value cast to int, so reordering LanType
            // shifts which entry is set.
            _instrumentData[0].SubLanData[(int)LanType.Instr].Enable = true;
            _instrumentData[0].SubLanData[(int)LanType.Instr].Regular = "";
            _instrumentData[0].SubLanData[(int)LanType.Instr].Prompt = "";
            _instrumentData[0].SubLanData[(int)LanType.Instr].Default = 0;
        }
    }
}
