using System;
using System.Threading.Tasks;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;

namespace Cyleno.Reporter.Service.Managers.MonitorLoginProvider
{
    /// <summary>
    /// IMonitorLoginProvider in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class MonitorLoginProvider : IMonitorLoginProvider
    {
        public Task<LoginIdentity> Login(string username, string password) => throw new NotSupportedException("not part of this build");
        public Task<bool> SyncUserPermissions( string username, string accessToken, string sid, bool needSync) => throw new NotSupportedException("not part of this build");
        public bool IsUserNeedsWaitToSync(string sid) => throw new NotSupportedException("not part of this build");
    }
}
