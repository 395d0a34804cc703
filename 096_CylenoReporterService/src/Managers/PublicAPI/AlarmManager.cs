/*
 * Builds a pageable list of triggered alarms for the public API, each with its latest history
 * text, a child alarm count and any stop remediations. A first query reads, for every triggered
 * alarm that passes the license filter, the detection parameter id of its newest history entry.
 * The alarms that have one are sent to the monitor accessor, and its answer becomes a dictionary
 * of remediations keyed by triggered alarm id. A second query projects the same filtered alarms
 * into TriggeredAlarmInfo2 and reads that dictionary. The dictionary must therefore be complete
 * before the paging call at the end runs the second query.
 */
using System.Linq.Expressions;
using System.Web;
using AutoMapper;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Alarms;
using Cyleno.Reporter.Entities.Monitor;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Service.Core.SortAndFind;
using Cyleno.Reporter.Service.Hubs;
using Cyleno.Reporter.Service.Utilities;
using Cyleno.Reporter.Shared.Dtos.Accessor;
using Cyleno.Reporter.Shared.Infos.Monitor.Alarms;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Alarms;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Inventory;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

// ReSharper disable once CheckNamespace
namespace Cyleno.Reporter.Service.Managers.PublicAPI;

/// <inheritdoc />
public partial class AlarmManager : IAlarmManager
{
    /// <inheritdoc />
    public async Task<IPage<TriggeredAlarmInfo2, object>> GetTriggeredAlarms2Async(SortAndFindQuery query = null)
    {
        // The context stays alive until the method returns, and the final call is awaited before
        // that, so the composed second query runs while the context is still open; the first query
        // is materialized at once with ToArrayAsync.
        await using var context = new ReporterDbContext();

        //Check available remedies
        var availableRemedyRequestItemDto = await context.TriggeredAlarms
            .AsNoTracking()
            .Include(triggered => triggered.Entity).ThenInclude(entity => entity!.BpBackupServer)
            .Include(triggered => triggered.HistoryAdvTriggAlarms)
            .Where(triggered => triggered.Entity.BpBackupServer == null
                                || VbrLicenseBehaviourHelper.AnyLicenseSet.Contains(triggered.Entity.BpBackupServer.LicenseBehaviour))
            .Select(t => new AvailableRemedyRequestItemDto
            {
                TriggeredAlarmId = t.TriggeredAlarmId,
                Source = t.HistoryAdvTriggAlarms.OrderByDescending(h => h.Time).FirstOrDefault()!.MultipleDetectionParamId
            })
            .ToArrayAsync();

        // This filter runs in memory over the fetched array, so an alarm whose Source is null is
        // never sent to the accessor and gets no remediation; for example, sources 5, null and 7
        // give a request with two items.
        var availableRemedies = new AvailableRemedyRequestDto
        {
            Items = availableRemedyRequestItemDto
                .Where(i => i.Source != null)
        };

        // Only keys with at least one remedy are kept, so an alarm with an empty list ends up with
        // a null Remediation rather than an empty one; each remedy keeps only its description and
        // is always given Mode Stop. ToDictionary throws if the accessor returns the same key
        // twice.
        var availableAlarmRemedies = (await _monitorAccessor.GetAvailableAlarmRemedies(availableRemedies))
            .Where(r => r.Value.Any()).ToDictionary(kv => kv.Key, kv => kv.Value.Select(r => new Remediation
            {
                Description = r.Description,
                Mode = RemediationMode.Stop
            }));

        // This uses the same license filter as the first query, so the remedy lookup covers
        // exactly the alarms listed here. The query is only composed at this point and runs when
        // the page is requested. Description takes the newest history entry's Triggers and strips
        // the tags before decoding, so an encoded "&lt;" becomes text instead of being removed as
        // a tag. ChildAlarmsCount counts the distinct non-null detection parameter ids in the
        // alarm's history. Remediation stays null when the lookup has no entry for the alarm.
        var cfg = context.TriggeredAlarms
                .AsNoTracking()
                .Include(triggered => triggered.Entity).ThenInclude(entity => entity!.BpBackupServer)
                .Include(triggered => triggered.AssignAlarm).ThenInclude(assign => assign.Alarm)
                .Include(triggered => triggered.HistoryAdvTriggAlarms)
                .Where(triggered => triggered.Entity.BpBackupServer == null
                                    || VbrLicenseBehaviourHelper.AnyLicenseSet.Contains(triggered.Entity.BpBackupServer.LicenseBehaviour))
                .Select(triggered => new TriggeredAlarmInfo2
                {
                    TriggeredAlarmId = triggered.TriggeredAlarmId,
                    Name = triggered.AssignAlarm.Alarm.Name,
                    AlarmTemplateId = triggered.AssignAlarm.AlarmId,
                    PredefinedAlarmId = triggered.AssignAlarm.Alarm.InternalId,
                    TriggeredTime = triggered.TriggeredTime,
                    Status = (AlarmStatus)triggered.Status,
                    Description = HttpUtility.HtmlDecode(RemoveHtmlTags(
                        triggered.HistoryAdvTriggAlarms.OrderByDescending(history => history.Time).FirstOrDefault()!.Triggers)),
                    Comment = triggered.HistoryAdvTriggAlarms.OrderByDescending(history => history.Time).FirstOrDefault()!.Remarks,
                    RepeatCount = triggered.RepeatCount,
                    AlarmSource = new AlarmSource
                    {
                        ObjectId = triggered.Entity.Id,
                        ObjectName = triggered.Entity.Name,
                        ObjectType = (AlarmSourceObjectType)triggered.Entity.Type
                    },
                    ChildAlarmsCount = triggered.HistoryAdvTriggAlarms
                        .Where(history => history.MultipleDetectionParamId != null)
                        .GroupBy(history => history.MultipleDetectionParamId)
                        .Select(group => new { NotExclude = context.HistoryAdvTriggAlarm
                            .Where(history => history.MultipleDetectionParamId == group.Key)
                            .OrderByDescending(history => history.Time)
                            .FirstOrDefault() != null })
                        .Count(sel => sel.NotExclude),
                    Remediation = availableAlarmRemedies.ContainsKey(triggered.TriggeredAlarmId) ? new Remediations
                    {
                        Items = availableAlarmRemedies[triggered.TriggeredAlarmId]
                    } : null!
                });

        // Nothing in the second query touches the database until this call, which executes it with
        // the caller's query; that query may be null, which is the parameter's default.
        return await cfg.ToPageWithSelectAsync(query);
    }
}
