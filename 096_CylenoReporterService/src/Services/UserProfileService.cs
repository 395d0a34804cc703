#nullable enable annotations
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Reporter.Server;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// The users' profiles (087 UserProfiles, the properties kept as one JSON value): a profile belongs to the
    /// external application of the identity where it signed in through one, else to its user, else to its
    /// Windows SID. A profile is made on the first change; reading a missing one gives the default properties.
    /// </summary>
    public class UserProfileService : IUserProfileService
    {
        /// <summary>
        /// changeFunc works on a copy and tells whether it changed anything; the copy is stored
        /// only then. A profile not yet in the database is saved even when nothing changed, so the
        /// first call always makes it.
        /// </summary>
        public async Task<IsChanged> ChangeUserProfile(UserIdentity identity, CancellationToken cancel, Func<UserProfileProperties, IsChanged> changeFunc)
        {
            await using var context = new ReporterDbContext();
            var profile = await Find(context, identity, cancel);
            if (profile == null)
            {
                // One owner column is set, in the same order that Find looks: external
                // application, then user, then SID. UserContextId is the profile's key for
                // FindUserProfileContext.
                profile = new UserProfile
                {
                    UserId = identity.ExtAppUid == null ? identity.UserId : null,
                    UserSid = identity.UserId == null && identity.ExtAppUid == null ? identity.Sid : null,
                    ExtAppId = identity.ExtAppUid == null ? null
                        : await context.ExtAppAuth.Where(a => a.CrossAppUid == identity.ExtAppUid).Select(a => (long?)a.ExtAppId).FirstOrDefaultAsync(cancel),
                    DisplayName = identity.Name,
                    UserContextId = Guid.NewGuid()
                };
                context.UserProfiles.Add(profile);
            }

            // The properties are one value: a changed copy is stored in their place.
            var properties = Copy(profile.Properties);
            IsChanged changed = changeFunc(properties);
            // Id is 0 only for the profile added above.
            if (changed || profile.Id == 0)
            {
                profile.Properties = properties;
                await context.SaveChangesAsync(cancel);
            }

            return changed;
        }

        public async Task<UserProfileProperties?> GetUserProfileProperties(UserIdentity identity, CancellationToken cancel)
        {
            await using var context = new ReporterDbContext();
            // Copy of null gives the default properties (not shown, no stars, no time zone), so a
            // missing profile reads as defaults, never as null. Callers never get the stored
            // instance.
            return Copy((await Find(context, identity, cancel))?.Properties);
        }

        public Task<IsChanged> SetDashboardStarred(int dashboardId, bool isStarred, UserIdentity identity, CancellationToken cancel)
            => ChangeUserProfile(identity, cancel, p =>
            {
                p.DashboardsStarred ??= new List<int>();
                // Already in the wanted state: nothing changes and nothing is saved, so an id is
                // never starred twice.
                if (isStarred == p.DashboardsStarred.Contains(dashboardId))
                    return false;
                if (isStarred)
                    p.DashboardsStarred.Add(dashboardId);
                else
                    p.DashboardsStarred.Remove(dashboardId);
                return true;
            });

        public async Task<bool> IsDashboardStarred(int dashboardId, UserIdentity identity, CancellationToken cancel)
            => (await GetUserProfileProperties(identity, cancel))?.DashboardsStarred?.Contains(dashboardId) == true;

        public async Task<bool> GetWhatsNewShown(UserIdentity identity, CancellationToken cancel)
            => (await GetUserProfileProperties(identity, cancel))?.WhatsNewShown == true;

        public Task<IsChanged> SetWhatsNewShown(UserIdentity identity, bool value, CancellationToken cancel)
            => ChangeUserProfile(identity, cancel, p =>
            {
                // Compared before assigning, so setting the same value reports no change and saves
                // nothing.
                var changed = p.WhatsNewShown != value;
                p.WhatsNewShown = value;
                return changed;
            });

        public Task<IsChanged> SetTimeZoneId(UserIdentity identity, string value, CancellationToken cancel)
            => ChangeUserProfile(identity, cancel, p =>
            {
                var changed = p.TimeZoneId != value;
                p.TimeZoneId = value;
                return changed;
            });

        public async Task<Guid?> TryGetUserProfileContextId(UserIdentity userIdentity, CancellationToken cancel)
        {
            await using var context = new ReporterDbContext();
            return (await Find(context, userIdentity, cancel))?.UserContextId;
        }

        public async Task<UserProfileContext?> FindUserProfileContext(Guid? userProfileContextId, CancellationToken cancel)
        {
            // A null id gives null without opening the database.
            if (userProfileContextId == null)
                return null;
            await using var context = new ReporterDbContext();
            var profile = await context.UserProfiles.AsNoTracking().Include(p => p.ExtApp)
                .FirstOrDefaultAsync(p => p.UserContextId == userProfileContextId, cancel);
            return profile == null
                ? null
                : new UserProfileContext
                {
                    UserProfileContextId = userProfileContextId.Value,
                    UserId = profile.UserId,
                    CrossAppUid = profile.ExtApp?.CrossAppUid,
                    AppType = profile.ExtApp?.AppType,
                    VbrEntityId = profile.ExtApp?.EntityId,
                    Hostname = profile.ExtApp?.Hostname
                };
        }

        public async Task<IsChanged> RemoveExtAppUserProfile(UserIdentity identity, CancellationToken cancel)
        {
            // Only profiles of an external application are removed here; other identities always
            // get false.
            if (identity.ExtAppUid == null)
                return false;
            await using var context = new ReporterDbContext();
            var profile = await Find(context, identity, cancel);
            if (profile == null)
                return false;
            context.UserProfiles.Remove(profile);
            await context.SaveChangesAsync(cancel);
            return true;
        }

        private static Task<UserProfile> Find(ReporterDbContext context, UserIdentity identity, CancellationToken cancel)
        {
            // Each owner kind looks only at its own profiles. A user's own profile and the
            // profiles of the same user's external applications stay separate.
            if (identity.ExtAppUid is { } app)
                return context.UserProfiles.FirstOrDefaultAsync(p => p.ExtApp.CrossAppUid == app, cancel);
            if (identity.UserId is { } user)
                return context.UserProfiles.FirstOrDefaultAsync(p => p.UserId == user && p.ExtAppId == null, cancel);
            return context.UserProfiles.FirstOrDefaultAsync(p => p.UserSid == identity.Sid && p.UserId == null && p.ExtAppId == null, cancel);
        }

        /// <summary>
        /// The list is copied, so changing the copy leaves the stored instance untouched. A new
        /// property must be added here too, or every change drops it.
        /// </summary>
        private static UserProfileProperties Copy(UserProfileProperties properties) => new()
        {
            WhatsNewShown = properties?.WhatsNewShown ?? false,
            DashboardsStarred = properties?.DashboardsStarred?.ToList() ?? new List<int>(),
            TimeZoneId = properties?.TimeZoneId
        };
    }
}
