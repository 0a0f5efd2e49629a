/*
 * Describes one instrument model as a single InstrumentData entry filled in by the constructor.
 * Data hands callers a new array on each read, so replacing an element in it does not alter the
 * stored entry.
 */
using System.Linq;
using Global;
using Global.GUIHelp;

namespace Renbevia.Instrument
{
    public class IQxelM:InstrumentInterface
    {
        private InstrumentData[] _instrumentData;
        public InstrumentData[] Data
        {
            get
            {
                return _instrumentData.ToArray();
            }
        }

        public IQxelM()
        {
            _instrumentData = new InstrumentData[1];
            _instrumentData[0] = new InstrumentData();
         
            _instrumentData[0].Name = "IQxel-M";
            _instrumentData[0].ImagePath = App.ResPath + "/drawable/icon/Instrument/iqxel-m.jpg";
            _instrumentData[0].PortCount = 4;
            // Rows 1 to 3 of DefaultPortMapping each get 1 in column 0 and 2 in column 1; row 0 is
            // not set here.
            _instrumentData[0].DefaultPortMapping[1, 0] = 1;
            _instrumentData[0].DefaultPortMapping[1, 1] = 2;
            _instrumentData[0].DefaultPortMapping[2, 0] = 1;
            _instrumentData[0].DefaultPortMapping[2, 1] = 2;
            _instrumentData[0].DefaultPortMapping[3, 0] = 1;
            _instrumentData[0].DefaultPortMapping[3, 1] = 2;

            _instrumentData[0].IpHead = "TCPIP";
            _instrumentData[0].DllName = "IQXel";
            _instrumentData[0].API = true;

            // Only the LanType.Instr entry of SubLanData is configured; every other entry keeps
            // what InstrumentData starts it with.
            _instrumentData[0].SubLanData[(int)LanType.Instr].Enable = true;
            _instrumentData[0].SubLanData[(int)LanType.Instr].Regular = "";
            _instrumentData[0].SubLanData[(int)LanType.Instr].Prompt = "";
            _instrumentData[0].SubLanData[(int)LanType.Instr].Default = 0;
        }
    }
}
