/*
 * Returns the visible parameters of one report template in a report pack. The pack is checked
 * first, then the template is matched only within an active Cyleno module, then the user's read
 * access is checked. Parameters from the report parameter service are filtered and converted.
 * Depending on the request type, the converted array is handed to an ext-app, monitor-link or
 * widget-link helper before it is returned. A data-access audit entry is written on success.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Serilog;
using Serilog.Events;
using MelneRio.Audit.Net;
using MelneRio.Entities;
using Cyleno.Reporter.Common.Exceptions;
using Cyleno.Reporter.Common.Util;
using Cyleno.Reporter.Configs;
using Cyleno.Reporter.Core;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Configuration;
using Cyleno.Reporter.Entities.One;
using Cyleno.Reporter.Entities.One.Backup;
using Cyleno.Reporter.Entities.One.DboViews;
using Cyleno.Reporter.Entities.One.Definitions;
using Cyleno.Reporter.Entities.One.Interfaces;
using Cyleno.Reporter.Entities.One.Queryables;
using Cyleno.Reporter.Entities.Reporter;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Entities.Reporter.Resources;
using Cyleno.Reporter.Entities.Reporter.ScheduleItem;
using Cyleno.Reporter.Entities.Reporter.Scope;
using Cyleno.Reporter.Entities.Reporter.Settings;
using Cyleno.Reporter.Entities.Reporter.SkippedScopeItemSchedule;
using Cyleno.Reporter.Entities.Reporter.SkippedScopeNotificationSubscriptionSchedule;
using Cyleno.Reporter.Entities.Reporter.SkippedSendReportEmailSchedule;
using Cyleno.Reporter.Entities.Reporter.SortAndFind;
using Cyleno.Reporter.Extensions;
using Cyleno.Reporter.Extensions.Configuration;
using Cyleno.Reporter.Framework.Resources.CustomContent;
using Cyleno.Reporter.Model;
using Cyleno.Reporter.Model.Entities;
using Cyleno.Reporter.Model.Entities.VeeaMan;
using Cyleno.Reporter.ObjectRelations;
using Cyleno.Reporter.ObjectRelations.DependantObjects;
using Cyleno.Reporter.ObjectRelations.DependantObjects.Bulldozer;
using Cyleno.Reporter.ObjectRelations.DependantObjects.Config;
using Cyleno.Reporter.ObjectRelations.Models;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.QueryProcessing;
using Cyleno.Reporter.ReportProcessing;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.InMemory.SortingAndFiltering;
using Cyleno.Reporter.SortAndFind.InMemory.SortingAndFiltering.DateTimes;
using Cyleno.Reporter.SortAndFind.InMemory.SortingAndFiltering.Numbers;
using Cyleno.Reporter.SortAndFind.InMemory.SortingAndFiltering.Strings;
using Cyleno.Reporter.Service.Analysis;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Engines;
using Cyleno.Reporter.Shared.Engines.ReportTemplateEngine;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.Alarms;
using Cyleno.Reporter.Shared.Infos.ExtensionItems;
using Cyleno.Reporter.Shared.Infos.Scopes;
using Cyleno.Reporter.Shared.Infos.Scopes.CaldeRexFolderScope;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Managers;

public partial class ExtensionModuleManager : IExtensionModuleManager
{
    public async Task<ExtensionItemParameterInfo[]> GetReportTemplateParametersRequest(int packId, int templateId, int userId, int? sharedReportId, Guid? userExtAppUid, ReportTemplateParametersRequest request, CancellationToken cancellationToken)
    {
        // One context serves every query in the method and is disposed asynchronously when the
        // method exits, including when it throws.
        await using var db = new ReporterDbContext();

        // Runs before the template lookup, so a missing pack is reported by this check and never
        // reaches the template-not-found error.
        await ThrowIfReportPackNotFound(packId, db, cancellationToken);

        // Only templates whose module is not deleted and is of type Cyleno are matched, so a
        // template from a deleted or foreign module reads as not found. SingleOrDefaultAsync
        // throws if more than one row matches the pack and template IDs.
        var packInfo = await db.ExtensionItems.AsNoTracking()
            .Include(i => i.ExtensionModule)
            .Include(i => i.RsReportDefinition)
            .Select(t => new
            {
                ModuleId = t.ExtensionModule.Id,
                ModuleType = t.ExtensionModule.ExtensionModuleType,
                ModuleDeleted = t.ExtensionModule.Deleted,
                ReportName = t.RsReportDefinition.DisplayName,
                ExtensionItem = t
            })
            .Where(i => !i.ModuleDeleted.HasValue && (i.ModuleType == ExtensionModuleType.Cyleno))
            .SingleOrDefaultAsync(i => (i.ModuleId == packId) && (i.ExtensionItem.Id == templateId), cancellationToken);

        if (packInfo == null)
        {
            // The 404 passed here is the status code carried by the exception for this case.
            throw new ObjectNotFoundException($"Report template with ID \"{templateId}\" does not exist in specified report pack", 404);
        }

        var template = packInfo.ExtensionItem;
        // The user context is built from the same database context and feeds the read-access check
        // below.
        var userContext = await GetUserContext(userId, db, cancellationToken);

        // sharedReportId is passed through to this check.
        await ThrowIfNoReadAccess(db, userContext, packInfo.ExtensionItem, sharedReportId, true);

        // A null request is treated as None. With no request, only the ext-app scope update can
        // still apply.
        var requestType = request?.RequestType ?? ParameterRequestType.None;
        var allParameters = await _reportParameterService.GetReportTemplateParameters(template.Id);
        // Hidden parameters are dropped unless their type name equals "ParametersGroupValue",
        // compared case-insensitively. For example, a hidden parameter of type
        // "parametersgroupvalue" is kept.
        var visibleParameters = allParameters
            .Where(p => p.Visible || string.Equals(p.ExtensionParameterType.Name, "ParametersGroupValue", StringComparison.InvariantCultureIgnoreCase))
            .ToArray();
        var parameterInfos = new List<ExtensionItemParameterInfo>(visibleParameters.Length);

        foreach (var visibleParameter in visibleParameters)
        {
            // Conversions are awaited one at a time, so parameterInfos keeps the same order as
            // visibleParameters, and both are passed together to the helpers below.
            parameterInfos.Add(await ConvertToParameterInfo(visibleParameter));
        }

        var requestParameters = parameterInfos.ToArray();

        // Any request type without a case here returns the parameters exactly as converted.
        switch (requestType)
        {
            case ParameterRequestType.None:
                // The ext-app scope update applies only when no specific request type is given and
                // a user ext-app UID is present.
                if (userExtAppUid != null)
                {
                    await UpdateExtAppScopeParameter(requestParameters, visibleParameters, userExtAppUid.Value, cancellationToken);
                }
                break;
            case ParameterRequestType.MonitorLink:
                // ToDictionary throws if two visible parameters share a name. The monitor-link
                // helper sees only the visible parameters.
                await UpdateMonitorLinkParametersByRequest(templateId, requestParameters.ToDictionary(k => k.Name), visibleParameters, request, cancellationToken);
                break;
            case ParameterRequestType.WidgetLink:
                // Unlike the monitor-link case, this helper also receives packId and every
                // parameter, hidden ones included, keyed by name. ToImmutableDictionary throws if
                // two parameters share a name.
                await UpdateWidgetLinkRequestParameters(packId, templateId, requestParameters.ToDictionary(k => k.Name, v => v),
                    allParameters.ToImmutableDictionary(k => k.Name, v => v), request, cancellationToken);
                break;
        }

        // Written only after all checks and updates succeed. It names the report by its
        // definition's display name.
        _auditService.ReportDataAccess(AuditSource.GetSource(), $"Internal REST API method \"GET report template parameters\" was executed for the report template \"{packInfo.ReportName}\".");

        // This is the same array instance that was passed to the update helpers above.
        return requestParameters;
    }
}
