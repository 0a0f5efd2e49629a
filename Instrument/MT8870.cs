namespace Renbevia.Instrument {
	using System.Linq;

	/// <summary>
	/// MT8870 instrument IpInstrument：適用於MT8870直接用TCPIP控制指令，繼承InstrumentInterface
	/// </summary>
	public  class MT8870 : InstrumentInterface {

		/// <summary>
		/// 預設ini設置
		/// </summary>
		private InstrumentData[] _instrumentData;

		/// <summary>
		/// 獲得ini預設設置内容
		/// </summary>
		public InstrumentData[] Data {
            // Returns a copy of the array, so callers replacing elements do not change this
            // instance's defaults; the InstrumentData objects themselves are shared.
            get {
                return _instrumentData.ToArray();
            }
        }

		/// <summary>
		/// MT8870初始化，填充ini預設設置参数
		/// </summary>
		public MT8870() {
			
            // Exactly one data entry describes this instrument.
            _instrumentData = new InstrumentData[1];
            _instrumentData[0] = new InstrumentData();

            //pm na spec info

            _instrumentData[0].Name = "MT8870";
            _instrumentData[0].ImagePath = Global.GUIHelp.App.ResPath + "/drawable/icon/Instrument/MT8870.jpg";
            
            //pm data

            _instrumentData[0].PortCount = 4;

            //pm data include main group(0),sub group(1-n)

            _instrumentData[0].DefaultPortMapping[0, 0] = 1;
            // Main group row 0 maps to ports 1 and 2.
            _instrumentData[0].DefaultPortMapping[0, 1] = 2;

            //pm connect spec info

            _instrumentData[0].IpHead = "TCPIP";
            // Driver library is looked up by this name; API false marks the non-API control path.
            _instrumentData[0].DllName = @"MT8870";
            _instrumentData[0].API     = false;

            //pm common param

			//廠編
            _instrumentData[0].SubLanData[(int)LanType.Instr].Enable = true;
            // Empty Regular and Prompt here, with Default 0.
            _instrumentData[0].SubLanData[(int)LanType.Instr].Regular = "";
            _instrumentData[0].SubLanData[(int)LanType.Instr].Prompt = "";
            _instrumentData[0].SubLanData[(int)LanType.Instr].Default = 0u;

			//port
			_instrumentData[0].SubLanData[(int)LanType.Socket].Enable = true;
			// Accepts exactly 56001 to 56004; Default 56001 satisfies it.
			_instrumentData[0].SubLanData[(int)LanType.Socket].Regular = @"^5600[1-4]{1}$";
			_instrumentData[0].SubLanData[(int)LanType.Socket].Prompt = "56001-56004";
			_instrumentData[0].SubLanData[(int)LanType.Socket].Default = 56001u;
        }

		
	}//end class 
}//end namespace 
