/*
 * Holds the fixed TD mode settings in one shared instance with one antenna and two bands, BandA
 * and BandF.
 */
namespace SettingPlugin
{
    class ModeInfoTD : ModeInfoBase
    {
        ModeInfoTD()
        {
            // The overall range runs from BandF's lower limit to BandA's upper limit.
            _minFreq = 1880.8;
            _maxFreq = 2024.2;
            _antNum = 1;
            _bandInfo = new BandInfo[] {
                new BandInfo(Band.BandA, "BandA", 2010.8,2024.2, 2010.8, 2024.2),
                new BandInfo(Band.BandF,"BandF",1880.8,1919.2, 1880.8,1919.2),
            };
        }
        internal static readonly ModeInfoTD Instance = new ModeInfoTD();
        internal enum Band
        {
            BandA,
            BandF,
        }
    }
}
