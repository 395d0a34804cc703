/*
 * Declares a manager's operations: setting the update interval and state request timeout,
 * starting, ensuring it runs, stopping, holding, and reading a service's state.
 */
using System;
using MelneRio.Agent.VbrRuntimeService.Interface;

namespace MelneRio.Agent.VbrRuntimeService
{
   public interface IRuntimeServiceManager
   {
      void SetSettings(TimeSpan updateInterval, TimeSpan stateRequestTimeout);
      void Start();
      void EnsureRunning(TimeSpan updateInterval, TimeSpan stateRequestTimeout);
      void Stop();
      int GetServiceState(RuntimeServiceType serviceType, Guid serviceUid);
      void SetOnHold(bool onHold);
   }
}
