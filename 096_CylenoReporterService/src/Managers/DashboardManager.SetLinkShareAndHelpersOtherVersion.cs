/*
 * Sets a dashboard's public link-share id and returns the fixed colour palette, and holds the
 * private helpers the other dashboard operations call. These helpers soft-delete a dashboard's
 * tasks, create viewer users, load users and build permission contexts, check write and read
 * access, and validate widget layouts. They also work out each widget's export types by license,
 * load a dashboard's widgets together with the initial-collect banner flag, compute the next
 * dashboard position, resolve a monitor object id to a reporter object id, and look up report tags
 * and the default icon. Most helpers take the caller's ReporterDbContext and leave saving to the
 * caller; the tag and icon lookups open their own short-lived context.
 */
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using System.Data;
using System.Data.Common;
using System.Linq.Expressions;
using Cyleno.Backup.SyslogClient.PublicApi.Shared.Enums;
using Cyleno.Framework;
using Cyleno.Framework.Enums;
using Cyleno.Framework.Linq;
using MelneRio.Audit.Net.EventLog.AuditActions.Enums;
using SelvoVio;
using SelvoVio.Net;
using Cyleno.Reporter.Audit.Contracts;
using Cyleno.Reporter.CachingService.Client;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Resources;
using Cyleno.Reporter.Entities.Reporter;
using Cyleno.Reporter.Entities.Reporter.Backups;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Entities.Reporter.Enums;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Entities.Reporter.Resources;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.GrpcShared.Sequelize;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.ReportProcessing;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.Selection;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.Tasks;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.Licensing;
using Cyleno.Reporter.Shared.Infos.PublicAccess;
using Cyleno.Reporter.Shared.Infos.Resources;
using Cyleno.Reporter.Shared.Infos.Tasks;
using Cyleno.Reporter.Shared.Infos.Widgets;
using Cyleno.Reporter.Shared.Interfaces;
using Scheduling = Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.Shared.Infos.Dashboards;
using Cyleno.Reporter.Service.Helpers;
using Cyleno.Reporter.Service.Managers.Interfaces.Dashboards;
using Cyleno.Reporter.Service.Managers.Utilities;
using VisualizationHelper = Cyleno.Reporter.Visualization.MetricPlain.VisualizationHelper;
using Cyleno.Reporter.Shared.Infos.Dashboards.Requests;
using MelneRio.Reporter.DocGen.Interfaces;
using Cyleno.Reporter.Shared.Infos.Dashboards.Quotas;
using Cyleno.Reporter.Shared.Infos.Dashboards.Quotas.Backups;
using Cyleno.Reporter.DataFormatting;
using Cyleno.Reporter.Configurations.ConfigurationWriter;
using Cyleno.Reporter.PackInstaller;
using AutoMapper.QueryableExtensions;
using Cyleno.Reporter.Configurations.ConfigurationReader;
using MelneRio.Enums;
using Cyleno.Reporter.Service.Validation.Dashboards.Scheduling;
using Cyleno.Reporter.Tasks.DataSource;

namespace Cyleno.Reporter.Service.Managers
{
    public partial class DashboardManager : IDashboardManager
    {
		/// <summary>
		/// Loads the dashboard, checks write access, then writes the requested share id into
		/// PublicSid. The returned info carries the same Sid that was saved.
		/// </summary>
		public async Task<LinkShareInfo> SetDashboardLinkShare(int dashboardId, LinkShareUpdateRequest updateRequest,
            int userId, CancellationToken cancellationToken)
        {
            await using var context = CreateContext();
            var dashboard = await context.Dashboards.SingleOrDefaultAsync(d => d.Id == dashboardId, cancellationToken);
            if (dashboard == null)
            {
                throw new ObjectNotFoundException($"Dashboard with id {dashboardId} does not exist");
            }

            // The token identity's access id is treated as a privileged caller: user stays null,
            // the database lookup is skipped, and ThrowIfNoWriteAccess returns at once.
            var user = userId == new TokenIdentity().AccessId ? null : await GetUserWithRoles(context, userId);
            ThrowIfNoWriteAccess(dashboard, user);

            // An empty Sid means "generate one". The request object itself is updated so the value
            // that is saved and the value that is returned stay the same.
            if (updateRequest.Sid == Guid.Empty)
            {
                updateRequest.Sid = Guid.NewGuid();
            }

            dashboard.PublicSid = updateRequest.Sid;

            await context.SaveChangesAsync(cancellationToken);

            return new(updateRequest.Sid);
        }

        /// <summary>
        /// The palette is a constant, so no database access is needed; it is wrapped in a completed
        /// task to fit the async interface.
        /// </summary>
        public Task<DashboardColorsResult> GetDashboardColors()
        {
            return Task.FromResult(new DashboardColorsResult(DashboardsConstants.DashboardColors));
        }

        /// <summary>
        /// Soft-deletes every not-yet-deleted task linked to the dashboard: each is marked Deleted
        /// and stamped with a UTC modification date rather than removed. Include is required
        /// because the loop reads and updates the Task navigation. With saveChanges left false, the
        /// caller must save the context, or the flags are lost.
        /// </summary>
        private async Task DeleteAllDashboardTasks(ReporterDbContext context, int dashboardId, bool saveChanges = false)
        {
            var dashboardTasks = await context.TasksReportingDashboard.Include(d => d.Task)
                .Where(d => !d.Task.Deleted && d.DashboardId == dashboardId).ToListAsync();
            foreach (var task in dashboardTasks)
            {
                // Each task is taken off the scheduler before it is marked deleted, so a task
                // stored as deleted is no longer scheduled to run.
                await _scheduler.TryRemoveTask(task.TaskId);
                task.Task.Deleted = true;
                task.Task.ModificationDate = DateTime.UtcNow;
                context.Tasks.Update(task.Task);
            }

            if (saveChanges)
            {
                await context.SaveChangesAsync();
            }
        }

        /// <summary>
        /// Appends ":" and a fresh Guid to the shared constant, so each call produces a distinct
        /// user name, which is also used as the display name. The new user gets the DashboardViewer
        /// role and an empty domain. The context is saved here, so the user is already stored when
        /// it is returned.
        /// </summary>
        private static async Task<CommonUser> CreateDashboardViewerAsync(ReporterDbContext context)
        {
            string sharedDashboardUserName =
                $"{SharedConstants.DashboardUserName}:{Guid.NewGuid().ToString()}";

            var userEntity = await context.AddAsync(
                new CommonUser()
                {
                    Name = sharedDashboardUserName,
                    DisplayName = sharedDashboardUserName,
                    Domain = string.Empty,
                    RoleType = AccessTokenRole.DashboardViewer
                });
            await context.SaveChangesAsync();
            return userEntity.Entity;
        }

        /// <summary>
        /// Reads without change tracking and with the profile included. Soft-deleted users (Deleted
        /// not null) count as not found and raise ObjectNotFoundException, never a null result.
        /// </summary>
        private static async Task<CommonUser> GetUserWithRoles(ReporterDbContext context, int userId) =>
            await context.CommonUsers.AsNoTracking().Include(u => u.ReporterUserProfile)
                .SingleOrDefaultAsync(u => u.Id == userId && u.Deleted == null) ??
            throw new ObjectNotFoundException($"User with ID \"{userId}\" not found");

        /// <summary>
        /// The token identity's access id maps straight to the Administrator context without a
        /// query. Any other id loads the user, which throws if missing or deleted, together with
        /// the full list of user groups.
        /// </summary>
        private static async Task<UserPermissionContext> GetUserContext(
            int userId, ReporterDbContext context, CancellationToken cancellationToken) =>
            userId == new TokenIdentity().AccessId
                ? UserPermissionContext.Administrator
                : UserPermissionContext.CreateInstance(
                    await GetUserWithRoles(context, userId),
                    await context.CommonUserGroups.ToListAsync(cancellationToken));

        /// <summary>
        /// A null user means the privileged caller and always passes. Otherwise write access is
        /// granted to any of the four listed roles or to the dashboard's owner; everyone else gets
        /// AccessDeniedException.
        /// </summary>
        private static void ThrowIfNoWriteAccess(Dashboard dashboard, CommonUser user)
        {
            if (user is null)
            {
                return;
            }

            var advancedRoles = new[]
            {
                AccessTokenRole.BackupAdministrator,
                AccessTokenRole.BackupOperator,
                AccessTokenRole.Administrator,
                AccessTokenRole.ServicesProviderAdministrator,
            };
            if (!(advancedRoles.Contains(user.RoleType) || dashboard.UserId == user.Id))
            {
                throw new AccessDeniedException(
                    $"You do not have permissions to modify dashboard with ID \"{dashboard.Id}\"");
            }
        }

        /// <summary>
        /// The read rule is decided by ReporterEntitiesAccessControl.AllowDashboardAccess. The
        /// shared-dashboard id and the viewer flag are passed through unchanged, and a false result
        /// becomes AccessDeniedException.
        /// </summary>
        private static async Task ThrowIfNoReadAccess(
            Dashboard dashboard, UserPermissionContext user, int? sharedDashboardId, bool allowDashboardViewer = false)
        {
            if (!await ReporterEntitiesAccessControl.AllowDashboardAccess(
                    dashboard, user, sharedDashboardId, allowDashboardViewer))
            {
                throw new AccessDeniedException(
                    $"You do not have permissions to access dashboard with ID \"{dashboard.Id}\"");
            }
        }

        /// <summary>
        /// A null array is accepted as "no layouts". Each layout type maps to slot type-1 in an
        /// array sized by the number of DashboardLayoutType values. With three enum values, types
        /// 1, 2 and 3 use slots 0 to 2; type 0 or 4 is rejected as invalid, and a second entry of
        /// type 2 is rejected as duplicated.
        /// </summary>
        private static void ThrowIfInvalidLayouts(WidgetLayoutInfo[] layouts)
        {
            if (layouts is null)
            {
                return;
            }

            var duplicatedTypeIndicators =
                new byte[Enum.GetValues(typeof(DashboardLayoutType)).Length];
            foreach (var l in layouts)
            {
                var layoutIndex = (int)l.LayoutType - 1;
                if (layoutIndex < 0 || layoutIndex >= duplicatedTypeIndicators.Length)
                {
                    throw new BadRequestException($"Invalid widget layout type \"{l.LayoutType}\"");
                }
                if (duplicatedTypeIndicators[layoutIndex] > 0)
                {
                    throw new BadRequestException($"Duplicated widget layout type \"{l.LayoutType}\"");
                }

                duplicatedTypeIndicators[layoutIndex] = 1;
            }
        }

        /// <summary>
        /// Works out which export types a widget can offer. It builds a WidgetDoc from the widget's
        /// resource file, report id and parameter map, enables document types by license, and
        /// compares the widget's format against the available types. Exceptions raised inside the
        /// try are turned into error messages, so the result then has an empty export list instead
        /// of the method throwing.
        /// </summary>
        private async Task<WidgetDetailsInfo> CreateWidgetDetailsInfo(
            DashboardWidget widget, LicenseType licenseType)
        {
            var errorMessages = new List<string>();

            string dashboardFormat = null;
            // The format parameter may be absent, in which case dashboardFormat stays null and no
            // available type can match it.
            if (widget.DashboardWidgetParameterValues.ElementAtOrDefault(Cyleno.Reporter.Entities.Reporter.Extensions.ExtensionItemParameter.FormatParameterKey) is { } p)
            {
                dashboardFormat = p.StringValue;
            }

            var reportId = widget.ExtensionItemWidgetLink.ExtensionItem.ReportId ?? 0;

            var exportTypes = new List<string>();
            // Leading and trailing dots are removed so a format such as ".xlsx" is compared as
            // "xlsx".
            var exportCode = dashboardFormat?.Trim('.');

            try
            {
                // The map pairs each default parameter value with its dashboard value. A null
                // dashboard value throws BadRequestException inside the try, so it ends up in
                // ErrorMessages.
                var widgetDoc = new WidgetDoc(
                    null,
                    widget.ExtensionItemWidgetLink.ExtensionItem.ExtensionItemResourceLibrary.Filename,
                    reportId,
                    0,
                    widget.ExtensionItemWidgetLink.WidgetLinkParametersMaps.ToDictionary(m => m.DefaultParameterValue, m => m.DashboardParameterValue ??
                        throw new BadRequestException(
                            $"DashboardParameterValue was null in ExtensionItemWidgetLinkParametersMaps. ReportId: {reportId}, ExtensionItemId: {widget.ExtensionItemWidgetLink.ExtensionItem.Id}")),
                    null,
                    null,
                    null,
                    null);

                // Community keeps the WidgetDoc's default document types. Any license not listed
                // throws NotSupportedException, which is caught below and reported as an error.
                switch (licenseType)
                {
                    case LicenseType.Unlimited:
                        widgetDoc.SupportedDocTypes.AllowRawData = true;
                        widgetDoc.SupportedDocTypes.AllowCSV = true;
                        widgetDoc.SupportedDocTypes.AllowExcel2007 = true;
                        widgetDoc.SupportedDocTypes.AllowExcel2010 = true;
                        widgetDoc.SupportedDocTypes.AllowExcel2013 = true;
                        widgetDoc.SupportedDocTypes.AllowAccess2007 = true;
                        break;
                    case LicenseType.Evaluation:
                    case LicenseType.Educational:
                    case LicenseType.NFR:
                    case LicenseType.Paid:
                        widgetDoc.SupportedDocTypes.AllowRawData = true;
                        widgetDoc.SupportedDocTypes.AllowCSV = true;
                        widgetDoc.SupportedDocTypes.AllowExcel2007 = true;
                        widgetDoc.SupportedDocTypes.AllowExcel2010 = true;
                        widgetDoc.SupportedDocTypes.AllowExcel2013 = true;
                        widgetDoc.SupportedDocTypes.AllowAccess2007 = true;
                        break;
                    case LicenseType.Community:
                        break;
                    default:
                        throw new NotSupportedException($"Unsupported license type {licenseType}");
                }

                var availableExportTypes = widgetDoc.GetAvailableDocTypes();
                // All available types are returned only when the widget's own format is among
                // them; otherwise the list is empty.
                exportTypes = availableExportTypes.Contains(exportCode) ? availableExportTypes : new List<string>();
            }
            catch (Exception e)
            {
                errorMessages.Add(e.Message);
            }

            return new WidgetDetailsInfo()
            {
                ExportTypes = exportTypes,
                ErrorMessages = errorMessages,
            };
        }


		#region Quotas

		/// <summary>
		/// Returns WidgetInfo entries for the dashboard's live widgets and a flag for the
		/// initial-collect banner. For DashboardViewer users the query keeps only widgets whose
		/// extension item has Sidvisibility set, and this filtering runs in the database.
		/// </summary>
		private async Task<(List<WidgetInfo>, bool ShowInitialCollectBanner)> FillDashboardWidgetInfos(
            ReporterDbContext context, int dashboardId, LicenseType licenseType, AccessTokenRole userRoleType)
        {
            // Get all widgets and filter them for users with the DashboardViewer role on the DB side
            var dashboardWidgets = await context.DashboardWidgets
                .Include(w => w.DashboardWidgetLayouts)
                .Include(w => w.ExtensionItemWidget)
                    .ThenInclude(e => e.ExtensionItem)
                .Include(e => e.ExtensionItemWidget)
                    .ThenInclude(e => e.ExtensionItemWidgetLinks)
                        .ThenInclude(l => l.WidgetLinkParametersMaps)
                .Include(w => w.DashboardWidgetParameterValues)
                    .ThenInclude(p => p.ExtensionItemParameter)
                        .ThenInclude(t => t.ExtensionParameterType)
                .Where(w => w.Deleted == null && w.DashboardId == dashboardId &&
                            (userRoleType != AccessTokenRole.DashboardViewer ||
                             w.ExtensionItemWidget.ExtensionItem.Sidvisibility == true))
                .ToListAsync();

            // Several widgets can select the same backup scope, so the set keeps each scope id
            // once before it is passed to the banner provider.
            var backupScopes = new HashSet<int>();
            var widgetsResult = new List<WidgetInfo>(dashboardWidgets.Count);
            foreach (var widget in dashboardWidgets)
            {
                widgetsResult.Add(CreateWidgetInfo(widget, licenseType));

                WidgetHelper.GetSelectedBackupScope(widget)
                    .ForEach(i => backupScopes.Add(i));
            }

            // The provider's answer is negated on return, so the tuple's ShowInitialCollectBanner
            // is the opposite of this value.
            var runningCollectAfterInitialCollect = await _bannersProvider.ShowInitialCollectBanner(backupScopes.ToArray());

            return (widgetsResult, !runningCollectAfterInitialCollect);
        }

        #endregion

        /// <summary>
        /// Returns the highest Position among non-deleted dashboards plus one. Positions 2, 5 and 3
        /// give 6. With no dashboards, or only positions of 0 or below, the seed of 0 makes the
        /// result 1.
        /// </summary>
        private static async Task<int> GetDashboardLastPosition(ReporterDbContext context) =>
            (await context.Dashboards.Where(d => d.Deleted == null)
                .Select(p => p.Position).ToListAsync()).Aggregate(0, (i, p) => p > i ? p : i) + 1;

        /// <summary>
        /// Resolves a monitor object id to a reporter object id. Null input returns null. The id is
        /// first looked up as a backup repository; if none is found, it is looked up as a
        /// ReporterObject, but only when its object type is one of the four listed kinds. Any other
        /// case returns null.
        /// </summary>
        private static async Task<int?> GetReporterObjectId(ReporterDbContext context, long? monitorObjectId,
            CancellationToken cancel)
        {
            if (monitorObjectId == null)
            {
                return null;
            }

            var objectReference =
                new RefId((long)monitorObjectId, DataObjectType.Internal, MonitorInstanceCode.BackupStorage);
            var backupRepository = await ((IReporterEntityRepository)new ReporterEntityRepository())
                .FindObject<BackupRepository>(context, objectReference, false, cancel);

            var knownObjectTypes = new[]
            {
                DataObjectType.Hvsandbox,
                DataObjectType.AwsAccount,
                DataObjectType.Bucket,
                DataObjectType.AzureStorageAccount
            };

            if (backupRepository != null)
            {
                return backupRepository.ReporterObjectId;
            }

            // The object type is read from a RefId built with Undefined, so this check does not
            // depend on the Internal/BackupStorage reference used for the repository lookup.
            if (knownObjectTypes.Contains(new RefId((long)monitorObjectId, DataObjectType.Undefined).GetObjectType()))
            {
                var reporterObject = await ((IReporterEntityRepository)new ReporterEntityRepository())
                    .FindObject<Entities.Reporter.Selection.ReporterObject>(context,
                        new RefId((long)monitorObjectId, DataObjectType.Undefined));

                return reporterObject?.ReporterObjectId;
            }
            return null;
        }

        /// <summary>
        /// Opens its own context and returns every report tag keyed by tag name, compared ordinally
        /// under the invariant culture and therefore case-sensitive. Two rows with the same tag
        /// make ToDictionary throw ArgumentException.
        /// </summary>
        private static IDictionary<string, LinkToReportTagInfo> GetReportLinkTagInfos()
        {
            using var context = new ReporterDbContext();
            return context.RsReportTagLists.AsNoTracking().Select(t => new LinkToReportTagInfo(t.Id, t.Tag))
                .ToDictionary(k => k.TagName, StringComparer.InvariantCulture);
        }

        /// <summary>
        /// Returns null when no default image name is configured. Otherwise it matches the name
        /// against resource file names case-insensitively through ToLower. SingleOrDefault throws
        /// if more than one image matches, and a missing image yields null.
        /// </summary>
        private static int? GetDefaultDashboardIconId()
        {
            var defaultIconName = ReporterSettings.DefaultDashboardImage;

            if (string.IsNullOrEmpty(defaultIconName))
            {
                return null;
            }

            using var context = new ReporterDbContext();
            var dashboardImage = context.DashboardImages.AsNoTracking().Include(d => d.ResourceLibrary)
                .SingleOrDefault(d => d.ResourceLibrary.Filename.ToLower() == defaultIconName.ToLower());
            return dashboardImage?.ResourceLibraryId;
        }
    }
}
