/*
 * Returns a reference-typed contract instance for a given agent id.
 */
using System;

using MelneRio.Collector.Vcf.Proxy.Items;

namespace MelneRio.Collector.Vcf.Proxy;

public interface IVcfProxyProvider
{
    TContract GetRemoteContract<TContract>(Guid agentId) where TContract : class;
}
