/*
 * Loads the SpatLib libraries from App\SpatLib under the startup folder, passing the application
 * log's handle, and frees them later. Release acts only after an Init whose load returned true,
 * then clears the flag, so a repeated Release does nothing.
 */
using System.IO;
using System.Windows.Forms;
using AppDllHelper;

namespace Renbevia.ServerHelp
{
    /// <summary>
    /// Loads the SpatLib test libraries of App\SpatLib through the SpatLib manager.
    /// </summary>
    public class SpatlibHelp
    {
        public static readonly SpatlibHelp Instance = new SpatlibHelp();

        private bool _loaded;

        private SpatlibHelp()
        {
        }

        public void Init()
        {
            AppSpatLibImporter.Import();
            _loaded = AppSpatLibImporter.SP_LoadSpatLib(Path.Combine(Application.StartupPath, "App", "SpatLib"), Global.GUIHelp.App.Instance.Log.Handle);
        }

        public void Release()
        {
            if (_loaded)
            {
                // Undoes Init in reverse order: the libraries are freed before the importer is
                // released.
                AppSpatLibImporter.SP_FreeSpatLib();
                AppSpatLibImporter.Release();
                _loaded = false;
            }
        }
    }
}
