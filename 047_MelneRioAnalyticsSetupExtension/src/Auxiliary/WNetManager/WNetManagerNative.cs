/*
 * Holds one network connection made through the WNet API. The constructor connects or throws.
 * Dispose or the finalizer cancels the connection, logging a failure instead of throwing.
 */
using System;
using System.ComponentModel;
using Microsoft.Extensions.Logging;
using static MelneRio.Analytics.SetupExtension.Auxiliary.WNetManager.WNetNativeMethods;

namespace MelneRio.Analytics.SetupExtension.Auxiliary.WNetManager
{
    internal class WNetManagerNative : IDisposable
    {
        /// <summary>
        /// Set only after the connection succeeds, so cleanup does nothing for an instance whose
        /// constructor threw.
        /// </summary>
        private readonly NETRESOURCEW? _netResource;
        private readonly ILogger _log;

        public WNetManagerNative(string remoteName, string userName, string password, ILogger log)
        {
            _log = log;

            var netResource = new NETRESOURCEW()
            {
                lpRemoteName = remoteName,
                dwScope = RESOURCE_CONNECTED,
                dwType = RESOURCETYPE_ANY,
                dwDisplayType = RESOURCEDISPLAYTYPE_GENERIC,
                dwUsage = RESOURCEUSAGE_CONNECTABLE,
            };

            _log.LogInformation("Connecting to {RemoteName}...", remoteName);

            // With flags 0 and no local name, this makes a deviceless connection that is not
            // remembered in the user profile.
            int errorCode = WNetAddConnection2W(ref netResource, password, userName, 0);

            if (errorCode != NO_ERROR)
            {
                throw new Win32Exception(errorCode);
            }

            _netResource = netResource;
        }

        private void ReleaseUnmanagedResources()
        {
            if (_netResource == null)
            {
                return;
            }

            // Force is true, so the connection is dropped even if files are open on it.
            int errorCode = WNetCancelConnection2W(_netResource.Value.lpRemoteName, 0, true);

            if (errorCode != NO_ERROR)
            {
                _log.LogError("Failed to cancel connection to network resource: 0x{ErrorCode:X}.", errorCode);
            }
        }

        public void Dispose()
        {
            ReleaseUnmanagedResources();
            // Suppressing finalization stops the connection from being cancelled a second time.
            GC.SuppressFinalize(this);
        }

        ~WNetManagerNative()
        {
            ReleaseUnmanagedResources();
        }
    }
}
