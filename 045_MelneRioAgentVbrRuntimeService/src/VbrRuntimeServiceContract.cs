/*
 * Exposes the runtime service manager as a contract hosted as a local service. Each call goes
 * straight to the injected manager, with no added logic.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.VbrRuntimeService.Interface;
using Cyleno.SPP.Communication.TypeProvider;

namespace MelneRio.Agent.VbrRuntimeService
{
   [ContractHost(ActivationMode = TypeActivationMode.LocalService)]
   public class VbrRuntimeServiceContract : IVbrRuntimeServiceContract
   {
      public VbrRuntimeServiceContract(IRuntimeServiceManager runtimeServiceManager)
      {
         this.runtimeServiceManager = runtimeServiceManager;
      }

      public Task EnsureRunningAsync(TimeSpan updateInterval, TimeSpan stateRequestTimeout, CancellationToken cancellationToken)
      {
         // The manager call runs synchronously, so the returned task is already complete and the
         // cancellation token is never read.
         this.runtimeServiceManager.EnsureRunning(updateInterval, stateRequestTimeout);
         return Task.CompletedTask;
      }

      public int GetRuntimeServiceState(RuntimeServiceType serviceType, Guid serviceUid)
      {
         // The manager's integer state code is passed back unchanged.
         return this.runtimeServiceManager.GetServiceState(serviceType, serviceUid);
      }

      private IRuntimeServiceManager runtimeServiceManager;
   }
}
