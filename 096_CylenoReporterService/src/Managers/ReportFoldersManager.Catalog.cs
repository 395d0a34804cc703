using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Audit;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.Service.Managers.AsyncTasks;
using Cyleno.Reporter.Service.Utilities;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Audit.Collections;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Infos.PublicAccess;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Infos.Reports.Grid;
using Cyleno.Reporter.Shared.Infos.Schedules;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.StructuredLogging;
using Microsoft.EntityFrameworkCore;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// The report catalog: folders (reporter.rs_Folder, a tree by Parent) and the reports saved in them
    /// from a template (reporter.rs_Report with its parameter values). Deleting marks a row deleted. The
    /// permissions are 091's; an export is a JSON document of the folder tree and its reports (by template
    /// Uid and parameter name) that an import reads back into another folder.
    /// </summary>
    public partial class ReportFoldersManager : IReportFoldersManager
    {
        /// <summary>
        /// GetMyReportsFolder finds the folder by this exact name. Changing it makes a new folder
        /// for every user on their next visit.
        /// </summary>
        public const string MyReportsFolderName = "My reports";
        public const string ExportTaskKind = "export";
        public const string ImportTaskKind = "import";

        private readonly IAuditService _auditService;
        private readonly ILicenseInformationService _restrictionUtility;
        private readonly IGlobalSearchManager _globalSearchManager;
        private readonly IAsyncTaskManager _asyncTaskManager;
        private readonly IScheduler _scheduler;

        public ReportFoldersManager(IAuditService auditService, ILicenseInformationService licenseService, IGlobalSearchManager globalSearchManager,
            IAsyncTaskManager asyncTaskManager, IScheduler scheduler)
        {
            _auditService = auditService;
            _restrictionUtility = licenseService;
            _globalSearchManager = globalSearchManager;
            _asyncTaskManager = asyncTaskManager;
            _scheduler = scheduler;
        }

        private IAuditService Audit => _auditService;

        private ILicenseInformationService _resourceDiscovery => _restrictionUtility;

        #region Folders

        /// <summary>
        /// Builds the folder tree the user may see, with the reports they may get. The filter
        /// applies to reports only, and folders come back in name order.
        /// </summary>
        public async Task<GridTree> GetGridTreeAsync(int userId, FilterExpression filter = default)
        {
            await using var context = new ReporterDbContext();
            var user = await GetUserContext(userId, context, CancellationToken.None);
            var folders = await VisibleFolders(context, user);
            var reports = new List<GridTreeReportItem>();
            foreach (var report in await ReportsQuery(context).Where(r => r.RsFolderId != null).ToListAsync())
            {
                // Reports in folders the user cannot see are left out. This check also guarantees
                // the report's folder is in items below.
                if (folders.ContainsKey(report.RsFolderId!.Value) && PermissionChecker.CanGetReport(user, report))
                {
                    var info = await ToReportInfo(report, context, user, CancellationToken.None);
                    reports.Add(new GridTreeReportItem
                    {
                        Id = info.ReportId, ParentId = info.FolderId, Name = info.Name, ReportPackId = info.ReportPackId, ReportTemplateId = info.ReportTemplateId,
                        Description = info.Description, AllowAccessByLink = info.AllowAccessByLink == true, Published = info.Published == true, Author = info.Author,
                        UserId = info.UserId, Infrastructure = report.RsReportDefinition.Infrastructure, Tags = info.Tags, RestrictionType = info.RestrictionType,
                        SchedulingAvailable = info.SchedulingAvailable, OfflineReport = info.OfflineReport, WebViewLayout = info.WebViewLayout,
                        HasWebPreview = report.RsReportDefinition.ReportType == ReportTemplateType.WebView, IsExternalAppReport = info.IsExternalAppReport,
                        SchedulesContainer = info.SchedulesContainer
                    });
                }
            }

            var found = reports.AsQueryable().ApplyFilters(filter).ToList();
            // A top-level folder gets parent 0. A folder whose parent is not visible is placed at
            // the top level as well.
            var items = folders.Values.ToDictionary(f => f.Id, f => new GridTreeFolderItem
            {
                Id = f.Id, ParentId = f.ParentId ?? 0, Name = f.Name, IsExternalAppFolder = IsExternalAppFolder(f)
            });
            var tree = new GridTree();
            // Sorting before adding keeps every children list in name order.
            foreach (var folder in items.Values.OrderBy(f => f.Name))
            {
                (items.TryGetValue(folder.ParentId, out var parent) ? parent.Children : tree.Children).Add(folder);
            }

            foreach (var report in found.OrderBy(r => r.Name))
            {
                // The key is there because the report's folder was checked against the visible
                // folders.
                items[report.ParentId].Children.Add(report);
            }

            // With a filter, only the folders that lead to a report found are kept.
            if (filter != null)
            {
                // Without a filter, empty folders stay in the tree.
                Prune(tree.Children);
            }

            _auditService.ReportDataAccess(AuditSource.GetSource(), "Internal REST API method \"GET reports grid tree\" was executed.");
            return tree;
        }

        public async Task<FolderInfo> GetFolders(int userId)
        {
            await using var context = new ReporterDbContext();
            var user = await GetUserContext(userId, context, CancellationToken.None);
            var roots = BuildTree(await VisibleFolders(context, user));
            _auditService.ReportDataAccess(AuditSource.GetSource(), "Internal REST API method \"GET report folders\" was executed.");
            // A single root is returned as is. Several roots are wrapped in a nameless predefined
            // folder.
            return roots.Count == 1 ? roots[0] : new FolderInfo { Name = string.Empty, Predefined = true, ChildFolders = roots };
        }

        /// <summary>
        /// Creates the user's own folder on first access, under a shared root folder if there is
        /// one, otherwise at the top level.
        /// </summary>
        public async Task<FolderInfo> GetMyReportsFolder(int userId)
        {
            await using var context = new ReporterDbContext();
            var user = await GetUserContext(userId, context, CancellationToken.None);
            if (!PermissionChecker.CanSeeMyReportsFolder(user))
            {
                throw new AccessDeniedException("You do not have permissions to access the folder with your reports");
            }

            var folder = await context.RsFolders.Include(f => f.User)
                .FirstOrDefaultAsync(f => f.Deleted == null && f.IsSystem && f.UserId == userId && f.Name == MyReportsFolderName);
            if (folder == null)
            {
                var root = await context.RsFolders.Where(f => f.Deleted == null && f.ParentId == null && f.UserId == null).Select(f => (int?)f.Id).FirstOrDefaultAsync();
                folder = new RsFolder { Name = MyReportsFolderName, IsSystem = true, UserId = userId, ParentId = root };
                context.RsFolders.Add(folder);
                await context.SaveChangesAsync();
                // The user is loaded so the folder info can tell whether it belongs to an external
                // application.
                await context.Entry(folder).Reference(f => f.User).LoadAsync();
            }

            var folders = await VisibleFolders(context, user);
            // The folder is put into the map whatever the permission check decided, so the search
            // below always finds it.
            folders[folder.Id] = folder;
            // The folder can be nested, so the whole tree is searched.
            return BuildTree(folders).SelectMany(Flatten).First(f => f.FolderId == folder.Id);
        }

        /// <summary>
        /// The new folder belongs to its creator, so it is not shared. Names are unique per parent,
        /// compared without case.
        /// </summary>
        public async Task<FolderInfo> CreateFolder(FolderCreateRequest createParameters, int userId)
        {
            await using var context = new ReporterDbContext();
            var user = await GetUserContext(userId, context, CancellationToken.None);
            var parent = await FindFolder(context, createParameters.ParentFolderId);
            if (!PermissionChecker.CanPostInFolder(user, parent))
            {
                throw new AccessDeniedException($"You do not have permissions to create folders in the folder \"{parent.Name}\"");
            }

            await ThrowIfFolderNameTaken(context, parent.Id, createParameters.FolderName, null);
            var folder = new RsFolder { Name = createParameters.FolderName, ParentId = parent.Id, UserId = userId, IsSystem = false };
            context.RsFolders.Add(folder);
            await context.SaveChangesAsync();
            await context.Entry(folder).Reference(f => f.User).LoadAsync();

            _auditService.ReportAdminAction(AuditSource.GetSource(), $"Report folder \"{folder.Name}\" was created.", nameof(CreateFolder));
            // The search index is cleared without waiting, so a failure there does not fail the
            // request.
            _globalSearchManager.ClearIndexAsync().Forget();
            return ToFolderInfo(folder);
        }

        public async Task<CheckNameResult> CheckFolderName(FolderCheckNameRequest request)
        {
            await using var context = new ReporterDbContext();
            return await FolderNameTaken(context, request.ParentFolderId, request.Name, null)
                ? CheckNameResult.AlreadyExistsResult(request.Name)
                : CheckNameResult.SuccessResult();
        }

        /// <summary>
        /// A null parent keeps the folder where it is. The name is always taken from the request.
        /// </summary>
        public async Task<FolderInfo> MoveFolder(int folderId, FolderMoveRequest moveParameters, int userId)
        {
            await using var context = new ReporterDbContext();
            var user = await GetUserContext(userId, context, CancellationToken.None);
            var folder = await FindFolder(context, folderId);
            if (!PermissionChecker.CanChangeFolder(user, folder))
            {
                throw new AccessDeniedException($"You do not have permissions to change the folder \"{folder.Name}\"");
            }

            var parentId = moveParameters.ParentFolderId ?? folder.ParentId;
            if (parentId != folder.ParentId)
            {
                // parentId is never null here: a null request keeps the old parent and skips this
                // branch.
                var parent = await FindFolder(context, parentId ?? 0);
                if (!PermissionChecker.CanPostInFolder(user, parent))
                {
                    throw new AccessDeniedException($"You do not have permissions to move folders to the folder \"{parent.Name}\"");
                }

                // The subtree includes the folder itself, so moving a folder into itself is
                // refused too.
                if ((await SubtreeIds(context, folderId)).Contains(parent.Id))
                {
                    throw new BadRequestException("A folder cannot be moved into itself or into one of its subfolders");
                }
            }

            // The folder's own id is excluded, so keeping its name is not a clash.
            await ThrowIfFolderNameTaken(context, parentId, moveParameters.FolderName, folderId);
            // The changes are recorded before the assignments, so the old values are kept.
            var changes = new AuditChangesCollection(folder.Name, folder.Id.ToString())
                .TrackSettingChange(nameof(folder.Name), folder.Name, moveParameters.FolderName)
                .TrackSettingChange(nameof(folder.ParentId), folder.ParentId, parentId);
            folder.Name = moveParameters.FolderName;
            folder.ParentId = parentId;
            await context.SaveChangesAsync();

            _auditService.ReportSettingsChange(AuditSource.GetSource(), $"Report folder \"{folder.Name}\" was changed.", changes);
            _globalSearchManager.ClearIndexAsync().Forget();
            return ToFolderInfo(folder);
        }

        /// <summary>
        /// System folders are never deleted. A null request deletes the content together with the
        /// folder.
        /// </summary>
        public async Task DeleteFolder(int folderId, int userId, ContentRemoveRequest moveParameters)
        {
            await using var context = new ReporterDbContext();
            var user = await GetUserContext(userId, context, CancellationToken.None);
            var folder = await FindFolder(context, folderId);
            if (!PermissionChecker.CanDeleteFolder(user, folder) || folder.IsSystem)
            {
                throw new AccessDeniedException($"You do not have permissions to delete the folder \"{folder.Name}\"");
            }

            if (moveParameters?.RemoveContent == false)
            {
                // The content goes up to the parent folder; only the folder itself is deleted.
                await MoveContent(context, folderId, folder.ParentId);
                // Saved first because DeleteFolders finds reports by their folder id in the
                // database. Unsaved moves would still match and be deleted.
                await context.SaveChangesAsync();
                await DeleteFolders(context, [folderId]);
            }
            else
            {
                await DeleteFolders(context, await SubtreeIds(context, folderId));
            }

            await context.SaveChangesAsync();
            _auditService.ReportAdminAction(AuditSource.GetSource(), $"Report folder \"{folder.Name}\" was deleted.", nameof(DeleteFolder));
            _globalSearchManager.ClearIndexAsync().Forget();
            // Report counts change when reports are deleted, so restrictions are recounted.
            await _restrictionUtility.UpdateRestrictions(RestrictionObjectType.Report);
        }

        /// <summary>
        /// The folder itself stays; only its subfolders and reports move.
        /// </summary>
        public async Task MoveFolderContent(int folderId, int userId, ContentMoveRequest moveParameters)
        {
            await using var context = new ReporterDbContext();
            var user = await GetUserContext(userId, context, CancellationToken.None);
            var folder = await FindFolder(context, folderId);
            var target = await FindFolder(context, moveParameters.ParentFolderId);
            if (!PermissionChecker.CanChangeFolder(user, folder) || !PermissionChecker.CanPostInFolder(user, target))
            {
                throw new AccessDeniedException($"You do not have permissions to move the content of the folder \"{folder.Name}\" to the folder \"{target.Name}\"");
            }

            if ((await SubtreeIds(context, folderId)).Contains(target.Id))
            {
                throw new BadRequestException("The content of a folder cannot be moved into the folder itself or into one of its subfolders");
            }

            await MoveContent(context, folderId, target.Id);
            await context.SaveChangesAsync();
            _auditService.ReportAdminAction(AuditSource.GetSource(), $"The content of the report folder \"{folder.Name}\" was moved to the folder \"{target.Name}\".", nameof(MoveFolderContent));
            _globalSearchManager.ClearIndexAsync().Forget();
        }

        /// <summary>
        /// Deletes the folders of an external application's user (named by the application's cross-app
        /// Uid) with what they hold; without an application, those of every application whose
        /// registration is deleted.
        /// </summary>
        public async Task DeleteExtAppRootFolder(Guid? extAppUid, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            var names = extAppUid != null
                ? [extAppUid.Value.ToString()]
                : await context.ExtAppAuth.Where(a => a.DeleteTime != null && a.CrossAppUid != null).Select(a => a.CrossAppUid.ToString()).ToListAsync(cancellationToken);
            names = names.Select(n => n.ToLower()).ToList();
            // The names are compared without case. Folders already deleted are left alone.
            var folderIds = await context.RsFolders
                .Where(f => f.Deleted == null && f.User != null && names.Contains(f.User.Name.ToLower()))
                .Select(f => f.Id)
                .ToListAsync(cancellationToken);

            // The set removes duplicates where one matched folder lies inside another.
            var subtree = new HashSet<int>();
            foreach (var id in folderIds)
            {
                subtree.UnionWith(await SubtreeIds(context, id));
            }

            await DeleteFolders(context, subtree.ToList());
            await context.SaveChangesAsync(cancellationToken);
        }

        #endregion

        #region Reports

        /// <summary>
        /// Permissions are checked per report before paging, so page counts include only the
        /// reports the user may see.
        /// </summary>
        public async Task<IPage<ReportInfo, object>> GetReports(int folderId, int userId, SortAndFindQuery query, CancellationToken cancellationToken = default)
        {
            await using var context = new ReporterDbContext();
            var user = await GetUserContext(userId, context, cancellationToken);
            var folder = await FindFolder(context, folderId);
            if (!PermissionChecker.CanGetFolder(user, folder))
            {
                throw new AccessDeniedException($"You do not have permissions to access the folder \"{folder.Name}\"");
            }

            var reports = new List<ReportInfo>();
            foreach (var report in await ReportsQuery(context).Where(r => r.RsFolderId == folderId).OrderBy(r => r.DisplayName).ToListAsync(cancellationToken))
            {
                if (PermissionChecker.CanGetReport(user, report))
                {
                    reports.Add(await ToReportInfo(report, context, user, cancellationToken));
                }
            }

            _auditService.ReportDataAccess(AuditSource.GetSource(), $"Internal REST API method \"GET reports\" was executed for the folder \"{folder.Name}\".");
            return await reports.AsQueryable().ToPageWithSelectAsync(query, cancellationToken);
        }

        public async Task<ReportDetailsInfo> GetReportDetails(int reportId, int userId, int? sharedReportId, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            var user = await GetUserContext(userId, context, cancellationToken);
            var report = await FindReport(context, reportId, cancellationToken);
            // Access through the shared-report check is enough even without the permission.
            if (!await ReporterEntitiesAccessControl.AllowReportAccess(report, user, sharedReportId, true) && !PermissionChecker.CanGetReport(user, report))
            {
                throw new AccessDeniedException($"You do not have permissions to access the report with ID \"{reportId}\"");
            }

            var info = await ToReportInfo(report, context, user, cancellationToken);
            // The JSON round trip copies the properties that ReportDetailsInfo shares by name with
            // ReportInfo.
            var details = JsonSerializer.Deserialize<ReportDetailsInfo>(JsonSerializer.Serialize(info));
            details.ParameterValues = report.RsReportParameterValues
                .Select(v => new ReportParameterValue { ReportParameterId = v.ExtensionItemParameterId, Value = v.Value })
                .ToArray();

            _auditService.ReportDataAccess(AuditSource.GetSource(), $"Internal REST API method \"GET report details\" was executed for report \"{report.DisplayName}\".");
            return details;
        }

        public async Task<CheckNameResult> CheckReportName(ReportCheckNameRequest request, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            return await ReportNameTaken(context, request.ParentFolderId, request.Name, null, cancellationToken)
                ? CheckNameResult.AlreadyExistsResult(request.Name)
                : CheckNameResult.SuccessResult();
        }

        public async Task<ReportInfo> CreateReport(ReportCreateRequest createParameters, int userId, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            // A deleted template cannot be used.
            var template = await context.RsReportDefinitions.AsNoTracking()
                               .SingleOrDefaultAsync(t => t.Id == createParameters.ReportTemplateId && t.Deleted == null, cancellationToken)
                           ?? throw new ObjectNotFoundException($"Report template with ID \"{createParameters.ReportTemplateId}\" not found");
            var user = await GetUserContext(userId, context, cancellationToken);
            var folder = await FindFolder(context, createParameters.FolderId);
            if (!PermissionChecker.CanPostInFolder(user, folder))
            {
                throw new AccessDeniedException($"You do not have permissions to save reports to folder \"{folder.Name}\"");
            }

            if (await ReportNameTaken(context, folder.Id, createParameters.Name, null, cancellationToken))
            {
                throw new ObjectAlreadyExistException($"Report with name \"{createParameters.Name}\" already exists");
            }

            var report = new RsReport
            {
                Author = user.Name,
                UserId = user.Id,
                RsReportDefinitionId = template.Id,
                Description = createParameters.Description,
                DisplayName = createParameters.Name,
                RsFolderId = folder.Id,
                Publish = false,
                WebViewConfig = createParameters.WebViewLayout,
                RsReportParameterValues = await ParameterValues(context, template.Id, createParameters.Parameters, null, cancellationToken)
            };
            context.RsReports.Add(report);
            // Saved first so the report has its id before the event refers to it.
            await context.SaveChangesAsync(cancellationToken);
            await AddReportEvent(context, report, template, ReportsEventType.Create, userId, cancellationToken);

            _auditService.ReportAdminAction(AuditSource.GetSource(), $"Report \"{report.DisplayName}\" was created.", nameof(CreateReport));
            _globalSearchManager.ClearIndexAsync().Forget();
            await _restrictionUtility.UpdateRestrictions(RestrictionObjectType.Report);
            // Re-read through FindReport so the navigation properties ToReportInfo reads are
            // loaded.
            return await ToReportInfo(await FindReport(context, report.Id, cancellationToken), context, user, cancellationToken);
        }

        public async Task<ReportInfo> UpdateReport(int reportId, ReportUpdateRequest updateParameters, int userId, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            var user = await GetUserContext(userId, context, cancellationToken);
            var report = await FindReport(context, reportId, cancellationToken);
            // Editing uses the same permission as moving.
            if (!PermissionChecker.CanMoveReport(user, report))
            {
                throw new AccessDeniedException("You do not have permissions for editing reports");
            }

            var changes = new AuditChangesCollection(report.DisplayName, report.Id.ToString());
            // A blank name or the current name leaves the name unchanged.
            if (!string.IsNullOrWhiteSpace(updateParameters.Name) && updateParameters.Name != report.DisplayName)
            {
                if (await ReportNameTaken(context, report.RsFolderId, updateParameters.Name, report.Id, cancellationToken))
                {
                    throw new ObjectAlreadyExistException($"Report with name \"{updateParameters.Name}\" already exists");
                }

                changes.TrackSettingChange(nameof(report.DisplayName), report.DisplayName, updateParameters.Name);
                report.DisplayName = updateParameters.Name;
            }

            // A null description keeps the old one; an empty string clears it.
            if (updateParameters.Description != null)
            {
                changes.TrackSettingChange(nameof(report.Description), report.Description, updateParameters.Description);
                report.Description = updateParameters.Description;
            }

            if (updateParameters.WebViewLayout != null)
            {
                report.WebViewConfig = updateParameters.WebViewLayout;
            }

            if (updateParameters.ReportParameters?.Length > 0)
            {
                // Stored rows for parameters the template still has are updated in place. The rest
                // are removed below.
                var values = await ParameterValues(context, report.RsReportDefinitionId, updateParameters.ReportParameters, report.RsReportParameterValues, cancellationToken);
                context.RsReportParameterValues.RemoveRange(report.RsReportParameterValues.Where(v => !values.Contains(v)));
                report.RsReportParameterValues = values;
                changes.TrackSettingChange("Parameters", null, string.Join(", ", updateParameters.ReportParameters.Select(p => $"{p.ReportParameterId}={p.Value}")));
            }

            await context.SaveChangesAsync(cancellationToken);
            // AddReportEvent saves again, so the event follows the report change as a separate
            // save.
            await AddReportEvent(context, report, report.RsReportDefinition, ReportsEventType.Modify, userId, cancellationToken);

            _auditService.ReportSettingsChange(AuditSource.GetSource(), $"Report \"{report.DisplayName}\" was edited.", changes);
            _globalSearchManager.ClearIndexAsync().Forget();
            return await ToReportInfo(report, context, user, cancellationToken);
        }

        /// <summary>
        /// A clone is a new report owned by the current user. A move keeps the author and owner.
        /// </summary>
        public async Task<ReportInfo> MoveReport(int reportId, ReportMoveRequest moveParameters, int userId, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            var user = await GetUserContext(userId, context, cancellationToken);
            var report = await FindReport(context, reportId, cancellationToken);
            var target = await FindFolder(context, moveParameters.ParentFolderId);
            if (!PermissionChecker.CanPostInFolder(user, target) ||
                !(moveParameters.Clone ? PermissionChecker.CanCloneReport(user, report) : PermissionChecker.CanMoveReport(user, report)))
            {
                throw new AccessDeniedException($"You do not have permissions to {(moveParameters.Clone ? "copy" : "move")} the report to the folder \"{target.Name}\"");
            }

            // For a move the report itself is excluded, so keeping its name in the same folder is
            // allowed.
            if (await ReportNameTaken(context, target.Id, moveParameters.Name, moveParameters.Clone ? null : report.Id, cancellationToken))
            {
                throw new ObjectAlreadyExistException($"Report with name \"{moveParameters.Name}\" already exists");
            }

            var moved = report;
            if (moveParameters.Clone)
            {
                moved = new RsReport
                {
                    Author = user.Name,
                    UserId = user.Id,
                    RsReportDefinitionId = report.RsReportDefinitionId,
                    WebViewConfig = report.WebViewConfig,
                    RsReportParameterValues = report.RsReportParameterValues
                        .Select(v => new RsReportParameterValue { ExtensionItemParameterId = v.ExtensionItemParameterId, Value = v.Value, AdditionalValue = v.AdditionalValue })
                        .ToList()
                };
                context.RsReports.Add(moved);
            }

            moved.DisplayName = moveParameters.Name;
            moved.Description = moveParameters.Description ?? report.Description;
            moved.RsFolderId = target.Id;
            await context.SaveChangesAsync(cancellationToken);

            _auditService.ReportAdminAction(AuditSource.GetSource(),
                $"Report \"{report.DisplayName}\" was {(moveParameters.Clone ? "copied" : "moved")} to the folder \"{target.Name}\" as \"{moved.DisplayName}\".", nameof(MoveReport));
            _globalSearchManager.ClearIndexAsync().Forget();
            return await ToReportInfo(await FindReport(context, moved.Id, cancellationToken), context, user, cancellationToken);
        }

        public async Task<bool> SetPublicAccess(int reportId, PublicAccessUpdateRequest updateRequest, int userId, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            var user = await GetUserContext(userId, context, cancellationToken);
            var report = await FindReport(context, reportId, cancellationToken);
            if (!PermissionChecker.CanMoveReport(user, report))
            {
                throw new AccessDeniedException("You do not have permissions to change public access settings for this report");
            }

            _auditService.ReportSettingsChange(AuditSource.GetSource(), $"Public access {(updateRequest.PublicAccess ? "was enabled" : "was disabled")} for the report \"{report.DisplayName}\".",
                new AuditChangesCollection(report.DisplayName, report.Id.ToString()).TrackSettingChange(nameof(report.Publish), report.Publish, updateRequest.PublicAccess));
            report.Publish = updateRequest.PublicAccess;
            await context.SaveChangesAsync(cancellationToken);
            return report.Publish;
        }

        #endregion

        #region Export and import

        /// <summary>
        /// The item is looked up before the task starts, so a missing id fails the request, not the
        /// background task.
        /// </summary>
        public async Task<AsyncTaskStatus> StartExport(int id, ExportItemType type, int userId)
        {
            await using var context = new ReporterDbContext();
            var user = await GetUserContext(userId, context, CancellationToken.None);
            if (!PermissionChecker.CanReportManagement(user))
            {
                throw new AccessDeniedException("You do not have permissions for exporting");
            }

            string name;
            switch (type)
            {
                case ExportItemType.Report:
                    name = (await FindReport(context, id, CancellationToken.None)).DisplayName;
                    _auditService.ReportAdminAction(AuditSource.GetSource(), $"Report \"{name}\" was exported to JSON.", "ExportReportToJson");
                    break;
                case ExportItemType.Folder:
                    name = (await FindFolder(context, id)).Name;
                    _auditService.ReportAdminAction(AuditSource.GetSource(), $"Report folder \"{name}\" with ID \"{id}\" was exported to JSON.", "ExportReportFolderToJson");
                    break;
                default:
                    throw new BadRequestException($"Unknown export type \"{type}\"");
            }

            var task = _asyncTaskManager.StartTask(log => new AsyncTask(log, userId, ExportTaskKind, async cancel =>
            {
                // The task runs after the request's context is disposed, so it opens its own.
                await using var exportContext = new ReporterDbContext();
                var exported = type == ExportItemType.Folder
                    ? await ExportFolder(exportContext, id, cancel)
                    : new ExportedFolder { Reports = [ExportReport(await FindReport(exportContext, id, cancel))] };
                return JsonSerializer.Serialize(exported);
            }));
            return task.GetStatus();
        }

        public async Task<AsyncTaskStatus> StartImport(int folderId, byte[] content, ImportResolveConflict resolveConflict, int userId)
        {
            await using var context = new ReporterDbContext();
            var user = await GetUserContext(userId, context, CancellationToken.None);
            var folder = await FindFolder(context, folderId);
            if (!PermissionChecker.CanReportManagement(user) || !PermissionChecker.CanPostInFolder(user, folder))
            {
                throw new AccessDeniedException($"You do not have permissions to import reports to the folder \"{folder.Name}\"");
            }

            ExportedFolder imported;
            try
            {
                // A document of just "null" deserializes to null and is refused like malformed
                // JSON.
                imported = JsonSerializer.Deserialize<ExportedFolder>(content) ?? throw new JsonException("empty document");
            }
            catch (JsonException e)
            {
                throw new BadRequestException($"The file is not an export of reports: {e.Message}", e);
            }

            _auditService.ReportAdminAction(AuditSource.GetSource(), $"Reports were imported to the report folder \"{folder.Name}\".", "ImportReportsFromJson");
            var task = _asyncTaskManager.StartTask(log => new AsyncTask(log, userId, ImportTaskKind, async cancel =>
            {
                // The task outlives the request, so it uses its own context. The user captured
                // here becomes the author of the imported reports.
                await using var importContext = new ReporterDbContext();
                // A folder's export goes in as a subfolder of the target; a report's, into the target itself.
                var count = await Import(importContext, imported.Name == null ? imported : new ExportedFolder { Folders = [imported] }, folderId, user, resolveConflict, cancel);
                _globalSearchManager.ClearIndexAsync().Forget();
                return count;
            }));
            return task.GetStatus();
        }

        /// <summary>A folder of an export, with its subfolders and reports; the top one of a report's export has no name.</summary>
        public sealed class ExportedFolder
        {
            public string Name { get; set; }
            /// <summary>
            /// Empty lists by default, so a document without these properties imports nothing from
            /// them.
            /// </summary>
            public List<ExportedFolder> Folders { get; set; } = [];
            public List<ExportedReport> Reports { get; set; } = [];
        }

        /// <summary>A report of an export: its template by Uid and its parameter values by name.</summary>
        public sealed class ExportedReport
        {
            public Guid TemplateUid { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public WebViewLayoutInfo WebViewLayout { get; set; }
            public Dictionary<string, string> Parameters { get; set; } = [];
        }

        /// <summary>
        /// Depth first, skipping deleted subfolders and deleted reports.
        /// </summary>
        private static async Task<ExportedFolder> ExportFolder(ReporterDbContext context, int folderId, CancellationToken cancel)
        {
            var folder = await FindFolder(context, folderId);
            var exported = new ExportedFolder { Name = folder.Name };
            foreach (var report in await ReportsQuery(context).Where(r => r.RsFolderId == folderId).ToListAsync(cancel))
            {
                exported.Reports.Add(ExportReport(report));
            }

            foreach (var child in await context.RsFolders.Where(f => f.ParentId == folderId && f.Deleted == null).Select(f => f.Id).ToListAsync(cancel))
            {
                exported.Folders.Add(await ExportFolder(context, child, cancel));
            }

            return exported;
        }

        /// <summary>
        /// Values are keyed by parameter name. Values without a parameter row are dropped,
        /// duplicate names keep the first value, and AdditionalValue is not exported.
        /// </summary>
        private static ExportedReport ExportReport(RsReport report) => new()
        {
            TemplateUid = report.RsReportDefinition.Uid,
            Name = report.DisplayName,
            Description = report.Description,
            WebViewLayout = report.WebViewConfig,
            Parameters = report.RsReportParameterValues
                .Where(v => v.ExtensionItemParameter != null)
                .GroupBy(v => v.ExtensionItemParameter.Name)
                .ToDictionary(g => g.Key, g => g.First().Value)
        };

        /// <summary>
        /// Each report is saved on its own, so if a template is missing, the reports imported
        /// before it stay. Returns the number of reports added, counting subfolders.
        /// </summary>
        private async Task<int> Import(ReporterDbContext context, ExportedFolder imported, int folderId, UserPermissionContext user, ImportResolveConflict resolveConflict, CancellationToken cancel)
        {
            var count = 0;
            foreach (var item in imported.Reports)
            {
                var template = await context.RsReportDefinitions.Include(d => d.ExtensionItem).ThenInclude(i => i.ExtensionItemParameters)
                                   .SingleOrDefaultAsync(d => d.Uid == item.TemplateUid && d.Deleted == null, cancel)
                               ?? throw new ImportConflictException($"The template of the report \"{item.Name}\" is not installed");
                var name = item.Name;
                // Existing names are matched without case.
                var existing = await context.RsReports.FirstOrDefaultAsync(r => r.RsFolderId == folderId && r.Deleted == null && r.DisplayName.ToLower() == name.ToLower(), cancel);
                if (existing != null)
                {
                    if (resolveConflict == ImportResolveConflict.Skip)
                    {
                        continue;
                    }

                    if (resolveConflict == ImportResolveConflict.Override)
                    {
                        // The old report is marked deleted and its schedules removed. This is
                        // saved together with the new report.
                        existing.Deleted = DateTime.UtcNow;
                        await DeleteAllReportTasks(context, existing.Id, false);
                    }
                    else
                    {
                        // Tries "Name (2)", "Name (3)" and so on until one is free. If "Sales" and
                        // "Sales (2)" exist, the import becomes "Sales (3)".
                        for (var n = 2; await ReportNameTaken(context, folderId, name, null, cancel); n++)
                        {
                            name = $"{item.Name} ({n})";
                        }
                    }
                }

                // Only the template's parameters get values: the file's value by name, else the
                // default, else an empty string. Names the template lacks are ignored.
                var parameters = template.ExtensionItem?.ExtensionItemParameters ?? [];
                context.RsReports.Add(new RsReport
                {
                    Author = user.Name,
                    UserId = user.Id,
                    RsReportDefinitionId = template.Id,
                    DisplayName = name,
                    Description = item.Description,
                    RsFolderId = folderId,
                    WebViewConfig = item.WebViewLayout,
                    RsReportParameterValues = parameters
                        .Select(p => new RsReportParameterValue { ExtensionItemParameterId = p.Id, Value = item.Parameters.GetValueOrDefault(p.Name, p.DefaultValue ?? string.Empty) })
                        .ToList()
                });
                await context.SaveChangesAsync(cancel);
                count++;
            }

            foreach (var child in imported.Folders)
            {
                var name = child.Name;
                var existing = await context.RsFolders.FirstOrDefaultAsync(f => f.ParentId == folderId && f.Deleted == null && f.Name.ToLower() == name.ToLower(), cancel);
                // With Skip or Override, an existing folder of the same name is merged into. Only
                // Rename makes a new folder.
                if (existing != null && resolveConflict == ImportResolveConflict.Rename)
                {
                    for (var n = 2; await FolderNameTaken(context, folderId, name, null); n++)
                    {
                        name = $"{child.Name} ({n})";
                    }

                    existing = null;
                }

                if (existing == null)
                {
                    existing = new RsFolder { Name = name, ParentId = folderId, UserId = user.Id };
                    context.RsFolders.Add(existing);
                    await context.SaveChangesAsync(cancel);
                }

                count += await Import(context, child, existing.Id, user, resolveConflict, cancel);
            }

            return count;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// These includes cover what ToReportInfo and ExportReport read. Deleted reports are never
        /// returned.
        /// </summary>
        private static IQueryable<RsReport> ReportsQuery(ReporterDbContext context) => context.RsReports
            .Include(r => r.RsReportDefinition).ThenInclude(d => d.ExtensionItem).ThenInclude(i => i.ExtensionModule)
            .Include(r => r.RsReportDefinition).ThenInclude(d => d.RsReportTags)
            .Include(r => r.RsReportParameterValues).ThenInclude(v => v.ExtensionItemParameter)
            .Include(r => r.RsFolder).ThenInclude(f => f.User)
            .Include(r => r.PublicAccess)
            .Include(r => r.TaskReporting).ThenInclude(t => t.Task)
            .Where(r => r.Deleted == null);

        private static async Task<RsReport> FindReport(ReporterDbContext context, int reportId, CancellationToken cancellationToken) =>
            await ReportsQuery(context).SingleOrDefaultAsync(r => r.Id == reportId, cancellationToken)
            ?? throw new ObjectNotFoundException($"Report with ID \"{reportId}\" not found");

        /// <summary>
        /// A deleted folder counts as not found.
        /// </summary>
        private static async Task<RsFolder> FindFolder(ReporterDbContext context, int folderId) =>
            await context.RsFolders.Include(f => f.User).SingleOrDefaultAsync(f => f.Id == folderId && f.Deleted == null)
            ?? throw new ObjectNotFoundException($"Folder with ID \"{folderId}\" not found");

        private async Task<ReportInfo> ToReportInfo(RsReport report, ReporterDbContext context, UserPermissionContext user, CancellationToken cancellationToken)
        {
            // Only schedules whose task is not deleted are counted.
            var schedules = report.TaskReporting.Where(t => t.Task is { Deleted: false }).ToList();
            var info = new ReportInfo
            {
                ReportId = report.Id,
                Name = report.DisplayName,
                Author = report.Author,
                UserId = report.UserId,
                Description = report.Description,
                ReportTemplateId = report.RsReportDefinitionId,
                ReportPackId = report.RsReportDefinition.ExtensionItem?.ExtensionModuleId ?? 0,
                FolderId = report.RsFolderId ?? 0,
                Published = report.Publish,
                AllowAccessByLink = report.PublicAccess?.Enabled ?? false,
                SchedulesContainer = new CommonSchedulesContainer
                {
                    Schedules = schedules.Select(t => new CommonScheduleShortInfo
                    {
                        Disabled = t.Task.ScheduleSettings?.Disabled ?? true,
                        ScheduleType = t.Task.ScheduleSettings?.ScheduleType ?? Shared.Infos.ScheduleType.Manually
                    }).ToList(),
                    SchedulesCount = schedules.Count
                },
                Tags = report.RsReportDefinition.RsReportTags.Select(t => t.ReportTagListId).ToList(),
                OfflineReport = report.RsReportDefinition.ReportType == ReportTemplateType.VmrReport,
                IsExternalAppReport = report.RsFolder?.User != null && PermissionChecker.IsExtApp(report.RsFolder.User.RoleType),
                WebViewLayout = report.WebViewConfig
            };
            return await GetReportInfo(info, context, user, cancellationToken);
        }

        private static FolderInfo ToFolderInfo(RsFolder folder) => new()
        {
            FolderId = folder.Id,
            ParentFolderId = folder.ParentId,
            UserId = folder.UserId ?? 0,
            Name = folder.Name,
            Predefined = folder.IsSystem,
            IsExternalAppFolder = IsExternalAppFolder(folder),
            ChildFolders = []
        };

        private static bool IsExternalAppFolder(RsFolder folder) => folder.User != null && PermissionChecker.IsExtApp(folder.User.RoleType);

        /// <summary>The folders the user may see, by id; shared folders (of no user) are seen by all.</summary>
        private static async Task<Dictionary<int, RsFolder>> VisibleFolders(ReporterDbContext context, UserPermissionContext user) =>
            (await context.RsFolders.AsNoTracking().Include(f => f.User).Where(f => f.Deleted == null).ToListAsync())
            .Where(f => f.UserId == null || PermissionChecker.CanGetFolder(user, f))
            .ToDictionary(f => f.Id);

        /// <summary>
        /// A folder whose parent is not in the map becomes a root. Sorting first keeps child lists
        /// in name order.
        /// </summary>
        private static List<FolderInfo> BuildTree(Dictionary<int, RsFolder> folders)
        {
            var infos = folders.Values.OrderBy(f => f.Name).Select(ToFolderInfo).ToDictionary(f => f.FolderId!.Value);
            var roots = new List<FolderInfo>();
            foreach (var info in infos.Values)
            {
                if (info.ParentFolderId is { } parent && infos.TryGetValue(parent, out var parentInfo))
                {
                    parentInfo.ChildFolders.Add(info);
                }
                else
                {
                    roots.Add(info);
                }
            }

            return roots;
        }

        private static IEnumerable<FolderInfo> Flatten(FolderInfo folder) => new[] { folder }.Concat(folder.ChildFolders.SelectMany(Flatten));

        /// <summary>
        /// Removes folders with no report anywhere below them and returns whether anything is left.
        /// Reports are never removed.
        /// </summary>
        private static bool Prune(List<GridTreeItem> items)
        {
            items.RemoveAll(i => i is GridTreeFolderItem folder && !Prune(folder.Children));
            return items.Count > 0;
        }

        /// <summary>
        /// Breadth first over live folders, with the start folder first: if 5 has children 7 and 9,
        /// and 9 has 12, the result is [5, 7, 9, 12]. An id already listed is not added again.
        /// </summary>
        private static async Task<List<int>> SubtreeIds(ReporterDbContext context, int folderId)
        {
            var parents = await context.RsFolders.Where(f => f.Deleted == null).Select(f => new { f.Id, f.ParentId }).ToListAsync();
            var ids = new List<int> { folderId };
            for (var i = 0; i < ids.Count; i++)
            {
                ids.AddRange(parents.Where(f => f.ParentId == ids[i] && !ids.Contains(f.Id)).Select(f => f.Id));
            }

            return ids;
        }

        /// <summary>
        /// Soft-deletes the folders, their reports and the schedules of both, all with one
        /// timestamp. Nothing is saved; the caller saves.
        /// </summary>
        private async Task DeleteFolders(ReporterDbContext context, List<int> folderIds)
        {
            var now = DateTime.UtcNow;
            foreach (var folder in await context.RsFolders.Where(f => folderIds.Contains(f.Id)).ToListAsync())
            {
                folder.Deleted = now;
            }

            foreach (var report in await context.RsReports.Where(r => r.Deleted == null && r.RsFolderId != null && folderIds.Contains(r.RsFolderId.Value)).ToListAsync())
            {
                report.Deleted = now;
                await DeleteAllReportTasks(context, report.Id, false);
            }

            foreach (var task in await context.TasksReportingFolder.Include(t => t.Task).Where(t => folderIds.Contains(t.FolderId) && !t.Task.Deleted).ToListAsync())
            {
                await RemoveTask(task.Task);
            }
        }

        /// <summary>
        /// A null target moves the content to the top level. Nothing is saved here.
        /// </summary>
        private static async Task MoveContent(ReporterDbContext context, int folderId, int? targetId)
        {
            foreach (var child in await context.RsFolders.Where(f => f.ParentId == folderId && f.Deleted == null).ToListAsync())
            {
                child.ParentId = targetId;
            }

            foreach (var report in await context.RsReports.Where(r => r.RsFolderId == folderId && r.Deleted == null).ToListAsync())
            {
                report.RsFolderId = targetId;
            }
        }

        /// <summary>
        /// Marks the report's schedules deleted and takes them off the scheduler; saved with the caller's changes.
        /// </summary>
        private async Task DeleteAllReportTasks(ReporterDbContext context, int reportId, bool saveChanges)
        {
            foreach (var task in await context.TasksReporting.Include(t => t.Task).Where(t => t.ReportId == reportId && !t.Task.Deleted).ToListAsync())
            {
                await RemoveTask(task.Task);
            }

            if (saveChanges)
            {
                await context.SaveChangesAsync();
            }
        }

        /// <summary>
        /// The deleted mark is saved by the caller. The scheduler's answer is not checked.
        /// </summary>
        private async Task RemoveTask(Entities.Reporter.Scheduling.TaskBase task)
        {
            task.Deleted = true;
            task.ModificationDate = DateTime.UtcNow;
            await _scheduler.TryRemoveTask(task.Id);
        }

        /// <summary>
        /// Case-insensitive. A null parentId compares against top-level folders, and a null
        /// exceptId excludes nothing.
        /// </summary>
        private static async Task<bool> FolderNameTaken(ReporterDbContext context, int? parentId, string name, int? exceptId) =>
            await context.RsFolders.AnyAsync(f => f.ParentId == parentId && f.Deleted == null && f.Id != exceptId && f.Name.ToLower() == name.ToLower());

        private static async Task ThrowIfFolderNameTaken(ReporterDbContext context, int? parentId, string name, int? exceptId)
        {
            if (await FolderNameTaken(context, parentId, name, exceptId))
            {
                throw new ObjectAlreadyExistException($"Folder with name \"{name}\" already exists");
            }
        }

        private static async Task<bool> ReportNameTaken(ReporterDbContext context, int? folderId, string name, int? exceptId, CancellationToken cancellationToken) =>
            await context.RsReports.AnyAsync(r => r.RsFolderId == folderId && r.Deleted == null && r.Id != exceptId && r.DisplayName.ToLower() == name.ToLower(), cancellationToken);

        /// <summary>
        /// The values of all the template's parameters: those the request names (by parameter id), else the
        /// values kept so far, else the parameter's default. A parameter the template does not have is refused.
        /// </summary>
        private static async Task<List<RsReportParameterValue>> ParameterValues(ReporterDbContext context, int templateId, ReportParameterValue[] requested,
            ICollection<RsReportParameterValue> kept, CancellationToken cancellationToken)
        {
            var parameters = await context.ExtensionItemParameters.AsNoTracking().Where(p => p.ExtensionItemId == templateId).ToListAsync(cancellationToken);
            // A parameter id given twice makes ToDictionary throw. A JSON string is unwrapped so
            // it keeps no quotes; other values use their text form.
            var values = (requested ?? []).ToDictionary(p => p.ReportParameterId, p => p.Value is JsonElement { ValueKind: JsonValueKind.String } text ? text.GetString() : p.Value?.ToString());
            // Zero is FirstOrDefault's default and here means every id is known.
            var unknown = values.Keys.FirstOrDefault(id => parameters.All(p => p.Id != id));
            if (unknown != 0)
            {
                throw new BadRequestException($"Report parameter with ID \"{unknown}\" not found");
            }

            return parameters.Select(p =>
            {
                var old = kept?.FirstOrDefault(v => v.ExtensionItemParameterId == p.Id);
                // A value given as null becomes an empty string. Otherwise the order is given
                // value, then stored value, then default, then an empty string.
                var value = values.TryGetValue(p.Id, out var given) ? given ?? string.Empty : old?.Value ?? p.DefaultValue ?? string.Empty;
                if (old != null)
                {
                    // The existing row is updated and returned, so it stays tracked instead of
                    // being replaced.
                    old.Value = value;
                    return old;
                }

                return new RsReportParameterValue { ExtensionItemParameterId = p.Id, Value = value };
            }).ToList();
        }

        /// <summary>
        /// Saves the event on its own. The template's type maps to offline, web view or normal.
        /// </summary>
        private static async Task AddReportEvent(ReporterDbContext context, RsReport report, RsReportDefinition template, ReportsEventType type, int userId, CancellationToken cancellationToken)
        {
            context.AuditReportsEvents.Add(new AuditReportsEvent
            {
                ReportId = report.Id,
                UserId = userId,
                EventTime = DateTimeOffset.Now,
                EventType = type,
                Status = EventStatus.Success,
                DefinitionId = template.Id,
                ReportName = report.DisplayName,
                ReportType = template.ReportType == ReportTemplateType.VmrReport ? AuditReportType.Offline
                    : template.ReportType == ReportTemplateType.WebView ? AuditReportType.WebView : AuditReportType.Normal
            });
            await context.SaveChangesAsync(cancellationToken);
        }

        #endregion
    }
}
