namespace Renbevia.IUI
{
    /// <summary>
    /// A workspace page of the main window, found by ProHelp through its WorkspaceAttb.
    /// </summary>
    public interface IUiWorkspace : IUi
    {
        WorkspaceAttb Attb { get; set; }
    }
}
