/*
 * Checks how OptionHelper starts up. Each Load runs Init in a new AppDomain over the install, so
 * two loads of one folder show what survives in its files. The ini's MaxDutCount sets the number
 * of DUT slots, with a floor of four, and caps a stored DutCount.
 */
using System;
using System.IO;
using Renbevia.Option;
using Xunit;

namespace Renbevia.Tests
{
    public class OptionTests
    {
        public class OptionProbe : MarshalByRefObject
        {
            public string Init()
            {
                string msg = string.Empty;
                // Null on success, else Init's message, so that Assert.Null prints why it failed.
                return OptionHelper.Instance.Init(ref msg) ? null : msg;
            }

            public int MaxDutCount { get { return OptionHelper.Instance.MaxDutCount; } }

            public int DutCount
            {
                get { return OptionHelper.Instance.DutCount; }
                set { OptionHelper.Instance.DutCount = value; }
            }

            public int LoopInterval
            {
                get { return OptionHelper.Instance.LoopInterval; }
                set { OptionHelper.Instance.LoopInterval = value; }
            }

            public int TestCount
            {
                get { return OptionHelper.Instance.DutOption[1].TestCount; }
                set { OptionHelper.Instance.DutOption[1].TestCount = value; }
            }
        }

        /// <summary>
        /// Init must succeed before the test's own reads or writes through the probe.
        /// </summary>
        private static void Load(string dir, Action<OptionProbe> use)
        {
            Install.Run<OptionProbe>(dir, probe =>
            {
                Assert.Null(probe.Init());
                use(probe);
            });
        }

        [Fact]
        public void InitCreatesTheDatabaseAndReadsTheIni()
        {
            string dir = Install.New(6);
            Load(dir, probe =>
            {
                Assert.Equal(6, probe.MaxDutCount);
                Assert.Equal(1, probe.DutCount);
                Assert.Equal(1000, probe.LoopInterval);
            });
            // Install skips database folders when it copies, so this file shows that Init created
            // it.
            Assert.True(File.Exists(Path.Combine(dir, "UI", "_res", "database", "Option.db")));
        }

        [Fact]
        public void IniBelowFourStillGivesFourSlots()
        {
            Load(Install.New(2), probe => Assert.Equal(4, probe.MaxDutCount));
        }

        [Fact]
        public void SettingsAndDutCountersSurviveANewLoad()
        {
            string dir = Install.New(4);
            Load(dir, probe =>
            {
                probe.LoopInterval = 2500;
                probe.DutCount = 3;
                // Written in the first domain; the second domain reads them back from the stored
                // options, not from memory.
                probe.TestCount = 7;
            });
            Load(dir, probe =>
            {
                Assert.Equal(2500, probe.LoopInterval);
                Assert.Equal(3, probe.DutCount);
                Assert.Equal(7, probe.TestCount);
            });
        }

        [Fact]
        public void DutCountAboveTheMaximumIsCappedOnLoad()
        {
            string dir = Install.New(6);
            Load(dir, probe => probe.DutCount = 6);
            // DutCount 6 was valid when it was stored; lowering the ini maximum to 4 makes the
            // next load clamp it to 4.
            File.WriteAllText(Path.Combine(dir, "Setting", "SystemConfig.ini"), "[DutCountSupported]\r\nMaxDutCount=4\r\n");
            Load(dir, probe => Assert.Equal(4, probe.DutCount));
        }
    }
}
