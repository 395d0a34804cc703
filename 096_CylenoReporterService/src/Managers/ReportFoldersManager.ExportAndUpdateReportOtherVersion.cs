/*
 * Exports a single report or folder through a background task, and applies a partial update to a
 * report's name, template, schedule, data items and parameters. Both methods open their own
 * ReporterDbContext, check the caller's report-management permission through the user context
 * built from it, and dispose the context in a finally block. Export only validates and audits
 * here; the actual serialization runs later in ExportItemAsync, whose outcome is routed to
 * per-user completion and failure handlers. The update stages every change on one context and
 * commits the report changes and the audit event with a single SaveChangesAsync call.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Serilog;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Audit;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.PackInstaller;
using Cyleno.Reporter.ReportProcessing;
using Cyleno.Reporter.ReportProcessing.Managers;
using Cyleno.Reporter.Service.Audit;
using Cyleno.Reporter.Service.Managers.AsyncTasks;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Audit.Collections;
using Cyleno.Reporter.Shared.Audit.Interfaces;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Permissions;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Json;
using Cyleno.Reporter.Shared.Services;
using Cyleno.Reporter.Tasks.Contracts;

namespace Cyleno.Reporter.Service.Managers
{
    public partial class ReportFoldersManager : IReportFoldersManager
    {
        /// <summary>
        /// Validates the export request and queues the export as an async task, returning at once
        /// with the task's state and ID so the caller can poll for the result.
        /// </summary>
        public async Task<AsyncTaskStatus> ExportAsync(int id, ExportItemType type, int userId)
        {
            var cnx = new ReporterDbContext();
            try
            {
                var userContext = await GetUserContext(userId, cnx, CancellationToken.None);

                // The permission check runs before any report or folder is read, so a caller
                // without report-management rights learns nothing about whether the ID exists.
                if (!PermissionChecker.CanReportManagement(userContext))
                {
                    throw new AccessDeniedException("You do not have permissions for exporting");
                }

                object item;
                switch (type)
                {
                    // Loaded without tracking, since the item is only read for validation and
                    // audit text; soft-deleted rows (Deleted set) count as not found.
                    case ExportItemType.Report:
                        item = await cnx.RsReports
                            .AsNoTracking()
                            .Include(r => r.RsReportDefinition)
                            .SingleOrDefaultAsync(r => r.Id == id && r.Deleted == null);
                        break;
                    case ExportItemType.Folder:
                        item = await cnx.RsFolders
                            .AsNoTracking()
                            .SingleOrDefaultAsync(f => f.Id == id && f.Deleted == null);
                        break;
                    // Only Report and Folder are exportable; any other enum value is rejected
                    // before a query is made.
                    default:
                        throw new ArgumentOutOfRangeException($"Unknown export type \"{type}\"");
                }

                if (item == null)
                    throw new ObjectNotFoundException($"{type} with ID \"{id}\" not found", 404);

                if (type == ExportItemType.Report && item is RsReport report)
                {
                    // Reports whose definition is named "Report set", compared case-insensitively,
                    // are refused; folders get no such check.
                    if (report.RsReportDefinition.Name.Equals("Report set", StringComparison.OrdinalIgnoreCase))
                        throw new BadRequestException("\"Report Builder\" report cannot be exported");
                    // The audit entry is written when the export is queued, not when the
                    // background task finishes, so it is recorded even if the export later fails.
                    _auditLogger.ReportAdminAction(AuditSource.GetSource(), "Report \"" + report.DisplayName + "\" was exported to JSON.", "ExportReportToJson");
                }

                if (type == ExportItemType.Folder && item is RsFolder folder)
                {
                    _auditLogger.ReportAdminAction(AuditSource.GetSource(), $"Report folder \"{folder.Name}\" with ID \"{folder.Id}\" was exported to JSON.", "ExportReportFolderToJson");
                }

                AsyncTaskParameters<string, object> parameters = null!;
                // The task lambdas capture only type, id and userId, not cnx, so the background
                // work does not depend on this context, which is disposed as soon as the method
                // returns.
                parameters = new AsyncTaskParameters<string, object>
                {
                    Name = $"Exporting {type} with ID '{id}' for user with ID '{userId}'",
                    Task = (logger, state, token) => ExportItemAsync(logger, type, id, userId, token),
                    TaskCompleted = task => OnExportTaskCompleted(task, userId),
                    TaskFailed = task => OnExportTaskFailed(task, userId),
                    TaskDeleted = t => { }
                };

                var exportTask = _asyncTaskManager.StartTask(logger => new ReportExportTask(logger, parameters));
                return new AsyncTaskStatus
                {
                    State = exportTask.State,
                    Id = exportTask.Id
                };
            }
            finally
            {
                await cnx.DisposeAsync();
            }
        }

        /// <summary>
        /// Applies only the fields present in the request, each guarded by its own null or empty
        /// check, then saves the report with an audit event and returns the refreshed report info.
        /// </summary>
        private async Task<ReportInfo> UpdateReportAsync(int reportId, ReportUpdateRequest updateParameters, int userId, CancellationToken cancellationToken)
        {
            var cnx = new ReporterDbContext();
            try
            {
                // Tracked query, because the returned entity is modified and saved below.
                var report = await cnx.RsReports
                    .Include(x => x.RsReportDefinition)
                    .Where(x => x.Id == reportId && x.Deleted == null)
                    .SingleOrDefaultAsync(CancellationToken.None);
                if (report == null)
                    throw new ObjectNotFoundException($"Report with ID \"{reportId}\" is not found", 404);

                var userContext = await GetUserContext(userId, cnx, CancellationToken.None);

                // check permissions
                if (!PermissionChecker.CanReportManagement(userContext))
                {
                    throw new AccessDeniedException("You do not have permissions for editing reports");
                }

                var auditChanges = new AuditChangesArray();
                // Each of the template, data item and parameter branches reassigns this to a new
                // ReportDataChangeCollection built from the report at that point, so the last
                // branch that runs decides what SetupReportAuditChanges receives; it stays null
                // when only the name or schedule changes.
                IValueChangeCollection? previousInstanceValues = null;

                // A null, empty or whitespace name means leave the name alone.
                if (!string.IsNullOrWhiteSpace(updateParameters.Name))
                {
                    if (report.RsReportDefinition.Name.Equals("Report set", StringComparison.OrdinalIgnoreCase))
                        throw new ConflictException("Name for \"Report Builder\" report cannot be changed");
                    // The comparison ignores case, so renaming "Sales" to "SALES" matches here and
                    // leaves the stored name unchanged without any uniqueness check.
                    if (!updateParameters.Name.Equals(report.Name, StringComparison.OrdinalIgnoreCase))
                    {
                        // Uniqueness is checked only among live reports with the same definition
                        // in the report's current folder. Any existing match is a conflict.
                        if (await cnx.RsReports
                                .Include(x => x.RsReportDefinition)
                                .Where(x => x.RsReportDefinition.Name == report.RsReportDefinition.Name &&
                                            x.RsFolderId == report.RsFolderId &&
                                            x.Name == updateParameters.Name && x.Deleted == null)
                                .FirstOrDefaultAsync(CancellationToken.None) != null)
                        {
                            throw new ConflictException($"Report with specified name {updateParameters.Name} already exists");
                        }

                        report.Name = updateParameters.Name;
                    }
                }

                Extension? extension = null;
                ExtensionDefinition? extensionDefinition = null;
                // A template change repoints the report at the template's extension definition and
                // picks an Extension object that the parameter branch below will load parameters
                // into.
                if (!string.IsNullOrWhiteSpace(updateParameters.TemplateFileName))
                {
                    if (report.RsReportDefinition.Name.Equals("Report set", StringComparison.OrdinalIgnoreCase))
                        throw new ConflictException("Template for \"Report Builder\" report cannot be changed");
                    previousInstanceValues = new ReportDataChangeCollection(report);
                    var templateDefinition = ExtensionChecker.GetTemplateDefinition(updateParameters.TemplateFileName, cnx);
                    extensionDefinition = templateDefinition.ExtensionDefinition;

                    // Only a null Name reuses an existing Extension row for the definition; any
                    // non-null Name, even an empty one, takes the else branch and gets a fresh
                    // unsaved Extension.
                    if (updateParameters.Name == null)
                    {
                        var extensionData = await cnx.Extensions
                            .Include(x => x.ExtensionDefinition)
                            .Where(x => x.ExtensionDefinitionId == templateDefinition.ExtensionDefinitionId)
                            .FirstOrDefaultAsync();

                        if (extensionData != null)
                            extension = extensionData;
                        else
                        {
                            extension = new Extension
                            {
                                ExtensionDefinitionId = templateDefinition.ExtensionDefinitionId
                            };
                        }
                    }
                    else
                    {
                        extension = new Extension
                        {
                            ExtensionDefinitionId = templateDefinition.ExtensionDefinitionId
                        };
                    }
                    // Both IDs change together, so the report's extension definition always
                    // matches the chosen template.
                    report.ExtensionDefinitionId = templateDefinition.ExtensionDefinitionId;
                    report.TemplateId = templateDefinition.Id;
                }

                // Either field may be sent alone; the other keeps its stored value.
                if (updateParameters.GenerationType != null || updateParameters.GenerationSchedule != null)
                {
                    if (updateParameters.GenerationType != null)
                        report.GenerateType = (ReportGenerationType)updateParameters.GenerationType;

                    if (updateParameters.GenerationSchedule != null)
                    {
                        try
                        {
                            // The schedule is serialized and then deserialized as
                            // ScheduleTimeModel purely as a shape check; the serialized JSON
                            // string, not the parsed model, is what gets stored.
                            var data = JsonConvert.SerializeObject(updateParameters.GenerationSchedule);
                            JsonConvert.DeserializeObject<ScheduleTimeModel>(data);
                            report.Schedule_Data = data;
                        }
                        catch
                        {
                            // Any serialization or parse error is reported as a conflict,
                            // discarding the original exception.
                            throw new ConflictException("Specified schedule is invalid");
                        }
                    }
                }

                if (updateParameters.DataItems != null)
                {
                    var paramCount = updateParameters.DataItems.Count();
                    // The limit is per user context, so the same list can pass for one user and
                    // fail for another.
                    if (paramCount > RoleLimiter.GetMaxReportDataItems(userContext))
                        throw new ForbiddenObjectException("Number of report data items is higher than allowed maximum for your license");
                    previousInstanceValues = new ReportDataChangeCollection(report);

                    // Expects exactly one folder of type ReportSet holding at least one report;
                    // that first report's ID fills in any data item whose ReportId is null.
                    var defaultTemplateId = cnx.RsFolders.Where(x => x.Type == ReportFolderType.ReportSet).SingleOrDefault()!.RsReports.First().Id;
                    // The whole data item collection is replaced, not merged with the existing
                    // items.
                    report.RsReportDataItems = updateParameters.DataItems.Select(x => x.ToReportDataItem(report.Id, x.ReportId ?? defaultTemplateId)).ToList();
                }

                Extension? extensionItemParameters = null;
                // An empty or absent parameter list skips this branch entirely, leaving stored
                // parameter values untouched.
                if (updateParameters.ReportParameters?.Count() > 0)
                {
                    if (report.RsReportDefinition.Name.Equals("Report set", StringComparison.OrdinalIgnoreCase))
                        throw new ConflictException("Parameters for \"Report Builder\" report cannot be changed");
                    previousInstanceValues = new ReportDataChangeCollection(report);
                    //validate the parameters passed in the request, construct lists that will be used for deleting or editing parameters
                    ImmutableDictionary<string, ExtensionItemParameter> extensionItemParameterDataList;

                    // Without a template change in this request, the extension is taken from the
                    // report's current ExtensionDefinitionId. Parameters are then loaded for
                    // whichever extension was found.
                    if (extension == null)
                        extension = cnx.Extensions
                            .Include(x => x.ExtensionDefinition)
                            .Where(x => x.ExtensionDefinitionId == report.ExtensionDefinitionId)
                            .FirstOrDefault();
                    // Parameters are loaded into whichever extension was found, including a new
                    // unsaved one created by the template branch.
                    if (extension != null)
                        await BlobStore.LoadExtensionParametersAsync(extension, cnx);
                    extensionItemParameters = extension;

                    // Building the dictionary keyed by parameter name throws if the extension has
                    // two parameters with the same name.
                    if (extensionItemParameters != null && extension!.Parameters != null)
                        extensionItemParameterDataList = extension.Parameters
                            .ToImmutableDictionary(extensionItemParameter => extensionItemParameter.Name, extensionItemParameter => extensionItemParameter);
                    else
                        throw new ConflictException("The report does not contain any parameters. The template choosen does not contain any available parameters.");

                    var reportParametersValues = new List<RsReportParameterValue>();
                    var reportParametersValuesIds = new List<int>();

                    // updating outdated values for reports, replacing them with default
                    foreach (var currentReportParameter in updateParameters.ReportParameters)
                    {
                        // Names the template does not define are skipped silently rather than
                        // rejected.
                        if (!extensionItemParameterDataList.ContainsKey(currentReportParameter.Name))
                            continue;

                        var extensionItemParameterValues = extensionItemParameterDataList[currentReportParameter.Name];

                        // A null read of the first stored value is taken to mean the template's
                        // parameters no longer match what the client last saw.
                        var parameterData = extensionItemParameterValues.ReadParameterValue(extensionItemParameterValues.RsReportParameterValues.FirstOrDefault(), cnx);
                        if (parameterData == null)
                            throw new ConflictException("Template parameters are changed. Reopen the Report Properties dialog to see new parameters in place of outdated values");

                        var reportParameterValue = new RsReportParameterValue
                        {
                            ReportId = report.Id,
                            ExtensionItemParameterId = extensionItemParameterValues.Id
                        };

                        // With IsReset true the value is left unset, so the stored row has no
                        // explicit value and the parameter falls back to its default.
                        if (currentReportParameter.IsReset != true)
                            reportParameterValue.Value = currentReportParameter.Value;

                        reportParametersValues.Add(reportParameterValue);
                        reportParametersValuesIds.Add(extensionItemParameterValues.Id);
                    }

                    // removing existing parameters from report
                    var migrationValues = cnx.RsReportParameterValues.Where(d => d.ReportId == report.Id);
                    if (migrationValues.Any())
                        cnx.RsReportParameterValues.RemoveRange(migrationValues);
                    else
                        cnx.RsReportParameterValues.RemoveRange(cnx.RsReportParameterValues.Where(d => d.ReportDataItemId != null && d.SourceReportDataItem!.RsReportId == report.Id).AsEnumerable());

                    // Recreate model
                    // Setup new list of parameters for reports
                    var parametersList = new List<RsReportParameterValue>();
                    // Fresh entities are added instead of reusing the ones collected above, so
                    // each new row carries only the report ID, parameter ID and value.
                    foreach (var item in reportParametersValues)
                    {
                        // New rows carry the report, the parameter ID and the value collected in
                        // reportParametersValues.
                        var value = cnx.RsReportParameterValues.Add(new RsReportParameterValue { ReportId = report.Id, ExtensionItemParameterId = item.ExtensionItemParameterId, Value = item.Value });
                        parametersList.Add(value.Entity);
                    }

                    // Replaces the navigation collection with the newly added rows only.
                    report.RsReportParameterValues = parametersList;
                }


                // Every changed report tracked by this context gets its date stamp updated, not
                // just the one being edited.
                foreach (var obj in cnx.ChangeTracker.Entries<RsReport>().Where(x => x.State != EntityState.Unchanged))
                {
                    BlobStore.UpdateDate(obj.Entity);
                    // Marking Created as unmodified keeps the original creation time out of the
                    // update even though the whole entity may be marked changed.
                    if (obj.State == EntityState.Added || obj.State == EntityState.Modified) obj.Property(x => x.Created).IsModified = false;
                }

                // Must run before SaveChangesAsync so that it can still compare pending entity
                // state against the earlier snapshot.
                SetupReportAuditChanges(auditChanges, cnx, report, updateParameters, in previousInstanceValues);

                // The audit event is added to the same context, so it is committed in the same
                // save as the report changes.
                var reportEvent = await cnx.AuditReportsEvents.AddAsync(
                    new AuditReportsEvent
                    {
                        DateTime = DateTime.UtcNow,
                        User = cnx.GetAuditUser(userId),
                        Message = $"Modified {report.ToStringOrNull()}",
                        Type = AuditItemType.ModifyReport,
                        AffectsLicensedEntity = false,
                        Changes = auditChanges
                    }, CancellationToken.None);
                await cnx.SaveChangesAsync(CancellationToken.None);
                // The event ID is read only after the save, once the database has assigned it.
                var eventId = reportEvent.Entity.Id;

                // The audit event ID is passed along with the report so the returned info can
                // refer to this modification.
                var resultReport = await ConvertToReportObject(report, cnx, eventId, userId);
                // Records the report's ID as last modified under the Report package type.
                LastModifiedTrackerBackgroundService.SetLastModified(PackageType.Report, resultReport.Id);
                return resultReport;
            }
            finally
            {
                // Disposed even when a validation exception is thrown, so changes staged before
                // the failure are never saved.
                await cnx.DisposeAsync();
            }
        }
    }
}
