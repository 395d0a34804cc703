using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace MelneRio.Agent.Deployment.Common.Services
{
    /// <summary>
    /// The Windows service control manager (advapi32). It exists on Windows only; elsewhere every call refuses with
    /// PlatformNotSupportedException.
    /// </summary>
    internal static class ScmNative
    {
        /// <summary>
        /// These values must equal the Windows API constants of the same names, because they are
        /// passed to advapi32 unchanged.
        /// </summary>
        internal const uint SC_MANAGER_ALL_ACCESS = 0xF003F;
        internal const uint SERVICE_ALL_ACCESS = 0xF01FF;
        internal const uint SERVICE_WIN32_OWN_PROCESS = 0x10;
        internal const uint SERVICE_DEMAND_START = 3;
        internal const uint SERVICE_ERROR_NORMAL = 1;
        internal const uint SERVICE_CONTROL_STOP = 1;
        internal const uint SERVICE_CONFIG_DESCRIPTION = 1;
        internal const int ERROR_SERVICE_DOES_NOT_EXIST = 1060;
        internal const int ERROR_SERVICE_SPECIFIC_ERROR = 1066;

        /// <summary>
        /// Seven DWORDs in declared order, matching the native SERVICE_STATUS that ControlService
        /// and QueryServiceStatus fill in.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct SERVICE_STATUS
        {
            public uint dwServiceType;
            public uint dwCurrentState;
            public uint dwControlsAccepted;
            public uint dwWin32ExitCode;
            public uint dwServiceSpecificExitCode;
            public uint dwCheckPoint;
            public uint dwWaitHint;
        }

        /// <summary>
        /// The Unicode char set marshals lpDescription as a UTF-16 pointer, as the W function it is
        /// passed to expects.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct SERVICE_DESCRIPTION
        {
            public string lpDescription;
        }

        /// <summary>
        /// CharSet.Unicode binds the W entry points. A failure returns IntPtr.Zero, and the code
        /// must then be read through LastError.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        internal static extern IntPtr OpenSCManager(string machineName, string databaseName, uint desiredAccess);

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        internal static extern IntPtr OpenService(IntPtr scManager, string serviceName, uint desiredAccess);

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        internal static extern IntPtr CreateService(IntPtr scManager, string serviceName, string displayName, uint desiredAccess,
            uint serviceType, uint startType, uint errorControl, string binaryPathName, string loadOrderGroup, IntPtr tagId,
            string dependencies, string serviceStartName, string password);

        /// <summary>
        /// DeleteService only marks the service for deletion; it is removed once every handle to it
        /// is closed.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern bool DeleteService(IntPtr service);

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        internal static extern bool StartService(IntPtr service, int numServiceArgs, string[] serviceArgVectors);

        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern bool ControlService(IntPtr service, uint control, ref SERVICE_STATUS status);

        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern bool QueryServiceStatus(IntPtr service, ref SERVICE_STATUS status);

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        internal static extern bool ChangeServiceConfig2(IntPtr service, uint infoLevel, ref SERVICE_DESCRIPTION info);

        /// <summary>
        /// A first call with a too-small buffer fails and reports in bytesNeeded the size to
        /// allocate.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        internal static extern bool QueryServiceConfig2(IntPtr service, uint infoLevel, IntPtr buffer, int bufferSize, out int bytesNeeded);

        /// <summary>
        /// Every handle from OpenSCManager, OpenService or CreateService must be passed here once.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern bool CloseServiceHandle(IntPtr handle);

        /// <summary>
        /// Call this before any import, since advapi32 is loaded only on Windows.
        /// </summary>
        internal static void EnsureWindows()
        {
            if (!OperatingSystem.IsWindows())
                throw new PlatformNotSupportedException("The Windows service control manager is not available on this platform.");
        }

        /// <summary>
        /// The code is the one saved by the last import with SetLastError, so call this right after
        /// the failing call and before any other native call. The action text becomes the message,
        /// and the code is kept in NativeErrorCode, for example ERROR_SERVICE_DOES_NOT_EXIST.
        /// </summary>
        internal static Win32Exception LastError(string action) => new Win32Exception(Marshal.GetLastWin32Error(), action);
    }
}
