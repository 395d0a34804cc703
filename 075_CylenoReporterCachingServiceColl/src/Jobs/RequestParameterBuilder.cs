/*
 * Turns collector settings into a dataset request for the reporter. The settings' runtime type
 * picks one of five builders, each listing named parameters for the dataset "dsCollectingData"
 * under the settings' Id. Every builder passes a server ID XML scope, the settings' time range,
 * TimeZone 0 and the settings' timestamp threshold. They differ only in parameter names and fixed
 * values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models;
using Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;
using Cyleno.Reporter.CachingService.Common.Models.Constants;

namespace Cyleno.Reporter.CachingService.Collector.Jobs;

internal class RequestParameterBuilder
{
    public CachedDataSetRequest Create(ICollectorSettings settings)
    {
        // Type patterns are tried top to bottom, and any other settings type throws
        // ArgumentOutOfRangeException with the type name in the message.
        return settings switch
        {
            WorkloadProtectionHistoryCollectorSettings s => WorkloadProtectionHistory(s),
            BackupInfrastructureAuditCollectorSettings s => BackupInfrastructureAudit(s),
            BackupObjectChangeTrackingCollectorSettings s => BackupObjectChangeTracking(s),
            JobHistoryCollectorSettings s => JobHistory(s),
            BackupBillingCollectorSettings s => BackupBilling(s),
            _ => throw new ArgumentOutOfRangeException($"Cyleno ONE Caching service has unsupported settings type {settings.GetType()}"),
        };
    }

    private static CachedDataSetRequest WorkloadProtectionHistory(WorkloadProtectionHistoryCollectorSettings settings)
    {
        // Same shape as the audit and change tracking builders, except that IntervalParams is
        // "periodDate" rather than "period".
        var parameters = new List<DataSetRequestParameter>
        {
            new("RootIDsXml", MakeServerIDsXml(settings)),
            new("StartDate", settings.StartTime),
            new("EndDate", settings.EndTime),
            new("IntervalParams", "periodDate"),
            new("TimeZone", 0),
            new("TimestampThreshold", settings.TimestampThreshold),
        };

        return new CachedDataSetRequest(settings.Id, "dsCollectingData", parameters);
    }

    private static CachedDataSetRequest BackupInfrastructureAudit(BackupInfrastructureAuditCollectorSettings settings)
    {
        var parameters = new List<DataSetRequestParameter>
        {
            new("RootIDsXml", MakeServerIDsXml(settings)),
            new("StartDate", settings.StartTime),
            new("EndDate", settings.EndTime),
            new("IntervalParams", "period"),
            new("TimeZone", 0),
            new("TimestampThreshold", settings.TimestampThreshold),
        };

        return new CachedDataSetRequest(settings.Id, "dsCollectingData", parameters);
    }

    private static CachedDataSetRequest BackupObjectChangeTracking(BackupObjectChangeTrackingCollectorSettings settings)
    {
        // Identical parameters to BackupInfrastructureAudit; only the settings type differs.
        var parameters = new List<DataSetRequestParameter>
        {
            new("RootIDsXml", MakeServerIDsXml(settings)),
            new("StartDate", settings.StartTime),
            new("EndDate", settings.EndTime),
            new("IntervalParams", "period"),
            new("TimeZone", 0),
            new("TimestampThreshold", settings.TimestampThreshold),
        };

        return new CachedDataSetRequest(settings.Id, "dsCollectingData", parameters);
    }

    private static CachedDataSetRequest JobHistory(JobHistoryCollectorSettings settings)
    {
        // Job history uses different parameter names: the server XML goes in Scope, the interval
        // kind in dt, and the range in DateFrom and DateTo.
        var parameters = new List<DataSetRequestParameter>
        {
            new("Scope", MakeServerIDsXml(settings)),
            new("dt", "period"),
            new("DateFrom", settings.StartTime),
            new("DateTo", settings.EndTime),
            new("TimeZone", 0),
            new("TimestampThreshold", settings.TimestampThreshold),
        };

        return new CachedDataSetRequest(settings.Id, "dsCollectingData", parameters);
    }

    private static CachedDataSetRequest BackupBilling(BackupBillingCollectorSettings settings)
    {
        // Billing puts the server XML in Scope like job history, but uses StartDate and EndDate,
        // IntervalParams "date", and the fixed value "-1" for both JobTypeList and JobIds.
        var parameters = new List<DataSetRequestParameter>
        {
            new("Scope", MakeServerIDsXml(settings)),
            new("StartDate", settings.StartTime),
            new("EndDate", settings.EndTime),
            new("IntervalParams", "date"),
            new("JobTypeList", "-1"),
            new("JobIds", "-1"),
            new("TimeZone", 0),
            new("TimestampThreshold", settings.TimestampThreshold),
        };

        return new CachedDataSetRequest(settings.Id, "dsCollectingData", parameters);
    }

    private static string MakeServerIDsXml(CollectorSettingsBase settings)
    {
        // An initial collect (Collecting) sends only the servers marked Pending, an incremental one
        // (Collected) those already collected; no matching servers gives an empty "<root></root>".
        var collectingStates = settings.CollectingState switch
        {
            ECollectingState.Collecting => settings.ServerStates.Where(x => x.State == EServerCollectingState.Pending),
            ECollectingState.Collected => settings.ServerStates.Where(x => x.State == EServerCollectingState.Collected),
            _ => throw new ArgumentOutOfRangeException(nameof(settings.CollectingState), settings.CollectingState, null)
        };

        // For example, two matching servers A and B give "<root><id>A</id><id>B</id></root>", with
        // each ID written in the "D" format and in ServerStates order.
        var builder = new StringBuilder();
        builder.Append("<root>");
        foreach (var collectingState in collectingStates)
        {
            // The reserved all-servers ID throws before any string is returned, so no request is
            // built from a list that contains it.
            if (collectingState.ServerID == DatasetConstant.AllBackupServersID)
            {
                throw new InvalidOperationException($"VBR ID {DatasetConstant.AllBackupServersID} is reserved for requests for all VBRs");
            }

            builder.Append("<id>");
            builder.Append(collectingState.ServerID.ToString("D"));
            builder.Append("</id>");
        }

        builder.Append("</root>");
        return builder.ToString();
    }
}
