/*
 * How a DUT slot's port connects; InitData defaults to USB.
 */
namespace Renbevia.Framework
{
    public enum PortType
    {
        USB,
        UART,
    }
}
