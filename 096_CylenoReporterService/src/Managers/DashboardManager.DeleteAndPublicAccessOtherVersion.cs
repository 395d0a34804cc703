/*
 * Soft-deletes a dashboard, and creates or refreshes a public share link for one. Both methods
 * load the dashboard together with its public access record, treat a missing or already deleted
 * dashboard as not found, and check write access before changing anything. Deletion holds
 * DashboardCreationLock while it removes the public access token and user, retires each active
 * widget with an audit entry, and saves everything at once. Restriction updates, notifications and
 * search index clearing run only after the lock is released. Sharing issues a token on the first
 * call and updates it on later calls, then builds the link from either the token or its secret.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Serilog;
using MelneRio.Audit.Net;
using SelvoVio.Net;
using MelneRio.TokenProvider;
using Cyleno.Reporter.CachingService.Client;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Audit;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Common.Access;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Entities.Reporter.ReportObjects.Specifics;
using Cyleno.Reporter.Entities.Reporter.Widget;
using Cyleno.Reporter.ReportProcessing;
using Cyleno.Reporter.Scheduler.Mapping;
using Cyleno.Reporter.Scheduler.TaskPublisher;
using Cyleno.Reporter.Service.Consumers;
using Cyleno.Reporter.Service.Services.Shared;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.AsyncExtensions;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Clients.Grpc;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.ExpressionHelpers;
using Cyleno.Reporter.Shared.Expressions;
using Cyleno.Reporter.Shared.Infos.PublicAccess;
using Cyleno.Reporter.Shared.Infos.Users.Filters;
using Cyleno.Reporter.Shared.Infos.Widgets;
using Cyleno.Reporter.Shared.Infos.Widgets.WidgetData;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Mailer;
using Cyleno.Reporter.Shared.Notifications;
using Cyleno.Reporter.Shared.PublicAccess;
using Cyleno.Reporter.Shared.SortAndFind;
using Cyleno.Reporter.Shared.UrlHelpers;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Service.Managers
{
    public partial class DashboardManager : IDashboardManager
    {
        public async Task DeleteDashboard(int dashboardId, int? userId = null)
        {
            // The lock covers every database step up to SaveChangesAsync, so only one holder of
            // DashboardCreationLock changes dashboards at a time.
            using (await DashboardCreationLock.LockAsync())
            {
                await using var dbContext = new ReporterDbContext();
                var user = userId == null ? null : await GetUserWithRoles(dbContext, userId.Value);
                // Public access users and widget types are loaded eagerly because the removal and
                // audit steps below read them. The Deleted filter makes an already deleted
                // dashboard look the same as a missing one.
                var dashboard = await dbContext.Dashboards
                    .Include(d => d.PublicAccess).ThenInclude(dashboardPublicAccess => dashboardPublicAccess.User)
                    .Include(d => d.DashboardWidgets).ThenInclude(d => d.ExtensionItemWidget)
                    .SingleOrDefaultAsync(d => d.Deleted == null && d.Id == dashboardId);

                // This runs before the null check, so the null-conditional gives false for a
                // missing dashboard; for example, an ExtApplicationId of 5 gives true.
                var embeddedDashboard = dashboard?.ExtApplicationId != null;

                if (dashboard == null)
                    throw new ObjectNotFoundException($"Dashboard with ID \"{dashboardId}\" not found");

                // A built-in dashboard can be deleted only when it is tied to an external
                // application.
                if (dashboard.IsBuiltIn && !embeddedDashboard)
                    throw new BadRequestException("Unable to perform this operation to embedded dashboard");

                ThrowIfNoWriteAccess(dashboard, user);
                if (dashboard.PublicAccess != null)
                {
                    // The token lives in the token provider rather than in this context, so it is
                    // deleted here directly and not by SaveChangesAsync.
                    if (dashboard.PublicAccess.AccessTokenId != null)
                    {
                        await accessTokenProvider.DeleteToken(dashboard.PublicAccess.AccessTokenId.Value);
                    }

                    if (dashboard.PublicAccess.User != null)
                    {
                        dbContext.CommonUsers.Remove(dashboard.PublicAccess.User);
                    }

                    dbContext.DashboardPublicAccesses.Remove(dashboard.PublicAccess);
                    dashboard.PublicAccess = null;
                }

                // Widgets that were deleted earlier are skipped, so each widget gets one removal
                // call and one audit event.
                foreach (var widget in dashboard.DashboardWidgets.Where(d => d.Deleted == null))
                {
                    widget.Deleted = DateTime.UtcNow;
                    await widgetService.RemoveWidget(widget.Id);

                    await dbContext.AuditWidgetsEvents.AddAsync(new AuditWidgetsEvent()
                    {
                        EventTime = DateTimeOffset.Now,
                        UserId = userId,
                        WidgetId = widget.Id,
                        WidgetName = widget.Caption,
                        EventType = WidgetsEventType.WidgetRemove,
                        Info = null,
                        Status = EventStatus.Success,
                        WidgetTypeId = widget.ExtensionItemWidget.Id,
                        WidgetTypeName = widget.ExtensionItemWidget.DisplayName
                    });
                }

                // The row is kept and only stamped, which makes the Deleted == null filter exclude
                // it from now on.
                dashboard.Deleted = DateTime.UtcNow;
                dbContext.Dashboards.Update(dashboard);
                await DeleteAllDashboardTasks(dbContext, dashboard.Id);

                adminAuditor.ReportAdminAction(AuditSource.GetSource(), $"Dashboard \"{dashboard.Name}\" was deleted.", "DeleteDashboard");

                // This one save stores the public access removal, the widget stamps, the audit
                // rows and the dashboard stamp together.
                await dbContext.SaveChangesAsync();
            }

            await restrictionService.UpdateRestrictions(RestrictionObjectType.Dashboards);

            await notifier.Notify(NotificationTopic.Dashboards, NotificationEventType.Changed, dashboardId, clientsProvider.GetClientsExceptCurrent(notifier));

            // The returned task is not awaited, so clearing the index does not delay the caller.
            searchIndexer.ClearIndexAsync().Forget();
        }

        public async Task<LinkShareInfo> CreateOrUpdatePublicAccess(int dashboardId, int userId, CancellationToken cancellationToken)
        {
            await using var dbContext = new ReporterDbContext();
            var user = await GetUserWithRoles(dbContext, userId);

            var dashboard = await dbContext.Dashboards.Include(x => x.PublicAccess)
                .ThenInclude(x => x.User).SingleOrDefaultAsync(d => d.Deleted == null && d.Id == dashboardId, cancellationToken);

            if (dashboard == null)
                throw new ObjectNotFoundException($"Dashboard with ID \"{dashboardId}\" not found");

            if (dashboard.IsBuiltIn)
                throw new BadRequestException("Unable to perform this operation to embedded dashboard");

            ThrowIfNoWriteAccess(dashboard, user);

            dashboard.PublicAccess ??= new DashboardPublicAccess();
            var publicAccess = dashboard.PublicAccess;
            Exception exceptionFromTransaction = null;
            LinkShareInfo? linkShareInfoResult = null;
            try
            {
                // An Id still at its default of 0 means the record was just created above and has
                // not been saved yet.
                var isNewAccess = publicAccess.Id == default;

                publicAccess.User ??= new CommonUser();
                publicAccess.User.IsPublicAccess = true;

                // The first share creates a token for the dashboard's public user. Later shares
                // renew the existing token, which must already have an id.
                if (isNewAccess)
                    publicAccess.AccessTokenId = await CreateDashboardAccessToken(dashboard.Id, publicAccess.User);
                else
                    await UpdateAccessToken(dbContext, publicAccess.AccessTokenId!.Value, cancellationToken);

                var tokenInfo = await accessTokenProvider.GetToken(((int)publicAccess.AccessTokenId!)!, cancellationToken);
                // Dashboards with no expiration time share the token itself, and all others share
                // its secret.
                var linkShareInfo = new LinkShareInfo(new SecureUrlHelper(Environments.ReporterWebUrl.GetValue()).GetUrlForDashboardPublicAccess(dashboard.AccessTokenExpirationTime is null
                    ? tokenInfo.Token
                    : tokenInfo.Secret));

                linkShareInfoResult = linkShareInfo;

                await dbContext.SaveChangesAsync(cancellationToken);
            }
            catch (Exception e)
            {
                // The exception is held so the context is disposed in finally before the exception
                // is thrown again.
                exceptionFromTransaction = e;
            }
            finally
            {
                await dbContext.DisposeAsync();

                if (exceptionFromTransaction != null)
                    throw exceptionFromTransaction;
            }

            // The group name ends in True or False depending on whether the dashboard has no token
            // expiration time.
            socketGroupManager.AddSocketToGroup(nameof(ClientInfo.ReporterPublicAccess), $"groups:{nameof(ClientInfo.ReporterPublicAccess)}:{dashboard.AccessTokenExpirationTime is null}");

            await restrictionService.UpdateRestrictions(RestrictionObjectType.Dashboards);

            // Don't notify ourselves
            await notifier.Notify(NotificationTopic.Dashboards, NotificationEventType.Changed, dashboardId, clientsProvider.GetClientsExceptCurrent(notifier));

            // The token is fetched again from the provider so that public clients learn which link
            // was turned on.
            await notifier.Notify(NotificationTopic.PublicLinkShare, NotificationEventType.Changed, new PublicAccessChangeEvent
            {
                Token = (await accessTokenProvider.GetToken((int)publicAccess.AccessTokenId, cancellationToken)).Token,
                Toggled = true
            }, clientsProvider.GetClients<ReturnFalseFilter>(new() { ClientsIdentity = new ClientInfo { ConnectionType = ConnectionType.PublicClient } }));

            // Getting here means the save succeeded, so the link built inside the try block is
            // set.
            return linkShareInfoResult;
        }
    }
}
