namespace Renbevia.ServerHelp
{
    /// <summary>
    /// Error codes of the station itself (see UI/_res/ErrorRepair.xml).
    /// </summary>
    public enum ErrorCodeDefinition : uint
    {
        DUT_INIT_FAIL = 0xFFFFFFFE,
    }
}
