/*
 * Declares disposable schedule management for dashboards, reports and folders, plus bulk delete
 * and enable, delivery script checks and the DPPO task controls. Each group follows the same list,
 * add, enable, change and delete shape, keyed by the owner id and a task or scheduling id.
 */
using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.Schedules;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces;
public interface ITaskManager : IDisposable
{
    /// <summary>
    /// The query is optional, so a caller may omit it and list every task for the user.
    /// </summary>
    Task<IPage<CommonScheduleInfo, object>> GetAllTask(int userId, SortAndFindQuery query = default);

    Task StartLicenseUsageTask(int licenseUsageId);

    Task<IPage<DashboardScheduleReturnInfo, object>> GetDashboardReportTasks(int dashboardId, int userId, SortAndFindQuery query = default);
    /// <summary>
    /// The int result is the new task's id, which later change, enable and delete calls take as
    /// taskId or schedulingId.
    /// </summary>
    Task<int> AddDashboardReportTask(int dashboardId, DashboardReportScheduleInfo config, int userId, System.Threading.CancellationToken cancellationToken);
    Task ChangeDashboardReportTask(int dashboardId, int taskId, DashboardReportScheduleInfo task, int userId, System.Threading.CancellationToken cancellationToken);
    Task EnableDashboardReportTask(int dashboardId, int schedulingId, bool enable, int userId, System.Threading.CancellationToken cancellationToken);
    /// <summary>
    /// Deletion here takes no cancellation token, unlike add, change and enable for dashboards.
    /// </summary>
    Task DeleteDashboardReportTask(int dashboardId, int schedulingId, int userId);

    Task<IPage<ReportScheduleReturnInfo, object>> GetReportTasks(int reportId, int userId, SortAndFindQuery query = default);
    Task<int> AddReportTask(int reportId, ReportScheduleInfo config, int userId, System.Threading.CancellationToken cancellationToken);
    Task EnableReportTask(int reportId, int schedulingId, bool enabled, int userId, System.Threading.CancellationToken cancellationToken);
    Task ChangeReportTask(int reportId, int taskId, ReportScheduleInfo config, int userId, System.Threading.CancellationToken cancellationToken);
    Task DeleteReportTask(int reportId, int taskId, int userId);

    Task<IPage<FolderScheduleReturnInfo, object>> GetFolderTasks(int folderId, int userId, SortAndFindQuery query = default);
    /// <summary>
    /// Folder add and enable take no cancellation token, while ChangeFolderTask does.
    /// </summary>
    Task<int> AddFolderTask(int folderId, FolderScheduleInfo config, int userId);
    Task EnableFolderTask(int folderId, int schedulingId, bool enabled, int userId);
    Task ChangeFolderTask(int folderId, int taskId, FolderScheduleInfo config, int userId, System.Threading.CancellationToken cancellationToken);
    Task DeleteFolderTask(int folderId, int taskId, int userId);

    /// <summary>
    /// Bulk operations take raw task ids with no owner id, so one call can span tasks from
    /// different owners.
    /// </summary>
    Task DeleteTasks(int[] ids, int userId);
    Task EnableTasks(int[] ids, bool enable, int userId);

    /// <summary>
    /// Checks a file-system delivery config for a user and returns a CheckingResult.
    /// </summary>
    Task<Infos.CheckingResult> CheckScheduleScript(TestFileSystemDeliveryConfig config, int userId);

    /// <summary>
    /// The DPPO calls take a cancellation token, but no user id.
    /// </summary>
    Task DppoTaskSyncWithExtApps(System.Threading.CancellationToken cancel);

    Task DppoTaskStartIfNeeded(System.Threading.CancellationToken cancel);

    Task<ExtAppDppoScheduleInfo> GetDppoRefreshDataTaskInfo(System.Threading.CancellationToken cancel);

    Task DppoTaskManualStart(System.Threading.CancellationToken cancel);

    Task DppoTaskManualStop(System.Threading.CancellationToken cancel);
}
