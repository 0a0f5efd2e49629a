/*
 * Wraps ISpLogHelper to write a framework log file and adds optional memory, CPU and thread
 * reporting. Init must run before WriteLog or Handle, since both use the helper it creates;
 * Release closes the file and then releases the helper. Each reporting method checks its
 * performance counters first and, when one is null, logs nothing and just returns func's result or
 * an empty string.
 */
using System;
using System.Diagnostics;
using System.IO;
using Renbevia.Option;

namespace Renbevia.ISpLog
{
    public class ISpLogExtend
    {
        #region Member Variables
        private ISpLogHelper _iSpLogHelper;
        private PerformanceCounter _memory;
        private PerformanceCounter _cpu;
        private PerformanceCounter _thread;
        private long _last;
        #endregion

        public IntPtr Handle { get { return _iSpLogHelper.Handle; } }

        public void WriteLog(string log, ISpLogHelper.LogLevel logLevel)
        {
            _iSpLogHelper.WriteLog(log, logLevel);
        }

        #region Internal Members

        /// <summary>
        /// Initialize the application log server.
        /// </summary>
        internal void Init()
        {
            _iSpLogHelper = new ISpLogHelper();

            _iSpLogHelper.Init();

            string date = DateTime.Now.ToString("yyyy_MM_dd");

            string time = DateTime.Now.ToString("HH_mm_ss");

            // The file goes under LogPath in a Log folder named by the yyyy_MM_dd date, with that
            // date and the HH_mm_ss time in its name, so each Init opens a new file.
            string fileName = Path.Combine(OptionHelper.Instance.LogPath, string.Format(@"Log\{0}\Framework_{0}_{1}.Log", date, time));

            _iSpLogHelper.Open(fileName);
        }
        /// <summary>
        /// Release the log server.
        /// </summary>
        internal void Release()
        {
            _iSpLogHelper.Close();

            _iSpLogHelper.Release();
        }

        #endregion

        public bool LogMemoryChange(Func<bool> func, string Msg)
        {
            if (_memory == null)
            {
                return func();
            }
            else
            {
                long OriginalMemory = _memory.RawValue;

                bool Result = func();

                long NewMemory = _memory.RawValue;

                // Byte values are cut to kilobytes by integer division, so 2,048,000 bytes logs as
                // 2000K.
                WriteLog(string.Format("Memory Change: Func = {0}, {1}K {2}K {3}K", Msg, OriginalMemory / 1024, NewMemory / 1024, (NewMemory - OriginalMemory) / 1024), ISpLogHelper.LogLevel.Info);

                return Result;
            }
        }

        public void MemoryRecord()
        {
            if (_memory != null)
            {
                // Baseline for the string overload of LogMemoryChange; until recorded it is 0, so
                // the first logged change equals the whole current value.
                _last = _memory.RawValue;
            }
        }

        public void LogMemoryChange(string Msg)
        {
            if (_memory != null)
            {
                long NewMemory = _memory.RawValue;

                WriteLog(string.Format("Memory Change: Func = {0}, {1}K {2}K {3}K", Msg, _last / 1024, NewMemory / 1024, (NewMemory - _last) / 1024), ISpLogHelper.LogLevel.Info);
            }
        }

        /// <summary>
        /// Get ER4000 Application Status.
        /// </summary>
        /// <returns>Status string.</returns>
        public string GetApplicationStatus()
        {
            if (_memory == null || _cpu == null || _thread == null)
            {
                return string.Empty;
            }

            // CPU is divided by the core count to give a whole-machine share: 200 on a 4-core
            // machine shows as 50.00 %.
            return string.Format("CPU: {0:F2} % | Memory: {1} K | Thread: {2}", _cpu.NextValue() / Environment.ProcessorCount, _memory.RawValue / 1024, _thread.RawValue);
        }
    }
}
