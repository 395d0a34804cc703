// Stands in for the backup server's data service: the gRPC data-collect services the requester calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Grpc.Core;
using Grpc.Core.Interceptors;
using pelrinor;

namespace BackupServerStandIn;

/// <summary>
/// Data calls need a bearer token from the token endpoint; ConnectionDataCollect, which tells a client
/// where that endpoint is, does not.
/// </summary>
public sealed class BearerTokenCheck(TokenService tokens) : Interceptor
{
    public override Task<TResponse> UnaryServerHandler<TRequest, TResponse>(TRequest request, ServerCallContext context,
        UnaryServerMethod<TRequest, TResponse> continuation)
    {
        Check(context);
        return continuation(request, context);
    }

    public override Task ServerStreamingServerHandler<TRequest, TResponse>(TRequest request, IServerStreamWriter<TResponse> responseStream,
        ServerCallContext context, ServerStreamingServerMethod<TRequest, TResponse> continuation)
    {
        Check(context);
        return continuation(request, responseStream, context);
    }

    private void Check(ServerCallContext context)
    {
        if (context.Method.StartsWith("/" + global::pelrinor.ConnectionDataCollect.Descriptor.FullName + "/", StringComparison.Ordinal))
            return;
        var header = context.RequestHeaders.GetValue("authorization");
        if (header is null || !header.StartsWith("Bearer ", StringComparison.Ordinal) || !tokens.IsValid(header["Bearer ".Length..]))
            throw new RpcException(new Status(StatusCode.Unauthenticated, "A valid bearer token is required"));
    }
}

/// <summary>
/// Tells the client that the identity service answers on the same address and port as the data
/// service.
/// </summary>
public sealed class ConnectionService(StandInEndpoint endpoint) : ConnectionDataCollect.ConnectionDataCollectBase
{
    public override Task<ConnectionGetServicesConnectionInfoOutputParameters> GetServicesConnectionInfo(
        ConnectionGetServicesConnectionInfoInputParameters request, ServerCallContext context) =>
        Task.FromResult(new ConnectionGetServicesConnectionInfoOutputParameters
        {
            IdentityHostName = "localhost",
            IdentityPort = endpoint.Port,
            DisPort = endpoint.Port,
            IdentityIpAddresses = { "127.0.0.1" }
        });
}

public sealed class BackupServerService(DataStore store) : BackupServerDataCollect.BackupServerDataCollectBase
{
    public override Task<BackupServer> GetBackupServer(BackupServerGetBackupServerInputParameters request, ServerCallContext context) =>
        Task.FromResult(store.All<BackupServer>(nameof(BackupServer)).FirstOrDefault()
            ?? throw new RpcException(new Status(StatusCode.NotFound, "No backup server in the data file")));

    public override Task<BackupServerCountOutputParameters> Count(BackupServerCountInputParameters request, ServerCallContext context) =>
        Task.FromResult(new BackupServerCountOutputParameters { Result = store.Count(request.ClassName, request.From, request.To) });
}

public sealed class SbJobService(DataStore store) : SbJobDataCollect.SbJobDataCollectBase
{
    public override Task<SbJob> GetSbJobById(CommonFilterById request, ServerCallContext context) =>
        Task.FromResult(store.ById<SbJob>(nameof(SbJob), request.Id)
            ?? throw new RpcException(new Status(StatusCode.NotFound, $"No SbJob {request.Id}")));

    public override async Task GetSbJobListByCustomFilter(GeneralFilter request, IServerStreamWriter<SbJob> responseStream, ServerCallContext context)
    {
        foreach (var job in store.Select<SbJob>(nameof(SbJob), request))
            await responseStream.WriteAsync(job);
    }
}

public sealed class ObjectRestorePointService(DataStore store) : ObjectRestorePointDataCollect.ObjectRestorePointDataCollectBase
{
    public override Task<ObjectRestorePoint> GetObjectRestorePointById(CommonFilterById request, ServerCallContext context) =>
        Task.FromResult(store.ById<ObjectRestorePoint>(nameof(ObjectRestorePoint), request.Id)
            ?? throw new RpcException(new Status(StatusCode.NotFound, $"No ObjectRestorePoint {request.Id}")));

    public override async Task GetObjectRestorePointListByCustomFilter(GeneralFilter request,
        IServerStreamWriter<ObjectRestorePoint> responseStream, ServerCallContext context)
    {
        foreach (var point in store.Select<ObjectRestorePoint>(nameof(ObjectRestorePoint), request))
            await responseStream.WriteAsync(point);
    }
}

public sealed class ExternalPlatformService(DataStore store) : ExternalPlatformDataCollect.ExternalPlatformDataCollectBase
{
    public override async Task GetExternalPlatformListByCustomFilter(GeneralFilter request,
        IServerStreamWriter<ExternalPlatform> responseStream, ServerCallContext context)
    {
        foreach (var platform in store.Select<ExternalPlatform>(nameof(ExternalPlatform), request))
            await responseStream.WriteAsync(platform);
    }
}
