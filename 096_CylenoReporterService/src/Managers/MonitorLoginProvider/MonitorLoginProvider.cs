using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using MelneRio.Enums;
using Microsoft.EntityFrameworkCore;

namespace Cyleno.Reporter.Service.Managers.MonitorLoginProvider
{
    /// <summary>
    /// Signs a user in through the Monitor (which checks the account and gives its SID): the user is known to the
    /// reporter by that SID, and authorized when the reporter has a role for it. The Monitor may still have to fill
    /// the user's access tables; until the user's permissions are synchronized, IsUserNeedsWaitToSync says so.
    /// </summary>
    public class MonitorLoginProvider : IMonitorLoginProvider
    {
        private static readonly ConcurrentDictionary<string, bool> Syncing = new(StringComparer.OrdinalIgnoreCase);
        private readonly IMonitorTenantAccessor _tenant;

        public MonitorLoginProvider(IMonitorTenantAccessor tenant)
        {
            _tenant = tenant;
        }

        public async Task<LoginIdentity> Login(string username, string password)
        {
            var identity = new LoginIdentity { Login = new LoginParsed(username, false) };
            try
            {
                var credentials = await _tenant.SetLocalCredentials(username, password);
                identity.Sid = credentials.Sid;
                identity.IsAuthenticated = !string.IsNullOrEmpty(credentials.Sid);
                if (credentials.NeedSync)
                    Syncing[credentials.Sid] = true;
            }
            catch (Exception e)
            {
                identity.AuthenticationError = e;
                return identity;
            }

            await using var context = new ReporterDbContext();
            var user = await context.CommonUsers.AsNoTracking().Where(u => u.Sid == identity.Sid).Select(u => new { u.Id, u.RoleType }).FirstOrDefaultAsync();
            identity.ReporterUserId = user?.Id;
            identity.Role = user?.RoleType ?? default;
            identity.IsAuthorized = user != null;
            return identity;
        }

        /// <summary>Has the Monitor fill the user's access tables and waits until it has; false when it failed.</summary>
        public async Task<bool> SyncUserPermissions(string username, string accessToken, string sid, bool needSync)
        {
            if (!needSync && !IsUserNeedsWaitToSync(sid))
                return true;
            Syncing[sid] = true;
            try
            {
                await _tenant.FillAccessTables(accessToken);
                await _tenant.WaitNextSyncUserPermissions(accessToken);
                Syncing.TryRemove(sid, out _);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool IsUserNeedsWaitToSync(string sid) => sid != null && Syncing.ContainsKey(sid);
    }
}
