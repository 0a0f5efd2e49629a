/*
 * Drives the whole program through Station: each test copies a fresh install, launches it on a
 * sequence file, starts DUTs by key or tile, waits for their counters, and reads back the tiles,
 * the grid, the popups and the log folder. Counter pairs read as runs then passes, so a failing
 * run gives {1, 0} and a passing one {1, 1}. The last test uses SpatLibPopup's JSON file on its
 * own, with no station.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Renbevia.Tests
{
    /// <summary>
    /// Test runs on the HOME page: a DUT's tile started through its own Start, the framework
    /// stand-in walking the sequence, the grid and the counters after it.
    /// </summary>
    public class HomeTests
    {
        /// <summary>
        /// Launches with every privilege unless told otherwise and gives the main window up to 60
        /// s; the thread it hands back is not kept.
        /// </summary>
        private static Station Start(string dir, string seqPath, int dutCount = 1, Renbevia.Option.Privilege privilege = Renbevia.Option.Privilege.All)
        {
            Thread main;
            Station station = Station.Launch(dir, seqPath, false, out main, dutCount, privilege);
            Assert.True(station.WaitMainWindow(60000));
            return station;
        }

        [Fact]
        public void AltSRunsTheSequenceOnEveryDutToPassAndFillsTheGrid()
        {
            // A fresh copy of the program whose SystemConfig.ini allows four DUTs, so two fit.
            string dir = Install.New(4);
            Station station = Start(dir, Path.Combine(dir, "Project", "demo.seq"), 2);

            station.Press(Keys.Alt | Keys.S);
            // Each of the two DUTs counts one run and one pass, and Totals then sums them to {2,
            // 2}.
            Assert.Equal(new[] { 1, 1 }, station.WaitCounted(0, 0, 30000));
            Assert.Equal(new[] { 1, 1 }, station.WaitCounted(1, 0, 30000));
            Assert.Equal(new[] { 2, 2 }, station.Totals());
            Assert.Equal(5, station.ItemCount(0));
            Assert.Equal("All Pass", station.TileText(0, "lb_state"));
            // The five actions wait 2 s in all: the tile's clock runs from the first.
            Assert.StartsWith("0:0:2.", station.TileText(0, "lb_time"));
            string[][] rows = station.GridRows();
            // Row 2 is the third item; only its first seven columns are compared, and column 7,
            // checked below, holds a colour that no row of this passing run may set to Red.
            Assert.Equal(new[] { "LteTxPower", "LTE B1; Channel = 300; ", "21.00", "22.80", "25.00", "dBm", "pass" }, rows[2].Take(7));
            Assert.All(rows, row => Assert.NotEqual("Red", row[7]));
        }

        [Fact]
        public void AFailingActionFailsTheRunWithRedRowsAndAScreenshot()
        {
            string dir = Install.New(4);
            Station station = Start(dir, Path.Combine(dir, "data", "fail.seq"));

            // Click with true starts the DUT from its tile; with false, as in StopEndsARunningDut,
            // it stops it.
            station.Click(0, true);
            Assert.Equal(new[] { 1, 0 }, station.WaitCounted(0, 0, 30000));
            Assert.Equal("RxLevel", station.TileText(0, "lb_state"));
            Assert.Equal("S0091", station.TileText(0, "_progressBar"));
            string[][] rows = station.GridRows();
            Assert.Equal("pass", rows[0][6]);
            Assert.NotEqual("Red", rows[0][7]);
            Assert.Equal(new[] { "fail", "Red" }, rows[1].Skip(6));
            // DUT index 0 is Dut1 under sys, and the same screenshot must also be in that DUT's
            // log folder.
            Assert.True(File.Exists(Path.Combine(dir, "sys", "Dut1", "Screenshot.bmp")));
            Assert.True(File.Exists(Path.Combine(station.LogFolder(0), "Screenshot.bmp")));
        }

        [Fact]
        public void AnAssertShowsDutAssertedAndItsTextInThePopup()
        {
            string dir = Install.New(4);
            Station station = Start(dir, Path.Combine(dir, "data", "assert.seq"));

            station.Click(0, true);
            // Polled for up to 10 s rather than read once, since the state can only show after the
            // run reaches the assert.
            Assert.True(SpinWait.SpinUntil(() => station.TileText(0, "lb_state") == "DUT Asserted!", 10000));
            Assert.Equal("Modem assert: dsp_main.c line 42\r\nstack overflow", station.AssertPopupText(0));
            Assert.Equal(new[] { 1, 0 }, station.WaitCounted(0, 0, 30000));
        }

        [Fact]
        public void ARunEndingLeavesTheSettingsItemOffWithoutTheEditPrivilege()
        {
            string dir = Install.New(4);
            // Only the Setting privilege, not All: the settings item must be off before the run
            // and still off when it ends.
            Station station = Start(dir, Path.Combine(dir, "Project", "demo.seq"), 1, Renbevia.Option.Privilege.Setting);
            Assert.False(station.SettingsItemEnabled());

            station.Click(0, true);
            Assert.Equal(new[] { 1, 1 }, station.WaitCounted(0, 0, 30000));
            Assert.False(station.SettingsItemEnabled());
        }

        [Fact]
        public void EachPopupOfARunShowsItsTitleSetOnTheUiThreadAndItsSubmitPasses()
        {
            string dir = Install.New(4);
            Station station = Start(dir, Path.Combine(dir, "data", "popup.seq"));

            station.Click(0, true);
            // Both popups are submitted in turn, and their titles come back in order, each ending
            // with the DUT name.
            Assert.Equal(new[] { "Check the label - DUT1", "Check the screen - DUT1" }, station.SubmitPopups(2));
            Assert.Equal(new[] { 1, 1 }, station.WaitCounted(0, 0, 30000));
        }

        [Fact]
        public void StopEndsARunningDut()
        {
            string dir = Install.New(4);
            Station station = Start(dir, Path.Combine(dir, "Project", "demo.seq"));

            station.Click(0, true);
            // Waits for a first grid item so that the stop lands mid-run; the wait's result itself
            // is not asserted.
            SpinWait.SpinUntil(() => station.ItemCount(0) >= 1, 10000);
            station.Click(0, false);
            Assert.Equal(new[] { 1, 0 }, station.WaitCounted(0, 0, 10000));
            // At least the item already seen, and fewer than the sequence's five, since the run
            // was cut short.
            Assert.InRange(station.ItemCount(0), 1, 4);
        }

        [Fact]
        public void LoopModeRunsTheDutAgainUpToLoopMaxTimes()
        {
            string dir = Install.New(4);
            Station station = Start(dir, Path.Combine(dir, "data", "fail.seq"));
            station.Loop(3, 100);

            station.Click(0, true);
            Assert.Equal(new[] { 3, 0 }, station.WaitCounted(0, 2, 30000));
            // Waits past further loop intervals, then reads at once, with timeout 0, that the
            // count stayed at three.
            Thread.Sleep(1500);
            Assert.Equal(new[] { 3, 0 }, station.WaitCounted(0, 2, 0));
        }

        [Fact]
        public void AToastRaisedOffTheUiThreadShowsAndFadesOnTheUiThread()
        {
            string dir = Install.New(4);
            Station station = Start(dir, Path.Combine(dir, "Project", "demo.seq"));

            // The reply reads as visibility then text, so True Done means a toast raised from a
            // worker is showing with the given text.
            Assert.Equal("True Done", station.ToastFromWorker("Done"));
            // It fades out 3 s later, as its timer on the UI thread runs.
            Thread.Sleep(5000);
            // Five seconds on, the same toast reports itself hidden with its text unchanged.
            Assert.Equal("False Done", station.ToastFromWorker(null));
        }

        [Fact]
        public void SpatLibPopupSavesItsJsonAndLoadsItBack()
        {
            // A fresh GUID folder with a page subfolder under it; neither exists before the save.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "page", "data.json");
            using (ActionPlugin.SpatLibPopup popup = new ActionPlugin.SpatLibPopup(null) { JsonFilePath = file })
            {
                popup.SaveJson("{\"band\":\"B1\"}");
                Assert.Equal("{\"band\":\"B1\"}", popup.LoadJson());
            }
        }
    }
}
