namespace SettingPlugin
{
    /// <summary>
    /// WCDMA (UTRA FDD) bands 1 to 14, 19, 20 and 21, two antennas.
    /// </summary>
    internal class ModeInfoWCDMA : ModeInfoBase
    {
        /// <summary>
        /// The single shared table; the constructor is private.
        /// </summary>
        internal static readonly ModeInfoWCDMA Instance = new ModeInfoWCDMA();
        /// <summary>
        /// Members are numbered by position, not by band number: Band19 is 14. FilterWCDMA binds
        /// its check boxes by these positions, so keep the enum, the table and the filter in the
        /// same order.
        /// </summary>
        internal enum Band
        {
            Band1 = 0,
            Band2,
            Band3,
            Band4,
            Band5,
            Band6,
            Band7,
            Band8,
            Band9,
            Band10,
            Band11,
            Band12,
            Band13,
            Band14,
            Band19,
            Band20,
            Band21,
        }

        private ModeInfoWCDMA()
        {
            // The overall range in MHz, from Band12's uplink start to Band7's downlink end.
            _minFreq = 699;
            _maxFreq = 2690;
            _antNum = 2;
            // Each entry holds the enum member, the label, the uplink pair and the downlink pair
            // in MHz (3GPP TS 25.101). Bands 13, 14 and 20 have their downlink below the uplink.
            _bandInfo = new BandInfo[]
            {
                new BandInfo(Band.Band1, "1", 1920, 1980, 2110, 2170),
                new BandInfo(Band.Band2, "2", 1850, 1910, 1930, 1990),
                new BandInfo(Band.Band3, "3", 1710, 1785, 1805, 1880),
                new BandInfo(Band.Band4, "4", 1710, 1755, 2110, 2155),
                new BandInfo(Band.Band5, "5", 824, 849, 869, 894),
                new BandInfo(Band.Band6, "6", 830, 840, 875, 885),
                new BandInfo(Band.Band7, "7", 2500, 2570, 2620, 2690),
                new BandInfo(Band.Band8, "8", 880, 915, 925, 960),
                new BandInfo(Band.Band9, "9", 1749.9, 1784.9, 1844.9, 1879.9),
                new BandInfo(Band.Band10, "10", 1710, 1770, 2110, 2170),
                new BandInfo(Band.Band11, "11", 1427.9, 1447.9, 1475.9, 1495.9),
                new BandInfo(Band.Band12, "12", 699, 716, 729, 746),
                new BandInfo(Band.Band13, "13", 777, 787, 746, 756),
                new BandInfo(Band.Band14, "14", 788, 798, 758, 768),
                new BandInfo(Band.Band19, "19", 830, 845, 875, 890),
                new BandInfo(Band.Band20, "20", 832, 862, 791, 821),
                new BandInfo(Band.Band21, "21", 1447.9, 1462.9, 1495.9, 1510.9),
            };
        }
    }
}
