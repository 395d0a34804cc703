using System.Threading.Tasks;
using MelneRio.Agent.DataCollectionService.Interface;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Shell.DataCollectionService;

public partial class DataCollectionServiceController
{
    /// <summary>
    /// The agent's data collection satellite has connected: a wait for its contract is released.
    /// </summary>
    private void AgentShellOnOnAgentPierConnected(AgentId agentId, NetworkPierId pierId, ProcessId? processId)
    {
        if (!pierId.Equals(_networkPierId))
        {
            return;
        }

        lock (_lock)
        {
            _dcContractReady?.TrySetResult();
        }
    }

    /// <summary>
    /// The satellite has gone: the service is disconnected, and a wait for the contract waits for its next connection.
    /// </summary>
    private void AgentShellOnOnAgentPierDisconnected(AgentId agentId, NetworkPierId pierId)
    {
        if (!pierId.Equals(_networkPierId))
        {
            return;
        }

        lock (_lock)
        {
            if (_dcContractReady is null || _dcContractReady.Task.IsCompleted)
            {
                _dcContractReady = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
            }
        }

        State = IDataCollectionService.ServiceState.Disconnected;
    }
}
