/*
 * Settings for one accessor: target agent, attempt count, delay between attempts, contract getter,
 * and the callback that first sees each failure.
 */
using System;
using System.Threading.Tasks;

namespace MelneRio.Collector.Vcf.Proxy.Common.ContractAccessor
{
   public record RemoteContractAccessorSpec<TContract, TAgentId>(
      TAgentId AgentId,
      int RetriesCount,
      TimeSpan RetriesDelay,
      Func<TAgentId, Task<TContract>> ContractGetter,
      Action<TAgentId, Exception> RemoteCallExceptionHandler)
      where TContract : class;
}
