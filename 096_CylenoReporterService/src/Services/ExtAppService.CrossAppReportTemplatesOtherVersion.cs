/*
 * Resolves a cross-application uid to its non-deleted external application record and returns the
 * report templates available to it, each with a link built for the application's backup scope and
 * the requested theme. An unknown uid returns an empty list, while a failed license check or
 * unfinished VBR data collection throws. Templates come from reporter-category extension modules
 * listed in the cross-app report packs, minus the excluded ids. A successful call is audited, and
 * any exception is logged and rethrown.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Serilog;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SelvoVio;
using Cyleno.Reporter.Email;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.GrpcShared.Interfaces;
using Cyleno.Reporter.ReportProcessing;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.ExternalApplications;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.VBRIntegration.Infos;
using Cyleno.StructuredLogging;
using System.Collections.Immutable;

namespace Cyleno.Reporter.Service.Services
{
	public partial class ExtAppService : IExtAppService
	{
		public async Task<ICollection<ExtApplicationReportTemplateInfo>> GetCrossAppReportTemplates(Guid crossAppUid,
			string theme, CancellationToken cancel = default)
		{
			using (var operation = _logger.Operation($"Uid:\"{crossAppUid}\"",
				       operation: nameof(GetCrossAppReportTemplates)))
			{
				try
				{
					await using (var db = new ReporterDbContext())
					{
						// Only records without a delete time match, and if several share the uid,
						// the first one returned is used.
						var extApp = await db.ExtAppAuth
							.AsNoTracking()
							.Where(a =>
								a.CrossAppUid == crossAppUid && a.DeleteTime == null)
							.Select(d => new
							{
								d.ExtAppId,
								d.AppType,
								d.Hostname,
								d.CrossAppUid,
								d.EntityId
							}).FirstOrDefaultAsync(cancel);

						// An unknown uid is not an error here: the caller gets an empty list and
						// no audit entry is written.
						if (extApp == null)
						{
							operation.FinishOperationText = "CrossAppUid not found";

							return new List<ExtApplicationReportTemplateInfo>();
						}

						// The license check runs before the VBR collection check, so an unlicensed
						// backup is reported even for a VBR application still collecting.
						var useUnlicensedBackup =
							await IsUnlicensedBackup(db, extApp.EntityId, cancel);
						if (useUnlicensedBackup)
						{
							throw new IncompatibleLicenseException();
						}

						if (extApp.AppType == CrossAppTypeEnum.VBR)
						{
							var vbrAppCollected = await VbrAppIsCollected(db, extApp.EntityId,
								cancel);
							if (!vbrAppCollected)
							{
								throw new VbrDataCollectionInProgressException();
							}
						}


						var extensionModules = await db.ExtensionModules.AsNoTracking()
							.Where(m => m.ExtensionModuleType == ExtensionCategory.CylenoReporter)
							.Select(m => new
							{
								m.Id,
								m.Uid
							})
							.ToListAsync(cancel);

						var excludedExtensionItemsIds = await db.RsReportDefinitions
							.AsNoTracking()
							.Select(d => new { d.Id, d.Uid })
							.Where(e => TemplateIdentities.VBRIntegrationExcludedTemplates.Contains(e.Uid))
							.Select(e => e.Id)
							.ToArrayAsync(cancel);

						// Filters the module list already loaded into memory, keeping only modules
						// whose Uid belongs to the cross-app report packs.
						var includedExtensionModulesIds = extensionModules
							.Where(m => VBRIntegrationConstants.CrossAppReportPacks.Contains(m.Uid))
							.Select(m => m.Id)
							.ToArray();

						// TemplateUid joins module Uid and definition name with a dot, so module
						// "M" and name "N" give "M.N"; a null EntityId falls back to
						// DefaultBackupScope for the link.
						var query = db.RsReportDefinitions.AsNoTracking()
							.Include(d => d.ExtensionItem)
							.Where(t => includedExtensionModulesIds.Contains(t.ExtensionItem.ExtensionModuleId)
							            && !excludedExtensionItemsIds.Contains(t.ExtensionItem.Id))
							.Select(d => new ExtApplicationReportTemplateInfo
							{
								TemplateId = d.Id,
								TemplateUid = d.ExtensionItem.ExtensionModule.Uid + "." + d.Name,
								DisplayName = d.DisplayName,
								ModuleName = d.ExtensionItem.ExtensionModule.Name,
								Link = GetReportTemplateLink(d.ExtensionItem.ExtensionModuleId, d.Id,
									extApp.EntityId ?? DefaultBackupScope, theme)
							});

						var extApps = await query
							.ToListAsync(cancel);

						// Reached only on success, after the query has completed.
						_audit.ReportDataAccess(AuditSource.GetSource(),
							$"Internal REST API method \"GET external application reports\" was executed for the application \"{extApp.AppType} {extApp.Hostname}\"");
						operation.FinishOperationText = $"Found: {extApps.ToJsonSafe()}";
						return extApps;
					}
				}
				catch (Exception ex)
				{
					// The exception object is logged only when detailed logging is on, otherwise
					// just its message; the bare throw keeps the original stack trace.
					_logger.Error(CommonSettings.DetailedLogging ? ex : null, "Failed to get ExtApp report templates: {ErrorMessage}",
						ex.Message);
					throw;
				}
			}
		}
	}
}
