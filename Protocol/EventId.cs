namespace Renbevia.Protocol
{
    /// <summary>
    /// State reports of the UI to the outside.
    /// </summary>
    public enum EventId
    {
        EvtUiState,
        SplashLoadDone,
    }
}
