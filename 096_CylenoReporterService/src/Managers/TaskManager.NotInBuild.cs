using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.Schedules;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// The members of the class's interface that no job of this build reaches; each throws NotSupportedException.
    /// </summary>
    public partial class TaskManager : ITaskManager, IDisposable
    {
        public Task<IPage<CommonScheduleInfo, object>> GetAllTask(int userId, SortAndFindQuery query = default) => throw new NotSupportedException("not part of this build");
        public Task StartLicenseUsageTask(int licenseUsageId) => throw new NotSupportedException("not part of this build");
        public Task<IPage<DashboardScheduleReturnInfo, object>> GetDashboardReportTasks(int dashboardId, int userId, SortAndFindQuery query = default) => throw new NotSupportedException("not part of this build");
        public Task<int> AddDashboardReportTask(int dashboardId, DashboardReportScheduleInfo config, int userId, System.Threading.CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task ChangeDashboardReportTask(int dashboardId, int taskId, DashboardReportScheduleInfo task, int userId, System.Threading.CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task EnableDashboardReportTask(int dashboardId, int schedulingId, bool enable, int userId, System.Threading.CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task DeleteDashboardReportTask(int dashboardId, int schedulingId, int userId) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ReportScheduleReturnInfo, object>> GetReportTasks(int reportId, int userId, SortAndFindQuery query = default) => throw new NotSupportedException("not part of this build");
        public Task<int> AddReportTask(int reportId, ReportScheduleInfo config, int userId, System.Threading.CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task EnableReportTask(int reportId, int schedulingId, bool enabled, int userId, System.Threading.CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task ChangeReportTask(int reportId, int taskId, ReportScheduleInfo config, int userId, System.Threading.CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task DeleteReportTask(int reportId, int taskId, int userId) => throw new NotSupportedException("not part of this build");
        public Task<IPage<FolderScheduleReturnInfo, object>> GetFolderTasks(int folderId, int userId, SortAndFindQuery query = default) => throw new NotSupportedException("not part of this build");
        public Task<int> AddFolderTask(int folderId, FolderScheduleInfo config, int userId) => throw new NotSupportedException("not part of this build");
        public Task EnableFolderTask(int folderId, int schedulingId, bool enabled, int userId) => throw new NotSupportedException("not part of this build");
        public Task ChangeFolderTask(int folderId, int taskId, FolderScheduleInfo config, int userId, System.Threading.CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task DeleteFolderTask(int folderId, int taskId, int userId) => throw new NotSupportedException("not part of this build");
        public Task DeleteTasks(int[] ids, int userId) => throw new NotSupportedException("not part of this build");
        public Task EnableTasks(int[] ids, bool enable, int userId) => throw new NotSupportedException("not part of this build");
        public Task<Cyleno.Reporter.Shared.Infos.CheckingResult> CheckScheduleScript(TestFileSystemDeliveryConfig config, int userId) => throw new NotSupportedException("not part of this build");
        public Task DppoTaskSyncWithExtApps(System.Threading.CancellationToken cancel) => throw new NotSupportedException("not part of this build");
        public Task DppoTaskStartIfNeeded(System.Threading.CancellationToken cancel) => throw new NotSupportedException("not part of this build");
        public Task<ExtAppDppoScheduleInfo> GetDppoRefreshDataTaskInfo(System.Threading.CancellationToken cancel) => throw new NotSupportedException("not part of this build");
        public Task DppoTaskManualStart(System.Threading.CancellationToken cancel) => throw new NotSupportedException("not part of this build");
        public Task DppoTaskManualStop(System.Threading.CancellationToken cancel) => throw new NotSupportedException("not part of this build");
        public void Dispose()
        {
        }
    }
}
