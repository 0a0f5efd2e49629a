/*
 * Describes one instrument model as a single-entry InstrumentData array, which the constructor
 * fills in once and Data hands out.
 */
using System.Linq;
using Global.GUIHelp;

namespace Renbevia.Instrument
    {
    public class WT208 : InstrumentInterface
        {
        private InstrumentData[] _instrumentData;
        /// <summary>
        /// LINQ ToArray builds a new array on every read, so a caller that replaces or nulls an
        /// entry leaves the stored array unchanged.
        /// </summary>
        public InstrumentData[] Data => _instrumentData.ToArray();

        public WT208()
            {
            // Exactly one entry is created, so Data always has length 1.
            _instrumentData = new InstrumentData[1];
            _instrumentData[0] = new InstrumentData();
            _instrumentData[0].Name = "WT208";
            _instrumentData[0].ImagePath = App.ResPath + "/drawable/icon/Instrument/wt208.jpg";
            _instrumentData[0].PortCount = 4;
            // Rows 1 to 3 each get 1 and 2 in columns 0 and 1, while row 0 keeps whatever the
            // mapping starts with.
            _instrumentData[0].DefaultPortMapping[1, 0] = 1;
            _instrumentData[0].DefaultPortMapping[1, 1] = 2;
            _instrumentData[0].DefaultPortMapping[2, 0] = 1;
            _instrumentData[0].DefaultPortMapping[2, 1] = 2;
            _instrumentData[0].DefaultPortMapping[3, 0] = 1;
            _instrumentData[0].DefaultPortMapping[3, 1] = 2;
            _instrumentData[0].IpHead = "TCPIP";
            _instrumentData[0].DllName = "WT208";
            _instrumentData[0].API = true;
            // Only the Instr entry of SubLanData is set up here.
            _instrumentData[0].SubLanData[(int)LanType.Instr].Enable = true;
            _instrumentData[0].SubLanData[(int)LanType.Instr].Regular = "";
            _instrumentData[0].SubLanData[(int)LanType.Instr].Prompt = "";
            _instrumentData[0].SubLanData[(int)LanType.Instr].Default = 0x0000;
            }

        }

    }
