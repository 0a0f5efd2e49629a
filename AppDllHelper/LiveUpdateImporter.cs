/*
 * Loads LiveUpdate\LiveUpdatesDLL10.dll from the base directory and binds CheckToolVerUpdate to a
 * static cdecl delegate, which stays null until Import runs.
 */
using System;
using System.Runtime.InteropServices;

namespace AppDllHelper
{
    public class LiveUpdateImporter : DllImportBase
    {
        public static Delegate_CheckToolVerUpdate CheckToolVerUpdate;
        /// <summary>
        /// Both names go out as ANSI pointers, bAuto is a plain int, and pExtend passes through
        /// untouched.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void Delegate_CheckToolVerUpdate(int bAuto, [MarshalAs(UnmanagedType.LPStr)] string pszModuleName, 
            [MarshalAs(UnmanagedType.LPStr)] string pszPackageName, IntPtr pExtend);
        private static IntPtr _handle = IntPtr.Zero;
        public static void Import()
        {
            // A zero handle triggers loading; a nonzero one skips it.
            if (_handle == IntPtr.Zero)
            {
                _handle = ImportDll(AppDomain.CurrentDomain.BaseDirectory + @"LiveUpdate\LiveUpdatesDLL10.dll");
                CheckToolVerUpdate = (Delegate_CheckToolVerUpdate)InvokeFunc(_handle, "CheckToolVerUpdate", typeof(Delegate_CheckToolVerUpdate));
            }
        }
    }
}
