/*
 * Builds the public API's paged list of triggered alarms. The first query keeps triggered alarms
 * whose entity has no backup server or whose server's license behaviour is in AnyLicenseSet. For
 * each of those alarms it reads the detection parameter id of the newest history row, and asks the
 * monitor accessor which remedies exist for alarms that have one. The second query uses the same
 * filter and projects each alarm into a TriggeredAlarmInfo, attaching those remedies by triggered
 * alarm id. The page is then produced by ToPageWithSelectAsync. Both queries share one context
 * created for this call.
 */
using System.Web;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using System.Linq;
using Cyleno.Reporter.Entities.Monitor.Alarms;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.GrpcShared.Utils;
using Cyleno.Reporter.Service.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Service.ResourceManagement;
using Cyleno.Reporter.Shared.Dtos.Monitor.Alarms;
using Cyleno.Reporter.SortAndFind.Abstractions.QueryModels;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Alarms;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Shared.Dtos.Accessor;
using Cyleno.Reporter.Shared.Infos.Requests.PublicAPI;
using Cyleno.Reporter.Shared.PublicAPI.RequestModels.Alarms;
using Cyleno.Reporter.Shared.Enums.PublicAPI.Alarms;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class AlarmManager : IAlarmManager
{
    #region List

    /// <summary>
    /// The query, which may be null by default, is passed unchanged to ToPageWithSelectAsync, so
    /// sorting, filtering and paging come from it alone.
    /// </summary>
    public async Task<IPage<TriggeredAlarmInfo, object>> GetTriggeredAlarmsAsync(SortAndFindQuery query = null)
    {
        // The context is disposed only when the method ends, after the paged query has been
        // awaited, so both queries can use it.
        await using var context = new ReporterDbContext();
            
        // Source is the MultipleDetectionParamId of the history row with the latest Time. An alarm
        // whose newest row has no detection parameter gets a null Source.
        var remediationRequestItems = await context.TriggeredAlarms
            .AsNoTracking()
            .Include(triggered => triggered.Entity)
            .ThenInclude(entity => entity.BpBackupServer)
            .Include(t => t.HistoryAdvTriggAlarms)
            .Where(t => t.Entity.BpBackupServer == null || 
                        VbrLicenseBehaviourHelper.AnyLicenseSet.Contains(t.Entity.BpBackupServer.LicenseBehaviour))
            .Select(t => new AvailableRemedyRequestItemDto
            {
                TriggeredAlarmId = t.TriggeredAlarmId, 
                Source = t.HistoryAdvTriggAlarms.OrderByDescending(h => h.Time).FirstOrDefault().MultipleDetectionParamId
            })
            .ToArrayAsync();

        // Items with a null Source are left out, so the accessor is asked only about alarms that
        // have a detection parameter.
        var remediationRequest = new AvailableRemedyRequestDto
        {
            Items = remediationRequestItems.Where(i => i.Source != null)
        };
            
        // Only entries with at least one remedy are kept. Each remedy becomes a Remediation with
        // its description and UserInstrumented mode, and the entries are keyed by triggered alarm
        // id.
        var availableAramRemedies = (await _monitorAccessor.GetAvailableAlarmRemedies(remediationRequest))
            .Where(r => r.Value.Any())
            .ToDictionary(kv => kv.Key, kv => kv.Value.Select(r => new Remediation
            {
                Description = r.Description, 
                Mode = RemediationMode.UserInstrumented
            }));
            
        // Status and ObjectType are cast by numeric value into the API enums. Description and
        // Comment both come from the newest history row, and the Triggers text is passed through
        // RemoveHtmlTags and then HtmlDecode. ChildAlarmsCount groups history rows by non-null
        // detection parameter id and counts the groups whose id has a row in HistoryAdvTriggAlarm;
        // for example, rows with ids A, A and B form groups A and B. Alarms with no dictionary
        // entry get a null Remediation.
        return await context.TriggeredAlarms
            .AsNoTracking()
            .Include(triggered => triggered.Entity)
            .ThenInclude(entity => entity.BpBackupServer)
            .Include(triggered => triggered.AssignAlarm)
            .ThenInclude(assign => assign.Alarm)
            .Include(t => t.HistoryAdvTriggAlarms)
            .Where(triggered => triggered.Entity.BpBackupServer == null || VbrLicenseBehaviourHelper.AnyLicenseSet.Contains(triggered.Entity.BpBackupServer.LicenseBehaviour))
            .Select(triggered => new TriggeredAlarmInfo
            {
                TriggeredAlarmId = triggered.TriggeredAlarmId,
                Name = triggered.AssignAlarm.Alarm.Name,
                AlarmTemplateId = triggered.AssignAlarm.AlarmId,
                PredefinedAlarmId = triggered.AssignAlarm.Alarm.InternalId,
                TriggeredTime = triggered.TriggeredTime,
                Status = (Shared.Infos.PublicAPI.Alarms.AlarmStatus)triggered.Status,
                Description = HttpUtility.HtmlDecode(RemoveHtmlTags
                    (triggered.HistoryAdvTriggAlarms.OrderByDescending(history => history.Time).FirstOrDefault().Triggers)),
                Comment = triggered.HistoryAdvTriggAlarms.OrderByDescending(history => history.Time).FirstOrDefault().Remarks,
                RepeatCount = triggered.RepeatCount,
                AlarmAssignment = new AlarmAssignment
                {
                    ObjectId = triggered.Entity.Id,
                    ObjectName = triggered.Entity.Name,
                    ObjectType = (AlarmAssignmentObjectType)triggered.Entity.Type
                },
                ChildAlarmsCount = triggered.HistoryAdvTriggAlarms
                    .Where(history => history.MultipleDetectionParamId != null)
                    .GroupBy(history => history.MultipleDetectionParamId)
                    .Select(group => new
                    {
                        NotExclude = context.HistoryAdvTriggAlarm
                            .Where(history => history.MultipleDetectionParamId == group.Key)
                            .OrderByDescending(history => history.Time)
                            .FirstOrDefault() != null
                    })
                    .Count(sel => sel.NotExclude),
                Remediation = availableAramRemedies.ContainsKey(triggered.TriggeredAlarmId) ? 
                    availableAramRemedies[triggered.TriggeredAlarmId] : 
                    null
            })
            .ToPageWithSelectAsync(query);
    }

    #endregion
}
