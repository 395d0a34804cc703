/*
 * Moves a report to another folder or position, and reads the folder hierarchy a user can see.
 * Both methods run their work as a callback inside ExecuteServiceOperation, with a permission
 * context built for the given user and Enhanced mode. The callback gets the database context,
 * folder forest, permission context and audit collection. MoveReport loads the report and checks
 * access, then checks the operation mode. It then saves the new parent and sort index, records a
 * move audit event, and renumbers sort indexes when an explicit position was asked for.
 * GetFolderHierarchy turns the whole folder forest into FolderInfo objects.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Infos.Audit.Reports;
using Cyleno.Reporter.Shared.Infos.AuditingContexts;
using Cyleno.Reporter.Entities.Reporter;
using Cyleno.Reporter.Shared.Interfaces;
using System.Threading;
using static Cyleno.Reporter.Service.Utils.ServiceHelper;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.Shared.Audit.Interfaces;
using Cyleno.Reporter.Entities.Audit.ProcedureResults;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Permissions.Utils;
using Cyleno.Reporter.Service.Exceptions;
using System;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    ///  Manager for handling report folders related operations.
    /// </summary>
    public partial class ReportFoldersManager : IReportFoldersManager
    {
        ///<inheritdoc/>
        public Task<ReportInfo> MoveReport(
            int userId,
            int reportId,
            ReportMoveRequest moveParameters,
            CancellationToken cancellationToken)
        {
            // No organization is passed here, and the factory given near the end builds the move
            // payload from the report's own SortIndex and ParentFolderId, with CurrentPosition
            // left null.
            return ExecuteServiceOperation(
                UserPermissionContextHelper.CreateContextForUser(userId, ControllerContext.ServiceConfiguration.AutoBackupUserName),
                OperationMode.Enhanced,
                null,
                async (dbContext, report, folderForest, userRoleInfo, permissionContext, auditCollection) =>
                {
                    // A report that does not exist raises the same exception as denied access.
                    RsReport reportRow = await dbContext.RsReports.GetRow(reportId, cancellationToken);
                    if (reportRow == null)
                    {
                        throw new NotEnoughPermissionsException();
                    }

                    // Resolve access is needed for every move, including a reorder inside the same
                    // folder.
                    permissionContext.Reports.DemandReportResolveAccess(reportRow);
                    RsFolder destinationFolder = await dbContext.RsFolders.GetRow(moveParameters.ParentFolderId, cancellationToken);

                    // Move access is checked only when the parent changes. A reorder within the
                    // current folder relies on the resolve check above.
                    if (reportRow.ParentFolderId != moveParameters.ParentFolderId)
                    {
                        // Permission check.
                        permissionContext.Reports.DemandMoveAccess(reportRow, destinationFolder);
                    }

                    // The mode is read from the service configuration here, after the permission
                    // checks, and any mode other than Enhanced stops the move before anything is
                    // written.
                    OperationModeInformation operationModeInformation = await ControllerContext.ServiceConfiguration.GetOperationModeInfo();

                    if (operationModeInformation.OperationMode != OperationMode.Enhanced)
                    {
                        throw new ProductIsNotInEnhancedModeException();
                    }

                    // A null Position keeps the current index. For example, with SortIndex 5 and
                    // Position null the report stays at 5, while Position 2 sets it to 2.
                    var resultReportRow = (await dbContext.RsReports.UpdateAsync(
                        reportRow,
                        new
                        {
                            ParentFolderId = moveParameters.ParentFolderId,
                            SortIndex = moveParameters.Position ?? reportRow.SortIndex
                        }))
                        .Entity;

                    // Saved before the audit event is built, so the event is created from the
                    // updated row's Id.
                    await dbContext.SaveChangesAsync();

                    AuditReportsMovedEvent auditReportsMovedEvent = new AuditReportsMovedEvent(dbContext, resultReportRow.Id);
                    await dbContext.AuditReportsEvents.AddAsync(auditReportsMovedEvent);
                    await dbContext.SaveChangesAsync();

                    // Sort indexes are renumbered only when the caller asked for an explicit
                    // position.
                    if (moveParameters.Position != null)
                    {
                        // The second argument is true when the requested parent differs from the
                        // operation's report ParentFolderId, and null otherwise.
                        await dbContext.UpdateSortIndexes(
                            nameof(RsReport),
                            moveParameters.ParentFolderId != report.ParentFolderId
                                ? true
                                : null,
                            false,
                            997,
                            cancellationToken);
                        await dbContext.UpdateSortIndexes(
                            nameof(RsReport),
                            moveParameters.Position);
                    }

                    // The event is added to the audit collection only after both saves and any
                    // renumbering have finished.
                    auditCollection.Input.Add(auditReportsMovedEvent);
                    // The returned info is built from the row returned by the update.
                    return new ReportInfo(resultReportRow, dbContext);
                },
                cancellationToken,
                (report) => new AuditPayloadWhenMoved(report)
                {
                    PreviousPosition = report.SortIndex,
                    CurrentPosition = null,
                    ParentFolderId = report.ParentFolderId,
                },
                TimeSpan.FromSeconds(30));
        }

        /// <summary>
        ///     Gets the folder hierarchy information for the specified user.
        /// </summary>
        /// <param name="userId">
        ///     The unique identifier of the user whose folder hierarchy is to be retrieved.
        /// </param>
        /// <param name="organizationUid">
        ///  The unique identifier of the organization which contain status info.
        ///  If not set - data for all organizations will be returned.
        /// </param>
        /// <param name="cancellationToken">A token to signal cancellation of the operation.</param>
        /// <returns>A list of <see cref="FolderInfo"/> representing the folder hierarchy.</returns>
        public Task<List<FolderInfo>> GetFolderHierarchy(int userId, string organizationUid, CancellationToken cancellationToken)
        {
            // The organization uid is passed straight to the service operation, which scopes the
            // data the callback receives.
            return ExecuteServiceOperation(
                UserPermissionContextHelper.CreateContextForUser(userId, ControllerContext.ServiceConfiguration.AutoBackupUserName),
                OperationMode.Enhanced,
                organizationUid,
                async (dbContext, report, folderForest, userRoleInfo, permissionContext, auditCollection) =>
                {
                    // Every predicate returns true, so no folder or report is filtered out at
                    // either step.
                    return folderForest.GetFolders(f => true)
                        .GetFoldersHierarchy(r => true, r => true, dbContext, cancellationToken);
                },
                cancellationToken);
        }
    }
}
