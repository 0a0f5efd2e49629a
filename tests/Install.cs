using System;
using System.IO;
using System.Threading;
using Xunit;

// The program's services are singletons over shared files and statics: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Renbevia.Tests
{
    /// <summary>
    /// A copy of the program folder in a fresh temporary folder, and a load of the program's
    /// services in an AppDomain of its own, so that their singletons start fresh as they do when
    /// the program starts again.
    /// </summary>
    public static class Install
    {
        public static string New(int maxDutCount)
        {
            string dir = Path.Combine(Path.GetTempPath(), "renbevia-" + Guid.NewGuid().ToString("N"));
            Copy(AppDomain.CurrentDomain.BaseDirectory, dir);
            File.WriteAllText(Path.Combine(dir, "Setting", "SystemConfig.ini"),
                "[DutCountSupported]\r\nMaxDutCount=" + maxDutCount + "\r\n");
            return dir;
        }

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
            {
                if (Path.GetFileName(file) == "Validity")
                {
                    continue;
                }
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            }
            foreach (string sub in Directory.GetDirectories(from))
            {
                if (Path.GetFileName(sub) != "database")
                {
                    Copy(sub, Path.Combine(to, Path.GetFileName(sub)));
                }
            }
        }

        /// <summary>
        /// A UI thread for a program's start; a background one, so that a program a failed test
        /// leaves running does not keep the test run alive.
        /// </summary>
        public static Thread Sta(ThreadStart start)
        {
            Thread thread = new Thread(start) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }

        public static AppDomain Domain(string dir)
        {
            return AppDomain.CreateDomain("load", null, new AppDomainSetup { ApplicationBase = dir + Path.DirectorySeparatorChar });
        }

        public static TProbe Create<TProbe>(AppDomain domain) where TProbe : MarshalByRefObject
        {
            return (TProbe)domain.CreateInstanceAndUnwrap(typeof(TProbe).Assembly.FullName, typeof(TProbe).FullName);
        }

        /// <summary>
        /// Creates TProbe in a new AppDomain over dir and hands it to use. The domain is left to
        /// the end of the run: unloading it would finalize the native handles (SQLite, the
        /// framework's tasks) that the program itself never releases.
        /// </summary>
        public static void Run<TProbe>(string dir, Action<TProbe> use) where TProbe : MarshalByRefObject
        {
            use(Create<TProbe>(Domain(dir)));
        }
    }
}
