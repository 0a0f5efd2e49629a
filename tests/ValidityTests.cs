using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Global.GUIHelp;
using Renbevia.Validity;
using Xunit;

namespace Renbevia.Tests
{
    public class ValidityTests
    {
        [DllImport("libc")]
        private static extern int readlink(string path, byte[] buffer, int size);

        [DllImport("libc")]
        private static extern int close(int fd);

        /// <summary>
        /// Program.Main over a folder whose App/Validity holds an expired record for the program's
        /// version: it says so and ends without a main window.
        /// </summary>
        [Fact]
        public void AnExpiredReleaseSaysSoAndOpensNoMainWindow()
        {
            string dir = Install.New(4);
            AppDomain domain = Install.Domain(dir);
            domain.DoCallBack(SaveExpiredRecord);
            Station station = Install.Create<Station>(domain);
            station.Watch();
            Thread main = Install.Sta(() => domain.ExecuteAssembly(Path.Combine(dir, "Renbevia.exe"), new[] { "-privilege", "255" }));
            try
            {
                Assert.True(main.Join(60000));
            }
            finally
            {
                ReleaseMutex();
            }
            Assert.Contains("This software has expired.", station.Messages);
            Assert.False(station.WaitMainWindow(200));
        }

        /// <summary>
        /// Program.Main with the login on: the privilege switch, with a level or with a word,
        /// still brings up the login, and cancelling it ends the program.
        /// </summary>
        [Fact]
        public void WithTheLoginOnThePrivilegeSwitchStillAsksForTheLogin()
        {
            string dir = Install.New(4);
            foreach (string level in new[] { "255", "high" })
            {
                AppDomain domain = Install.Domain(dir);
                domain.DoCallBack(TurnLoginOn);
                Station station = Install.Create<Station>(domain);
                station.Watch();
                Exception error = null;
                Thread main = Install.Sta(() =>
                {
                    try
                    {
                        domain.ExecuteAssembly(Path.Combine(dir, "Renbevia.exe"), new[] { "-privilege", level });
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                });
                try
                {
                    Assert.True(main.Join(60000));
                }
                finally
                {
                    ReleaseMutex();
                }
                Assert.Null(error);
                Assert.Contains("Login", station.Messages);
                Assert.False(station.WaitMainWindow(200));
            }
        }

        private static void TurnLoginOn()
        {
            string msg = string.Empty;
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Renbevia.Option.OptionHelper.Instance.Init(ref msg);
            Renbevia.Option.OptionHelper.Instance.ShowLogin = true;
        }

        private static void SaveExpiredRecord()
        {
            ValidityHelper.Instance.ValidityList.Add(new ValidityHelper.Validity
            {
                Version = Func.GetAssemblyVer(typeof(ValidityHelper).Assembly),
                Time = DateTime.Now.AddDays(-31),
                Expire = 30,
            });
            ValidityHelper.Instance.SaveValidity();
        }

        /// <summary>
        /// Program.Main's mutex is a lock on this file that stays open to the end of the process;
        /// closing it lets the later starts of this run begin.
        /// </summary>
        private static void ReleaseMutex()
        {
            foreach (string fd in Directory.GetFiles("/proc/self/fd"))
            {
                byte[] target = new byte[256];
                int length = readlink(fd, target, target.Length);
                if (length > 0 && Encoding.ASCII.GetString(target, 0, length) == "/tmp/renbevia-mutex-Renbevia.lock")
                {
                    close(int.Parse(Path.GetFileName(fd)));
                }
            }
        }
    }
}
