namespace Renbevia.Framework
{
    /// <summary>
    /// One test item that the framework reported for a DUT (CALLBACKDATA_TEST_ITEM), as the
    /// test-item grid shows it.
    /// </summary>
    public class UIITem
    {
        public string Name;
        public string Band;
        public int Channel;
        public string Condition;
        public double lower;
        public double value;
        public double upper;
        public string Unit;
        public bool result;
    }
}
