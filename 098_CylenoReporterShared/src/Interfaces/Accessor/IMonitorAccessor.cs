/*
 * Declares the asynchronous calls the reporter makes to the Monitor service. They cover service
 * info and availability, notifying report changes, reading and storing signature-check results,
 * registering trusted SSL certificates, and locking or unlocking business view access. They also
 * cover reporting events, listing and resolving alarms and their remedies, raising and resolving
 * the rollback-failure alarm, and preparing logs for export. Most members take a flag or a
 * cancellation token but share no state at this level.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Dtos.Accessor;
using Cyleno.Reporter.Shared.Entities.Alarms;
using Cyleno.Reporter.Shared.Infos.Licensing;

namespace Cyleno.Reporter.Shared.Interfaces.Accessor;
public interface IMonitorAccessor
{
    /// <summary>
    /// Sends a request to Monitor to receive information about the current service
    /// </summary>
    Task<MelneRioServiceInfo> GetServiceInfo();

    /// <summary>
    /// Notifies Monitor that reports have changed
    /// </summary>
    Task SendReportsChanged();

    Task SetCylenoSignatureValidWithTimestamps(bool reporterCheckResult, bool useServiceTokenOnly);

    Task<bool> IsCylenoSignatureValidWithTimestamps(bool useServiceTokenOnly);

    Task<bool> MonitorServiceIsAvailable();

    /// <summary>
    /// The host and port identify the endpoint, while the thumbprint and the certificate itself are
    /// passed as raw byte arrays; cancel defaults to none.
    /// </summary>
    Task AddTrustedSslCertificateAsync(string host, int port, byte[] thumbprint, byte[] certificateBlob, CancellationToken cancel = default);

    Task LockBusinessViewAccess(int interval);

    Task UnlockBusinessViewAccess(int interval);

    /// <summary>
    /// Takes exactly the same arguments as ReportEventAsync below, so callers choose between the
    /// two by name alone.
    /// </summary>
    Task TryReportEventAsync(
        long entityId, 
        EventCategory category, 
        string type, 
        string description,
        bool useServiceTokenOnly,
        CancellationToken cancel = default);

    Task ReportEventAsync(
        long entityId, 
        EventCategory category, 
        string type, 
        string description, 
        bool useServiceTokenOnly,
        CancellationToken cancel = default);

    Task<Dictionary<long, IEnumerable<AvailableRemedyDto>>> GetAvailableAlarmRemedies(AvailableRemedyRequestDto requestDto);

    Task<IEnumerable<AvailableRemedyEntryDto>> GetAvailableAlarmRemediesBySubAlarmId(AvailableRemedyRequestDto requestDto);

    /// <summary>
    /// Because the ids are a params array, one call can resolve any number of triggered alarms,
    /// including none, with a single comment, user and status.
    /// </summary>
    Task ResolveTriggeredAlarmAsync(string comment, string username, AlarmStatus status, params long[] triggeredAlarmIds);

    /// <summary>
    /// The parent alarm id is nullable, so child alarms can be resolved without naming a parent.
    /// </summary>
    Task ResolveTriggeredChildAlarmAsync(string comment, string username, AlarmStatus status, long? triggeredAlarmId, params long[] triggeredChildAlarmIds);

    Task TriggerReporterOpdcTaskRollbackFailedAsync(string message, CancellationToken cancel = default);

    Task ResolveReporterOpdcTaskRollbackFailedAsync(CancellationToken cancel = default);

    Task PrepareExportLogs(CancellationToken cancellationToken);
}
