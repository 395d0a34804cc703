using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Alarms;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    /// <summary>
    /// IAlarmManager in this build: the class's own files are left out (another version, see the project file) and no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class AlarmManager : IAlarmManager
    {
        public Task<IPage<AlarmTemplateInfo, object>> GetAlarmTemplatesAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<TriggeredAlarmInfo, object>> GetTriggeredAlarmsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<TriggeredChildAlarmInfo, object>> GetTriggeredChildAlarmsAsync(long triggeredAlarmId, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<TriggeredAlarmInfo2, object>> GetTriggeredAlarms2Async(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task TryReportEmailSendSuccessAsync(CancellationToken cancel = default) => throw new NotSupportedException("not part of this build");
        public Task TryReportEmailSendFailedAsync(CancellationToken cancel = default) => throw new NotSupportedException("not part of this build");
        public Task TryReportEmailDisabledAsync(CancellationToken cancel = default) => throw new NotSupportedException("not part of this build");
        public Task ResolveTriggeredAlarmsAsync(string comment, string username, ResolveType resolveType, params long[] triggeredAlarmIds) => throw new NotSupportedException("not part of this build");
        public Task ResolveTriggeredChildAlarmsAsync(string comment, string username, ResolveType resolveType, long? triggeredAlarmId, params long[] triggeredChildAlarmIds) => throw new NotSupportedException("not part of this build");
    }
}
