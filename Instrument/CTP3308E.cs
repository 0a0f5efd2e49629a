/*
 * Describes one instrument as a single InstrumentData entry, which the constructor fills in and
 * Data hands out.
 */
using System.Linq;

namespace Renbevia.Instrument
{
    public class CTP3308E : InstrumentInterface
    {
        private InstrumentData[] _instrumentData;
        /// <summary>
        /// ToArray builds a new array on every read, so replacing an element of the returned array
        /// leaves _instrumentData unchanged.
        /// </summary>
        public InstrumentData[] Data { get { return _instrumentData.ToArray(); } }
        public CTP3308E()
        {
            _instrumentData = new InstrumentData[1];
            _instrumentData[0] = new InstrumentData();
            _instrumentData[0].Name = "CTP3308E";
            _instrumentData[0].ImagePath = Global.GUIHelp.App.ResPath + "/drawable/icon/Instrument/CTP3308E.jpg";
            _instrumentData[0].PortCount = 4;
            _instrumentData[0].DefaultPortMapping[0, 0] = 1;
            _instrumentData[0].DefaultPortMapping[0, 1] = 3;
            _instrumentData[0].IpHead = "TCPIP";
            _instrumentData[0].DllName = "CTP3308E";
            _instrumentData[0].API = false;

            _instrumentData[0].SubLanData[(int)LanType.SubInstr].Enable = true;
            // The anchored pattern accepts exactly one character, 0 or 1, which matches the prompt
            // text; the default of 0 lies within that range.
            _instrumentData[0].SubLanData[(int)LanType.SubInstr].Regular = "^[0-1]{1}$";
            _instrumentData[0].SubLanData[(int)LanType.SubInstr].Prompt = "0-1";
            _instrumentData[0].SubLanData[(int)LanType.SubInstr].Default = 0;
        }
    }
}
