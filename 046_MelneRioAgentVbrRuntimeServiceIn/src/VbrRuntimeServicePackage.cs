using System;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Interface.Models;
using Cyleno.SPP.Communication;

// ReSharper disable InconsistentNaming
namespace MelneRio.Agent.VbrRuntimeService.Interface;

/// <summary>
/// Values are explicit; keep existing numbers unchanged when adding members, since the numbers may
/// be what callers exchange.
/// </summary>
public enum RuntimeServiceType
{
    Repository = 0,
    Proxy = 1,
    TapeProxy = 2,
    CloudGateway = 3,
    WanAccelerator = 4,
    // The job and VM entities that the agent shell's runtime service controller (044) names take the next free
    // numbers (the numbers the backup server exchanges for them are not known).
    Job = 5,
    Vm = 6
}

/// <summary>
/// The contract name is ContractBase followed by the interface name, so renaming the interface
/// changes the name callers must use.
/// </summary>
[TypeContractDeclaration(Name = VbrRuntimeServicePackage.ContractBase + nameof(IVbrRuntimeServiceContract))]
public interface IVbrRuntimeServiceContract
{
    /// <summary>
    /// The declared name is fixed, so renaming the C# method keeps the contract name the same.
    /// </summary>
    [MethodDeclaration(Name = "EnsureRunningAsync")]
    Task EnsureRunningAsync(TimeSpan updateInterval, TimeSpan stateRequestTimeout, CancellationToken cancellationToken);

    [MethodDeclaration(Name = "GetRuntimeServiceState")]
    int GetRuntimeServiceState(RuntimeServiceType serviceType, Guid serviceUid);
}

public static class VbrRuntimeServicePackage
{
    public const string Name = "VbrRuntimeService";

    public const string ContractBase = $"vcf://cyleno.com/OneAgent/{nameof(VbrRuntimeServicePackage)}/";

    public static readonly SatelliteType SatelliteType = SatelliteType.VbrRuntimeService;
}
