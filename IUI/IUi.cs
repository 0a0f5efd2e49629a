namespace Renbevia.IUI
{
    /// <summary>
    /// A UI plug-in that the main window sets up once at start.
    /// </summary>
    public interface IUi
    {
        void Init();
    }
}
