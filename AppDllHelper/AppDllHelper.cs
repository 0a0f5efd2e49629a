/*
 * Loads native DLLs from disk, turns their exported functions into managed delegates, and uses
 * this to expose one logging library's exports. DllImportBase supplies the steps: ImportDll turns
 * a path into a module handle, InvokeFunc looks up one export by name and wraps it, and
 * ReleaseLibrary unloads a handle. Each importer subclass calls these from its own static Import,
 * keeps its handle in a private static field and stores each delegate in a public static field
 * that callers invoke directly. Each failure along the way throws a plain Exception naming the
 * path or export.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace AppDllHelper
{
    public class DllImportBase
    {
        /// <summary>
        /// Standard Win32 flag: with an absolute path, the loader looks for the DLL's dependencies
        /// in the DLL's own folder first instead of the process's folder.
        /// </summary>
        private const int LOAD_WITH_ALTERED_SEARCH_PATH = 0x00000008;

        [DllImport("kernel32.dll")]
        private static extern IntPtr LoadLibrary(String lpFileName);

        [DllImport("kernel32.dll")]
        private static extern IntPtr LoadLibraryEx(string lpLibFileName, int hFile, int dwFlags);

        /// <summary>
        /// Declared without CharSet, so the name is passed as ANSI, which is the only form
        /// GetProcAddress accepts.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr GetProcAddress(IntPtr hModule, String lpProcName);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool FreeLibrary(IntPtr hModule);

        protected static IntPtr ImportDll(string dllPath)
        {
            IntPtr hModule = IntPtr.Zero;
            // Checked first so that a missing file gives a clear message rather than just a zero
            // handle from the loader.
            if (!File.Exists(dllPath))
            {
                throw new Exception(string.Format("File does not exist!\r\n{0}", dllPath));
            }
            // Zero is the loader's failure value; the Win32 error code is not read, so the message
            // carries only the path.
            hModule = LoadLibraryEx(dllPath, 0, LOAD_WITH_ALTERED_SEARCH_PATH);
            if (hModule == IntPtr.Zero)
            {
                throw new Exception(string.Format("Load DLL failed!\r\n{0}", dllPath));
            }
            return hModule;
        }

        public static void ReleaseLibrary(IntPtr handle)
        {
            // A zero handle is skipped, so passing a handle that was never loaded or was already
            // reset does nothing.
            if(handle != IntPtr.Zero)
            {
                FreeLibrary(handle);
            }
        }

        /// <summary>
        /// Despite the name, nothing is called: the export is looked up and wrapped as a delegate
        /// of type delegateType. A wrong signature or calling convention in it shows up only when the
        /// delegate is invoked.
        /// </summary>
        public static Delegate InvokeFunc(IntPtr handle, string ApiName, Type delegateType)
        {
            IntPtr pApi;
            Delegate apiDelegate;
            // Export names must match exactly, including case, the name the DLL exports.
            pApi = GetProcAddress(handle, ApiName);
            if (pApi == IntPtr.Zero)
            {
                throw new Exception(string.Format("Load function failed!\r\n{0}", ApiName));
            }
            apiDelegate = Marshal.GetDelegateForFunctionPointer(pApi, delegateType);
            if (apiDelegate == null)
            {
                throw new Exception(string.Format("Marshal converts function failed!\r\n{0}", ApiName));
            }
            return apiDelegate;
        }
    }


    public class AppISpLogImporter : DllImportBase
    {
        /// <summary>
        /// These delegates declare no CharSet, so the string in LogRawStrA is marshaled as a
        /// null-terminated ANSI array, and bool results are 4-byte BOOL values.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate bool Delegate_Close(IntPtr hSpLog, uint nOption);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate IntPtr Delegate_CreateObject();
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void Delegate_FreeObject(IntPtr hSpLog);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate bool Delegate_LogRawStrA(IntPtr hSpLog, uint nLogLevel, string szString);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate bool Delegate_Open(IntPtr hSpLog, IntPtr lpArg);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void Delegate_SetCallBack(IntPtr hSpLog, IntPtr lpCallback);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate bool Delegate_SetProperty(IntPtr hSpLog, uint nOption, uint nFlags, uint lpValue);
        /// <summary>
        /// Stored inline in OpenArgs_T. CharSet.Unicode makes szLogFile a fixed 260-character
        /// UTF-16 array that keeps room for the terminator, so a longer path is cut short.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Unicode)]
        public struct Local
        {
            public int bLogToFile;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string szLogFile;
            public uint nOpenFlags;
            public uint nMaxLogFileSizeInMB;
        }

        /// <summary>
        /// No CharSet here, so szModule is a fixed 12-byte ANSI array holding at most 11 characters
        /// plus the terminator, while the nested Local keeps its own Unicode layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        public struct OpenArgs_T
        {
            public uint nSize;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_MODULE_NAME_LEN)]
            public string szModule;
            public uint nLogLevel;
            public int bBackTrack;
            public Local local;
        }
        /// <summary>
        /// Combined values: defaultFlags = 0x1000 | 0x0002 | 0x4000 = 0x5002, addDateFlags adds
        /// modeNoTruncate to give 0x7002, and addTimeFlags uses the time suffix instead of the date
        /// suffix to give 0x7001.
        /// </summary>
        [Flags]
        public enum LocalLogOpenFlags
        {
            modeTimeSuffix = 0x0001,
            modeDateSuffix = 0x0002,
            modeCreate = 0x1000,
            modeNoTruncate = 0x2000,
            typeText = 0x4000,
            defaultFlags = (modeCreate | modeDateSuffix | typeText),
            addDateFlags = (modeDateSuffix | modeNoTruncate | modeCreate | typeText),
            addTimeFlags = (modeTimeSuffix | modeNoTruncate | modeCreate | typeText),
        }
        public enum LogLevel //Level define of Log
        {
            SPLOGLV_NONE = 0,       //Logging level None
            SPLOGLV_ERROR = 1,      //Logging level Error
            SPLOGLV_WARN = 2,       //Logging level Warning
            SPLOGLV_INFO = 3,       //Logging level Information
            SPLOGLV_DATA = 4,       //Logging level Data
            SPLOGLV_VERBOSE = 5     //Logging level Verbose
        }

        public enum LogProperties   //Mask flags of Log Properties
        {
            LogProp_Options = 0x0001,     //Log to local file/server
            LogProp_Level = 0x0002,     //Log level
            LogProp_BackTrack = 0x0003,     //Backtack or discard when outof cache
            LogProp_LocalFileCacheSize = 0x0004,     //The size of local cache file
            LogProp_OpenState = 0x0005,     //Current open state of Log

            LogProp_ServerIP = 0x0010,     //Current Server address
            LogProp_ServerPort = 0x0011,     //Current Server port

            /// <summary>
            /// Takes the value after the last explicit one, so it equals 0x0012.
            /// </summary>
            MaxLogProperties
        }

        public const int MAX_MODULE_NAME_LEN = 12;
        public const int MAX_PATH = 260;

        public static Delegate_CreateObject CreateObject;
        public static Delegate_FreeObject FreeObject;
        public static Delegate_SetCallBack SetCallBack;
        /// <summary>
        /// Open and SetCallBack take raw pointers. Any managed structure must first be copied into
        /// unmanaged memory, and a callback delegate must be turned into a function pointer. That
        /// delegate must stay reachable for as long as the native side may call it.
        /// </summary>
        public static Delegate_Open Open;
        public static Delegate_Close Close;
        public static Delegate_SetProperty SetProperty;
        public static Delegate_LogRawStrA LogRawStrA;

        /// <summary>
        /// Indexed by LogLevel value, so _level[(int)LogLevel.SPLOGLV_WARN] is "2 - Warning"; the
        /// order must stay aligned with the enum.
        /// </summary>
        public static string[] _level = new string[]{
            "0 - None",
            "1 - Error",
            "2 - Warning",
            "3 - Information",
            "4 - Data",
            "5 - Verbose"
        };

        private static IntPtr _handle = IntPtr.Zero;
        public static void Import()
        {
            // There is no already-loaded check here, so a second call loads the module again,
            // replaces _handle and rebinds every field.
            _handle = ImportDll(AppDomain.CurrentDomain.BaseDirectory + @"App\iSpLog.dll");

            CreateObject = (Delegate_CreateObject)InvokeFunc(_handle, "SpLog_CreateObject", typeof(Delegate_CreateObject));
            FreeObject = (Delegate_FreeObject)InvokeFunc(_handle, "SpLog_FreeObject", typeof(Delegate_FreeObject));
            SetCallBack = (Delegate_SetCallBack)InvokeFunc(_handle, "SpLog_SetCallBack", typeof(Delegate_SetCallBack));
            Open = (Delegate_Open)InvokeFunc(_handle, "SpLog_Open", typeof(Delegate_Open));
            Close = (Delegate_Close)InvokeFunc(_handle, "SpLog_Close", typeof(Delegate_Close));            
            SetProperty = (Delegate_SetProperty)InvokeFunc(_handle, "SpLog_SetProperty", typeof(Delegate_SetProperty));
            LogRawStrA = (Delegate_LogRawStrA)InvokeFunc(_handle, "SpLog_LogRawStrA", typeof(Delegate_LogRawStrA));
        }
    }
}
