/*
 * Describes a single four-port instrument model reached over TCP/IP: the constructor fills one
 * InstrumentData entry, and Data hands it out.
 */
using System.Linq;

namespace Renbevia.Instrument
{
	public class CTP3308C : InstrumentInterface
	{
		private InstrumentData[] _instrumentData;
		public InstrumentData[] Data
		{
			get
			{
				// ToArray builds a new array on each call, so replacing elements of the returned
				// array leaves _instrumentData unchanged.
				return _instrumentData.ToArray();
			}
		}
		public CTP3308C()
		{
			_instrumentData = new InstrumentData[1];
			_instrumentData[0] = new InstrumentData();
			_instrumentData[0].Name = "CTP3308C";
			_instrumentData[0].ImagePath = Global.GUIHelp.App.ResPath + "/drawable/icon/Instrument/CTP3308C.jpg";
			_instrumentData[0].PortCount = 4;
			_instrumentData[0].DefaultPortMapping[0, 0] = 1;
			_instrumentData[0].DefaultPortMapping[0, 1] = 3;
			_instrumentData[0].IpHead = "TCPIP";
			_instrumentData[0].DllName = "CTP3308C";
			_instrumentData[0].API = false;
			_instrumentData[0].SubLanData[(int)LanType.SubInstr].Enable = true;
			// The pattern accepts exactly one character, 0 or 1: "1" passes, while "2" or "01"
			// fail.
			_instrumentData[0].SubLanData[(int)LanType.SubInstr].Regular = "^[0-1]{1}$";
			_instrumentData[0].SubLanData[(int)LanType.SubInstr].Prompt = "0-1";
			_instrumentData[0].SubLanData[(int)LanType.SubInstr].Default = 0;
		}
	}
}
