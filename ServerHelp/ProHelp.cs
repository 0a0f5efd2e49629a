using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Renbevia.IUI;

namespace Renbevia.ServerHelp
{
    /// <summary>
    /// Finds the program's UI plug-ins: the workspace pages (IUiWorkspace with a WorkspaceAttb),
    /// in the order of their IDs, and the settings plug-in (the IUi that is not a page).
    /// </summary>
    public class ProHelp
    {
        public static readonly ProHelp Instance = new ProHelp();

        private List<IUiWorkspace> _plugins = new List<IUiWorkspace>();

        public IEnumerable<IUiWorkspace> Plugins { get { return _plugins; } }

        public object PluginUiSetting { get; private set; }

        private ProHelp()
        {
        }

        public void Init()
        {
            _plugins.Clear();
            foreach (Type type in Assembly.GetExecutingAssembly().GetTypes().Where(t => typeof(IUi).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract))
            {
                WorkspaceAttb attb = type.GetCustomAttribute<WorkspaceAttb>();
                if (attb != null)
                {
                    IUiWorkspace page = (IUiWorkspace)Activator.CreateInstance(type);
                    page.Attb = attb;
                    _plugins.Add(page);
                }
                else if (!typeof(IUiWorkspace).IsAssignableFrom(type))
                {
                    PluginUiSetting = Activator.CreateInstance(type);
                }
            }
            _plugins.Sort((a, b) => a.Attb.ID.CompareTo(b.Attb.ID));
        }
    }
}
