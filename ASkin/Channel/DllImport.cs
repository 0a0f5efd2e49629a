/*
 * Loads a native library from a file path, turns exported functions into managed delegates of a
 * delegate type the caller supplies, and frees the library again. ImportDll returns the module
 * handle that InvokeFunc and ReleaseLibrary take. Any delegate from InvokeFunc points into that
 * module, so the handle must not be released while such a delegate may still be called.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

namespace ASkin.Channel
{
    public class DllImport
    {
        /// <summary>
        /// Win32 flag that makes the loader resolve the library's own dependencies from the
        /// library's directory rather than from the process's directory.
        /// </summary>
        internal const int LOAD_WITH_ALTERED_SEARCH_PATH = 8;

        [DllImport("kernel32.dll")]
        internal static extern IntPtr LoadLibrary(string lpFileName);
        [DllImport("kernel32.dll")]
        internal static extern IntPtr LoadLibraryEx(string lpLibFileName, Int32 hFile, Int32 dwFlags);
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern IntPtr GetProcAddress(IntPtr hModule, string lpProcName);
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern Boolean FreeLibrary(IntPtr hModule);      

        public static IntPtr ImportDll(string dllPath)
        {
            // Checked first so that a missing file gives FileNotFoundException instead of an
            // unexplained zero handle.
            if (!File.Exists(dllPath))
                throw new FileNotFoundException(dllPath);

            IntPtr handle = LoadLibraryEx(dllPath, 0, LOAD_WITH_ALTERED_SEARCH_PATH);
            if (handle == IntPtr.Zero)
                throw new FileLoadException(dllPath);
            return handle;
        }

        public static void ReleaseLibrary(IntPtr handle)
        {
            if (handle != IntPtr.Zero)
                FreeLibrary(handle);
        }

        public static Delegate InvokeFunc(IntPtr handle, string ApiName, Type delegateType)
        {
            // A zero handle raises InvalidDataException; an export name that is not found raises
            // TypeLoadException.
            if (handle == IntPtr.Zero)
                throw new InvalidDataException();

            IntPtr fun = GetProcAddress(handle, ApiName);
            if (fun == IntPtr.Zero)
                throw new TypeLoadException();

            Delegate funDelegate = Marshal.GetDelegateForFunctionPointer(fun, delegateType);
            if (funDelegate == null)
            {
                throw new TypeLoadException();
            }

            return funDelegate;
        }
    }
}
