/*
 * Fetches the deployment server's remote contract and asks it for the sessions that belong to one
 * task.
 */
using System;
using System.Collections.Generic;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.Models.Deployment;
using MelneRio.Agent.Interface.Network;

namespace MelneRio.Agent.AgentUpdaterService.Repositories;

internal class RemoteAgentSessionRepository : IDeploymentSessionRepository
{
   private readonly IRemoteContractProvider _remoteContractProvider;

   public RemoteAgentSessionRepository(IRemoteContractProvider remoteContractProvider)
   {
      _remoteContractProvider = remoteContractProvider;
   }

   public IEnumerable<DeploymentSessionDto> GetTaskSessions(Guid taskId)
   {
      // A new proxy is requested on every call rather than kept in a field, so each query goes
      // through whatever the contract provider currently returns; the server's result is returned
      // unchanged.
      var taskSessionsProxy = _remoteContractProvider.GetRemoteContract<IDeploymentServerContract>();
      var sessions = taskSessionsProxy.GetTaskSessions(taskId);
      return sessions;
   }
}
