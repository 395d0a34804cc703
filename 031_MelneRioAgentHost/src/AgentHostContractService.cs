/*
 * Exposes the remote operations agents call on the host: registering and unregistering agent
 * connections, recording heartbeats and connection status, and listing or streaming deployment
 * packages. Registration goes through the remote agent manager first, and only after that await
 * completes is the pier marked connected, so a registration that throws leaves the status
 * untouched. Each operation opens a log operation tagged with the caller's invocation-context
 * tags. Heartbeat failures are swallowed and answered with a None status, while package failures
 * are rethrown. Package streaming reads the file named by the repository entry into the caller's
 * stream and disposes that stream on every path.
 */
using Microsoft.Extensions.Logging;

using MelneRio.Agent.Configuration.Logging;
using MelneRio.Agent.Host.AgentManagement.Heartbeats;
using MelneRio.Agent.Host.AgentManagement.Deployment;
using MelneRio.Agent.Host.AgentManagement;
using MelneRio.Agent.Host.Network;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.Extensions;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Host.Extensions;
using Cyleno.SPP.Communication;
using Cyleno.SPP.Communication.TypeProvider;

namespace MelneRio.Agent.Host;

[ContractHost(ActivationMode = TypeActivationMode.Singleton)]
public class AgentHostContractService :
    IAgentHostContract,
    IRemoteContract
{
    private readonly IRemoteAgentManager remoteAgentManager;
    private readonly AgentHostPiersManager hostPiersManager;
    private readonly IAgentHostPackagesRepository packagesRepository;
    private readonly IAgentHeartbeatReceivingService heartbeatReceivingService;
    private readonly ILogger<AgentHostContractService> logger;

    public AgentHostContractService(
        IRemoteAgentManager remoteAgentManager,
        AgentHostPiersManager agentHostPiersManager,
        IAgentHostPackagesRepository hostPackagesRepository,
        IAgentHeartbeatReceivingService heartbeatReceivingService,
        ILogger<AgentHostContractService> logger)
    {
        this.remoteAgentManager = remoteAgentManager;
        hostPiersManager = agentHostPiersManager;
        packagesRepository = hostPackagesRepository;
        this.heartbeatReceivingService = heartbeatReceivingService;
        this.logger = logger;
    }

    public async Task<AgentRegistrationResponse> RegisterAgentConnectionAsync(
        AgentConnectionRegistrationInfo registrationInfo,
        CancellationToken cancellationToken)
    {
        using var logOp = logger.Operation($"{registrationInfo} {InvocationContext.Current.GetTagsInfo()}");
        // The caller's endpoint is taken from the current invocation context, so this must run
        // inside an incoming remote call rather than from a background task.
        AgentRegistrationResponse registrationResponse = await this.remoteAgentManager.RegisterAgentAsync(
            registrationInfo,
            InvocationContext.Current.EndPoint,
            cancellationToken);
        // The primary flag is derived from the monitored products sent by the agent, so status
        // reflects what the agent reported at registration time.
        this.hostPiersManager.SetPierConnectionStatus(
            NetworkPierConnectionStatus.ConnectedStatus(
                registrationInfo.AgentId,
                registrationInfo.InstanceId,
                registrationInfo.MonitoredProductsInfo.IsOnPrimaryVbr(),
                registrationInfo.PeerId));
        return registrationResponse;
    }

    public void SetPierConnectionStatus(NetworkPierConnectionStatus info)
    {
        using var logOp = logger.Operation($"{info} {InvocationContext.Current.GetTagsInfo()}", LogLevel.Trace);
        this.hostPiersManager.SetPierConnectionStatus(info);
    }

    public AgentHeartbeatInfo.AgentHeartbeatResponse UpdateAgentHeartbeat(AgentHeartbeatInfo info)
    {
        using var logOp = logger.Operation($"{info} {InvocationContext.Current.GetTagsInfo()}", LogLevel.Trace);
        try
        {
            // Exceptions from the heartbeat service never reach the agent; they are logged and
            // turned into a response whose status is None.
            var response = this.heartbeatReceivingService.UpdateAgentHeartbeat(info);
            logOp.SetSuccessResult($"{response}");
            return response;
        }
        catch (Exception e)
        {
            logOp.SetErrorResult(e);
            return new AgentHeartbeatInfo.AgentHeartbeatResponse()
            {
                Status = AgentHeartbeatInfo.HeartbeatResponseStatus.None
            };
        }
    }

    public HostPackagesInfo GetHostPackagesInfo()
    {
        using var logOp = logger.Operation($"{InvocationContext.Current.GetTagsInfo()}");
        try
        {
            // Only the values of the repository's mapping are used; each becomes a HostPackageInfo
            // whose VersionDate comes from the entry's Date.
            var packages = this.packagesRepository.GetPackagesInfo().Values;
            var list = new HostPackagesInfo
            {
                Packages = packages.Select(p => new HostPackageInfo()
                {
                    Type = p.Type,
                    Version = p.Version,
                    VersionDate = p.Date
                }).ToList()
            };
            logOp.SetSuccessResult($"{list}");
            return list;
        }
        catch (Exception e)
        {
            logOp.SetErrorResult(e);
            // A bare throw keeps the original stack trace after the error has been recorded on the
            // log operation.
            throw;
        }
    }

    public async Task GetHostPackageAsync(SatelliteType type, RpcUserStream stream, CancellationToken cancel)
    {
        using var logOp = logger.Operation($"Type:{type} {InvocationContext.Current.GetTagsInfo()}");

        try
        {
            // A missing package becomes an InvalidOperationException, which the catch below logs
            // before aborting the stream.
            var packageInfo = this.packagesRepository.TryGetPackageInfo(type) ??
                              throw new InvalidOperationException($"Package \"{type}\" not found");
            // Yielding returns control to the caller before the synchronous file open and the copy
            // begin.
            await Task.Yield();
            await using var fs = File.OpenRead(packageInfo.PackageFileName);
            await fs.CopyToAsync(stream, cancel);
            await stream.WriteAsync(ReadOnlyMemory<byte>.Empty, cancel);
        }
        catch (Exception e)
        {
            logOp.SetErrorResult(e);
            // The stream is aborted with the original exception; a failure while aborting is only
            // logged as a warning, so it cannot replace the exception being rethrown.
            stream.AbortSafe(e, e => logger.Warning(e, "Stream abort error"));
            throw;
        }
        finally
        {
            // Runs on both success and failure, after any abort; dispose errors are logged rather
            // than thrown.
            await stream.DisposeSafeAsync(e => logger.Warning(e, "Stream dispose error"));
        }
    }

    public async Task UnregisterAgent(AgentId agentId, Interface.Models.AgentInstanceId instanceId, CancellationToken cancellationToken)
    {
        using var logOp = logger.Operation($"{nameof(UnregisterAgent)} Agent:{agentId} instanceId:{instanceId} {InvocationContext.Current.GetTagsInfo()}");
        await this.remoteAgentManager.UnregisterAgentAsync(agentId, instanceId, cancellationToken);
    }
}
