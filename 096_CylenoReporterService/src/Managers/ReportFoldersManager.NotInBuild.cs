using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Infos.Reports.Grid;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// IReportFoldersManager in this build: the class's own files are left out (another version, see the project file) and no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class ReportFoldersManager : IReportFoldersManager
    {
        public Task<GridTree> GetGridTreeAsync(int userId, FilterExpression filter = default) => throw new NotSupportedException("not part of this build");
        public Task<FolderInfo> GetFolders(int userId) => throw new NotSupportedException("not part of this build");
        public Task<FolderInfo> GetMyReportsFolder(int userId) => throw new NotSupportedException("not part of this build");
        public Task<FolderInfo> CreateFolder(FolderCreateRequest createParameters, int userId) => throw new NotSupportedException("not part of this build");
        public Task<CheckNameResult> CheckFolderName(FolderCheckNameRequest request) => throw new NotSupportedException("not part of this build");
        public Task<FolderInfo> MoveFolder(int folderId, FolderMoveRequest moveParameters, int userId) => throw new NotSupportedException("not part of this build");
        public Task DeleteFolder(int folderId, int userId, ContentRemoveRequest moveParameters) => throw new NotSupportedException("not part of this build");
        public Task MoveFolderContent(int folderId, int userId, ContentMoveRequest moveParameters) => throw new NotSupportedException("not part of this build");
        public Task DeleteExtAppRootFolder(Guid? extAppUid, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ReportInfo, object>> GetReports(int folderId, int userId, SortAndFindQuery query, CancellationToken cancellationToken = default) => throw new NotSupportedException("not part of this build");
        public Task<ReportDetailsInfo> GetReportDetails(int reportId, int userId, int? sharedReportId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<RestrictionsInfo> GetReportRestrictions(int reportId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<CheckNameResult> CheckReportName(ReportCheckNameRequest request, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<ReportInfo> CreateReport(ReportCreateRequest createParameters, int userId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<ReportInfo> UpdateReport(int reportId, ReportUpdateRequest updateParameters, int userId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<ReportInfo> MoveReport(int reportId, ReportMoveRequest moveParameters, int userId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task DeleteReport(int reportId, int userId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<bool> GetPublicAccess(int reportId, int userId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<bool> SetPublicAccess(int reportId, Cyleno.Reporter.Shared.Infos.PublicAccess.PublicAccessUpdateRequest updateRequest, int userId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<AsyncTaskStatus> StartExport(int id, ExportItemType type, int userId) => throw new NotSupportedException("not part of this build");
        public Task<AsyncTaskStatus> StartImport(int folderId, byte[] content, ImportResolveConflict resolveConflict, int userId) => throw new NotSupportedException("not part of this build");
    }
}
