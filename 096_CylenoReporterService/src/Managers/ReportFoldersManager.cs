/*
 * Creates a saved report from a report template inside a folder, on behalf of a user. CreateReport
 * opens its own ReporterDbContext and checks, in order, that the template exists, that the
 * undeleted folder exists, that the user may post in and access that folder, and that no undeleted
 * report there already has the name. It then validates the supplied parameter values, adds
 * defaults for the remaining non-selection template parameters and saves the report. A second save
 * stores the audit event, which needs the generated report ID. Afterwards it refreshes
 * restrictions, starts a cache index clear, records a settings-change audit entry and returns the
 * mapped, filled ReportInfo.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using MelneRio.Enums;
using Cyleno.Reporter.CachingService.Client.Interfaces;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Audit;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.PackInstaller.Interfaces;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Audit.Collections;
using Cyleno.Reporter.Shared.Audit.Interfaces;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Extensions;
using Cyleno.Reporter.Shared.Extensions.Reports;
using Cyleno.Reporter.Shared.Infos.Folders;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Caching;
using Cyleno.Reporter.Shared.Interfaces.Cancellations;
using Cyleno.Reporter.Shared.Models.Restrictions;
using Cyleno.Reporter.Shared.Models.Restrictions.ReportTypes;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.Permissions.Contexts;
using Cyleno.Reporter.ReportProcessing;
using Cyleno.Reporter.ReportProcessing.Interfaces;
using Cyleno.Reporter.ReportProcessing.Interfaces.PowerShell;
using Cyleno.Reporter.ReportProcessing.Results;
using Cyleno.Reporter.ResourceManagement.Interfaces;
using Cyleno.Reporter.Scheduler.Interfaces;
using Cyleno.Reporter.Scheduler.Interfaces.Tasks;
using Cyleno.Reporter.Service.Managers.EmailManagers;
using Cyleno.Reporter.Service.Models.Configuration;
using Cyleno.Reporter.Service.Utilities.Audit;
using Cyleno.Reporter.Shared.Infos.Sessions;
using Cyleno.Reporter.Shared.Models;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.Tasks;
using Cyleno.Sentry;
using Cyleno.Reporter.Shared.Log;
using Microsoft.Extensions.Caching.Distributed;
using Cyleno.Reporter.Email.Settings;
using Cyleno.Reporter.Email.Logic;
using Cyleno.Reporter.Service.Managers.Observers;
using Cyleno.Reporter.Permissions.Helpers;
using System.Collections.Immutable;
using Cyleno.StructuredLogging;
using Cyleno.Reporter.Email;
using Cyleno.Reporter.Shared.Interfaces.Reports;

namespace Cyleno.Reporter.Service.Managers;

public partial class ReportFoldersManager
{
     /// <summary>
     /// Throws ObjectNotFoundException for a missing template or folder, AccessDeniedException when
     /// a permission check fails, ObjectAlreadyExistException for a duplicate name, and
     /// BadRequestException when a validated parameter name is not on the template; no report row
     /// is written in any of these cases.
     /// </summary>
     public async Task<ReportInfo?> CreateReport(
        int userId,
        ReportCreateRequest createParameters,
        CancellationToken cancellationToken)
    {
        // The context lives for the whole call and is disposed on return, so FillReportInfo at the
        // end still runs against it.
        await using var reportDbContext = new ReporterDbContext();

        // Only Id, Uid and ReportType are projected and nothing is tracked, since the template is
        // only read here.
        var reportTemplate = await reportDbContext.RsReportDefinitions
            .AsNoTracking()
            .Select(t => new
            {
                t.Id,
                t.Uid,
                t.ReportType,
            })
            .SingleOrDefaultAsync(t => t.Id == createParameters.ReportTemplateId, cancellationToken);

        if (reportTemplate == null)
        {
            throw new ObjectNotFoundException($@"Report template with ID ""{createParameters.ReportTemplateId}"" not found");
        }

        var userContext = await GetUserContext(userId, reportDbContext, cancellationToken);
        var folderId = createParameters.FolderId;

        // Soft-deleted folders are filtered out, so the ID of a deleted folder is reported as not
        // found.
        var targetFolder = await reportDbContext
            .RsFolders
            .AsNoTracking()
            .Include(f => f.User)
            .Where(f => f.Deleted == null)
            .SingleOrDefaultAsync(f => f.Id == folderId, cancellationToken);

        if (targetFolder == null)
        {
            throw new ObjectNotFoundException($@"Folder with ID ""{folderId}"" not found");
        }

        if (!userContext.CanPostInFolder(targetFolder))
        {
            throw new AccessDeniedException($@"You do not have permissions to save reports to folder ""{targetFolder.Name}""");
        }

        // Second gate beyond CanPostInFolder: a non-admin whose role is neither Administrator nor
        // Auditor may only create in a folder whose UserId equals their FolderUserId; for example,
        // a folder with UserId 5 and a user with FolderUserId 7 is denied.
        if (!userContext.IsAdmin && userContext.RoleType is not AccessTokenRole.Administrator and not AccessTokenRole.Auditor
            && targetFolder.UserId != userContext.FolderUserId)
        {
            throw new AccessDeniedException($@"You do not have permissions to access folder ""{targetFolder.Name}""");
        }

        // Both names are lowered before comparing, so "Sales" and "sales" collide within the same
        // folder; reports in other folders or soft-deleted ones do not count.
        var exist = await reportDbContext.RsReports
            .AsNoTracking()
            .Where(r => r.Deleted == null)
            .Select(r => new
            {
                r.RsFolderId,
                r.DisplayName
            })
            .SingleOrDefaultAsync(
                r => r.RsFolderId == folderId
                    && r.DisplayName.ToLower() == createParameters.Name.ToLower(), cancellationToken);

        if (exist != null)
        {
            throw new ObjectAlreadyExistException($@"Report with name ""{createParameters.Name}"" already exists");
        }

        var reportParametersValues = new List<RsReportParameterValue>(createParameters.Parameters.Length);

        var templateParameters = await _reportTemplatesManager.GetReportTemplateParameters(reportTemplate.Id);

        // Keys use a case-sensitive invariant-culture comparer, so a parameter name must match the
        // template name exactly; building the dictionary throws if the template has two parameters
        // with the same name.
        var templateParametersDictionary = templateParameters
            .ToImmutableDictionary(
                k => k.Name,
                v => v,
                StringComparer.InvariantCulture);

        // The flag is handed to validation so Report Builder templates can be validated
        // differently.
        var isReportBuilder = reportTemplate.Uid == TemplateIdentities.ReportBuilderGuid;

        // The returned name/value pairs, not the raw request, are what gets stored and audited.
        var parametersForSave = await _reportParametersManager
            .ValidateInputReportParameters(reportTemplate.Id, createParameters.Parameters.ToList(), userId, isReportBuilder);

        // Each validated parameter is recorded as an Add with old value null; the array is nested
        // under "Parameters" in the report attributes below.
        var auditChangeParametersCollection = new AuditChangesArray(
            new Dictionary<string, string> { ["identifier"] = "Parameters" },
            AuditChangeType.Add);
        foreach (var (parameterName, parameterValue) in parametersForSave)
        {
            // A name returned by validation but absent from the template aborts the call before
            // anything is saved.
            if (!templateParametersDictionary.TryGetValue(parameterName, out var parameter))
            {
                throw new BadRequestException($@"Report parameter with name ""{parameterName}"" not found");
            }

            auditChangeParametersCollection.TrackSettingChange(parameterName, null, parameterValue);
            reportParametersValues.Add(new RsReportParameterValue
            {
                ExtensionItemParameterId = parameter.Id,
                Value = parameterValue
            });
        }

        // Fills template parameters the request did not name, except the four selection types,
        // with DefaultValue or an empty string; e.g. template A (text, default "10"), B (Single),
        // C (text, no default) with a request naming only A adds C with "" and nothing for B.
        reportParametersValues.AddRange(templateParametersDictionary
            .Values
            .Where(p => p.Type is not (EntityParameterType.Single or EntityParameterType.Multiple or EntityParameterType.SingleFromQuery or EntityParameterType.MultipleFromQuery)
                        && !createParameters.Parameters.Select(p => p.Name).Contains(p.Name))
            .Select(parameter =>
                new RsReportParameterValue { ExtensionItemParameterId = parameter.Id, Value = parameter.DefaultValue ?? string.Empty }));

        // New reports always start unpublished and are attributed to the user from the resolved
        // user context.
        var newReport = new RsReport
        {
            Author = userContext.Name,
            UserId = userContext.Id,
            RsReportDefinitionId = createParameters.ReportTemplateId,
            Description = createParameters.Description,
            DisplayName = createParameters.Name,
            RsFolderId = folderId,
            Publish = false,
            RsReportParameterValues = reportParametersValues,
            WebViewConfig = createParameters.WebViewLayout
        };

        // Prepare report settings change
        var attributes = new AuditChangesCollection()
            .TrackSettingChange(nameof(RsReport.DisplayName), null, newReport.DisplayName)
            .TrackSettingChange(nameof(RsReport.Description), null, newReport.Description)
            .TrackSettingChange(nameof(RsReport.RsReportDefinitionId), null, newReport.RsReportDefinitionId)
            .TrackSettingChange(nameof(RsReport.RsFolderId), null, newReport.RsFolderId)
            .TrackSettingChange(nameof(RsReport.Publish), null, newReport.Publish)
            .TrackSettingChange(nameof(RsReport.Author), null, newReport.Author);
        // Attaches the per-parameter changes so one audit entry carries both report fields and
        // parameters.
        attributes.Add(new AuditChangesArrayList("Parameters", new[] { auditChangeParametersCollection }));

        // This first save assigns newReport.Id, which the audit event and the audit message both
        // need.
        await reportDbContext.RsReports.AddAsync(newReport, cancellationToken);
        await reportDbContext.SaveChangesAsync(cancellationToken);

        // Only ReportBuilderPowerShell templates are logged as ReportBuilderReport; every other
        // template type counts as StandardReport.
        var auditReport = new AuditReportsEvent
        {
            ReportId = newReport.Id,
            UserId = userId,
            EventTime = DateTimeOffset.Now,
            EventType = ReportsEventType.Create,
            Status = EventStatus.Success,
            DefinitionId = reportTemplate.Id,
            ReportName = newReport.DisplayName,
            ReportType = reportTemplate.ReportType is ReportTemplateType.ReportBuilderPowerShell
                ? AuditReportType.ReportBuilderReport
                : AuditReportType.StandardReport,
            SsrsUsed = false
        };

        await reportDbContext.AuditReportsEvents.AddAsync(auditReport, cancellationToken);
        await reportDbContext.SaveChangesAsync(cancellationToken);

        // Runs only after both saves succeed, so restrictions are refreshed with the new report
        // present.
        await _updateRestrictions.UpdateRestrictions(new[] { RestrictionObjectType.TemplateObject, RestrictionObjectType.ReportObject });

        // Started without awaiting, so the method can return before the index is cleared.
        _reportsCachingService.ClearIndexAsync().Forget();

        _auditService.ReportSettingsChange(AuditSource.GetSource(), $@"New report ""{newReport.DisplayName}"" with ID ""{newReport.Id}"" was created using report template with ID ""{createParameters.ReportTemplateId}"".", attributes, newReport.GetAuditAttributes());

        var mapper = Mapper;
        var reportInfo = mapper.Map<ReportInfo>(newReport);

        // The mapped info is completed with the still-open context and the caller's user context
        // before being returned.
        return await FillReportInfo(reportDbContext, reportInfo, userContext, cancellationToken);
    }
}
