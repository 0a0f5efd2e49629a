/*
 * Describes one mode as a single shared object: the private constructor fills the inherited
 * frequency limits, antenna count and band table, and Instance holds the only instance. Each table
 * entry pairs a Band member with its number as text and four numeric limits.
 */
using static SettingPlugin.ModeInfoBase;

namespace SettingPlugin
{
    class ModeInfoNR : ModeInfoBase
    {
        private ModeInfoNR()
        {
            // 617 and 5000 equal the smallest nonzero and the largest limits in the table below
            // (N71's 617 and N79's 5000).
            _minFreq = 617;
            _maxFreq = 5000;
            _antNum = 8;

            // Entries follow the order of Band, so N1 sits at index 0 and N86 at index 26,
            // matching each member's integer value; a band added to only one of the two lists
            // breaks that match. A pair of zeros leaves one of an entry's two ranges empty, as in
            // N75 and N80.
            _bandInfo = new BandInfo[]
            {
                new BandInfo(Band.N1,"1",1920,1980,2110,2170),
                new BandInfo(Band.N2,"2",1850,1910,1930,1990),
                new BandInfo(Band.N3,"3",1710,1785,1805,1880),
                new BandInfo(Band.N5,"5",824,849,869,894),
                new BandInfo(Band.N7,"7",2500,2570,2620,2690),
                new BandInfo(Band.N8,"8",880,915,925,960),
                new BandInfo(Band.N20,"20",832,862,791,821),
                new BandInfo(Band.N28,"28",703,748,758,803),
                new BandInfo(Band.N38,"38",2570,2620,2570,2620),
                new BandInfo(Band.N41,"41",2496,2690,2496,2690),
                new BandInfo(Band.N50,"50",1432,1517,1432,1517),
                new BandInfo(Band.N51,"51",1427,1432,1427,1432),
                new BandInfo(Band.N66,"66",1710,1780,2110,2200),
                new BandInfo(Band.N70,"70",1695,1710,1995,2020),
                new BandInfo(Band.N71,"71",663,698,617,652),
                new BandInfo(Band.N74,"74",1427,1470,1475,1518),
                new BandInfo(Band.N75,"75",0,0,1432,1517),
                new BandInfo(Band.N76,"76",0,0,1427,1432),
                new BandInfo(Band.N77,"77",3300,4200,3300,4200),
                new BandInfo(Band.N78,"78",3300,3800,3300,3800),
                new BandInfo(Band.N79,"79",4400,5000,4400,5000),
                new BandInfo(Band.N80,"80",1710,1785,0,0),
                new BandInfo(Band.N81,"81",880,915,0,0),
                new BandInfo(Band.N82,"82",832,862,0,0),
                new BandInfo(Band.N83,"83",703,748,0,0),
                new BandInfo(Band.N84,"84",1920,1980,0,0),
                new BandInfo(Band.N86,"86",1710,1780,0,0),
            };
        }

        /// <summary>
        /// Built once when the type initializes; because the constructor is private, this is the
        /// only instance.
        /// </summary>
        internal static readonly ModeInfoNR Instance = new ModeInfoNR();

        internal enum Band
        {
            N1,
            N2,
            N3,
            N5,
            N7,
            N8,
            N20,
            N28,
            N38,
            N41,
            N50,
            N51,
            N66,
            N70,
            N71,
            N74,
            N75,
            N76,
            N77,
            N78,
            N79,
            N80,
            N81,
            N82,
            N83,
            N84,
            N86
        }
    }
}
