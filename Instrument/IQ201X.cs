/*
 * Describes one instrument as a single InstrumentData entry that the constructor fills in and the
 * Data property hands out. The constructor sets its name, image, port layout, connection prefix,
 * library name and instrument sub-LAN settings.
 */
using System.Linq;

namespace Renbevia.Instrument
{
    public class IQ201X:InstrumentInterface
    {
        InstrumentData[] _instrumentData = new InstrumentData[1];
        public InstrumentData[] Data
        {
            // ToArray builds a new array on each read, so replacing elements in the returned array
            // leaves the stored one unchanged.
            get { return _instrumentData.ToArray(); }
        }
        public IQ201X()
        {
            _instrumentData[0] = new InstrumentData();
            _instrumentData[0].Name = "IQ201X";
            _instrumentData[0].ImagePath = Global.GUIHelp.App.ResPath + "/drawable/icon/Instrument/IQ201X.jpg";
            _instrumentData[0].PortCount = 2;
            // Rows 1 to 3 each get the same pair: column 0 is Wifi and column 1 is Wifi24G5G.
            _instrumentData[0].DefaultPortMapping[1, 0] = SubLanTpye.Wifi;
            _instrumentData[0].DefaultPortMapping[1, 1] = SubLanTpye.Wifi24G5G;
            _instrumentData[0].DefaultPortMapping[2, 0] = SubLanTpye.Wifi;
            _instrumentData[0].DefaultPortMapping[2, 1] = SubLanTpye.Wifi24G5G;
            _instrumentData[0].DefaultPortMapping[3, 0] = SubLanTpye.Wifi;
            _instrumentData[0].DefaultPortMapping[3, 1] = SubLanTpye.Wifi24G5G;
            _instrumentData[0].IpHead = "TCPIP";
            _instrumentData[0].DllName = "IQ201X";
            _instrumentData[0].API = true;
            // Of SubLanData, only the Instr entry is set here.
            _instrumentData[0].SubLanData[(int)LanType.Instr].Enable = true;
            _instrumentData[0].SubLanData[(int)LanType.Instr].Regular = "";
            _instrumentData[0].SubLanData[(int)LanType.Instr].Prompt = "";
            _instrumentData[0].SubLanData[(int)LanType.Instr].Default = 0;
        }
    }
}
