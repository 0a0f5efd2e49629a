using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using AppDllHelper;
using Global.GUIHelp;
using Renbevia.ISpLog;

namespace Renbevia.ServerHelp
{
    /// <summary>
    /// Verifies the key files of the SpatLib libraries through the encryption library.
    /// </summary>
    public class AuthenticationHelp
    {
        public static readonly AuthenticationHelp Instance = new AuthenticationHelp();

        private AuthenticationHelp()
        {
        }

        public void Init()
        {
            AppAuthenticationImporter.Import();
        }

        /// <summary>
        /// A refused verification is shown (printed on the command line) and written to the
        /// program log; the caller goes on.
        /// </summary>
        public bool VerifyFiles()
        {
            AppAuthenticationImporter.ENC_RET ret = AppAuthenticationImporter.ENC_VerifyKeyFile(Path.Combine(Application.StartupPath, "App", "SpatLib"), "*.dll");
            if (ret != AppAuthenticationImporter.ENC_RET.ENC_SUCCESS)
            {
                StringBuilder err = new StringBuilder(1024);
                AppAuthenticationImporter.ENC_GetErrMsg(err, 1024);
                App.Instance.Log.WriteLog("Verify files failed: " + err, ISpLogHelper.LogLevel.Fatal);
                if (App.CmdLine)
                {
                    Console.WriteLine("[Report] " + LanguageHelp.GetString("failed_verify"));
                }
                else
                {
                    MessageBox.Show(LanguageHelp.GetString("failed_verify") + "\r\n" + err, "Renbevia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return false;
            }
            return true;
        }
    }
}
