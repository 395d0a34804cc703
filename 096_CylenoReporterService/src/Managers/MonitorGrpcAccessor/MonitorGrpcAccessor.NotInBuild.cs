using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Dtos.Accessor;
using Cyleno.Reporter.Shared.Infos.Licensing;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using MelneRio.Enums;

namespace Cyleno.Reporter.Service.Managers.MonitorGrpcAccessor
{
    /// <summary>
    /// IMonitorAccessor in this build: the messages of the Monitor services it calls are not in the tree (068 leaves their holders out); no job of this build reaches it. Each member throws NotSupportedException.
    /// </summary>
    public class MonitorGrpcAccessor : IMonitorAccessor
    {
        public Task<MelneRioServiceInfo> GetServiceInfo() => throw new NotSupportedException("not part of this build");
        public Task SendReportsChanged() => throw new NotSupportedException("not part of this build");
        public Task SetCylenoSignatureValidWithTimestamps(bool reporterCheckResult, bool useServiceTokenOnly) => throw new NotSupportedException("not part of this build");
        public Task<bool> IsCylenoSignatureValidWithTimestamps(bool useServiceTokenOnly) => throw new NotSupportedException("not part of this build");
        public Task<bool> MonitorServiceIsAvailable() => throw new NotSupportedException("not part of this build");
        public Task AddTrustedSslCertificateAsync(string host, int port, byte[] thumbprint, byte[] certificateBlob, CancellationToken cancel = default) => throw new NotSupportedException("not part of this build");
        public Task LockBusinessViewAccess(int interval) => throw new NotSupportedException("not part of this build");
        public Task UnlockBusinessViewAccess(int interval) => throw new NotSupportedException("not part of this build");
        public Task TryReportEventAsync( long entityId, EventCategory category, string type, string description, bool useServiceTokenOnly, CancellationToken cancel = default) => throw new NotSupportedException("not part of this build");
        public Task ReportEventAsync( long entityId, EventCategory category, string type, string description, bool useServiceTokenOnly, CancellationToken cancel = default) => throw new NotSupportedException("not part of this build");
        public Task<Dictionary<long, IEnumerable<AvailableRemedyDto>>> GetAvailableAlarmRemedies(AvailableRemedyRequestDto requestDto) => throw new NotSupportedException("not part of this build");
        public Task<IEnumerable<AvailableRemedyEntryDto>> GetAvailableAlarmRemediesBySubAlarmId(AvailableRemedyRequestDto requestDto) => throw new NotSupportedException("not part of this build");
        public Task ResolveTriggeredAlarmAsync(string comment, string username, AlarmStatus status, params long[] triggeredAlarmIds) => throw new NotSupportedException("not part of this build");
        public Task ResolveTriggeredChildAlarmAsync(string comment, string username, AlarmStatus status, long? triggeredAlarmId, params long[] triggeredChildAlarmIds) => throw new NotSupportedException("not part of this build");
        public Task TriggerReporterOpdcTaskRollbackFailedAsync(string message, CancellationToken cancel = default) => throw new NotSupportedException("not part of this build");
        public Task ResolveReporterOpdcTaskRollbackFailedAsync(CancellationToken cancel = default) => throw new NotSupportedException("not part of this build");
        public Task PrepareExportLogs(CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
    }
}
