/*
 * Starts the whole program as a user would and checks the start, login, the refused second start,
 * an unknown sequence, release and the socket server. Most tests launch through Station.Launch on
 * a fresh install and receive the thread running the program, then join it to prove the program
 * really ended. The second-start test runs two real mono processes instead, and the login test
 * runs a Station inside Install.Run. Tests that act on the main window first wait up to 60 s for
 * it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Renbevia.Tests
{
    /// <summary>
    /// The program started as a user starts it, on the Xvfb screen, each start in a fresh copy
    /// of the program folder and an AppDomain of its own.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// The actions Project/demo.seq is expected to list, in order.
        /// </summary>
        private static readonly string[] DemoActions = { "PowerOn", "ReadIMEI", "LteTxPower", "LteRxLevel", "PowerOff" };

        [Fact]
        public void TheStartOpensTheMainWindowWithTheSequenceLoadedAndReleaseEndsIt()
        {
            string dir = Install.New(4);
            Thread main;
            // The flag before the out parameter is true only in the socket test, which then
            // connects to port 36600.
            Station station = Station.Launch(dir, Path.Combine(dir, "Project", "demo.seq"), false, out main);

            Assert.True(station.WaitMainWindow(60000));
            Assert.Equal(DemoActions, station.Actions);
            // Release reports whether closing went ahead; the program thread must then end within
            // 30 s.
            Assert.True(station.Release(false, true));
            Assert.True(main.Join(30000));
        }

        [Fact]
        public void LoginAcceptsOnlyAnAccountsPasswordAndGivesItsPrivilege()
        {
            Install.Run<Station>(Install.New(4), station =>
            {
                station.Watch();
                // The exact strings Login returns are compared, for the wrong password and then
                // the right one.
                Assert.Equal("None 255", station.Login("operator", "wrong"));
                Assert.Contains("Login failed.", station.Messages);
                Assert.Equal("OK 12", station.Login("operator", "op1234"));
            });
        }

        [Fact]
        public void ASecondStartIsRefusedWhileTheFirstLives()
        {
            string first = Install.New(4);
            string second = Install.New(4);
            using (Process running = Process.Start(new ProcessStartInfo("mono", "Renbevia.exe") { WorkingDirectory = first, UseShellExecute = false }))
            {
                // Option.db appearing under the first copy marks that it started far enough to be
                // running.
                Assert.True(SpinWait.SpinUntil(() => File.Exists(Path.Combine(first, "UI", "_res", "database", "Option.db")), 30000));
                using (Process refused = Process.Start(new ProcessStartInfo("mono", "Renbevia.exe") { WorkingDirectory = second, UseShellExecute = false }))
                {
                    // The second start gets 8 s and must not create its own Option.db; it is
                    // killed whichever way it went.
                    refused.WaitForExit(8000);
                    Assert.False(File.Exists(Path.Combine(second, "UI", "_res", "database", "Option.db")));
                    refused.Kill();
                }
                running.Kill();
                running.WaitForExit();
            }
        }

        [Fact]
        public void AnUnknownSequenceIsRefusedAndTheSplashStays()
        {
            string dir = Install.New(4);
            // A random name in the temp folder, so the file cannot exist.
            string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".seq");
            Thread main;
            Station station = Station.Launch(dir, missing, false, out main);

            // The main window must not appear within 8 s; the splash then has to be closed for the
            // thread to end.
            Assert.False(station.WaitMainWindow(8000));
            Assert.Contains(missing + " does not exist!", station.Messages);
            station.CloseSplash();
            Assert.True(main.Join(30000));
        }

        [Fact]
        public void ReleaseRefusesWhileADutRunsAndTheExitQuestionCanBeTurnedOff()
        {
            string dir = Install.New(4);
            Thread main;
            Station station = Station.Launch(dir, Path.Combine(dir, "Project", "demo.seq"), false, out main);
            Assert.True(station.WaitMainWindow(60000));

            station.StartDut(0);
            // Release is refused while DUT 0 runs, with a message saying why; the test then waits
            // up to 30 s for the run to end.
            Assert.False(station.Release(false, true));
            Assert.Contains("A DUT is still testing. Stop it before closing.", station.Messages);
            SpinWait.SpinUntil(() => !station.IsRunning(0), 30000);

            Assert.True(station.Release(true, false));
            Assert.True(main.Join(30000));
            // Holds after Release(true, false), so the first argument is what turns the exit
            // question off.
            Assert.True(station.ExitNoQuestion);
        }

        [Fact]
        public void TheSocketServerRefusesWhatReachesNobodyAndItsCloseCommandEndsTheProgram()
        {
            string dir = Install.New(4);
            Thread main;
            Station station = Station.Launch(dir, Path.Combine(dir, "Project", "demo.seq"), true, out main);
            Assert.True(station.WaitMainWindow(60000));

            using (TcpClient client = new TcpClient("127.0.0.1", 36600))
            using (StreamReader reader = new StreamReader(client.GetStream()))
            using (StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true })
            {
                // Four lines the server must each answer with ERR, read back before the next is
                // sent.
                foreach (string line in new[] { "hello station", "LOAD x.seq", "START x", "START 5" })
                {
                    writer.WriteLine(line);
                    Assert.Equal("ERR", reader.ReadLine());
                }
                // CLOSE is answered OK and then ends the program, so the main thread must finish.
                writer.WriteLine("CLOSE");
                Assert.Equal("OK", reader.ReadLine());
            }
            Assert.True(main.Join(30000));
        }
    }
}
