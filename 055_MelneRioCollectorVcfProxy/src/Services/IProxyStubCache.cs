/*
 * Cache of proxy stubs keyed by ProxyStubKey. GetOrAdd returns a stub for the one passed in and
 * sets the created out flag, typed variants work with a concrete stub type, and RemoveItems drops
 * entries by agent id.
 */
using System;

using MelneRio.Collector.Vcf.Proxy.Items;

namespace MelneRio.Collector.Vcf.Proxy.Services;

public interface IProxyStubCache
{
    IProxyStub GetOrAdd(IProxyStub proxyStub, out bool created);

    TProxyStub GetOrAddTyped<TProxyStub>(TProxyStub proxyStub, out bool created)
        where TProxyStub : class, IProxyStub;

    void RemoveItems(Guid agentId);

    bool TryGetValue(ProxyStubKey key, out IProxyStub item);

    bool TryGetValueTyped<TProxyStub>(ProxyStubKey key, out TProxyStub item) where TProxyStub : IProxyStub;

    IProxyStub Get(ProxyStubKey key);

    bool ContainsKey(ProxyStubKey key);
}
