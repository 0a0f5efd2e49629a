/*
 * Declares the native layouts and entry points of a library manager loaded from the App folder.
 * Through them, managed code can load a set of libraries from a directory, count them and read a
 * description of each. Import binds four exports to static delegates and does nothing while a
 * handle is held; Release unloads the module and clears the handle so that a later Import loads it
 * again. Results come back as raw pointers, which the caller reads using the structures declared
 * here.
 */
using System;
using System.Runtime.InteropServices;

namespace AppDllHelper
{
    public class AppSpatLibImporter : DllImportBase
    {
        /// <summary>
        /// With Pack = 8 in a 64-bit process the field offsets are 0, 8, 16 and 24, because
        /// u32Count is followed by 4 bytes of padding to align lpFuncList, giving a size of 32.
        /// CharSet has no effect, since no field is a string.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Unicode)]
        public struct SPAT_DATA
        {
            public IntPtr  lpFileVersion;
            public IntPtr  lpVendorInfo;
            public UInt32  u32Count;
            public IntPtr  lpFuncList;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        public struct SPATLIB_INFO
        {
            public IntPtr lpData;
            public SPAT_EXPORT_FUNCS Fn;
            /// <summary>
            /// Each name buffer is MAX_PATH * 2 = 520 bytes copied inline as raw bytes; decoding
            /// them is left to the reader.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_PATH * 2)]
            public byte[] LibaryName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_PATH * 2)]
            public byte[] LibaryPath;
        }

        /// <summary>
        /// Thirteen raw function pointers in native order. Each must be wrapped with
        /// Marshal.GetDelegateForFunctionPointer before it can be called, and reordering the fields
        /// would shift every one of them.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        public struct SPAT_EXPORT_FUNCS
        {
            public IntPtr            Startup;
            public IntPtr            Cleanup;
            public IntPtr       CreateAction;
            public IntPtr         FreeAction;
            public IntPtr        SetCallBack;
            public IntPtr          SetDriver;
            public IntPtr         InitAction;
            public IntPtr        EnterAction;
            public IntPtr             DoAction;
            public IntPtr        LeaveAction;
            public IntPtr          FinalAction;
            public IntPtr          SetProperty;
            public IntPtr          GetProperty;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Unicode)]
        public struct SPAT_FUNCTION
        {
            /// <summary>
            /// LPWStr makes this field a pointer to a UTF-16 string; reading the structure copies
            /// that text into a managed string.
            /// </summary>
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpFnName;
            public uint        u32Count;
            public IntPtr      lpActionList;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Unicode)]
        public struct SPAT_ACTION
        {
            public uint        u32Version;
            public IntPtr      lpClassName;
            public IntPtr      lpActionName;
            public IntPtr      lpDescription;
            public IntPtr      lpSubFnName;
            /// <summary>
            /// Stored inline rather than through a pointer; in a 64-bit process it starts at offset
            /// 40, after u32Version, its padding and four pointers.
            /// </summary>
            public SPAT_RC     rc;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Unicode)]
        public struct SPAT_RC
        {
            public uint        u32ID;
            public IntPtr      lpName;
            public uint        u32Size;
            public IntPtr      lpData;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate bool Delegate_SP_LoadSpatLib([MarshalAs(UnmanagedType.LPWStr)]string LibDirPath, IntPtr LogUtil);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void Delegate_SP_FreeSpatLib();

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int Delegate_SP_GetSpatLibCount();

        /// <summary>
        /// Returns a raw pointer, which the caller reads with Marshal.PtrToStructure into one of
        /// the structures above.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate IntPtr Delegate_SP_GetSpatLibInfoByIndex(uint Index);

        public static Delegate_SP_LoadSpatLib SP_LoadSpatLib;
        public static Delegate_SP_FreeSpatLib SP_FreeSpatLib;
        public static Delegate_SP_GetSpatLibCount SP_GetSpatLibCount;
        public static Delegate_SP_GetSpatLibInfoByIndex SP_GetSpatLibInfoByIndex;

        private const int MAX_PATH = 260;
        private static IntPtr _handle = IntPtr.Zero;
        public static void Import()
        {
            // _handle is set before the lookups, so if one of them throws, a later call returns
            // here without binding the remaining fields.
            if (_handle != IntPtr.Zero)
            {
                return;
            }
            _handle = ImportDll(AppDomain.CurrentDomain.BaseDirectory + @"App\SpatLibManager.dll");

            SP_LoadSpatLib = (Delegate_SP_LoadSpatLib)InvokeFunc(_handle, "SP_LoadSpatLib", typeof(Delegate_SP_LoadSpatLib));
            SP_FreeSpatLib = (Delegate_SP_FreeSpatLib)InvokeFunc(_handle, "SP_FreeSpatLib", typeof(Delegate_SP_FreeSpatLib));
            SP_GetSpatLibCount = (Delegate_SP_GetSpatLibCount)InvokeFunc(_handle, "SP_GetSpatLibCount", typeof(Delegate_SP_GetSpatLibCount));
            SP_GetSpatLibInfoByIndex = (Delegate_SP_GetSpatLibInfoByIndex)InvokeFunc(_handle, "SP_GetSpatLibInfoByIndex", typeof(Delegate_SP_GetSpatLibInfoByIndex));
        }

        public static void Release()
        {
            // After this the delegate fields still point into the unloaded module, so they must
            // not be called until Import runs again.
            ReleaseLibrary(_handle);
            _handle = IntPtr.Zero;
        }
    }
}
