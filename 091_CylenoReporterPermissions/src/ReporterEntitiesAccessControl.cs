/*
 * Decides whether a user may open a dashboard or report. Holders of the viewer token roles pass
 * through a shared id or enabled public-access rows; every other role goes to PermissionChecker.
 * Each database helper opens and disposes its own ReporterDbContext and reads without tracking, so
 * the public methods can be called in any order without shared state.
 */
using System.Collections.Immutable;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Shared.Infos.TreeObjects.ReportBuilder;

namespace Cyleno.Reporter.Permissions;

public static class ReporterEntitiesAccessControl
{
    /// <summary>
    /// A viewer is granted only the dashboard named by sharedDashboardId, or one with an enabled
    /// public-access row when no id is given.
    /// </summary>
    public static async Task<bool> AllowDashboardAccess(
        Cyleno.Reporter.Entities.Reporter.Dashboards.Dashboard dashboard,
        UserPermissionContext user,
        int? sharedDashboardId,
        bool allowDashboardViewer = false)
    {
        var role = user.RoleType;

        // When allowDashboardViewer is false, a DashboardViewerUser falls through to the ordinary
        // permission check.
        if (allowDashboardViewer && role == MelneRio.Enums.AccessTokenRole.DashboardViewerUser)
        {
            if (sharedDashboardId.HasValue)
            {
                return sharedDashboardId == dashboard.Id;
            }
            
            return await IsDashboardPublicAccessible(user.Id, dashboard.Id);
        }
        
        return PermissionChecker.CanGetDashboard(user, dashboard);
    }

    public static async Task<bool> AllowReportAccess(
        RsReport report,
        UserPermissionContext user,
        int? sharedReportId,
        bool allowReportViewerUser = false)
    {
        var role = user.RoleType;

        // Because && binds tighter than ||, a DashboardViewerUser enters this branch even when
        // allowReportViewerUser is false, while a ReportViewerUser needs the flag.
        if (allowReportViewerUser && role == MelneRio.Enums.AccessTokenRole.ReportViewerUser || 
            role == MelneRio.Enums.AccessTokenRole.DashboardViewerUser)
        {
            if (sharedReportId.HasValue && sharedReportId == report.Id)
            {
                return true;
            }
            
            // A different shared id counts only if it is a report builder whose tree lists this
            // report, e.g. shared 7 listing reports {12, 15} admits 12.
            if (sharedReportId.HasValue && sharedReportId != report.Id)
            {
                var isNestedAllowed = await IsReportNestedIntoSharedReport(sharedReportId.Value, report.Id);

                return isNestedAllowed;
            }
            
            // Without a shared id, the viewer needs an enabled public-access row for this exact
            // report.
            return await IsReportPublicAccessible(user.Id, report.Id);
        }
        else
        {
            return PermissionChecker.CanPreviewReport(user, report);
        }
    }

    /// <summary>
    /// Only reports whose definition has this Uid are read as builders that list nested reports.
    /// </summary>
    private static readonly Guid ReportBuilderTemplateUid = Guid.Parse("1d726c88-a210-41ed-8268-2c8f97cbcf08");
    
    internal static async Task<bool> IsDashboardPublicAccessible(int userId, int dashboardId)
    {
        await using var dbContext = new ReporterDbContext();

        // SingleOrDefaultAsync throws if more than one enabled row matches the same user and
        // dashboard.
        return await (from a in dbContext.DashboardPublicAccesses.AsNoTracking()
                    select new { a.UserId, a.DashboardId, a.Enabled })
            .SingleOrDefaultAsync(a => a.UserId == userId && a.DashboardId == dashboardId && a.Enabled) is not null;
    }

    internal static async Task<bool> IsReportNestedIntoSharedReport(int reportBuilderId, int reportId)
    {
        await using var dbContext = new ReporterDbContext();

        // Soft-deleted reports, whose Deleted has a value, are never treated as builders.
        var reportBuilderDefinition = await dbContext.RsReports
            .AsNoTracking()
            .Include(e => e.RsReportDefinition)
            .Where(r => !r.Deleted.HasValue)
            .Select(r => new { r.Id, r.RsReportDefinition.Uid })
            .SingleOrDefaultAsync(r => r.Id == reportBuilderId && r.Uid == ReportBuilderTemplateUid);

        if (reportBuilderDefinition is null)
        {
            return false;
        }

        // The builder's "ReportId" parameter holds a JSON array of tree items naming the nested
        // reports.
        var reportBuilderParameterValue = await dbContext.RsReportParameterValues
            .AsNoTracking()
            .Where(p => p.RsReportId == reportBuilderId && p.ExtensionItemParameter.Name == "ReportId")
            .Select(p => p.Value)
            .SingleOrDefaultAsync();

        if (reportBuilderParameterValue is null)
        {
            return false;
        }

        var reportBuilderTreeItems = JsonConvert.DeserializeObject<ReportTreeItem[]>(reportBuilderParameterValue);
        // Any tree item without a ReportId throws instead of being skipped.
        var nestedReportIds = reportBuilderTreeItems!.Select(e => e.ReportId ?? throw new InvalidOperationException("ReportId is required")).ToImmutableHashSet();

        return nestedReportIds.Contains(reportId);
    }

    internal static async Task<bool> IsReportPublicAccessible(int userId, int reportId)
    {
        await using var dbContext = new ReporterDbContext();

        // Same rule as the dashboard lookup: one enabled row grants access, and duplicate rows
        // throw.
        return await (from a in dbContext.ReportPublicAccess.AsNoTracking()
                    select new { a.UserId, a.ReportId, a.Enabled })
            .SingleOrDefaultAsync(a => a.UserId == userId && a.ReportId == reportId && a.Enabled) is not null;
    }
}
