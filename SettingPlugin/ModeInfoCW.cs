/*
 * Single shared mode description with no bands, a zero frequency range and one antenna.
 */
namespace SettingPlugin
{
    internal class ModeInfoCW : ModeInfoBase
    {

        private ModeInfoCW()
        {
            _minFreq = 0;
            _maxFreq = 0;
            _antNum = 1;
            _bandInfo = new BandInfo[0];
        }
        internal static readonly ModeInfoCW Instance = new ModeInfoCW();

    }
}
