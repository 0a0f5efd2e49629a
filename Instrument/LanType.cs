namespace Renbevia.Instrument
{
    /// <summary>
    /// How a tester is reached over LAN; the order is that of InstrumentData.SubLanData.
    /// </summary>
    public enum LanType
    {
        Instr,
        SubInstr,
        Socket,
        HiSlip,
    }
}
