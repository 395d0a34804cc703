using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Dtos.Accessor;
using Cyleno.Reporter.Shared.Infos.Licensing;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.StructuredLogging;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using MelneRio.Enums;
using MelneRio.Proto.Monitor;
using MelneRio.TokenProvider;
using Guid = System.Guid;

namespace Cyleno.Reporter.Service.Managers.MonitorGrpcAccessor;

/// <summary>
/// The Monitor's own service calls: its identity, report changes, the file signature state, trusted
/// certificates, the business view lock, events and the alarms' remedies.
/// </summary>
public class MonitorGrpcAccessor : BaseMonitorGrpcAccessor, IMonitorAccessor
{
    public MonitorGrpcAccessor(ICurrentRequestContext currentRequestContext, ICertProviderService certProviderService,
        IAccessTokenProvider tokenProvider)
        : base(currentRequestContext, certProviderService, tokenProvider)
    { }

    /// <summary>
    /// Each access builds a new client over the shared GrpcChannelInst.
    /// </summary>
    private MonitorService.MonitorServiceClient Monitor => new(GrpcChannelInst);

    private MonitorAlarmService.MonitorAlarmServiceClient Alarms => new(GrpcChannelInst);

    public async Task<MelneRioServiceInfo> GetServiceInfo()
    {
        using var _ = Logger.Operation();
        // A missing or unparsable InstallationUid becomes Guid.Empty.
        var info = await CallWithTokenAsync(async () => await Monitor.GetServiceInfoAsync(new Empty()));
        return new MelneRioServiceInfo
        {
            Product = info.Product,
            Version = info.Version,
            InstallationUid = Guid.TryParse(info.InstallationUid?.Value, out var uid) ? uid : Guid.Empty
        };
    }

    /// <summary>
    /// Sent with the service token, not the caller's.
    /// </summary>
    public Task SendReportsChanged()
        => CallWithTokenAsync(async () => await Monitor.SendReportsChangedAsync(new Empty()), useServiceToken: true);

    /// <summary>
    /// useServiceTokenOnly is both sent to the Monitor and used to choose the token for this call.
    /// </summary>
    public Task SetCylenoSignatureValidWithTimestamps(bool reporterCheckResult, bool useServiceTokenOnly)
        => CallWithTokenAsync(async () => await Monitor.SetIsSignatureValidWithTimestampsAsync(
            new SignatureStatus { IsValid = reporterCheckResult, UseServiceTokenOnly = useServiceTokenOnly }), useServiceToken: useServiceTokenOnly);

    public async Task<bool> IsCylenoSignatureValidWithTimestamps(bool useServiceTokenOnly)
        => (await CallWithTokenAsync(async () => await Monitor.IsSignatureValidWithTimestampsAsync(new Empty()), useServiceToken: useServiceTokenOnly)).IsValid;

    /// <summary>The Monitor answers a ping while it runs; a failed call means it is not available.</summary>
    public async Task<bool> MonitorServiceIsAvailable()
        => await CallWithTokenAsync(async () => await Monitor.PingAsync(new Empty()) != null, throwOnError: false, useServiceToken: true);

    /// <summary>
    /// Null byte arrays are sent as empty byte strings, since ByteString.CopyFrom needs an array.
    /// </summary>
    public Task AddTrustedSslCertificateAsync(string host, int port, byte[] thumbprint, byte[] certificateBlob, CancellationToken cancel = default)
        => CallWithTokenAsync(async () => await new MonitorSettingsService.MonitorSettingsServiceClient(GrpcChannelInst).AddTrustedSslCertificateAsync(
            new SslCert { Host = host, Port = port, Thumbprint = ByteString.CopyFrom(thumbprint ?? []), Certificate = ByteString.CopyFrom(certificateBlob ?? []) },
            cancellationToken: cancel));

    /// <summary>
    /// The interval is passed through unchanged in TimeOut.Interval.
    /// </summary>
    public Task LockBusinessViewAccess(int interval)
        => CallWithTokenAsync(async () => await new MonitorBusinessViewService.MonitorBusinessViewServiceClient(GrpcChannelInst).LockAsync(new TimeOut { Interval = interval }));

    public Task UnlockBusinessViewAccess(int interval)
        => CallWithTokenAsync(async () => await new MonitorBusinessViewService.MonitorBusinessViewServiceClient(GrpcChannelInst).UnLockAsync(new TimeOut { Interval = interval }));

    /// <summary>As ReportEventAsync, a failure only logged.</summary>
    public Task TryReportEventAsync(long entityId, EventCategory category, string type, string description, bool useServiceTokenOnly, CancellationToken cancel = default)
        => CallWithTokenAsync(async () => await Alarms.ReportEvent2Async(Event(entityId, category, type, description), cancellationToken: cancel),
            throwOnError: false, useServiceToken: useServiceTokenOnly);

    /// <summary>
    /// Unlike TryReportEventAsync, a failure reaches the caller.
    /// </summary>
    public Task ReportEventAsync(long entityId, EventCategory category, string type, string description, bool useServiceTokenOnly, CancellationToken cancel = default)
        => CallWithTokenAsync(async () => await Alarms.ReportEvent2Async(Event(entityId, category, type, description), cancellationToken: cancel),
            useServiceToken: useServiceTokenOnly);

    /// <summary>
    /// Protobuf string fields take no null, so null type and description are sent as "".
    /// </summary>
    private static ReportEventRequest Event(long entityId, EventCategory category, string type, string description)
        => new() { EntityId = entityId, Category = (int)category, Type = type ?? "", Description = description ?? "" };

    /// <summary>The remedies of each triggered alarm, by alarm id.</summary>
    public async Task<Dictionary<long, IEnumerable<AvailableRemedyDto>>> GetAvailableAlarmRemedies(AvailableRemedyRequestDto requestDto)
        => (await GetAvailableAlarmRemediesBySubAlarmId(requestDto))
            .GroupBy(r => r.TriggeredAlarmId)
            .ToDictionary(g => g.Key, g => (IEnumerable<AvailableRemedyDto>)g.Select(r => new AvailableRemedyDto { Id = r.AvailableRemedyId, Description = r.Description }).ToList());

    /// <summary>
    /// A null request or null Items sends an empty request. A remedy id that is missing or does not
    /// parse becomes Guid.Empty.
    /// </summary>
    public async Task<IEnumerable<AvailableRemedyEntryDto>> GetAvailableAlarmRemediesBySubAlarmId(AvailableRemedyRequestDto requestDto)
    {
        var request = new GetAvailableRemediesRequest();
        request.Items.AddRange((requestDto?.Items ?? []).Select(i => new GetAvailableRemediesRequest.Types.Item { TriggeredAlarmId = i.TriggeredAlarmId, Source = i.Source ?? "" }));
        var response = await CallWithTokenAsync(async () => await Alarms.GetAvailableRemediesAsync(request));
        return response.Items.Select(r => new AvailableRemedyEntryDto(r.TriggeredAlarmId, Guid.TryParse(r.Id?.Value, out var id) ? id : Guid.Empty, r.Description)).ToList();
    }

    public Task ResolveTriggeredAlarmAsync(string comment, string username, AlarmStatus status, params long[] triggeredAlarmIds)
    {
        // Null comment and user name are sent as "".
        var request = new ResolveTriggeredAlarmsRequest { Comment = comment ?? "", UserName = username ?? "", Status = (int)status };
        request.TriggeredAlarmIds.AddRange(triggeredAlarmIds);
        return CallWithTokenAsync(async () => await Alarms.ResolveTriggeredAlarmsAsync(request));
    }

    public Task ResolveTriggeredChildAlarmAsync(string comment, string username, AlarmStatus status, long? triggeredAlarmId, params long[] triggeredChildAlarmIds)
    {
        var request = new ResolveTriggeredSubAlarmsRequest { Comment = comment ?? "", UserName = username ?? "", Status = (int)status };
        // Left unset without a parent alarm id, so the Monitor sees the field's default.
        if (triggeredAlarmId.HasValue)
            request.TriggeredAlarmId = triggeredAlarmId.Value;
        request.TriggeredSubAlarmIds.AddRange(triggeredChildAlarmIds);
        return CallWithTokenAsync(async () => await Alarms.ResolveTriggeredSubAlarmsAsync(request));
    }

    /// <summary>
    /// Alarm raised with the service token; a null message is sent as "".
    /// </summary>
    public Task TriggerReporterOpdcTaskRollbackFailedAsync(string message, CancellationToken cancel = default)
        => CallWithTokenAsync(async () => await Alarms.TriggerReporterOPDCTaskRollbackFailedAsync(
            new TriggerReporterOPDCTaskRollbackFailedRequest { Message = message ?? "" }, cancellationToken: cancel), useServiceToken: true);

    public Task ResolveReporterOpdcTaskRollbackFailedAsync(CancellationToken cancel = default)
        => CallWithTokenAsync(async () => await Alarms.ResolveReporterOPDCTaskRollbackFailedAsync(new Empty(), cancellationToken: cancel), useServiceToken: true);

    /// <summary>
    /// Runs with the service token; the call can be cancelled.
    /// </summary>
    public Task PrepareExportLogs(CancellationToken cancellationToken)
        => CallWithTokenAsync(async () => await Monitor.PrepareExportLogsAsync(new Empty(), cancellationToken: cancellationToken), useServiceToken: true);
}
