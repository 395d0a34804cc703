using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace MelneRio.Analytics.SetupExtension.Auxiliary.ScManager
{
    /// <summary>
    /// Connects to the service control manager of a machine; the constructor throws when it cannot be
    /// reached with the current credentials. Disposing closes the handle.
    /// </summary>
    internal sealed class ScManager : IDisposable
    {
        private const uint SC_MANAGER_CONNECT = 0x0001;

        private IntPtr _handle;

        public ScManager(string machineName)
        {
            _handle = OpenSCManagerW(machineName, null, SC_MANAGER_CONNECT);

            if (_handle == IntPtr.Zero)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
        }

        public void Dispose()
        {
            if (_handle != IntPtr.Zero)
            {
                CloseServiceHandle(_handle);
                _handle = IntPtr.Zero;
            }
        }

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr OpenSCManagerW(string lpMachineName, string? lpDatabaseName, uint dwDesiredAccess);

        [DllImport("advapi32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool CloseServiceHandle(IntPtr hSCObject);
    }
}
