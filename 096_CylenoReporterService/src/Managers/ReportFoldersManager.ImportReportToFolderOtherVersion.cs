/*
 * Imports one report into a folder, looking up the folder's live reports by display name to decide
 * whether to skip, rename or replace an existing one. It then loads the referenced template and
 * maps each imported parameter onto the template's parameters by name. No row is written until the
 * template and every parameter have been found, so failing there leaves the folder unchanged. When
 * overriding, the old report is retired and saved first, and the new report is saved in a second
 * call.
 */
using System.Collections.Immutable;
using Autofac;
using Autofac.Core;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using MelneRio.ClaimModels;
using MelneRio.Queries;
using Cyleno.Reporter.DataFormatting.Interfaces;
using Cyleno.Reporter.DocGen.Abstractions;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Enums;
using Cyleno.Reporter.Entities.Monitoring;
using Cyleno.Reporter.Entities.Reporter;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Email;
using Cyleno.Reporter.ReportProcessing;
using Cyleno.Reporter.Service.ExecutionQueue;
using Cyleno.Reporter.Service.Execution;
using Cyleno.Reporter.Service.Services.Arguments;
using Cyleno.Reporter.Service.Qdm;
using Cyleno.Reporter.ResourceManagement;
using Cyleno.Sentry;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.Shared.Infos.Reports.Base;
using Cyleno.Reporter.Shared.Infos.Reports.Export;
using Cyleno.Reporter.Shared.Infos.Reports.Run;
using Cyleno.Reporter.Tasks;
using Cyleno.Reporter.Service.Tasks;
using Cyleno.Reporter.Service.Extensions;
using Cyleno.Reporter.Service.ReportProcessing;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Extensions;
using Cyleno.Reporter.Shared.Handling;
using Cyleno.Reporter.Shared.Infos.Authorization;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Schema;
using MelneRio.Reporter.DocGen;
using SysExpressions = System.Linq.Expressions;
using Cyleno.Reporter.Service.Models.Reports;
using Cyleno.Reporter.Service.Scheduling;
using Cyleno.Reporter.Shared.Infos.Reports.Schedule;
using Cyleno.Reporter.CachingService.Client;
using Cyleno.Reporter.Service.Rest.Utils;
using MelneRio.Reporter.DocGen.Base;
using Cyleno.Reporter.Service.Models;
using Cyleno.Reporter.SortAndFind.Abstractions;
using ImportResolveConflict = Cyleno.Reporter.Shared.Enums.ImportResolveConflict;
using DefinitionType = Cyleno.Reporter.Shared.Enums.DefinitionType;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Specifications;
using Cyleno.Reporter.Shared.Specifications.Reports;
using Cyleno.Reporter.Shared.Infos.Reports.ResourceManagement;
using Cyleno.Reporter.Service.Qdm.Models;
using Cyleno.Reporter.Shared.Infos.App;
using Serilog;
using Cyleno.Reporter.Shared.Infos.Reports.ArchiveExportConflicts;
using Cyleno.Reporter.Shared.Infos.Reports.NestedReportManagement;
using Cyleno.Reporter.Shared.Infos.Reports.TemplateExportConflicts;
using Cyleno.Reporter.Entities.Models.ReportSchedule;
using Cyleno.Reporter.Shared.Infos.Tasks;
using System.IO.Compression;
using Cyleno.Reporter.Service.Helpers;
using Cyleno.Reporter.Shared.Infos.Reports.ReportManagement;
using ReportVersion = Cyleno.Reporter.Shared.Schema.Reports.ReportVersion;
using User = Cyleno.Reporter.Entities.Models.User;
using Cyleno.Reporter.Service.Services.Models;
using DocGenParameterType = Cyleno.Reporter.DocGen.Abstractions.ParameterType;
using ParameterType = Cyleno.Reporter.Entities.Reporter.Reports.ParameterType;
using ParameterValue = Cyleno.Reporter.Entities.Reporter.Reports.ParameterValue;
using Report = Cyleno.Reporter.Shared.Infos.Reports.Base.Report;
using ReportResponse = Cyleno.Reporter.Shared.Schema.Reports.ReportResponse;
using ReportTemplate = Cyleno.Reporter.Shared.Infos.Reports.Base.ReportTemplate;

namespace Cyleno.Reporter.Service.Managers
{
    public partial class ReportFoldersManager : IReportFoldersManager
    {
        /// <summary>
        /// Assumes report.Name and report.Parameters are set. userId may be null and is stored as
        /// given.
        /// </summary>
        public async Task ImportReportToFolderAsync(
            ReporterDbContext context,
            int folderId,
            ReportManagementReport report,
            ImportResolveConflict resolveConflict,
            int? userId)
        {
            Logger.Info($"Importing report '{report.Name}' to folder with id ='{folderId}'");

            var reportName = report.Name;
            // Names are keyed case-insensitively, so "Sales" and "sales" clash. If two live
            // reports in the folder differ only in case, building the dictionary throws. The
            // entities are untracked, which is why the Override branch later calls Update.
            var reports = await context.RsReports.AsNoTracking()
                .Where(r => r.Deleted == null && r.RsFolderId == folderId)
                .ToDictionaryAsync(k => k.DisplayName, StringComparer.OrdinalIgnoreCase);

            if (reports.ContainsKey(reportName))
            {
                // This switch runs only when the imported name is already taken in the folder.
                switch (resolveConflict)
                {
                    case ImportResolveConflict.Skip:
                        return;

                    case ImportResolveConflict.Override:
                        // The old report is retired below, once the template and parameters
                        // have been checked.
                        break;
                    
                    // The prefix increment makes the first suffix 1. With "Sales" and "Sales(1)"
                    // taken, the loop tries "Sales(1)" and then settles on "Sales(2)". Each check
                    // ignores case, like the dictionary.
                    case ImportResolveConflict.Rename:
                        int nameSuffix = 0;
                        do
                        {
                            reportName = report.Name + "(" + ++nameSuffix + ")";
                        }
                        while (reports.ContainsKey(reportName));
                        break;

                    // Any other enum value, including an undefined one, rejects the import with
                    // status 400 when the name is taken.
                    default:
                        throw new ImportConflictException($"Report with name \"{reportName}\" already exists in folder with ID \"{folderId}\"", 400, null);
                }
            }

            // The template resource is the single definition resource whose DefinitionType is
            // Template. More than one makes SingleOrDefault throw. None leaves Template null, and
            // GetWebViewConfig then gets null data. Two live definitions sharing the Uid also
            // throw.
            var reportDefinition = await context.RsReportDefinitions
                .AsNoTracking()
                .Include(t => t.DefinitionResources)
                .ThenInclude(r => r.Resource)
                .Where(t => t.Deleted == null)
                .Select(t => new
                {
                    t.Id,
                    t.Uid,
                    Template = t.DefinitionResources
                        .Select(r => new { r.Resource.Data, r.DefinitionType })
                        .SingleOrDefault(r => (int)r.DefinitionType == (int)DefinitionType.Template)
                })
                .SingleOrDefaultAsync(t => t.Uid == report.ReportTemplateUid);

            // This lookup runs before Override retires the old report, so a missing template here
            // leaves the old report in place.
            if (reportDefinition == null)
                throw new InvalidOperationException($"Cannot find report template with ID \"{report.ReportTemplateUid}\"");

            var templateParameters = await this.reportsManager.GetReportTemplateParameters(reportDefinition.Id);
            // Parameter names are matched case-sensitively. Duplicate template parameter names
            // make ToImmutableDictionary throw.
            var templatesParametersToIdMap = templateParameters
                .ToImmutableDictionary(
                    k => k.Name,
                    v => v,
                    StringComparer.InvariantCulture);

            var parameters = new List<RsReportParameterValue>(report.Parameters.Count);

            foreach (var reportParameter in report.Parameters)
            {
                // An imported parameter the template lacks aborts the import. Template parameters
                // the import omits get no value row.
                if (!templatesParametersToIdMap.TryGetValue(reportParameter.Name, out var extensionItemParameter))
                    throw new InvalidOperationException($"Cannot find template parameter with ID \"{reportParameter.Name}\"");

                parameters.Add(new RsReportParameterValue
                {
                    Value = reportParameter.Value,
                    AdditionalValue = reportParameter.AdditionalValue,
                    ExtensionItemParameterId = extensionItemParameter.Id
                }
                );
            }

            // After Rename, reportName is no longer a key, so this block only runs for an Override
            // that found a clash.
            if (resolveConflict == ImportResolveConflict.Override && reports.ContainsKey(reportName))
            {
                // A soft delete: the Deleted timestamp hides the row from the live-report query.
                // The GUID suffix frees the display name for the new report.
                reports[reportName].Deleted = DateTime.UtcNow;
                reports[reportName].DisplayName += "_" + Guid.NewGuid();
                // Called with false, the same value this method always passes.
                await DeleteAllReportTasks(context, reports[reportName].Id, false);
                context.RsReports.Update(reports[reportName]);
                // Saved on its own, so the old report stays retired even if adding the new one
                // fails.
                await context.SaveChangesAsync();
            }

            // Parameter values go in through the navigation collection, so they are stored with
            // the report. The name is either the original or the renamed one.
            await context.RsReports.AddAsync(new Entities.Reporter.Reports.RsReport
            {
                DisplayName = reportName,
                Description = report.Description,
                Author = report.Author,
                RsReportDefinitionId = reportDefinition.Id,
                RsReportParameterValues = parameters,
                RsFolderId = folderId,
                UserId = userId,
                WebViewConfig = GetWebViewConfig(reportDefinition.Uid, reportDefinition.Template?.Data)
            });
            // This single save writes the new report together with its parameter values.
            await context.SaveChangesAsync();
        }
    }
}
