/*
 * Declares user-profile reads and changes keyed by UserIdentity. Change calls report through
 * IsChanged whether anything changed.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos;

namespace Cyleno.Reporter.Shared.Interfaces;

public interface IUserProfileService
{
    /// <summary>
    /// The caller supplies changeFunc, which receives the UserProfileProperties and returns the
    /// IsChanged value that becomes the call's result.
    /// </summary>
    Task<IsChanged> ChangeUserProfile(UserIdentity identity, CancellationToken cancel, Func<UserProfileProperties, IsChanged> changeFunc);

    /// <summary>
    /// The result is nullable, so callers must allow for a user without properties.
    /// </summary>
    Task<UserProfileProperties?> GetUserProfileProperties(UserIdentity identity, CancellationToken cancel);

    Task<IsChanged> SetDashboardStarred(int dashboardId, bool isStarred, UserIdentity identity, CancellationToken cancel);

    Task<bool> IsDashboardStarred(int dashboardId, UserIdentity identity, CancellationToken cancel);

    Task<bool> GetWhatsNewShown(UserIdentity identity, CancellationToken cancel);

    Task<IsChanged> SetWhatsNewShown(UserIdentity identity, bool value, CancellationToken cancel);

    Task<IsChanged> SetTimeZoneId(UserIdentity identity, string value, CancellationToken cancel);

    /// <summary>
    /// The returned id is nullable and can be passed straight to FindUserProfileContext, which also
    /// accepts null.
    /// </summary>
    Task<Guid?> TryGetUserProfileContextId(UserIdentity userIdentity, CancellationToken cancel);

    Task<UserProfileContext?> FindUserProfileContext(Guid? userProfileContextId, CancellationToken cancel);

    Task<IsChanged> RemoveExtAppUserProfile(UserIdentity identity, CancellationToken cancel);
}
