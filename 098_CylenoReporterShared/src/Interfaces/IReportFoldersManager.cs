/*
 * Declares folder and report management for a user. It covers the grid tree and folder listings,
 * creating, renaming-checks, moving and deleting folders and reports, paged report queries,
 * details and restrictions, public access, and exports and imports run as asynchronous tasks.
 * Nearly every call takes the acting user id.
 */
using System;
using System.Threading.Tasks;
using System.Threading;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Infos.Reports.Grid;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.EnumsWeb;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;

namespace Cyleno.Reporter.Shared.Interfaces;
public interface IReportFoldersManager
{
    /// <summary>
    /// The filter defaults to its default value when omitted.
    /// </summary>
    Task<GridTree> GetGridTreeAsync(int userId, FilterExpression filter = default);

    Task<FolderInfo> GetFolders(int userId);

    Task<FolderInfo> GetMyReportsFolder(int userId);

    Task<FolderInfo> CreateFolder(FolderCreateRequest createParameters, int userId);

    Task<CheckNameResult> CheckFolderName(FolderCheckNameRequest request);

    /// <summary>
    /// Moving a folder returns its updated FolderInfo.
    /// </summary>
    Task<FolderInfo> MoveFolder(int folderId, FolderMoveRequest moveParameters, int userId);

    Task DeleteFolder(int folderId, int userId, ContentRemoveRequest moveParameters);

    Task MoveFolderContent(int folderId, int userId, ContentMoveRequest moveParameters);

    /// <summary>
    /// The external application id is nullable.
    /// </summary>
    Task DeleteExtAppRootFolder(Guid? extAppUid, CancellationToken cancellationToken);

    /// <summary>
    /// Paging, sorting and searching come from the SortAndFindQuery; the result is an IPage of
    /// ReportInfo.
    /// </summary>
    Task<IPage<ReportInfo, object>> GetReports(int folderId, int userId, SortAndFindQuery query, CancellationToken cancellationToken = default);

    /// <summary>
    /// The shared report id is nullable for direct, unshared access.
    /// </summary>
    Task<ReportDetailsInfo> GetReportDetails(int reportId, int userId, int? sharedReportId, CancellationToken cancellationToken);

    Task<RestrictionsInfo> GetReportRestrictions(int reportId, CancellationToken cancellationToken);

    Task<CheckNameResult> CheckReportName(ReportCheckNameRequest request, CancellationToken cancellationToken);

    Task<ReportInfo> CreateReport(ReportCreateRequest createParameters, int userId, CancellationToken cancellationToken);

    Task<ReportInfo> UpdateReport(int reportId, ReportUpdateRequest updateParameters, int userId, CancellationToken cancellationToken);

    Task<ReportInfo> MoveReport(int reportId, ReportMoveRequest moveParameters, int userId, CancellationToken cancellationToken);

    Task DeleteReport(int reportId, int userId, CancellationToken cancellationToken);

    Task<bool> GetPublicAccess(int reportId, int userId, CancellationToken cancellationToken);

    Task<bool> SetPublicAccess(int reportId, Infos.PublicAccess.PublicAccessUpdateRequest updateRequest, int userId, CancellationToken cancellationToken);


    /// <summary>
    /// Export and import return an AsyncTaskStatus instead of the result, so progress is followed
    /// through the task status.
    /// </summary>
    Task<AsyncTaskStatus> StartExport(int id, ExportItemType type, int userId);

    /// <summary>
    /// The import content arrives as raw bytes, and ImportResolveConflict chooses how clashes with
    /// existing items are handled.
    /// </summary>
    Task<AsyncTaskStatus> StartImport(int folderId, byte[] content, ImportResolveConflict resolveConflict, int userId);
}
