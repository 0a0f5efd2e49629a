/*
 * Names two event channels, Common and Runtime, as enum values.
 */
namespace Global.GUIHelp
{
    public enum EventChannel
    {
        Common,
        Runtime,
    }
}
