/*
 * Queries a remote monitor controller over gRPC for the reporter and turns protobuf replies into
 * reporter DTOs. Each public method opens a logging operation scope, sends its request through the
 * base class's CallWithTokenAsync, and reads the reply. The per-host and all-servers task status
 * queries share one mapping, so both drop collection entries that have no name.
 */
using Google.Protobuf.WellKnownTypes;
using Cyleno.Framework.Linq;
using MelneRio.Proto.Monitor;
using static MelneRio.Proto.Monitor.MonitorControllerService;
using MelneRio.TokenProvider;
using Cyleno.Reporter.Service.Managers.MonitorGrpcAccessor;
using Cyleno.Reporter.Shared.Dtos.Accessor;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.StructuredLogging;
using Cyleno.StructuredLogging.Context;

namespace Cyleno.Reporter.Service.Managers.MonitorGrpcAccessor;

public class MonitorGrpcControllerAccessor : BaseMonitorGrpcAccessor, IMonitorControllerAccessor
{
    public MonitorGrpcControllerAccessor(
        ICurrentRequestContext currentRequestContext,
        ICertProviderService certProviderService,
        IAccessTokenProvider tokenProvider)
        : base(currentRequestContext, certProviderService, tokenProvider)
    { }

    /// <summary>
    /// Each read builds a new generated client over the base class's GrpcChannelInst, so the
    /// channel, not the client, is what calls share.
    /// </summary>
    private MonitorControllerServiceClient MonitorControllerServiceClient => new MonitorControllerServiceClient(GrpcChannelInst);

    /// <summary>
    /// The reply's integer Status is returned as it is, with no mapping, so callers must interpret
    /// the number themselves.
    /// </summary>
    public async Task<int> IsHostCollectedForReporter(long hostId, CancellationToken cancellationToken)
    {
        using var _ = Logger.Operation();

        var host = new HostId
        {
            Id = hostId
        };

        // The call is passed as a lambda so that CallWithTokenAsync, not this method, decides when
        // to make it.
        var response = await CallWithTokenAsync(
            async () =>
                await MonitorControllerServiceClient.IsHostCollectedForReporterAsync(
                    host,
                    cancellationToken: cancellationToken));

        return response.Status;
    }

    public async Task<BackupServerTaskStatusDto> GetBackupServerTaskStatus(long hostId, CancellationToken cancellationToken)
    {
        using var _ = Logger.Operation();

        var host = new HostId
        {
            Id = hostId
        };

        var response = await CallWithTokenAsync(
            async () =>
                await MonitorControllerServiceClient.GetGeneralTaskStatusAsync(
                    host,
                    cancellationToken: cancellationToken));

        return MapGeneralTaskStatus(response);
    }

    public async Task<IReadOnlyCollection<BackupServerTaskStatusDto>> GetBackupServersTaskStatus(CancellationToken cancellationToken)
    {
        using var _ = Logger.Operation();

        var response = await CallWithTokenAsync(
            async () =>
                await MonitorControllerServiceClient.GetBackupServersGeneralTaskStatusAsync(
                    new Empty(),
                    cancellationToken: cancellationToken));

        // An empty GeneralTaskStatus list gives an empty collection rather than null.
        return response.GeneralTaskStatus
            .Select(MapGeneralTaskStatus)
            .ToReadOnlyCollection();
    }

    /// <summary>
    /// Collections with a null or empty name are filtered out, so three entries where one name is
    /// "" produce two DTOs.
    /// </summary>
    private static BackupServerTaskStatusDto MapGeneralTaskStatus(GeneralTaskStatus status) 
        => new()
        {
            HostId = status.HostId.Id,
            HostName = status.HostName,
            CollectionStatuses = status
                .CollectionStatuses
                .Where(s => !string.IsNullOrEmpty(s.CollectionName))
                .Select(MapTaskCollectionStatus)
                .ToReadOnlyCollection()
        };

    /// <summary>
    /// An unset timestamp wrapper becomes null through the null-conditional operator. HasLastStatus
    /// is copied with LastStatus so consumers can tell an unset status from a default one.
    /// </summary>
    private static BackupTaskCollectionStatusDto MapTaskCollectionStatus(TaskCollectionStatus status)
        => new ()
        {
            CollectionName = status.CollectionName,
            LastFinishedUtc = status.LastFinishedUtc?.Value.ToDateTime(),
            LastStartedUtc = status.LastStartedUtc?.Value.ToDateTime(),
            HasLastStatus = status.HasLastStatus,
            LastStatus = status.LastStatus
        };
}
