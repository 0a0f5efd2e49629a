namespace Renbevia.Instrument
{
    /// <summary>
    /// The named port values IQ201X writes into its DefaultPortMapping.
    /// </summary>
    public static class SubLanTpye
    {
        public const int Wifi = 1;
        public const int Wifi24G5G = 2;
    }
}
