namespace SettingPlugin
{
    /// <summary>
    /// GPS: the single L1 carrier, one antenna.
    /// </summary>
    class ModeInfoGPS : ModeInfoBase
    {
        ModeInfoGPS()
        {
            // L1 is one carrier, so the overall range is that one frequency.
            _minFreq = 1575.42;
            _maxFreq = 1575.42;
            _antNum = 1;
            _bandInfo = new BandInfo[] {
                new BandInfo(Band.L1, "L1", 1575.42, 1575.42, 1575.42, 1575.42),
            };
        }
        /// <summary>
        /// Single shared instance; FilterGPS binds its one check box to _bandInfo[0].
        /// </summary>
        internal static readonly ModeInfoGPS Instance = new ModeInfoGPS();
        internal enum Band
        {
            L1,
        }
    }
}
