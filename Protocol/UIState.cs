/*
 * The window states the UI reports: closed, shown, splash hidden.
 */
namespace Renbevia.Protocol
{
    public enum UIState
    {
        Close,
        Show,
        SplashHide,
    }
}
