using System;
using System.IO;
using Global.GUIHelp;

namespace Renbevia.Remote
{
    /// <summary>
    /// The command-line runner: it marks the run as one from the command line, opens the options,
    /// hands its arguments to RemoteCenter and, when that says to run, starts the program as
    /// Renbevia.exe does; the program's returnValue is its exit code.
    /// </summary>
    public static class RemoteStart
    {
        [STAThread]
        public static int Main(string[] args)
        {
            string msg = string.Empty;
            App.CmdLine = Renbevia.Option.OptionHelper.Instance.CmdLine = true;
            Renbevia.Option.OptionHelper.Instance.Init(ref msg);
            if (RemoteCenter.Instance.Init(args))
            {
                AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Renbevia.exe"), args);
            }

            object value;
            return App.GlobalInfo.TryGetValue("returnValue", out value) ? unchecked((int)Convert.ToUInt32(value)) : 0;
        }
    }
}
