/*
 * Implements two dashboard update operations: configuring the public shared link, and patching
 * dashboard settings. Each opens its own ReporterDbContext, loads the dashboard, rejects missing
 * or built-in ones, and checks impersonation restrictions and write access before changing
 * anything. The shared-link path keeps a public-access record with a viewer user, and it deletes,
 * creates or reactivates an access token through accessTokenProvider. The patch path hands the
 * field changes to UpdateDashboardInfo and refreshes cache rules. Both save to the database before
 * writing the audit entry and notifying the other clients, so those always describe persisted
 * state.
 */
using System.Runtime.ExceptionServices;
using AutoMapper;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Serilog;
using MelneRio.Enums;
using MelneRio.Hierarchy;
using MelneRio.Licensing.Permissions;
using SelvoVio.Services;
using MelneRio.TokenProvider;
using MelneRio.Utils;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Common.Enums;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Entities.Reporter.ReportReferences;
using Cyleno.Reporter.Entities.Site;
using Cyleno.Reporter.Entities.Site.Object;
using Cyleno.Reporter.GrpcShared.Client.Interfaces;
using Cyleno.Reporter.Service.AuditModels;
using Cyleno.Reporter.Service.BusinessLogic.RestrictionService;
using Cyleno.Reporter.Service.BusinessLogic.RestrictionService.Entities.SpecificInfo;
using Cyleno.Reporter.Service.BusinessLogic.ServiceStrings;
using Cyleno.Reporter.Service.Options;
using Cyleno.Reporter.Service.Utilities.Audit;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Audit.Collections;
using Cyleno.Reporter.Shared.Audit.Interfaces;
using Cyleno.Reporter.Shared.Dto.Dashboards;
using Cyleno.Reporter.Shared.Dto.Dashboards.Items;
using Cyleno.Reporter.Shared.Entities;
using Cyleno.Reporter.Shared.Entities.Objects;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Impersonation;
using Cyleno.Reporter.Shared.Infos.CacheValidation;
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Infos.Dashboards;
using Cyleno.Reporter.Shared.Infos.Dashboards.Items;
using Cyleno.Reporter.Shared.Infos.Objects;
using Cyleno.Reporter.Shared.Infos.PublicAccess;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Market;
using Cyleno.Reporter.Shared.Notifications;
using Cyleno.Reporter.Shared.Services;
using Cyleno.Reporter.Shared.Services.ExportServices.Interfaces;
using Cyleno.Reporter.Shared.Utils;
using Cyleno.Reporter.Shared.Utils.ExpressionBuilding;
using Cyleno.Reporter.Shared.Utils.OrderingBuilding;
using Cyleno.StructuredLogging.Context;

namespace Cyleno.Reporter.Service.Managers;

public partial class DashboardManager : IDashboardManager
{
    /// <summary>
    /// Returns the sharing state and a relative link whose secret is the token pair's refresh
    /// token. When sharing ends up disabled, no token pair remains, and the null interpolates as
    /// empty, giving for example "/dashboards/7?secret=".
    /// </summary>
    public async Task<LinkShareInfo> UpdateSharedLinksAsync(int dashboardId, int userId,
        LinkShareUpdateRequest updateRequest, CancellationToken cancellationToken)
    {
        await using var dbContext = new ReporterDbContext();
        var user = await GetUserWithRoles(dbContext, userId);
        
        // Loads the public-access record together with its user so an existing viewer account is
        // reused. Soft-deleted dashboards (Deleted set) count as not found.
        Dashboard? dashboard = await dbContext.Dashboards
            .Include(d => d.PublicAccess)
                .ThenInclude(p => p.User)
            .SingleOrDefaultAsync(d => d.Id == dashboardId && d.Deleted == null, cancellationToken);
        
        if (dashboard is null)
            throw new ObjectNotFoundException($"Dashboard with id = '{dashboardId}' not found");
        if (dashboard.IsBuiltIn)
            throw new BadRequestException("Unable to perform this operation to embedded dashboard");

        await impersonationManager.ThrowIfDashboardRestricted(dashboardId, cancellationToken);
        ThrowIfNoWriteAccess(dashboard, user);
        
        var changeCollection = new AuditChangesCollection(null, null);
        // Both the record and its user are checked separately, because a record can exist without
        // a viewer user. Either one is created here and inserted by the save below.
        if (dashboard.PublicAccess == null)
        {
            dashboard.PublicAccess = new DashboardPublicAccess
            {
                User = await CreateDashboardViewerAsync(dbContext),
            };
        }
        if (dashboard.PublicAccess.User == null)
        {
            dashboard.PublicAccess.User = await CreateDashboardViewerAsync(dbContext);
        }
            
        // The previous value is captured before the overwrite so the audit entry can report the
        // before/after pair.
        bool oldEnabled = dashboard.PublicAccess.Enabled;
        dashboard.PublicAccess.Enabled = updateRequest.EnableShare;
        // A reset always deletes the current token. If sharing stays enabled, the creation step
        // below issues a new token, so the old link stops working and a new one is returned.
        if (updateRequest.ResetLink)
        {
            if (dashboard.PublicAccess.AccessTokenId is not null)
            {
                await accessTokenProvider.DeleteToken(dashboard.PublicAccess.AccessTokenId.Value, cancellationToken);
                dashboard.PublicAccess.AccessTokenId = null;
            }
                
            auditService.ReportAdminAction(AuditSource.GetSource(), $"Direct link of the dashboard \"{dashboard.Name}\" was reset.", "ResetDashboardDirectLink");
        }
        else if (dashboard.PublicAccess.AccessTokenId is not null && !dashboard.PublicAccess.Enabled)
        {
            await accessTokenProvider.DeleteToken(dashboard.PublicAccess.AccessTokenId.Value, cancellationToken);
            dashboard.PublicAccess.AccessTokenId = null;
        }
        // A null result is treated as "no usable token", which triggers creation only when sharing
        // is enabled.
        var tokenPair = await accessTokenProvider.TryGetTokenPair(dashboard.PublicAccess.AccessTokenId, cancellationToken);
        if (tokenPair is null && dashboard.PublicAccess.Enabled)
        {
            // The token is bound to the dashboard's viewer user with the Viewer role. The
            // SharedDashboardId claim ties it to this dashboard.
            var request = new TokenRequestData
            {
                Login = dashboard.PublicAccess.User?.DisplayName,
                ReporterUserId = dashboard.PublicAccess.User?.Id.Less1ToNull(),
                Sid = dashboard.PublicAccess.User?.Sid,
                Role = AccessTokenRole.Viewer,
                Flags = AccessTokenFlags.NotificationsOpenSession,
                TokenPurpose = "DashboardLinkShare",
                AdditionalClaims = new Dictionary<string, string> { {"SharedDashboardId", dashboardId.ToString()}}
            };
            tokenPair = await accessTokenProvider.CreateTokenPair(request, cancellationToken);
            // The new token id is stored on the record so later calls find, reset or delete the
            // same token.
            dashboard.PublicAccess.AccessTokenId = tokenPair.TokenInfo.Id;
        }

        // Every branch above clears the token id when sharing is disabled, so a remaining id means
        // sharing is enabled. In that case this call passes false for the token state.
        if (dashboard.PublicAccess.AccessTokenId != null)
        {
            await accessTokenProvider.SetTokenState(
                dashboard.PublicAccess.AccessTokenId.Value,
                !dashboard.PublicAccess.Enabled,
                cancellationToken);
        }
        
        // Saving happens after the token calls so that the new or cleared AccessTokenId is
        // persisted.
        dbContext.Dashboards.Update(dashboard);
        await dbContext.SaveChangesAsync(cancellationToken);

        changeCollection
            .TrackSettingChange("Enabled", oldEnabled, dashboard.PublicAccess.Enabled);
        auditService.ReportSettingsChange(AuditSource.GetSource(),
            $"Direct link access state was changed for the dashboard \"{dashboard.Name}\".",
            changeCollection, dashboard.GetAuditAttributes());
        // Other connected clients are told the dashboard changed, and the calling client is
        // excluded.
        await notificationsClient.Notify(NotificationTopic.Dashboard, NotificationEventType.DashboardUpdated,
            dashboardId, notificationsHandler.GetClientsExceptCurrent(notificationsClient));
        
        var result = new LinkShareInfo
        {
            EnableShare = dashboard.PublicAccess?.Enabled ?? false,
            Link = $"/dashboards/{dashboardId}?secret={tokenPair?.JwtRefreshToken}"
        };
        return result;
    }

    /// <summary>
    /// Applies a patch request to a dashboard and returns the mapped result after saving, cache
    /// update, audit and notification.
    /// </summary>
    public async Task<DashboardInfo> UpdateAsync(int dashboardId, DashboardPatchRequest updateParameters,
        UserIdentity? identity,
        CancellationToken cancel)
    {
        await using var context = new ReporterDbContext();
        await using var operation = log.BeginOperation();

        operation.Trace("Looking up user and audit source information.");
        var user = await GetUserWithRoles(context, identity);

        operation.Trace("Searching for dashboard which information is going to be updated.");
        var dashboard = await context.Dashboards.SingleOrDefaultAsync(d => d.Id == dashboardId, cancellationToken: cancel);
        if (dashboard is null)
            throw new ObjectNotFoundException($"Dashboard with id = '{dashboardId}' not found");
        if (dashboard.IsBuiltIn)
            throw new BadRequestException("Unable to perform this operation to embedded dashboard");

        operation.Trace("Checking if dashboard is restricted.");
        await impersonationManager.ThrowIfDashboardRestricted(dashboardId, cancel);

        operation.Trace("Checking if user has write access to the dashboard.");
        // Besides throwing on missing write access, this returns a flag that UpdateDashboardInfo
        // uses to decide how to apply the changes.
        var isDashboardChanged = await ThrowIfNoWriteAccessForUpdate(context, dashboard, user, updateParameters);

        var changeCollection = new AuditChangesCollection(null, null);

        operation.Trace("Updating dashboard");
        await UpdateDashboardInfo(context, dashboard, updateParameters, isDashboardChanged, changeCollection);

        // Runs before the save so that any folder assignment it makes is persisted in the same
        // SaveChangesAsync call.
        await TryAssignPasteItemsToNewFolder(context, dashboard);

        context.Dashboards.Update(dashboard);
        await context.SaveChangesAsync(cancel);

        operation.Trace("Generating and updating cache rules.");
        // Cache rules are regenerated only after the save, so they are built from the committed
        // dashboard.
        await cachingManager.DashboardUpdated(dashboardId);

        // Records the dashboard id as a change from -1 to the real id, so the audit entry carries
        // which dashboard was edited.
        changeCollection.TrackSettingChange(nameof(IdObject.Id), before: -1, after: dashboardId);

        operation.Trace("Reporting successful operation to audit logs.");
        auditService.ReportSettingsChange(AuditSource.GetSource(),
            $"Dashboard \"{dashboard.Name}\" was edited.",
            changeCollection, dashboard.GetAuditAttributes());

        operation.Trace("Sending API notification for registered listeners.");
        await notificationsClient.Notify(NotificationTopic.Dashboard, NotificationEventType.DashboardUpdated,
            dashboardId, notificationsHandler.GetClientsExceptCurrent(notificationsClient));

        // Maps the tracked entity as it stands after the save, including the changes made above.
        return mapper.Map<DashboardInfo>(dashboard);
    }
}
