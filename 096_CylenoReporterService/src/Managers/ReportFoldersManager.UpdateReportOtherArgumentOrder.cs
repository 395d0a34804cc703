/*
 * Updates a report's display name, description, web view layout and parameter values in one
 * database context. Before changing anything it checks that the report and its folder exist and
 * are not deleted, that the caller may use that folder, and that no other live report in the same
 * folder has the new name when compared in lower case. Validated parameter values are matched to
 * template parameters by name, then either changed in place or added as new rows, and each change
 * is recorded for audit. One SaveChangesAsync commits the edits together with an audit event; the
 * audit service is then notified, an index clear is started without waiting, and the refreshed
 * report info is returned.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Cyleno.StructuredLogging;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Audit;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.Service.Utilities.Audit;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Audit.Collections;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.ReportProcessing;

namespace Cyleno.Reporter.Service.Managers
{
	/// <summary>
	/// Folders Manager.
	/// </summary>
	public partial class ReportFoldersManager : IReportFoldersManager
	{
		/// <summary>
		/// Updates report parameters.
		/// </summary>
		/// <param name="userId">Id of user.</param>
		/// <param name="reportId">Id of report definition.</param>
		/// <param name="updateParameters">Request with values to update.</param>
		/// <param name="cancellationToken">Cancellation token of the current operation.</param>
		public async Task<ReportInfo> UpdateReport(int userId, int reportId, ReportUpdateRequest updateParameters, CancellationToken cancellationToken)
		{
			await using var context = new ReporterDbContext();

			// The report is loaded with tracking and with its parameter values and definition, so
			// later edits are saved and no further loads are needed; a report whose Deleted is set
			// is treated as not found.
			var report = await context.RsReports.Include( r => r.RsReportParameterValues ).Include( r => r.RsReportDefinition )
				.Where( r => r.Deleted == null )
				.SingleOrDefaultAsync( r => r.Id == reportId, cancellationToken );

			if ( report is null )
			{
				throw new ObjectNotFoundException( $"Report with ID \"{reportId}\" not found", 404 );
			}

			// Only the folder owner is projected, without tracking, because the folder is read but
			// never modified.
			var folderUserId = await context.RsFolders.AsNoTracking().Where( f => f.Deleted == null )
				.Select( f => new
				{
					f.Id,
					f.UserId
				} ).SingleOrDefaultAsync( f => f.Id == report.RsFolderId, cancellationToken );

			if ( folderUserId is null )
			{
				throw new ObjectNotFoundException( $"Folder with ID \"{report.RsFolderId}\" not found", 404 );
			}

			var context2 = await GetUserContext( userId, context, cancellationToken );

			// Only users with IsNormalUser set are limited to folders whose owner matches their
			// FolderUserId; other users skip this check.
			if ( context2.IsNormalUser && context2.FolderUserId != folderUserId.UserId )
			{
				throw new AccessDeniedException( "You do not have permissions to access this folder" );
			}

			// The report itself is excluded, so renaming "Sales" to "sales" only fails if another
			// live report in the same folder is already named that way.
			var isDuplicateName = await context.RsReports.AsNoTracking().Where( r => r.Deleted == null )
				.Select( r => new
				{
					r.Id,
					r.RsFolderId,
					r.DisplayName
				} ).SingleOrDefaultAsync( r => r.Id != reportId &&
					r.RsFolderId == report.RsFolderId &&
					r.DisplayName.ToLower() == updateParameters.Name.ToLower(), cancellationToken );

			if ( isDuplicateName != null )
			{
				throw new ObjectAlreadyExistException( $"Report with name \"{updateParameters.Name}\" already exists", 400 );
			}

			// The parameter audit array is attached to the audit object even when the request
			// carries no parameters.
			var auditParameters = new AuditChangesArray( new Dictionary<string, string>
			{
				["identifier"] = "Parameters"
			}, AuditChangeType.Updated );

			// With an empty parameter array, the restriction check and template lookup are skipped
			// and stored values stay as they are.
			if ( updateParameters.ReportParameters.Length > 0 )
			{
				await this.reportRestrictionsManager.ThrowIfReportRestricted( reportId, cancellationToken );

				var reportTemplateParameters = await this.reportTemplatesManager.GetReportTemplateParameters( report.RsReportDefinitionId );

				// Name lookup uses an ordinal-like invariant comparer that is case-sensitive, so
				// "Region" and "region" are different keys.
				var reportTemplateParametersDictionary = reportTemplateParameters.ToImmutableDictionary( k => k.Name,
					v => v, StringComparer.InvariantCulture );

				var newParameters = new List<RsReportParameterValue>();
				var updateChanged = new List<RsReportParameterValue>();

				var isCustomQueryReportDefinition = report.RsReportDefinition.Uid == TemplateIdentities.ReportBuilderGuid;

				var validatedParameters =
					await this.reportParametersManager.ValidateInputReportParameters( report.RsReportDefinitionId,
						updateParameters.ReportParameters.ToList(), userId, isCustomQueryReportDefinition );

				// The validated pairs, not the raw request, drive the update.
				foreach ( var (name, value) in validatedParameters )
				{
					// Throwing here aborts the whole update, since nothing has been saved yet.
					if ( !reportTemplateParametersDictionary.TryGetValue( name, out var templateParameter ) )
					{
						throw new BadRequestException( $"Report template of report with ID \"{reportId}\" does not contain " +
							$"report template parameter with name \"{name}\"" );
					}

					var existingReportParameter = report.RsReportParameterValues.SingleOrDefault( p =>
						p.ExtensionItemParameterId == templateParameter.Id );

					// For a parameter with no stored row, the old value is null, so the audit
					// shows it going from null to the new value.
					auditParameters.TrackSettingChange( name, existingReportParameter?.Value, value );
					if ( existingReportParameter != null )
					{
						existingReportParameter.Value = value;
						updateChanged.Add( existingReportParameter );
					}
					else
					{
						newParameters.Add( new RsReportParameterValue
						{
							RsReportId = reportId,
							ExtensionItemParameterId = templateParameter.Id,
							Value = value
						} );
					}
				}

				// Existing rows are already tracked through the Include; UpdateRange marks them as
				// modified.
				context.RsReportParameterValues.UpdateRange( updateChanged );
				await context.RsReportParameterValues.AddRangeAsync( newParameters, cancellationToken );
			}

			var auditObject = new AuditChangesCollection( null, null )
				.TrackSettingChange( nameof( RsReport.DisplayName ), report.DisplayName, updateParameters.Name )
				.TrackSettingChange( nameof( RsReport.Description ), report.Description, updateParameters.Description );

			auditObject.Add( new AuditChangesArrayList( "Parameters", new[]
			{
				auditParameters
			} ) );

			report.DisplayName = updateParameters.Name;
			report.Description = updateParameters.Description;
			report.WebViewConfig = updateParameters.WebViewLayout;

			context.RsReports.Update( report );

			var reportEvent = new AuditReportsEvent
			{
				ReportId = report.Id,
				UserId = userId,
				EventTime = DateTimeOffset.Now,
				EventType = ReportsEventType.Updated,
				Status = EventStatus.Success,
				DefinitionId = report.RsReportDefinition.Id,
				ReportName = report.DisplayName,
				ReportType = report.RsReportDefinition.ReportType == ReportTemplateType.Folder
					? AuditReportType.Folder
					: AuditReportType.Report,
				SsrsUsed = false
			};

			await context.AuditReportsEvents.AddAsync( reportEvent, cancellationToken );

			// One save commits the parameter rows, the report and the audit event together.
			await context.SaveChangesAsync( cancellationToken );

			// Runs only after a successful save, so failed updates send no settings-change audit.
			this.auditService.ReportSettingsChange( AuditSource.GetSource(), $"Report \"{report.DisplayName}\" was changed.", auditObject,
				report.GetAuditAttributes() );
			// The index clear is not awaited; its outcome does not affect the result.
			this.indexManager.ClearIndexAsync().Forget();

			var result = Mapper.Map<ReportInfo>( report );

			// Reuses the same context and the user context resolved earlier to complete the mapped
			// info.
			result = await this.FillReportInfo( context, result, context2, cancellationToken );

			return result;
		}
	}
}
