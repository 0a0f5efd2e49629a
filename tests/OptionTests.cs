using System;
using System.IO;
using Renbevia.Option;
using Xunit;

namespace Renbevia.Tests
{
    /// <summary>
    /// Each load runs in its own AppDomain over a copy of the program folder, so the option
    /// singletons start fresh as they do when the program starts again.
    /// </summary>
    public class OptionTests
    {
        public class OptionProbe : MarshalByRefObject
        {
            public string Init()
            {
                string msg = string.Empty;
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

        private static string NewInstall(int maxDutCount)
        {
            string dir = Path.Combine(Path.GetTempPath(), "renbevia-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Setting"));
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            }
            File.WriteAllText(Path.Combine(dir, "Setting", "SystemConfig.ini"),
                "[DutCountSupported]\r\nMaxDutCount=" + maxDutCount + "\r\n");
            return dir;
        }

        private static void Load(string dir, Action<OptionProbe> use)
        {
            AppDomain domain = AppDomain.CreateDomain("load", null, new AppDomainSetup { ApplicationBase = dir });
            try
            {
                OptionProbe probe = (OptionProbe)domain.CreateInstanceAndUnwrap(typeof(OptionProbe).Assembly.FullName, typeof(OptionProbe).FullName);
                Assert.Null(probe.Init());
                use(probe);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void InitCreatesTheDatabaseAndReadsTheIni()
        {
            string dir = NewInstall(6);
            Load(dir, probe =>
            {
                Assert.Equal(6, probe.MaxDutCount);
                Assert.Equal(1, probe.DutCount);
                Assert.Equal(1000, probe.LoopInterval);
            });
            Assert.True(File.Exists(Path.Combine(dir, "UI", "_res", "database", "Option.db")));
        }

        [Fact]
        public void IniBelowFourStillGivesFourSlots()
        {
            Load(NewInstall(2), probe => Assert.Equal(4, probe.MaxDutCount));
        }

        [Fact]
        public void SettingsAndDutCountersSurviveANewLoad()
        {
            string dir = NewInstall(4);
            Load(dir, probe =>
            {
                probe.LoopInterval = 2500;
                probe.DutCount = 3;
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
            string dir = NewInstall(6);
            Load(dir, probe => probe.DutCount = 6);
            File.WriteAllText(Path.Combine(dir, "Setting", "SystemConfig.ini"), "[DutCountSupported]\r\nMaxDutCount=4\r\n");
            Load(dir, probe => Assert.Equal(4, probe.DutCount));
        }
    }
}
