using System.Data;
using Renbevia.Instrument;

namespace Renbevia.Framework
{
    /// <summary>
    /// The settings of one DUT: its port, power supply and tester, the tester's port mapping
    /// (rows Cellular, WLAN, BT, GPS; 0 = none, n = port n) and its cable loss tables, one per
    /// LOSS_MODE_E (freq, then TX and RX loss of antennas 1 to 8).
    /// </summary>
    public class FrameworkTaskConfig
    {
        public PortType PortType { get; set; }
        public uint PortUsbId { get; set; }
        public string PortUartId { get; set; }
        public uint PortBaudrate { get; set; }

        public DriverType PsDriverType { get; set; }
        public uint PsGpibId { get; set; }
        public uint PsGpibAddr { get; set; }
        public double PsVoltage { get; set; }
        public uint PsIp { get; set; }

        public DriverType InsDriverType { get; set; }
        public uint InsGpibId { get; set; }
        public uint InsGpibAddr { get; set; }
        public uint InsIp { get; set; }
        public LanType InsLanType { get; set; }
        public uint InsSubAddr { get; set; }
        public int[,] InsPortMapping { get; set; }

        public string SuggestVersion { get; set; }
        public string CurrenVersion { get; set; }

        public DataTable[] ArrLoss { get; set; }
    }
}
