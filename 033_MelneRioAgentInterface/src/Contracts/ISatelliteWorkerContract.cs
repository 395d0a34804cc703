/*
 * Declares the contract a satellite worker exposes: status info, a work mode change, and Complete.
 */
using MelneRio.Agent.Interface.Models;
using MelneRio.Enums;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Interface.Contracts;

[TypeContractDeclaration(Name = "vcf://cyleno.com/OneAgent/ISatelliteWorkerContract")]
public interface ISatelliteWorkerContract
{
    /// <summary>
    /// Complete is one-way with a 15000 ms timeout. Unlike the other contracts here, this interface
    /// does not extend IRemoteContract.
    /// </summary>
    [MethodDeclaration(Name = nameof(Complete), TimeoutMilliseconds = 15000, OneWay = true)]
    void Complete();

    [MethodDeclaration(Name = nameof(GetStatusInfo))]
    SatelliteStatusInfo GetStatusInfo();

    [MethodDeclaration(Name = nameof(ChangeWorkMode))]
    void ChangeWorkMode(AgentWorkMode agentWorkMode);
}
