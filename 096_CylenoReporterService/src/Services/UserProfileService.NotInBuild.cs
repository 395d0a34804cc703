using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// IUserProfileService in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class UserProfileService : IUserProfileService
    {
        public Task<IsChanged> ChangeUserProfile(UserIdentity identity, CancellationToken cancel, Func<UserProfileProperties, IsChanged> changeFunc) => throw new NotSupportedException("not part of this build");
        public Task<UserProfileProperties?> GetUserProfileProperties(UserIdentity identity, CancellationToken cancel) => throw new NotSupportedException("not part of this build");
        public Task<IsChanged> SetDashboardStarred(int dashboardId, bool isStarred, UserIdentity identity, CancellationToken cancel) => throw new NotSupportedException("not part of this build");
        public Task<bool> IsDashboardStarred(int dashboardId, UserIdentity identity, CancellationToken cancel) => throw new NotSupportedException("not part of this build");
        public Task<bool> GetWhatsNewShown(UserIdentity identity, CancellationToken cancel) => throw new NotSupportedException("not part of this build");
        public Task<IsChanged> SetWhatsNewShown(UserIdentity identity, bool value, CancellationToken cancel) => throw new NotSupportedException("not part of this build");
        public Task<IsChanged> SetTimeZoneId(UserIdentity identity, string value, CancellationToken cancel) => throw new NotSupportedException("not part of this build");
        public Task<Guid?> TryGetUserProfileContextId(UserIdentity userIdentity, CancellationToken cancel) => throw new NotSupportedException("not part of this build");
        public Task<UserProfileContext?> FindUserProfileContext(Guid? userProfileContextId, CancellationToken cancel) => throw new NotSupportedException("not part of this build");
        public Task<IsChanged> RemoveExtAppUserProfile(UserIdentity identity, CancellationToken cancel) => throw new NotSupportedException("not part of this build");
    }
}
