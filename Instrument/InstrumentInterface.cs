namespace Renbevia.Instrument
{
    /// <summary>
    /// A tester model: the program finds every class that implements it and offers the models it
    /// describes.
    /// </summary>
    public interface InstrumentInterface
    {
        InstrumentData[] Data { get; }
    }
}
