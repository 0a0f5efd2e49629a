/*
 * Describes one two-port instrument in a single entry that the constructor fills in, and exposes
 * it through Data as a fresh array holding the same entry object.
 */
using System.Linq;
	
namespace Renbevia.Instrument
{
    public class HP8960 : InstrumentInterface
    {        
        private InstrumentData[] _instrumentData;
        /// <summary>
        /// ToArray returns a new array each call, so replacing its elements leaves the stored array
        /// unchanged.
        /// </summary>
        public InstrumentData[] Data { get { return _instrumentData.ToArray(); } }
        public HP8960()
        {
            _instrumentData = new InstrumentData[1];
		    _instrumentData[0] = new InstrumentData();
		    
		    _instrumentData[0].Name						="HP8960";
		    _instrumentData[0].ImagePath				=Global.GUIHelp.App.ResPath + "/drawable/icon/Instrument/8960.jpg";
		    _instrumentData[0].PortCount				=2;
		    // Only row 0 of the default mapping is set, to ports 1 and 2, matching PortCount.
		    _instrumentData[0].DefaultPortMapping[0,0]	=1;
		    _instrumentData[0].DefaultPortMapping[0,1]	=2;
		    _instrumentData[0].IpHead					="TCPIP";
		    _instrumentData[0].DllName					="HP8960";
		    _instrumentData[0].API						=false;
        	_instrumentData[0].SubLanData[(int)LanType.Instr].Enable		=true;
            _instrumentData[0].SubLanData[(int)LanType.Instr].Regular	="";
            _instrumentData[0].SubLanData[(int)LanType.Instr].Prompt		="";
            _instrumentData[0].SubLanData[(int)LanType.Instr].Default	=0;
		}

    }
}
