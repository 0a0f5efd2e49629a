/*
 * Covers the remote runner in two ways: RemoteCenter.Init called inside a fresh domain with its
 * console output captured, and RenbeviaRemote.exe started under mono in a copied install, with its
 * output, files and exit code checked. Init's reply shows which arguments it accepts. The runs
 * cover loss export and import through JSON, a passing sequence and a failing one.
 */
using System;
using System.Diagnostics;
using System.IO;
using Newtonsoft.Json.Linq;
using Renbevia.Remote;
using Xunit;

namespace Renbevia.Tests
{
    /// <summary>
    /// The command-line runner, RenbeviaRemote.exe, and its RemoteCenter.
    /// </summary>
    public class RemoteTests
    {
        public class RemoteProbe : MarshalByRefObject
        {
            /// <summary>
            /// RemoteCenter.Init on args: whether to run, then what it printed.
            /// </summary>
            public string Init(params string[] args)
            {
                // Console output is redirected before Init, so anything it prints lands in the
                // reply after the True or False.
                StringWriter output = new StringWriter();
                Console.SetOut(output);
                return RemoteCenter.Instance.Init(args) + " " + output;
            }
        }

        /// <summary>
        /// Reads all of standard output before waiting, so a full pipe cannot stall the runner; it
        /// gets two minutes to exit.
        /// </summary>
        private static string Run(string dir, string arguments, out int exitCode)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "RenbeviaRemote.exe " + arguments)
            {
                WorkingDirectory = dir,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            using (Process runner = Process.Start(info))
            {
                string output = runner.StandardOutput.ReadToEnd();
                Assert.True(runner.WaitForExit(120000));
                exitCode = runner.ExitCode;
                return output;
            }
        }

        [Fact]
        public void InitRefusesHelpAMissingProjectAndABadCountAndTakesAValidRun()
        {
            string dir = Install.New(4);
            string seq = Path.Combine(dir, "Project", "demo.seq");
            // Help is refused, with output that begins with -help.
            Install.Run<RemoteProbe>(dir, probe => Assert.StartsWith("False -help", probe.Init("-help")));
            Install.Run<RemoteProbe>(dir, probe => Assert.Equal("False there is no 'project' param" + Environment.NewLine, probe.Init("-count", "2")));
            // A project file that does not exist is refused without any output.
            Install.Run<RemoteProbe>(dir, probe => Assert.Equal("False ", probe.Init("-project", Path.Combine(dir, "none.seq"))));
            Install.Run<RemoteProbe>(dir, probe => Assert.Equal("False convert '-count' param  to int fail" + Environment.NewLine, probe.Init("-project", seq, "-count", "two")));
            // A valid project and count are accepted and nothing is printed.
            Install.Run<RemoteProbe>(dir, probe => Assert.Equal("True ", probe.Init("-project", seq, "-count", "2")));
        }

        [Fact]
        public void LossExportThenImportThroughJsonGivesTheSameTables()
        {
            string dir = Install.New(4);
            string exported = Path.Combine(dir, "loss.json");
            string edited = Path.Combine(dir, "edited.json");
            int exitCode;
            Run(dir, "-le " + exported, out exitCode);
            JObject loss = JObject.Parse(File.ReadAllText(exported));
            // One loss value is changed, so the later export can only match if the import stored
            // it.
            loss["Loss"]["LTE"][0][2] = 9.5;
            File.WriteAllText(edited, loss.ToString());

            Run(dir, "-li " + edited, out exitCode);
            // Exit codes are not checked here; the result is judged by the files alone.
            Run(dir, "-le " + exported, out exitCode);
            Assert.True(JToken.DeepEquals(loss, JObject.Parse(File.ReadAllText(exported))));
        }

        [Fact]
        public void TheRunnerRunsASequenceCountTimesAndPasses()
        {
            string dir = Install.New(4);
            int exitCode;
            string output = Run(dir, "-project " + Path.Combine(dir, "Project", "demo.seq") + " -count 2", out exitCode);
            // With -count 2, progress shows 50% and 100%, and the last line is the pass status.
            Assert.Contains("[Status] 50%", output);
            Assert.Contains("[Status] 100%", output);
            Assert.EndsWith("[Status] pass" + Environment.NewLine, output);
            Assert.Equal(0, exitCode);
        }

        [Fact]
        public void AFailingSequenceEndsWithItsErrorCode()
        {
            string dir = Install.New(4);
            int exitCode;
            string output = Run(dir, "-project " + Path.Combine(dir, "data", "fail.seq"), out exitCode);
            Assert.Contains("[Report] RxLevel:", output);
            Assert.EndsWith("[Status] fail" + Environment.NewLine, output);
            // A failing run reports the failing item and exits with 0xFF instead of 0.
            Assert.Equal(0xFF, exitCode);
        }
    }
}
