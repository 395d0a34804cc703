/*
 * Declares the remote contract through which an agent update is started.
 */
using MelneRio.Agent.Interface.Models;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.AgentUpdaterService.Interface
{
    /// <summary>
    /// The contract name is the package prefix followed by this interface's name.
    /// </summary>
    [TypeContractDeclaration(Name = AgentUpdaterPackage.ContractBase + "IAgentUpdaterContract")]
    public interface IAgentUpdaterContract
    {
        [MethodDeclaration(Name = nameof(StartUpdate))]
        void StartUpdate(ActivityParametersDto activityParametersDto);
    }
}
