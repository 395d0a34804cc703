/*
 * Creates a proxy implementing TContract by building a runtime type for the contract and agent-id
 * pair, constructing it with the spec and logger, and casting the result to TContract.
 */
using System;
using Microsoft.Extensions.Logging;

namespace MelneRio.Collector.Vcf.Proxy.Common.ContractAccessor
{
   public static class RemoteContractAccessorFactory
   {
      public static TContract Create<TContract, TAgentId>(
         RemoteContractAccessorSpec<TContract, TAgentId> spec, ILogger logger)
         where TContract : class
      {
         var type = RemoteContractAccessorTypeBuilder<TContract, TAgentId>.Build();

         var instance = Activator.CreateInstance(
            type,
            spec,
            logger);

         return (TContract) instance;
      }
   }
}
