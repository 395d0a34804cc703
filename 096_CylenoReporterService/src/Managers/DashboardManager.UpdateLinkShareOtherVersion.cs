/*
 * Resolves a user into a permission context and applies a link-sharing update to one dashboard.
 * UpdateLinkShareAsync opens its own database context and checks that the caller either created
 * the dashboard or has a role other than User. It then applies the enabled flag and optional
 * sharing window, and saves. When the sharing change is recorded, it audits it and mints a
 * token-based public link. After saving it always sends an integration event, then closes sessions
 * or mints a fresh link depending on the final state, and returns what the link is, who last
 * updated sharing and when.
 */
using System;
using System.Collections.Immutable;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Serilog;
using MelneRio.Audit.Net;
using MelneRio.Enums;
using MelneRio.Events.Audit.Catalogs;
using MelneRio.Events.Audit.Targets;
using MelneRio.InfluxDbProxy;
using MelneRio.InfluxDbProxy.Models;
using MelneRio.Repository;
using SelvoVio.Net;
using MelneRio.TokenProvider;
using Cyleno.Reporter.Agents.Models.ReportPack;
using Cyleno.Reporter.Audit;
using Cyleno.Reporter.Audit.Common.Targets;
using Cyleno.Reporter.Audit.Messages;
using Cyleno.Reporter.Audit.Targets;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Common.Enums;
using Cyleno.Reporter.Entities.Common.Models.Definitions.Options;
using Cyleno.Reporter.Entities.Common.Models.Definitions.QueryParts;
using Cyleno.Reporter.Entities.Common.Models.Definitions.Report;
using Cyleno.Reporter.Entities.Common.Models.Dto.Options;
using Cyleno.Reporter.Entities.Common.Models.Dto.QueryParts;
using Cyleno.Reporter.Entities.Common.Models.Dto.Report;
using Cyleno.Reporter.Entities.Common.Models.Infos;
using Cyleno.Reporter.Entities.Common.Models.Infos.Options;
using Cyleno.Reporter.Entities.Common.Models.Infos.Options.Query;
using Cyleno.Reporter.Entities.Common.Models.Infos.Options.Query.QueryParts;
using Cyleno.Reporter.Entities.Common.Models.Infos.Report;
using Cyleno.Reporter.Entities.Common.NoSql;
using Cyleno.Reporter.Entities.NoSql;
using Cyleno.Reporter.Entities.NoSql.Replication;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Entities.Reporter.Reporting;
using Cyleno.Reporter.Entities.Reporter.Reporting.Definition;
using Cyleno.Reporter.Entities.Reporter.Reporting.Query;
using Cyleno.Reporter.GrpcContracts;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.PublicAccess;
using Cyleno.Reporter.Scheduler.Data;
using Cyleno.Reporter.Service.Configuration;
using Cyleno.Reporter.Service.Infrastructure;
using Cyleno.Reporter.Service.Infrastructure.NoSql;
using Cyleno.Reporter.Service.Infrastructure.ServerSettingsManager;
using Cyleno.Reporter.Service.Infrastructure.SqlAdapter;
using Cyleno.Reporter.Service.Infrastructure.Utils.Vspc;
using Cyleno.Reporter.Service.Queries.SqlQueriesPersistAdapter;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Audit.Collections;
using Cyleno.Reporter.Shared.DataProcessing.ReportProcessing.Dashboard;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Dashboard;
using Cyleno.Reporter.Shared.Infos.InfluxDb;
using Cyleno.Reporter.Shared.Infos.PublicAccess;
using Cyleno.Reporter.Shared.Infos.QueryParts;
using Cyleno.Reporter.Shared.Infos.Report;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Logging;
using Cyleno.Reporter.Shared.Models.WidgetRenderModels;

namespace Cyleno.Reporter.Service.Managers;

public partial class DashboardManager : IDashboardManager
{
    /// <summary>
    /// Loads only the four columns it needs, and only from a user with no Deleted value, so a
    /// soft-deleted user is reported as missing through ObjectNotFoundException.
    /// </summary>
    private async Task<UserPermissionContext> GetUserPermissionContextAsync(int userId, ReporterDbContext context, CancellationToken cancellationToken)
    {
        // SingleOrDefaultAsync throws if more than one row matches the id instead of picking one.
        var commonUser = await context.CommonUsers
                                      .AsNoTracking()
                                      .Where(u => u.Deleted == null)
                                      .Select(u => new
                                      {
                                          u.Id,
                                          u.DisplayName,
                                          u.Sid,
                                          u.RoleType
                                      })
                                      .SingleOrDefaultAsync(u => u.Id == userId, cancellationToken);

        if (commonUser == null)
        {
            throw new ObjectNotFoundException($"User with ID \"{userId}\" not found");
        }

        return new UserPermissionContext(commonUser.Id, commonUser.DisplayName, commonUser.Sid, commonUser.RoleType);
    }

    /// <summary>
    /// Applies a sharing update and returns link details. It throws ObjectNotFoundException for an
    /// unknown user, AccessDeniedException for a plain user who is not the creator, and
    /// PreconditionFailedException with status 412 on a concurrent edit.
    /// </summary>
    private async Task<LinkShareInfo> UpdateLinkShareAsync(int dashboardId, int userId, LinkShareUpdateRequest updateRequest, CancellationToken cancellationToken)
    {
        // The context lives until the method returns, so every change made to the tracked
        // dashboard below is written by the single SaveChangesAsync call.
        await using ReporterDbContext context = _dbContextFactory.CreateDbContext();
        // This lookup has no filter on Deleted, unlike the one in GetUserPermissionContextAsync.
        var user = await context.CommonUsers
                                .AsNoTracking()
                                .SingleOrDefaultAsync(u => u.Id == userId, cancellationToken);

        if (user == null)
        {
            throw new ObjectNotFoundException($"User not found");
        }

        var dashboard = await GetDashboardAsync(context, dashboardId, cancellationToken);

        // Ownership is compared by Sid. A user with role User may only change a dashboard they
        // created, while any other role passes whoever the creator is.
        if (dashboard.Creator.Sid != user.Sid && user.RoleType == AccessTokenRole.User)
        {
            throw new AccessDeniedException($"Cannot update share for this dashboard");
        }

        // ChangeSharingSettings records its changes here, and the resulting count decides below
        // whether a new link is minted.
        AuditChangesCollection changesCollection = new();
        // A missing IsEnabled is treated as a request to disable sharing. For example, a body
        // carrying only SharedTo still turns sharing off.
        if (updateRequest.IsEnabled == null)
        {
            dashboard.ChangeSharingSettings(false, changesCollection);
        }
        else
        {
            dashboard.ChangeSharingSettings(updateRequest.IsEnabled.Value, changesCollection);
        }

        // A null SharedFrom or SharedTo leaves the stored bound unchanged, so this request cannot
        // clear a bound.
        if (updateRequest.SharedFrom != null)
        {
            dashboard.PublicAccess.SharedFrom = updateRequest.SharedFrom;
        }

        if (updateRequest.SharedTo != null)
        {
            dashboard.PublicAccess.SharedTo = updateRequest.SharedTo;
        }

        LinkShareInfo? response = null;

        // When link sharing is off server-wide, the dashboard is forced to disabled whatever the
        // request said. The flag is set directly, so this override is not added to
        // changesCollection.
        if (!await _notificationHelper.IsLinkShareEnabledAsync())
        {
            dashboard.PublicAccess.IsEnabled = false;
        }

        // Only a recorded change is audited and gets a new token. UpdatedBy is then the caller's
        // Sid. The token request passes the request's window values, which may be null.
        if (changesCollection.Count > 0)
        {
            _auditRepository.AddAuditEventAndTriggerNotification(new DashboardSecuritySettingsChanged(DashboardSecuritySettingsChangedTarget.CollectionDashboards, changesCollection));

            var token = await _tokenProviderClient.GetDashboardTokenAsync(dashboard.Id.ToString(), updateRequest.SharedFrom, updateRequest.SharedTo, cancellationToken);

            string publicLink = GetDashboardPublicLink(dashboard.Id.ToString(), accessToken: token.AccessToken);

            response = new LinkShareInfo
            {
                DashboardPublicLinkUrl = publicLink,
                UpdatedBy = user.Sid,
                LastUpdatedAt = dashboard.PublicAccess.LastUpdatedAt,
            };
            LogAccessLink(dashboard.Name, dashboard.Id, publicLink);
        }

        // The save comes after the audit event and token are prepared. A concurrency conflict is
        // logged and surfaced as status 412, so the client can reload and retry.
        try
        {
            await context.SaveChangesAsync(cancellationToken);
        }
        catch (DbUpdateConcurrencyException ex)
        {
            _log.Error(ex, "DbUpdateConcurrencyException while updating link share for dashboard {DashboardId}", dashboardId);
            throw new PreconditionFailedException("Dashboard was modified by another user", statusCode: 412, innerException: ex);
        }

        // This runs after every successful save, whether or not anything changed, and is tagged
        // with the server id and a fresh Guid.
        IntegrationInformation info = new IntegrationInformation
        {
            EntityId = _notificationHelper.GetOrCreateReporterServerId(),
            Id = Guid.NewGuid(),
            Type = IntegrationInformationType.ReporterLinkSharingAction
        };
        await _notificationHelper.CollectAndSendIntegrationEventsAsync([info], cancellationToken);

        // This branch is reached when no change was recorded. A disabled dashboard has its open
        // sessions closed. An enabled one whose request gave a window bound gets a new token, has
        // its old sessions closed, and receives a new link.
        if (response == null)
        {
            if (!dashboard.PublicAccess.IsEnabled)
            {
                await CloseAllSessionForDashboardAsync(dashboard, cancellationToken);
            }
            else if (updateRequest.SharedFrom != null || updateRequest.SharedTo != null)
            {
                var token = await _tokenProviderClient.GetDashboardTokenAsync(dashboard.Id.ToString(), updateRequest.SharedFrom, updateRequest.SharedTo, cancellationToken);
                await CloseAllSessionForDashboardAsync(dashboard, cancellationToken);
                string publicLink = GetDashboardPublicLink(dashboard.Id.ToString(), accessToken: token.AccessToken);

                // UpdatedBy comes from the stored PublicAccess.UpdatedBy id mapped to a user's
                // Sid, or is empty when no id is stored.
                response = new LinkShareInfo
                {
                    DashboardPublicLinkUrl = publicLink,
                    UpdatedBy = dashboard.PublicAccess.UpdatedBy == null ? "" : _objectMapper.MapById<CommonUser, CommonUserInfo>(dashboard.PublicAccess.UpdatedBy ?? -1, _commonUserInfoConfigurationFullLoad).Sid,
                    LastUpdatedAt = dashboard.PublicAccess.LastUpdatedAt,
                };
                LogAccessLink(dashboard.Name, dashboard.Id, publicLink);
            }
        }

        // Whenever sharing ends up enabled, any response built above is replaced by one using the
        // stored PublicAccessUrl. This block also fills the response when none was built, for
        // example when nothing changed and no window was given.
        if (dashboard.PublicAccess.IsEnabled == true || response == null)
        {
            response = new LinkShareInfo
            {
                DashboardPublicLinkUrl = dashboard.PublicAccess.PublicAccessUrl,
                UpdatedBy = dashboard.PublicAccess.UpdatedBy == null ? "" : _objectMapper.MapById<CommonUser, CommonUserInfo>(dashboard.PublicAccess.UpdatedBy ?? -1, _commonUserInfoConfigurationFullLoad).Sid,
                LastUpdatedAt = dashboard.PublicAccess.LastUpdatedAt,
            };
            // The link is logged only when a stored URL exists.
            if (dashboard.PublicAccess.PublicAccessUrl != null)
                LogAccessLink(dashboard.Name, dashboard.Id, dashboard.PublicAccess.PublicAccessUrl);
        }

        // Falls back to empty link and updater strings when no response has been set.
        return response ?? new LinkShareInfo
        {
            DashboardPublicLinkUrl = "",
            UpdatedBy = ""
        };
    }
}
