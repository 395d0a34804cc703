/*
 * Moves a report to another folder, optionally renaming it, or clones it there as a new report,
 * and returns the result as a ReportInfo. One database context serves the whole call: it loads the
 * report and both folders, checks permissions and name conflicts, and only then writes. The clone
 * branch also checks the license, inserts the copy with its parameter values, writes an audit
 * reports event and refreshes restrictions and the search index. The move branch changes the
 * tracked report in place. Both branches log a settings change to the audit logger and finish
 * through FillReportInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Audit;
using Cyleno.Reporter.Entities.Reporter;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Audit.Collections;
using Cyleno.Reporter.Shared.Audit.Interfaces;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Service.Utilities.Audit;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Service.Managers
{
	/// <summary>
	/// The Manager for report folders
	/// </summary>
	public partial class ReportFoldersManager : IReportFoldersManager
	{
		/// <summary>
		/// Move report from one folder to another
		/// </summary>
		/// <param name="reportId">Report ID</param>
		/// <param name="moveParameters">Report data destination folder ID and report name</param>
		/// <param name="userId">Current user ID</param>
		/// <param name="cancellationToken">Cancellation token</param>
		public async Task<ReportInfo> MoveReportFolder(int reportId, ReportMoveRequest moveParameters, int userId, CancellationToken cancellationToken)
		{
			// The context is disposed when the method returns, so every query, save and the
			// FillReportInfo call must use this same instance.
			await using ReporterDbContext dbContext = new ReporterDbContext();

			// Soft-deleted reports are excluded. The definition and parameter values are loaded
			// because the clone branch copies the values and the audit event reads the
			// definition's Id and ReportType.
			RsReport? modifiedReport = await dbContext.RsReports
				.Include(r => r.RsReportDefinition)
					.ThenInclude(f => f.ExtensionItem)
				.Include(r => r.RsReportParameterValues)
				.Where(r => r.Deleted == null)
				.SingleOrDefaultAsync(r => r.Id == reportId, cancellationToken);

			if (modifiedReport == null)
			{
				throw new ObjectNotFoundException($"Report with ID \"{reportId}\" not found");
			}

			// This folder id may be null. The lookup below then matches no folder, and the method
			// throws not-found.
			int? moveReportFolderId = modifiedReport.RsFolderId;

			// Only Id and Name are projected, untracked, because the current folder is used only
			// in the audit messages.
			var currentFolder = await dbContext.RsFolders
				.AsNoTracking()
				.Where(f => f.Deleted == null)
				.Select(f => new { f.Id, f.Name })
				.SingleOrDefaultAsync(f => f.Id == moveReportFolderId, cancellationToken);

			if (currentFolder == null)
			{
				throw new ObjectNotFoundException($"Folder with ID \"{moveReportFolderId}\" not found");
			}

			//Check if moving inside one folder
			if (moveReportFolderId == moveParameters.ParentFolderId)
			{
				//Check if the report is being cloned with the same name as in original folder
				if (string.Equals(modifiedReport.DisplayName, moveParameters.Name, StringComparison.OrdinalIgnoreCase))
				{
					// Example: report "Sales" in folder 5, request ParentFolderId 5, Name "sales".
					// A clone throws here. A plain move goes on, and the conflict query below
					// skips the report itself, so a case-only rename in place is allowed.
					if (moveParameters.Clone)
					{
						throw new BadRequestException("Cannot save cloned report with the same name to original folder");
					}
				}
			}

			// The target folder is loaded untracked with its User, then passed to the permission
			// check.
			RsFolder newFolder = await dbContext.RsFolders
				.AsNoTracking()
				.Include(f => f.User)
				.Where(f => f.Deleted == null)
				.SingleOrDefaultAsync(f => f.Id == moveParameters.ParentFolderId, cancellationToken);

			if (newFolder == null)
			{
				throw new ObjectNotFoundException($"Folder with ID \"{moveParameters.ParentFolderId}\" not found");
			}

			UserPermissionContext user = await GetUserContext(userId, dbContext, cancellationToken);

			if (!PermissionChecker.CanPostInFolder(user, newFolder))
			{
				throw new AccessDeniedException($"You do not have permissions to save report to folder \"{newFolder.Name}\"");
			}

			// This matches names case-insensitively by lowering both sides. It excludes the report
			// being moved, so keeping its own name in its own folder is no conflict.
			RsReport? destinationReports = await dbContext.RsReports
				.AsNoTracking()
				.SingleOrDefaultAsync(f => f.Deleted == null && f.RsFolderId == newFolder.Id && f.Id != reportId &&
				f.DisplayName.ToLower() == moveParameters.Name.ToLower(), cancellationToken);

			if (destinationReports != null)
			{
				throw new ObjectAlreadyExistException($"Report name conflict. Target folder already contains report with name \"{destinationReports.DisplayName}\".");
			}

			// The name and permission checks above run for both branches. Only the clone branch
			// also needs the clone permission and a free license slot.
			if (moveParameters.Clone)
			{
				if (!PermissionChecker.CanCloneReport(user, modifiedReport))
				{
					throw new AccessDeniedException($"You do not have permissions to clone report with ID \"{reportId}\"");
				}

				OperationModeInformation licenseInfo = await licenseManager.GetLicenseInfo(cancellationToken);

				if (!licenseInfo.ReportCreationAvailable)
				{
					throw new CommunityLimitReachedException($"You cannot save more than {1} reports with {licenseInfo.LicenseType} license");
				}

				// New entities with no id or report link are created, so EF inserts them as
				// children of the clone rather than reassigning the originals.
				List<RsReportParameterValue> clonedReportValues = new List<RsReportParameterValue>(modifiedReport.RsReportParameterValues.Count);

				foreach (RsReportParameterValue parameterValue in modifiedReport.RsReportParameterValues)
				{
					clonedReportValues.Add(new RsReportParameterValue
					{
						ExtensionItemParameterId = parameterValue.ExtensionItemParameterId,
						Value = parameterValue.Value
					});
				}

				// The clone gets a fresh GUID string for RsReportId, starts unpublished, and is
				// owned and authored by the cloning user, not the original author.
				RsReport clonedReport = new RsReport
				{
					DisplayName = moveParameters.Name,
					Description = moveParameters.Description,
					Author = user.Name,
					UserId = user.Id,
					RsFolderId = newFolder.Id,
					RsReportDefinitionId = modifiedReport.RsReportDefinitionId,
					RsReportId = Guid.NewGuid().ToString(),
					Publish = false,
					RsReportParameterValues = clonedReportValues,
					WebViewConfig = modifiedReport.WebViewConfig
				};

				await dbContext.RsReports.AddAsync(clonedReport, cancellationToken);
				// The clone is saved first so the database assigns clonedReport.Id, which the
				// audit event below needs.
				await dbContext.SaveChangesAsync(cancellationToken);

				AuditReportsEvent cloneReportEvent = new AuditReportsEvent
				{
					ReportId = clonedReport.Id,
					UserId = userId,
					EventTime = DateTimeOffset.Now,
					EventType = ReportsEventType.Create,
					Status = EventStatus.Success,
					DefinitionId = modifiedReport.RsReportDefinition.Id,
					ReportName = clonedReport.DisplayName,
					ReportType = modifiedReport.RsReportDefinition.ReportType == ReportTemplateType.Ssrs
						? AuditReportType.SsrsReport
						: AuditReportType.CylenoReport,
					SsrsUsed = false
				};

				await dbContext.AuditReportsEvents.AddAsync(cloneReportEvent, cancellationToken);
				await dbContext.SaveChangesAsync(cancellationToken);

				// Restrictions for reports and report jobs are recalculated because a report was
				// added.
				await licenseManager.UpdateRestrictions(new[] { RestrictionObjectType.Reports, RestrictionObjectType.ReportJobs });
				// The index clear is not awaited. Forget runs it in the background with the
				// "MoveReport" tag.
				searchIndexManager.ClearIndexAsync().Forget(null, "MoveReport");

				// Every old value is null, so the audit shows each field as newly set on the
				// created report.
				IValueChangeCollection changes = new AuditChangesCollection()
					.TrackSettingChange(nameof(RsReport.DisplayName), null, clonedReport.DisplayName)
					.TrackSettingChange(nameof(RsReport.Description), null, clonedReport.Description)
					.TrackSettingChange<int>(nameof(clonedReport.RsReportDefinitionId), null, clonedReport.RsReportDefinitionId)
					.TrackSettingChange<int>(nameof(clonedReport.RsFolderId), null, clonedReport.RsFolderId)
					.TrackSettingChange<bool>(nameof(clonedReport.Publish), null, clonedReport.Publish)
					.TrackSettingChange(nameof(clonedReport.Author), null, clonedReport.Author);

				auditLogger.ReportSettingsChange(
					AuditSource.GetSource(),
					$"Report \"{modifiedReport.DisplayName}\" located in the folder \"{currentFolder.Name}\" with ID \"{currentFolder.Id}\" " +
					$"was cloned to the folder \"{newFolder.Name}\" with ID \"{newFolder.Id}\".",
					changes,
					clonedReport.GetAuditAttributes(),
					null,
					null);

				ReportInfo cloneReportInfo = Mapper.Map<ReportInfo>(clonedReport);
				// The mapped info is completed by FillReportInfo, which uses the same context and
				// user.
				return await FillReportInfo(dbContext, cloneReportInfo, user, cancellationToken);
			}
			else
			{
				if (!PermissionChecker.CanMoveReport(user, modifiedReport))
				{
					throw new AccessDeniedException($"You do not have permissions to move report with ID \"{reportId}\"");
				}

				// The changes are recorded before the assignments below, because they read the old
				// values from the tracked entity.
				IValueChangeCollection changes = new AuditChangesCollection()
					.TrackSettingChange(nameof(RsReport.DisplayName), modifiedReport.DisplayName, moveParameters.Name)
					.TrackSettingChange(nameof(RsReport.Description), modifiedReport.Description, moveParameters.Description)
					.TrackSettingChange(nameof(RsReport.RsFolderId), modifiedReport.RsFolderId, moveParameters.ParentFolderId);

				modifiedReport.DisplayName = moveParameters.Name;
				modifiedReport.Description = moveParameters.Description;
				modifiedReport.RsFolderId = moveParameters.ParentFolderId;
				// Update marks the whole entity as modified, so every column is written, not only
				// the three changed above.
				dbContext.RsReports.Update(modifiedReport);
				await dbContext.SaveChangesAsync(cancellationToken);

				// DisplayName has already been replaced at this point, so the message names the
				// report by its new name.
				auditLogger.ReportSettingsChange(
					AuditSource.GetSource(),
					$"Report \"{modifiedReport.DisplayName}\" located in the folder \"{currentFolder.Name}\" with ID \"{currentFolder.Id}\" " +
					$"was moved to the folder \"{newFolder.Name}\" with ID \"{newFolder.Id}\".",
					changes,
					modifiedReport.GetAuditAttributes(),
					null,
					null);

				ReportInfo movedReportInfo = Mapper.Map<ReportInfo>(modifiedReport);
				// The move branch adds no AuditReportsEvent and does not touch license
				// restrictions, because the report count is unchanged.
				return await FillReportInfo(dbContext, movedReportInfo, user, cancellationToken);
			}
		}
	}
}
