/*
 * Loads App\PhoneCommand.dll and binds its SP_AssertUE export, a cdecl function taking one handle
 * and returning int, to a static delegate.
 */
using System;
using System.Runtime.InteropServices;

namespace AppDllHelper
{
    public class AppPhoneCommandImporter : DllImportBase
    {
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int Delegate_SP_AssertUE(IntPtr hDiagPhone);
        public static Delegate_SP_AssertUE SP_AssertUE;

        private static IntPtr _handle = IntPtr.Zero;
        public static void Import()
        {
            // Loading runs only while the handle is zero, so once a nonzero handle is stored,
            // later calls do nothing.
            if (_handle == IntPtr.Zero)
            {
                _handle = ImportDll(AppDomain.CurrentDomain.BaseDirectory + @"App\PhoneCommand.dll");
                SP_AssertUE = (Delegate_SP_AssertUE)InvokeFunc(_handle, "SP_AssertUE", typeof(Delegate_SP_AssertUE));
            }
        }
    }
}
