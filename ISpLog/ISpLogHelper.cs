/*
 * Wraps one native log object through the import layer, used in this order: Init creates it, Open
 * points it at a new text file, WriteLog sends lines, Close ends the file and Release frees the
 * object. One static level is shared by all instances. Handles that opened successfully go into a
 * static list, so that changing Level can push the new level to each of them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using AppDllHelper;

namespace Renbevia.ISpLog
{
    /// <summary>
    /// One log file of the native logging library (AppISpLogImporter). Lines above the shared
    /// Level are dropped by the library.
    /// </summary>
    public class ISpLogHelper
    {
        /// <summary>
        /// Maps the three levels callers use onto the library's own values, so WriteLog can pass a
        /// level straight through as a number.
        /// </summary>
        public enum LogLevel
        {
            Fatal = AppISpLogImporter.LogLevel.SPLOGLV_ERROR,
            Attention = AppISpLogImporter.LogLevel.SPLOGLV_WARN,
            Info = AppISpLogImporter.LogLevel.SPLOGLV_INFO,
        }

        private static AppISpLogImporter.LogLevel _level = AppISpLogImporter.LogLevel.SPLOGLV_INFO;

        /// <summary>
        /// Locked on itself because the Level setter walks it while logs open and close.
        /// </summary>
        private static List<IntPtr> _opened = new List<IntPtr>();

        private IntPtr _handle = IntPtr.Zero;

        public IntPtr Handle { get { return _handle; } }

        /// <summary>
        /// The log level of every open log; a change applies to them at once.
        /// </summary>
        public static AppISpLogImporter.LogLevel Level
        {
            get { return _level; }
            set
            {
                _level = value;
                lock (_opened)
                {
                    foreach (IntPtr handle in _opened)
                    {
                        AppISpLogImporter.SetProperty(handle, (uint)AppISpLogImporter.LogProperties.LogProp_Level, 0, (uint)value);
                    }
                }
            }
        }

        public void Init()
        {
            _handle = AppISpLogImporter.CreateObject();
        }

        public bool Open(string file)
        {
            AppISpLogImporter.OpenArgs_T args = new AppISpLogImporter.OpenArgs_T();
            args.nSize = (uint)Marshal.SizeOf(typeof(AppISpLogImporter.OpenArgs_T));
            args.szModule = "Renbevia";
            // A new log starts at the current shared level.
            args.nLogLevel = (uint)_level;
            args.local.bLogToFile = 1;
            args.local.szLogFile = file;
            args.local.nOpenFlags = (uint)(AppISpLogImporter.LocalLogOpenFlags.modeCreate | AppISpLogImporter.LocalLogOpenFlags.typeText);

            // The struct is copied into unmanaged memory for the call and freed in finally,
            // whether Open succeeds, fails or throws.
            IntPtr arg = Marshal.AllocHGlobal((int)args.nSize);
            try
            {
                Marshal.StructureToPtr(args, arg, false);
                if (!AppISpLogImporter.Open(_handle, arg))
                {
                    return false;
                }
            }
            finally
            {
                Marshal.FreeHGlobal(arg);
            }

            lock (_opened)
            {
                // Only a handle that opened is registered for later Level changes.
                _opened.Add(_handle);
            }
            return true;
        }

        public void WriteLog(string log, LogLevel logLevel)
        {
            AppISpLogImporter.LogRawStrA(_handle, (uint)logLevel, log);
        }

        public void Close()
        {
            lock (_opened)
            {
                // The handle is unregistered before the native close, so a Level change no longer
                // reaches it.
                _opened.Remove(_handle);
            }
            AppISpLogImporter.Close(_handle, 0);
        }

        public void Release()
        {
            AppISpLogImporter.FreeObject(_handle);
            _handle = IntPtr.Zero;
        }
    }
}
