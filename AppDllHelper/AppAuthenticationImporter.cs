/*
 * Binds the exports of a native library in the application's App folder to static delegate fields,
 * so managed code can call them like static methods. Import must run before any field is used,
 * because until then each field is null. If a lookup throws part-way through, the fields bound
 * before it stay set and the rest stay null. The enums give names to the integer codes that cross
 * the boundary.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace AppDllHelper
{
    public class AppAuthenticationImporter : DllImportBase
    {
        /// <summary>
        /// Numbered 0, 1, 2 in order. ENC_SaveFile and ENC_ProcessEncryptFiles take this as a plain
        /// int, so callers cast it: (int)ENC_TYPE_DISABLE passes 2.
        /// </summary>
        public enum ENC_SAVE_TYPE
        {
            ENC_TYPE_AUTO,
            ENC_TYPE_ENABLE,
            ENC_TYPE_DISABLE
        }
        /// <summary>
        /// Values count up from ENC_SUCCESS = 0, so ENC_BUFLEN_TOOSMALL is 10 and ENC_FILE_READONLY
        /// is 11; a native code outside 0 to 11 still converts but matches no name.
        /// </summary>
        public enum ENC_RET
        {
            ENC_SUCCESS = 0,
            ENC_INVALID_PARAM,
            ENC_FILE_NOT_CREAT,
            ENC_FILE_NOT_OPEN,
            ENC_FILE_VERIFY_FAIL,
            ENC_FILE_VERIFY_MISS,
            ENC_FILE_NOT_WRITE,
            ENC_FILE_NOT_READ,
            ENC_FILE_NOT_DELETE,
            ENC_INVALID_ENCRYPTFILE,
            ENC_BUFLEN_TOOSMALL,
            ENC_FILE_READONLY
        };

        /// <summary>
        /// CharSet.Unicode makes string arguments arrive as UTF-16 pointers, and a bool return is
        /// marshaled as a 4-byte Win32 BOOL by default.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public delegate bool Delegate_ENC_GetAesKeyFromHexStr(string lpStr, IntPtr aeskey);

        /// <summary>
        /// The StringBuilder is passed as a writable UTF-16 buffer that the native side fills in
        /// place.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public delegate void Delegate_ENC_GetErrMsg(System.Text.StringBuilder lpErrMsg, uint nErrMsgLen);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public delegate ENC_RET Delegate_ENC_GetFileLengh(string lpFile, ref uint nFileSize);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public delegate bool Delegate_ENC_IsFileReadOnly(string lpFile);

        /// <summary>
        /// nReadLen is passed by reference, so the native side can write back a value that the
        /// caller reads after the call returns.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public delegate ENC_RET Delegate_ENC_LoadFile(string lpFile, IntPtr strBuf, uint nBufSize, ref uint nReadLen);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public delegate ENC_RET Delegate_ENC_ProcessEncryptFiles(string lpPath, string lpTypeFilter, int nEncryptType, IntPtr aeskey, bool bReadOnly);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public delegate ENC_RET Delegate_ENC_SaveFile(string lpFile, int nEncryptType, IntPtr aeskey, bool bReadOnly, byte[] strBuf, uint nBufLen);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public delegate ENC_RET Delegate_ENC_VerifyKeyFile(string lpPath, string lpTypeFilter);

        public static Delegate_ENC_VerifyKeyFile ENC_VerifyKeyFile;
        public static Delegate_ENC_LoadFile ENC_LoadFile;
        public static Delegate_ENC_SaveFile ENC_SaveFile;
        public static Delegate_ENC_GetErrMsg ENC_GetErrMsg;
        public static Delegate_ENC_GetAesKeyFromHexStr ENC_GetAesKeyFromHexStr;
        public static Delegate_ENC_ProcessEncryptFiles ENC_ProcessEncryptFiles;
        public static Delegate_ENC_GetFileLengh ENC_GetFileLengh;
        public static Delegate_ENC_IsFileReadOnly ENC_IsFileReadOnly;

        /// <summary>
        /// Holds the module handle from the latest Import; every export below is looked up through
        /// it.
        /// </summary>
        private static IntPtr _handle = IntPtr.Zero;
        public static void Import()
        {
            // AppDomain.BaseDirectory ends with a directory separator, so this yields a path
            // ending in App\LibEncrypt.dll; ImportDll throws if the file is missing or will not
            // load.
            _handle = ImportDll(AppDomain.CurrentDomain.BaseDirectory + @"App\LibEncrypt.dll");

            ENC_VerifyKeyFile = (Delegate_ENC_VerifyKeyFile)InvokeFunc(_handle, "ENC_VerifyKeyFile", typeof(Delegate_ENC_VerifyKeyFile));
            ENC_LoadFile = (Delegate_ENC_LoadFile)InvokeFunc(_handle, "ENC_LoadFile", typeof(Delegate_ENC_LoadFile));
            ENC_SaveFile = (Delegate_ENC_SaveFile)InvokeFunc(_handle, "ENC_SaveFile", typeof(Delegate_ENC_SaveFile));
            ENC_GetErrMsg = (Delegate_ENC_GetErrMsg)InvokeFunc(_handle, "ENC_GetErrMsg", typeof(Delegate_ENC_GetErrMsg));
            ENC_GetAesKeyFromHexStr = (Delegate_ENC_GetAesKeyFromHexStr)InvokeFunc(_handle, "ENC_GetAesKeyFromHexStr", typeof(Delegate_ENC_GetAesKeyFromHexStr));
            ENC_ProcessEncryptFiles = (Delegate_ENC_ProcessEncryptFiles)InvokeFunc(_handle, "ENC_ProcessEncryptFiles", typeof(Delegate_ENC_ProcessEncryptFiles));
            ENC_GetFileLengh = (Delegate_ENC_GetFileLengh)InvokeFunc(_handle, "ENC_GetFileLengh", typeof(Delegate_ENC_GetFileLengh));
            ENC_IsFileReadOnly = (Delegate_ENC_IsFileReadOnly)InvokeFunc(_handle, "ENC_IsFileReadOnly", typeof(Delegate_ENC_IsFileReadOnly));
        }
    }
}
