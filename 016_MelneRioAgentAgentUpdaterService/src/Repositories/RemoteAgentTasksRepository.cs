/*
 * Forwards the agent-task operations this service needs (finding a task by its activity id,
 * setting its status and setting its reboot flag) to the deployment server's remote contract,
 * holding no local state. Each method requests its own contract proxy and passes its arguments
 * through unchanged.
 */
using System;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models.AgentTasks;
using MelneRio.Agent.Interface.Network;

namespace MelneRio.Agent.AgentUpdaterService.Repositories;

internal class RemoteAgentTasksRepository : IAgentTasksRepository
{
   private readonly IRemoteContractProvider _remoteContractProvider;

   public RemoteAgentTasksRepository(IRemoteContractProvider remoteContractProvider)
   {
      _remoteContractProvider = remoteContractProvider;
   }

   public AgentTaskDto FindByActivityId(Guid activityId)
   {
      var contract = _remoteContractProvider.GetRemoteContract<IDeploymentServerContract>();
      return contract.FindTaskByActivityId(activityId);
   }

   /// <summary>
   /// The optional error and reboot flag go to the server in the same call as the status, so one
   /// update carries all three.
   /// </summary>
   public void SetStatus(Guid agentTaskId, EAgentTaskStatus status, string error = null, bool rebootRequired = false)
   {
      var contract = _remoteContractProvider.GetRemoteContract<IDeploymentServerContract>();
      contract.UpdateTaskStatus(agentTaskId, status, error, rebootRequired);
   }

   /// <summary>
   /// Changes only the reboot flag, for callers that do not want to send a status.
   /// </summary>
   public void SetRebootRequired(Guid agentTaskId, bool rebootRequired)
   {
      var contract = _remoteContractProvider.GetRemoteContract<IDeploymentServerContract>();
      contract.SetRebootRequired(agentTaskId, rebootRequired);
   }
}
