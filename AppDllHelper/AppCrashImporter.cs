/*
 * Loads App\CrashDump.dll from the application base directory and binds its CrashDump export to a
 * cdecl delegate, which stays null until Import runs; each Import call loads again.
 */
using System;
using System.Runtime.InteropServices;

namespace AppDllHelper
{
    public class AppCrashImporter : DllImportBase
    {
        private static IntPtr _handle = IntPtr.Zero;
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void Delegate_CrashDump();
        public static Delegate_CrashDump CrashDump;
        public static void Import()
        {
            _handle = ImportDll(AppDomain.CurrentDomain.BaseDirectory + @"App\CrashDump.dll");
            CrashDump = (Delegate_CrashDump)InvokeFunc(_handle, "CrashDump", typeof(Delegate_CrashDump));
        }
    }
}
