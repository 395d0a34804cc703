using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.Hosts;
using Cyleno.Reporter.Shared.Infos.OneAgents;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.StructuredLogging;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using MelneRio.Enums;
using MelneRio.Proto.Monitor;
using MelneRio.TokenProvider;
using ErrorCode = MelneRio.Enums.ErrorCode;

namespace Cyleno.Reporter.Service.Managers.MonitorGrpcAccessor;

/// <summary>
/// The Monitor's agent service: the agents of the monitored servers, their installation and settings, log
/// analysis and its signatures, the overviews of their alarms, setup packages and logs.
/// </summary>
public class MonitorGrpcOneAgentAccessor : BaseMonitorGrpcAccessor, IMonitorOneAgentAccessor
{
    /// <summary>
    /// Each chunk carries at most 65,536 bytes. A 200,000-byte file goes as three full chunks and a
    /// last one of 3,392 bytes.
    /// </summary>
    private const int ChunkSize = 64 * 1024;

    public MonitorGrpcOneAgentAccessor(ICurrentRequestContext currentRequestContext, ICertProviderService certProviderService,
        IAccessTokenProvider tokenProvider)
        : base(currentRequestContext, certProviderService, tokenProvider)
    { }

    /// <summary>
    /// A new client is built on every read of this property, over GrpcChannelInst. Each call below
    /// therefore gets its own client.
    /// </summary>
    private MonitorOneAgentService.MonitorOneAgentServiceClient Agents => new(GrpcChannelInst);

    public async Task<IPage<AgentSummaryInfo, object>> GetAgentsAsync(SortAndFindQuery query = null)
    {
        using var _ = Logger.Operation();
        // The Monitor returns the whole grid. Sorting, filtering and paging by the query happen
        // here in memory, over AsQueryable.
        var grid = await CallWithTokenAsync(async () => await Agents.GetOneAgentSummaryAgentsGridAsync(new Empty()));
        return await grid.Agents.Select(a => new AgentSummaryInfo
        {
            ServerId = a.ServerId,
            ServerName = a.ServerName,
            ServerVersion = a.ServerVersion,
            ServerState = (AgentServerState)a.ServerState,
            ServerAgentSummaryState = (AgentSummaryState)a.ServerSummaryState,
            AgentSummaryState = (AgentSummaryState)a.AgentSummaryState,
            AgentStateDescription = a.AgentStateDescription,
            AgentStateDetailedDescription = a.AgentStateDetailedDescription,
            RemedyEnabled = a.HasRemedyEnabled ? a.RemedyEnabled : null,
            LoganEnabled = a.HasLoganEnabled ? a.LoganEnabled : null,
            LoganScheduleTimezone = a.HasLoganScheduleTimezone ? a.LoganScheduleTimezone : null,
            LoganScheduleOffset = a.HasLoganScheduleOffset ? a.LoganScheduleOffset : null,
            LoganStateDescription = a.LoganStateDescription,
            LoganStateHistoryAvailable = a.LoganStateHistoryAvailable,
            InstallActionAvailable = a.InstallActionAvailable,
            RemoveActionAvailable = a.RemoveActionAvailable,
            RepairActionAvailable = a.RepairActionAvailable,
            SettingsActionAvailable = a.SettingsActionAvailable,
            StartLoganActionAvailable = a.StartLoganActionAvailable,
            StopLoganActionAvailable = a.StopLoganActionAvailable,
            ScheduleLoganActionAvailable = a.ScheduleLoganActionAvailable
        }).AsQueryable().ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Repair is sent as given. The service credential is set only when the request has one, so
    /// otherwise the field stays unset rather than zero.
    /// </summary>
    public async Task<AgentInstallInfo> InstallAgentAsync(AgentInstallRequest request, bool repair)
    {
        var grpcRequest = new OneAgentInstallRequest
        {
            HostId = new HostId { Id = request.HostId }, AgentDeploymentCredentialId = request.AgentDeploymentCredentialId, Repair = repair
        };
        if (request.AgentServiceCredentialId.HasValue)
            grpcRequest.AgentServiceCredentialId = request.AgentServiceCredentialId.Value;
        var response = await CallWithTokenAsync(async () => await Agents.InstallAsync(grpcRequest));
        // A null Error means success. Otherwise the code, text and any untrusted certificates are
        // passed back, converted by the host accessor's ToUntrusted.
        return response.Error == null
            ? AgentInstallInfo.Success
            : new AgentInstallInfo
            {
                ErrorCode = (ErrorCode)response.Error.Code,
                Description = response.Error.Description,
                UntrustedCertificates = response.Error.UntrustedCertificates.Select(MonitorGrpcHostAccessor.ToUntrusted).ToArray()
            };
    }

    public Task RemoveAgentAsync(AgentHostRequest request) => CallWithTokenAsync(async () => await Agents.RemoveAsync(new HostId { Id = request.HostId }));

    public Task PutAgentOnHoldAsync(AgentHostRequest request) => CallWithTokenAsync(async () => await Agents.PutOnHoldAsync(new HostId { Id = request.HostId }));

    public Task ResumeAgentAsync(AgentHostRequest request) => CallWithTokenAsync(async () => await Agents.ResumeAsync(new HostId { Id = request.HostId }));

    /// <summary>
    /// The Monitor's Guid message carries the id as text, in the default Guid.ToString form.
    /// </summary>
    public Task ApproveAgentAsync(ApproveAgentRequest request)
        => CallWithTokenAsync(async () => await Agents.ApproveAsync(new OneAgentApproveRequest { AgentId = new MelneRio.Proto.Monitor.Guid { Value = request.AgentId.ToString() } }));

    /// <summary>
    /// ConfigureAgents takes a list of hosts. This call always sends a list of exactly one.
    /// </summary>
    public Task ConfigureAgentAsync(AgentConfigureRequest request)
        => CallWithTokenAsync(async () => await Agents.ConfigureAgentsAsync(new ConfigureOneAgentsRequest
        {
            HostIds = { request.HostId }, LoganEnabled = request.LoganEnable, RemedyEnabled = request.RemedyEnable
        }));

    public Task StartLoganAsync(AgentHostRequest request) => CallWithTokenAsync(async () => await Agents.StartLoganAsync(new HostId { Id = request.HostId }));

    public Task StopLoganAsync(AgentHostRequest request) => CallWithTokenAsync(async () => await Agents.StopLoganAsync(new HostId { Id = request.HostId }));

    public Task ConfigureLoganScheduleAsync(LoganScheduleConfigureRequest request)
    {
        var grpcRequest = new ConfigureOneAgentsLoganScheduleRequest { HostIds = { request.HostId }, LoganScheduleEnabled = request.LoganScheduleEnabled };
        // Timezone and offset are sent only with an enabled schedule. A missing timezone becomes
        // "UTC", so an enabled schedule always carries a zone.
        if (request.LoganScheduleEnabled)
        {
            grpcRequest.LoganScheduleTimezone = request.LoganScheduleTimezone ?? "UTC";
            grpcRequest.LoganScheduleOffset = request.LoganScheduleOffset;
        }

        return CallWithTokenAsync(async () => await Agents.ConfigureLoganScheduleAsync(grpcRequest));
    }

    public async Task<IPage<AgentLoganStateHistoryInfo, object>> GetLoganStateHistoryAsync(long hostId, SortAndFindQuery query = null)
    {
        // An entry without a start time gets default(DateTime). DurationSec stays null when the
        // Monitor leaves it unset, rather than becoming 0.
        var history = await CallWithTokenAsync(async () => await Agents.GetOneAgentLoganStateHistoryAsync(new HostId { Id = hostId }));
        return await history.Items.Select(i => new AgentLoganStateHistoryInfo
        {
            State = (AgentLoganState)i.State, StartTime = i.StartTimeUtc?.Value?.ToDateTime() ?? default, Description = i.Description,
            DurationSec = i.HasDurationSec ? i.DurationSec : null
        }).AsQueryable().ToPageWithSelectAsync(query);
    }

    public async Task<MasterAgentInfo> GetMasterAgentDataAsync()
    {
        var master = await CallWithTokenAsync(async () => await Agents.GetOneAgentSummaryMasterAgentDataAsync(new Empty()));
        return new MasterAgentInfo
        {
            AgentVersion = master.AgentVersion,
            SignaturesVersion = master.SignaturesVersion,
            SignaturesLastUpdateTimeUtc = master.SignaturesLastUpdateTimeUtc?.Value?.ToDateTime(),
            SignaturesLastUpdateState = (AgentMasterSignaturesUpdateState)master.SignaturesLastUpdateState
        };
    }

    /// <summary>The signature actions that the master agent allows now (its summary data carries them).</summary>
    public async Task<AgentSignaturesActionsInfo> GetAgentSignaturesActionsAsync()
    {
        // This uses the same RPC as GetMasterAgentDataAsync, so reading both the data and the
        // actions makes two calls.
        var master = await CallWithTokenAsync(async () => await Agents.GetOneAgentSummaryMasterAgentDataAsync(new Empty()));
        return new AgentSignaturesActionsInfo
        {
            UpdateSignaturesActionAvailable = master.UpdateSignaturesActionAvailable,
            ImportSignaturesActionAvailable = master.ImportSignaturesActionAvailable
        };
    }

    public async Task<IPage<AgentsStatusOverviewInfo, object>> GetOneAgentsStatusesOverviewAsync(SortAndFindQuery query = null)
    {
        var overview = await CallWithTokenAsync(async () => await Agents.GetOneAgentsStatusesOverviewAsync(new GetOneAgentsStatusesOverviewRequest()));
        return await overview.Items.Select(i => new AgentsStatusOverviewInfo { SummaryState = (AgentSummaryState)i.SummaryState, AgentsCount = i.AgentsCount })
            .AsQueryable().ToPageWithSelectAsync(query);
    }

    public async Task<IPage<TopAgentSignaturesByAlarmsOverviewInfo, object>> GetTopSignaturesByAlarmsOverviewAsync(SortAndFindQuery query = null)
    {
        // The Monitor returns at most LinesMaxCount rows. LinesOf asks for enough rows to cover
        // the requested page, which is then cut here.
        var top = await CallWithTokenAsync(async () => await Agents.GetTopSignaturesByAlarmsOverviewAsync(
            new GetTopOneAgentSignaturesByAlarmsOverviewRequest { LinesMaxCount = LinesOf(query) }));
        return await top.Items.Select(i => new TopAgentSignaturesByAlarmsOverviewInfo { SignatureName = i.SignatureName, AlarmsCount = i.AlarmsCount })
            .AsQueryable().ToPageWithSelectAsync(query);
    }

    public async Task<IPage<TopAgentServersByAlarmsOverviewInfo, object>> GetTopServersByAlarmsOverviewAsync(SortAndFindQuery query = null)
    {
        var top = await CallWithTokenAsync(async () => await Agents.GetTopServersByAlarmsOverviewAsync(
            new GetTopOneAgentServersByAlarmsOverviewRequest { LinesMaxCount = LinesOf(query) }));
        return await top.Items.Select(i => new TopAgentServersByAlarmsOverviewInfo
        {
            ServerId = i.ServerId, ServerName = i.ServerName, AlarmsCount = i.AlarmsCount, LastLoganTimeUtc = i.LastLoganTimeUtc?.Value?.ToDateTime()
        }).AsQueryable().ToPageWithSelectAsync(query);
    }

    /// <summary>The alarms of the last week by day.</summary>
    public async Task<IPage<AgentAlarmsByDateOverviewInfo, object>> GetAlarmsByDateOverviewAsync(SortAndFindQuery query = null)
    {
        // The request covers 7 days in 24-hour subperiods, ending at the current UTC time.
        var byDate = await CallWithTokenAsync(async () => await Agents.GetAlarmsByDateOverviewAsync(new GetOneAgentAlarmsByDateOverviewRequest
        {
            PeriodEndTimeUtc = new MelneRio.Proto.Monitor.DateTime { Value = Timestamp.FromDateTime(System.DateTime.UtcNow) }, PeriodDays = 7, SubperiodHours = 24
        }));
        return await byDate.Items.Select(i => new AgentAlarmsByDateOverviewInfo
        {
            SubperiodStartTimeUtc = i.SubperiodStartTimeUtc?.Value?.ToDateTime() ?? default, AlarmsCount = i.AlarmsCount
        }).AsQueryable().ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// With no query, or an unlimited one, 10 lines are asked for. Otherwise the count is Offset +
    /// Limit, so the page lies inside the rows returned: Offset 20 and Limit 10 give 30.
    /// </summary>
    private static int LinesOf(SortAndFindQuery query) => query == null || query.Limit == int.MaxValue ? 10 : query.Offset + query.Limit;

    public async Task<AgentPackageUpdatesInfo> CheckPackageUpdatesAsync(AgentCheckPackageUpdatesRequest request)
    {
        var updates = await CallWithTokenAsync(async () => await Agents.CheckPackageUpdatesAsync(new CheckOneAgentPackageUpdatesRequest
        {
            PackageId = new MelneRio.Proto.Monitor.Guid { Value = request.PackageId.ToString() }
        }));
        return new AgentPackageUpdatesInfo { HasUpdates = updates.HasUpdates, DownloadLink = updates.DownloadLink };
    }

    public async Task<string> UpdateSignaturesAsync(AgentSignaturesUpdateRequest request)
        => (await CallWithTokenAsync(async () => await Agents.UpdateSignaturesAsync(new UpdateOneAgentSignaturesRequest { UpdateUrl = request?.UpdateUrl ?? "" }))).Text;

    /// <summary>Sends the signature file in chunks; the Monitor answers with the result of the import.</summary>
    public Task<string> ImportSignaturesAsync(Stream fileStream, string filename, CancellationToken cancel)
        => CallWithTokenAsync(async () =>
        {
            // The token cancels both the call and the file reads.
            using var call = Agents.ImportSignatures(cancellationToken: cancel);
            var buffer = new byte[ChunkSize];
            int read;
            // ReadAsync returns 0 at the end of the file. Only the bytes read are copied, so the
            // last chunk is shorter. CopyFrom copies them, which is why the buffer can be reused
            // on the next read.
            while ((read = await fileStream.ReadAsync(buffer, cancel)) > 0)
                await call.RequestStream.WriteAsync(new ImportOneAgentSignaturesChunk { Data = ByteString.CopyFrom(buffer, 0, read) });
            // Closes the request stream so the Monitor sees the end of the file. The reply is
            // awaited only after that.
            await call.RequestStream.CompleteAsync();
            return (await call.ResponseAsync).Text;
        });

    public Task<AgentSetupPackageInfo> GetAgentSetupPackageAsync(AgentSetupPackageType type)
        => CallWithTokenAsync(async () =>
        {
            // The package type goes over the wire as the enum's integer value.
            using var call = Agents.GetSetupPackage(new GetSetupPackageRequest { PackageType = (int)type });
            var (name, data) = await ReadAll(call.ResponseStream, r => (r.FileName, r.Data));
            return new AgentSetupPackageInfo { FileName = name, Data = data };
        });

    public Task<AgentLogsInfo> GetOneAgentLogsAsync(AgentLogsRequest request)
    {
        // A missing AttachDatabase means false. Missing server ids become an empty list, because
        // RepeatedField.AddRange rejects null.
        var grpcRequest = new GetOneAgentLogsRequest { AttachDatabase = request.AttachDatabase ?? false };
        grpcRequest.ServerIds.AddRange(request.ServerIds ?? []);
        if (request.FromDate.HasValue)
            grpcRequest.FromDate = new MelneRio.Proto.Monitor.DateTime { Value = Timestamp.FromDateTime(System.DateTime.SpecifyKind(request.FromDate.Value, DateTimeKind.Utc)) };
        return CallWithTokenAsync(async () =>
        {
            using var call = Agents.GetLogs(grpcRequest);
            var (name, data) = await ReadAll(call.ResponseStream, r => (r.FileName, r.Data));
            return new AgentLogsInfo { FileName = name, Data = data };
        });
    }

    /// <summary>A file streamed in chunks: its name (of the first chunk that names it) and its content.</summary>
    private static async Task<(string Name, MemoryStream Data)> ReadAll<T>(IAsyncStreamReader<T> stream, Func<T, (string Name, ByteString Data)> part)
    {
        // The name comes from the first chunk that has a non-empty one, and later names are
        // ignored. Chunk data is appended in arrival order. An empty stream gives a null name and
        // an empty MemoryStream.
        string name = null;
        var data = new MemoryStream();
        // Reading cannot be cancelled here; the loop runs until the server ends the stream.
        while (await stream.MoveNext(CancellationToken.None))
        {
            var (chunkName, chunk) = part(stream.Current);
            if (string.IsNullOrEmpty(name))
                name = chunkName;
            chunk.WriteTo(data);
        }

        // Rewound so the caller reads the content from the start. The caller owns the
        // MemoryStream.
        data.Position = 0;
        return (name, data);
    }

    public async Task<IPage<AgentTaskDetailInfo, object>> GetTaskDetailsAsync(System.Guid agentId, SortAndFindQuery query)
    {
        var logs = await CallWithTokenAsync(async () => await Agents.GetTaskSessionLogsAsync(new GetOneAgentTaskSessionLogsRequest
        {
            AgentId = new MelneRio.Proto.Monitor.Guid { Value = agentId.ToString() }
        }));
        // A log line without a time gets default(DateTime).
        return await logs.Items.Select(l => new AgentTaskDetailInfo { LogDateTime = l.LogDateTime?.Value?.ToDateTime() ?? default, Details = l.Details })
            .AsQueryable().ToPageWithSelectAsync(query);
    }
}
