// Stand-in for the link to the factory's MES client, an outside program (App/MES/AldetixMes.exe
// with its settings in AldetixMes.ini) that is not here. It is active only when an MES address is
// set and the client is installed; login and upload run the client, and the sequence it chose is
// read from its settings.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Renbevia.Option;

namespace Renbevia.ServerHelp
{
    public class MesHelper
    {
        public static readonly MesHelper Instance = new MesHelper();

        private string _folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App", "MES");

        public bool IsActived { get; private set; }

        /// <summary>
        /// The sequence that the MES client chose, after GetSeqPath.
        /// </summary>
        public string SeqPath { get; private set; }

        private MesHelper()
        {
        }

        public void Init()
        {
            IsActived = !string.IsNullOrEmpty(OptionHelper.Instance.MesAddress) && File.Exists(Path.Combine(_folder, "AldetixMes.exe"));
        }

        public void Release()
        {
            IsActived = false;
        }

        /// <summary>
        /// Reads the SeqPath that the client wrote into its settings; false when it wrote none.
        /// </summary>
        public bool GetSeqPath()
        {
            string ini = Path.Combine(_folder, "AldetixMes.ini");
            string line = File.Exists(ini) ? File.ReadAllLines(ini).FirstOrDefault(l => l.Trim().StartsWith("SeqPath=", StringComparison.OrdinalIgnoreCase)) : null;
            SeqPath = line == null ? string.Empty : line.Substring(line.IndexOf('=') + 1).Trim();
            return SeqPath.Length != 0;
        }

        /// <summary>
        /// Runs the client's login and waits for it; true when the operator logged in.
        /// </summary>
        public bool LaunchLoginProcess()
        {
            using (Process login = Process.Start(Path.Combine(_folder, "AldetixMes.exe"), "login"))
            {
                login.WaitForExit();
                return login.ExitCode == 0;
            }
        }

        /// <summary>
        /// Starts the client's upload of the test results.
        /// </summary>
        public void LanuchUploadProcess()
        {
            Process.Start(Path.Combine(_folder, "AldetixMes.exe"), "upload");
        }
    }
}
