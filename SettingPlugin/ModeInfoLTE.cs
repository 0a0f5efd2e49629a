namespace SettingPlugin
{
    internal class ModeInfoLTE : ModeInfoBase
    {
        /// <summary>
        /// The single shared instance. The constructor is private, so this is the only object of
        /// the class, and it is built when the type is first initialized.
        /// </summary>
        internal static readonly ModeInfoLTE Instance = new ModeInfoLTE();
        /// <summary>
        /// Member values count positions in the band table, not LTE band numbers. Numbers such as
        /// 15, 16 and 27 have no member.
        /// </summary>
        internal enum Band
        {
            /// <summary>
            /// The count starts at zero and each later member is one higher, so Band14 is 13 and
            /// Band17 is 14.
            /// </summary>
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
            Band17,
            Band18,
            Band19,
            Band20,
            Band21,
            Band22,
            Band23,
            Band24,
            Band25,
            Band26,
            Band28,
            /// <summary>
            /// Band66 comes right after Band28 rather than in numeric order, so its value is 25 and
            /// Band33 moves to 26. Moving it here means reordering the table below to match.
            /// </summary>
            Band66,
            Band33,
            Band34,
            Band35,
            Band36,
            Band37,
            Band38,
            Band39,
            Band40,
            Band41,
            Band42,
            Band43,
            Band61,
            Band62,
        }

        /// <summary>
        /// Fills the frequency range and band table inherited from ModeInfoBase. It runs only once,
        /// for Instance.
        /// </summary>
        private ModeInfoLTE()
        {
            // The overall range in MHz. The bottom value 699 equals Band12's lower limit and the top
            // value 3800 equals Band43's upper limit.
            _minFreq = 699;
            _maxFreq = 3800;
            _antNum = 4;
            // The 39 entries are listed in the same order as the 39 Band members, so an entry's
            // array index equals its member's numeric value. Each entry holds the member, a
            // display label and two pairs of MHz limits. In Band13, Band14, Band20 and Band24, the
            // second pair lies below the first. From Band33 onward, both pairs in an entry are the
            // same.
            _bandInfo = new BandInfo[]
             {
                 new BandInfo ( Band.Band1, "1" ,1920,1980,2110,2170),
                 new BandInfo ( Band.Band2, "2" ,1850,1910,1930,1990),
                 new BandInfo ( Band.Band3, "3" ,1710,1785,1805,1880),
                 new BandInfo ( Band.Band4, "4" ,1710,1755,2110,2155),
                 new BandInfo ( Band.Band5, "5" ,824,849,869,894),
                 new BandInfo ( Band.Band6, "6" ,830,840,875,885),
                 new BandInfo ( Band.Band7, "7" ,2500,2570,2620,2690),
                 new BandInfo ( Band.Band8, "8" ,880,915,925,960),
                 new BandInfo ( Band.Band9, "9" ,1749.9,1784.9,1844.9,1879.9),
                 new BandInfo ( Band.Band10, "10" ,1710,1770,2110,2170),
                 new BandInfo ( Band.Band11, "11" ,1427.9,1447.9,1475.9,1495.9),
                 new BandInfo ( Band.Band12, "12" ,699,716,729,746),
                 new BandInfo ( Band.Band13, "13" ,777,787,746,756),
                 new BandInfo ( Band.Band14, "14" ,788,798,758,768),
                 new BandInfo ( Band.Band17, "17" ,704,716,734,746),
                 new BandInfo ( Band.Band18, "18" ,815,830,860,875),
                 new BandInfo ( Band.Band19, "19" ,830,845,875,890),
                 new BandInfo ( Band.Band20, "20" ,832,862,791,821),
                 new BandInfo ( Band.Band21, "21" ,1447.9,1462.9,1495.9,1510.9),
                 new BandInfo ( Band.Band22, "22" ,3410,3490,3510,3590),
                 new BandInfo ( Band.Band23, "23" ,2000,2020,2180,2200),
                 new BandInfo ( Band.Band24, "24" ,1626.5,1660.5,1525,1559),
                 new BandInfo ( Band.Band25, "25" ,1850,1915,1930,1995),
                 new BandInfo ( Band.Band26, "26" ,814,849,859,894),
                 new BandInfo ( Band.Band28, "28" ,703,748,758,803),
                 new BandInfo ( Band.Band66, "66" ,1710,1780,2110,2200),
                 new BandInfo ( Band.Band33, "33" ,1900,1920,1900,1920),
                 new BandInfo ( Band.Band34, "34" ,2010,2025,2010,2025),
                 new BandInfo ( Band.Band35, "35" ,1850,1910,1850,1910),
                 new BandInfo ( Band.Band36, "36" ,1930,1990,1930,1990),
                 new BandInfo ( Band.Band37, "37" ,1910,1930,1910,1930),
                 new BandInfo ( Band.Band38, "38" ,2570,2620,2570,2620),
                 new BandInfo ( Band.Band39, "39" ,1880,1920,1880,1920),
                 new BandInfo ( Band.Band40, "40" ,2300,2400,2300,2400),
                 new BandInfo ( Band.Band41, "41" ,2496,2690,2496,2690),
                 new BandInfo ( Band.Band42, "42" ,3400,3600,3400,3600),
                 new BandInfo ( Band.Band43, "43" ,3600,3800,3600,3800),
                 new BandInfo ( Band.Band61, "61" ,1447,1467,1447,1467),
                 new BandInfo ( Band.Band62, "62" ,1785,1805,1785,1805),
             };
        }
    }
}
