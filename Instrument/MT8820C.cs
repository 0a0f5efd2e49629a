/*
 * Describes a single instrument of this model to the base class: the constructor fills one
 * InstrumentData entry with its name, image, two ports, default port mapping, TCPIP address
 * prefix, library name and socket port rules, and Data hands callers that entry.
 */
using System.Linq;

namespace Renbevia.Instrument
{
    /// <summary>
    /// MT8820C类
    /// </summary>
    public class MT8820C : InstrumentInterface
    {
        private InstrumentData[] _instrumentData;
        /// <summary>
        /// 获取设备的类型、名称等通用数据。
        /// </summary>
        public InstrumentData[] Data
        {
            // ToArray builds a new array on each call, so a caller that replaces entries in it
            // leaves _instrumentData unchanged.
            get { return _instrumentData.ToArray(); }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public MT8820C()
            : base()
        {

            _instrumentData = new InstrumentData[1];
            _instrumentData[0] = new InstrumentData();
            _instrumentData[0].Name = "MT8820C";
            _instrumentData[0].ImagePath = Global.GUIHelp.App.ResPath + "/drawable/icon/Instrument/MT8820C.jpg";
            _instrumentData[0].PortCount = 2;//端口数
            _instrumentData[0].DefaultPortMapping[0, 0] = 1;
            _instrumentData[0].DefaultPortMapping[0, 1] = 2;
            _instrumentData[0].IpHead = "TCPIP0";//自动识别TCPIP下的地址
            _instrumentData[0].DllName = "MT8820C";
            _instrumentData[0].API = false;
            _instrumentData[0].SubLanData[(int)LanType.Socket].Enable = true; //启用LXI的PORT
            // Anchored at both ends, this accepts only "56001" or "56002"; "56003" and "560012"
            // fail, while the default of 56001 passes.
            _instrumentData[0].SubLanData[(int)LanType.Socket].Regular = @"^5600[1-2]{1}$"; //端口，限制在56001-56002之内
            _instrumentData[0].SubLanData[(int)LanType.Socket].Prompt = @"56001-56002";
            _instrumentData[0].SubLanData[(int)LanType.Socket].Default = 56001; //默认端口号
        }

    };
}
