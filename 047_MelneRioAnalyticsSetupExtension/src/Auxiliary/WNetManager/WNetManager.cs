/*
 * Opens an authenticated connection to a remote machine's IPC$ share that lasts as long as the
 * instance. The native connection is made in the constructor and cancelled on Dispose.
 */
using System;
using Microsoft.Extensions.Logging;

namespace MelneRio.Analytics.SetupExtension.Auxiliary.WNetManager
{
    public sealed class WNetManager : IDisposable
    {
        private readonly WNetManagerNative _wNetManagerNative;

        private WNetManager(string remoteName, string userName, string password, ILogger log)
        {
            _wNetManagerNative = new WNetManagerNative(remoteName, userName, password, log);
        }

        public static WNetManager ConnectIpc(string remoteMachine, string userName, string password, ILogger log)
        {
            // For machine "srv01" the remote name becomes \\srv01\IPC$.
            return new WNetManager(string.Format(@"\\" + remoteMachine + @"\IPC$"), userName, password, log);
        }

        public void Dispose()
        {
            _wNetManagerNative.Dispose();
        }
    }
}
