namespace Renbevia.Framework
{
    /// <summary>
    /// How a power supply or tester is driven; the order is that of the rows' driver lists.
    /// </summary>
    public enum DriverType
    {
        GpibNi,
        GpibVisa,
        LAN,
        Dummy,
    }
}
