/*
 * Checks that raising the log level mid-run hides the lower lines: the program writes inside a
 * fresh domain, then the test reads the one Framework log file for the day.
 */
using System;
using System.IO;
using AppDllHelper;
using Global.GUIHelp;
using Renbevia.ISpLog;
using Renbevia.Option;
using Xunit;

namespace Renbevia.Tests
{
    public class LogTests
    {
        public class LogProbe : MarshalByRefObject
        {
            /// <summary>
            /// Initialises the options and points their log path into the install before App
            /// starts.
            /// </summary>
            public void WriteThenRaiseLevel(string logPath)
            {
                string msg = string.Empty;
                Assert.True(OptionHelper.Instance.Init(ref msg), msg);
                OptionHelper.Instance.LogPath = logPath;
                App.Instance.Init();
                App.Instance.Log.WriteLog("shown at info", ISpLogHelper.LogLevel.Info);
                // From here only Warn and above are kept, so the second Info line drops while the
                // Fatal line stays.
                ISpLogHelper.Level = AppISpLogImporter.LogLevel.SPLOGLV_WARN;
                App.Instance.Log.WriteLog("hidden at info", ISpLogHelper.LogLevel.Info);
                App.Instance.Log.WriteLog("shown at fatal", ISpLogHelper.LogLevel.Fatal);
                App.Instance.Release();
            }
        }

        [Fact]
        public void TheProgramLogKeepsTheLinesAtOrAboveTheLevel()
        {
            string dir = Install.New(4);
            string logPath = Path.Combine(dir, "logs");
            Install.Run<LogProbe>(dir, probe => probe.WriteThenRaiseLevel(logPath));

            string day = DateTime.Now.ToString("yyyy_MM_dd");
            // Files sit under Log in a folder named for the day as yyyy_MM_dd, and exactly one may
            // match.
            string[] files = Directory.GetFiles(Path.Combine(logPath, "Log", day), "Framework_" + day + "_*.Log");
            string text = File.ReadAllText(Assert.Single(files));
            Assert.Contains("shown at info", text);
            Assert.Contains("shown at fatal", text);
            Assert.DoesNotContain("hidden at info", text);
        }
    }
}
