using System.Text.RegularExpressions;
using Microsoft.EntityFrameworkCore;
using Serilog;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Alarms;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.StructuredLogging;
using MonitorAlarmStatus = MelneRio.Enums.AlarmStatus;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

/// <summary>
/// What the triggered-alarm pieces use (the monitor accessor, the tag stripper) and the members of IAlarmManager
/// that no piece holds: the alarm templates and child alarms read from the monitor's alarm tables, resolving
/// through the monitor service (which owns the alarms' state), and the e-mail telemetry lines.
/// </summary>
public partial class AlarmManager
{
    private readonly IMonitorAccessor _monitorAccessor;
    /// <summary>
    /// Lines go to the "Cyleno.Reporter.Telemetry" logger, separate from the manager's own logging.
    /// </summary>
    private readonly ILogger _telemetryLogger = LogProvider.GetLogger("", "Cyleno.Reporter.Telemetry", 1);

    public AlarmManager(IMonitorAccessor monitorAccessor)
    {
        _monitorAccessor = monitorAccessor;
    }

    /// <summary>
    /// Removes everything from a "&lt;" to the next "&gt;". An unclosed "&lt;" stays, and null
    /// passes through. For example, "&lt;b&gt;Disk&lt;/b&gt; &amp;amp; CPU" becomes "Disk &amp;amp;
    /// CPU", which the caller then decodes to "Disk &amp; CPU".
    /// </summary>
    private static string RemoveHtmlTags(string html) => html == null ? null : Regex.Replace(html, "<[^>]*>", string.Empty);

    public async Task<IPage<AlarmTemplateInfo, object>> GetAlarmTemplatesAsync(SortAndFindQuery query = null)
    {
        await using var context = new ReporterDbContext();
        // Templates with a DeleteTime are left out, as are assignment rows with a DeleteTime.
        // Enabled and IsDefault are stored as numbers, and any non-zero value counts as true.
        return await context.Alarms.AsNoTracking()
            .Where(alarm => alarm.DeleteTime == null)
            .Select(alarm => new AlarmTemplateInfo
            {
                AlarmTemplateId = alarm.AlarmId,
                Name = alarm.Name,
                Type = (AlarmTemplateType)alarm.AlarmType,
                PredefinedAlarmId = alarm.InternalId,
                KnowledgeSummary = alarm.KnowledgeSummary,
                KnowledgeCause = alarm.KnowledgeCause,
                KnowledgeResolution = alarm.KnowledgeResolution,
                KnowledgeCustom = alarm.KnowledgeCustom,
                KnowledgeExternal = alarm.KnowledgeExternal,
                IsEnabled = alarm.Enabled != 0,
                IsPredefined = alarm.IsDefault != 0,
                Assignments = alarm.AssignAlarm.Where(assign => assign.DeleteTime == null).Select(assign => new AlarmAssignment
                {
                    ObjectId = assign.EntityId,
                    ObjectName = assign.Entity.Name,
                    ObjectType = (AlarmAssignmentObjectType)assign.Entity.Type
                }),
                Exclusions = alarm.ExcludedAlarm.Select(excluded => new AlarmAssignment
                {
                    ObjectId = excluded.EntityId,
                    ObjectName = excluded.Entity.Name,
                    ObjectType = (AlarmAssignmentObjectType)excluded.Entity.Type
                }),
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// The child alarms of a triggered alarm: one per detected parameter (TriggeredSubAlarm), with the state,
    /// text and comment of that parameter's newest history entry and the number of its entries.
    /// </summary>
    public async Task<IPage<TriggeredChildAlarmInfo, object>> GetTriggeredChildAlarmsAsync(long triggeredAlarmId, SortAndFindQuery query = null)
    {
        await using var context = new ReporterDbContext();
        // The history lookup runs in the database. The whole child list of this alarm is then
        // loaded, and tag stripping, HTML decoding, sorting and paging run in memory.
        var children = await context.TriggeredSubAlarm.AsNoTracking()
            .Where(child => child.TriggeredAlarmId == triggeredAlarmId)
            .Select(child => new
            {
                child.Id,
                child.TriggeredAlarmId,
                child.ParamId,
                child.CreationTime,
                Latest = child.TriggeredAlarm.HistoryAdvTriggAlarms
                    .Where(history => history.MultipleDetectionParamId == child.ParamId)
                    .OrderByDescending(history => history.Time)
                    .Select(history => new { history.Status, history.Triggers, history.Remarks })
                    .FirstOrDefault(),
                RepeatCount = child.TriggeredAlarm.HistoryAdvTriggAlarms.Count(history => history.MultipleDetectionParamId == child.ParamId),
            })
            .ToListAsync();
        // A child with no history gets status Unknown and a null description and comment. A
        // missing CreationTime becomes default(DateTime).
        return await children.Select(child => new TriggeredChildAlarmInfo
            {
                ChildAlarmId = child.Id,
                TriggeredAlarmId = child.TriggeredAlarmId,
                TriggeredTime = child.CreationTime ?? default,
                Status = child.Latest == null ? ChildAlarmStatus.Unknown : (ChildAlarmStatus)child.Latest.Status,
                Source = child.ParamId,
                Description = System.Web.HttpUtility.HtmlDecode(RemoveHtmlTags(child.Latest?.Triggers)),
                RepeatCount = child.RepeatCount,
                Comment = child.Latest?.Remarks,
            })
            .AsQueryable()
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// The alarms' state is changed through the Monitor, not in the database read above.
    /// </summary>
    public Task ResolveTriggeredAlarmsAsync(string comment, string username, ResolveType resolveType, params long[] triggeredAlarmIds) =>
        _monitorAccessor.ResolveTriggeredAlarmAsync(comment, username, ToAlarmStatus(resolveType), triggeredAlarmIds);

    public Task ResolveTriggeredChildAlarmsAsync(string comment, string username, ResolveType resolveType, long? triggeredAlarmId, params long[] triggeredChildAlarmIds) =>
        _monitorAccessor.ResolveTriggeredChildAlarmAsync(comment, username, ToAlarmStatus(resolveType), triggeredAlarmId, triggeredChildAlarmIds);

    /// <summary>The alarm state that each way of closing an alarm leaves it in.</summary>
    private static MonitorAlarmStatus ToAlarmStatus(ResolveType resolveType) => resolveType switch
    {
        ResolveType.Resolve => MonitorAlarmStatus.Resolved,
        ResolveType.Acknowledge => MonitorAlarmStatus.Acknowledged,
        ResolveType.Action => MonitorAlarmStatus.Remediated,
        _ => throw new ArgumentOutOfRangeException(nameof(resolveType), resolveType, null)
    };

    public Task TryReportEmailSendSuccessAsync(CancellationToken cancel = default) => TryWriteTelemetry("Email notification sent");

    public Task TryReportEmailSendFailedAsync(CancellationToken cancel = default) => TryWriteTelemetry("Email notification failed");

    public Task TryReportEmailDisabledAsync(CancellationToken cancel = default) => TryWriteTelemetry("Email notifications are disabled");

    /// <summary>
    /// The line is written synchronously, and a completed task is always returned. Callers awaiting
    /// it never see a logger exception, and the token is not used.
    /// </summary>
    private Task TryWriteTelemetry(string line)
    {
        try
        {
            _telemetryLogger.Information(line);
        }
        catch (Exception)
        {
            // A telemetry line never fails the e-mail it reports on.
        }
        return Task.CompletedTask;
    }
}
