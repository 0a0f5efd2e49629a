/*
 * Holds the fixed BT mode settings in one shared instance: frequency limits 2402 to 2480, two
 * antennas and one band.
 */
namespace SettingPlugin
{
    class ModeInfoBT : ModeInfoBase
    {
        internal string[] defLoss = new string[]  { };
        ModeInfoBT()
        {
            _minFreq = 2402;
            _maxFreq = 2480;
            _antNum = 2;
            // The single band's limits equal the overall range.
            _bandInfo = new BandInfo[] {
                new BandInfo(Band.BT24G,"2.4G",2402,2480, 2402, 2480),
            };
        }
        internal static readonly ModeInfoBT Instance = new ModeInfoBT();
        internal enum Band
        {
            BT24G,
        }
    }
}
