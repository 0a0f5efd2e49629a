namespace Renbevia.Instrument
{
    /// <summary>
    /// One tester model: its name, picture, RF port count, default port mapping (rows Cellular,
    /// WLAN, BT, GPS; 0 = none, n = port n) and, per LanType, how a LAN sub-address is given.
    /// </summary>
    public class InstrumentData
    {
        public class LanData
        {
            public bool Enable;
            public string Regular = string.Empty;
            public string Prompt = string.Empty;
            public uint Default;
        }

        public string Name = string.Empty;
        public string ImagePath = string.Empty;
        public int PortCount;
        public int[,] DefaultPortMapping = new int[4, 8];
        public string IpHead = string.Empty;
        public string DllName = string.Empty;
        public bool API;
        public LanData[] SubLanData = new LanData[] { new LanData(), new LanData(), new LanData(), new LanData() };
    }
}
