/*
 * Turns the calling thread's last Win32 error into a Win32Exception. It reflects a P/Invoke's
 * failure only when that import declared SetLastError = true.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace MelneRio.Analytics.SetupExtension.Auxiliary
{
    internal class NativeErrors
    {
        internal const int ERROR_SUCCESS = 0;

        internal static void ThrowWin32ExceptionIfLastError()
        {
            int errorCode = Marshal.GetLastWin32Error();

            if (errorCode != ERROR_SUCCESS)
            {
                throw new Win32Exception(errorCode);
            }
        }
    }
}
