using System;

namespace Renbevia.IUI
{
    /// <summary>
    /// Marks a workspace page: its ID (the title bar's buttons switch pages by it), name key,
    /// version and icon file under drawable\icon.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class WorkspaceAttb : Attribute
    {
        public int ID { get; private set; }

        public string Name { get; private set; }

        public string Version { get; private set; }

        public string Icon { get; private set; }

        public WorkspaceAttb(int id, string name, string version, string icon)
        {
            ID = id;
            Name = name;
            Version = version;
            Icon = icon;
        }
    }
}
