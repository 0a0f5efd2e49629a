namespace SettingPlugin
{
    /// <summary>
    /// WLAN: the 2.4G and 5G bands, two antennas.
    /// </summary>
    class ModeInfoWLAN : ModeInfoBase
    {
        ModeInfoWLAN()
        {
            // The overall range spans both bands, from the 2.4G lower limit to the 5G upper limit.
            _minFreq = 2400;
            _maxFreq = 5925;
            _antNum = 2;
            // FilterWLAN binds index 0 to its 2.4G box and index 1 to its 5G box.
            _bandInfo = new BandInfo[] {
                new BandInfo(Band.WLAN24G, "2.4G", 2400, 2500, 2400, 2500),
                new BandInfo(Band.WLAN5G, "5G", 5150, 5925, 5150, 5925),
            };
        }
        /// <summary>
        /// Single shared instance; the constructor is private.
        /// </summary>
        internal static readonly ModeInfoWLAN Instance = new ModeInfoWLAN();
        internal enum Band
        {
            WLAN24G,
            WLAN5G,
        }
    }
}
