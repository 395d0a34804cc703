/*
 * Exposes a remote agent's host pool. Each lookup, creation and enumeration calls the agent's
 * IHostPoolContract directly and wraps the returned host data in a HostProxyStub, with no caching
 * in between.
 */
using System.Collections;
using System.Linq;
using MelneRio.Agent.DataCollectionService.Interface.Collector;
using MelneRio.Collector.Vcf.Proxy.Items;
using System;

namespace MelneRio.Collector.Vcf.Proxy.Proxies;

public class HostPoolProxy : IHostPool
{
    private readonly IVcfProxyProvider _proxyProvider;
    private readonly Guid _agentId;
    
    public HostPoolProxy(IVcfProxyProvider proxyProvider, Guid agentId)
    {
        _proxyProvider = proxyProvider;
        _agentId = agentId;
    }
    
    /// <summary>
    /// Resolved from the provider on every access, keyed by this pool's agent id.
    /// </summary>
    private IHostPoolContract RemoteContract => _proxyProvider.GetRemoteContract<IHostPoolContract>(_agentId);
    
    public IHost this[Guid id]
    {
        get
        {
            var host = RemoteContract.Get(id);
            return new HostProxyStub(host);
        }
    }

    public IHost Create(string name)
    {
        var host = RemoteContract.Create(name);
        return new HostProxyStub(host);
    }

    public IHost CreateDefault(string name)
    {
        var host = RemoteContract.CreateDefault(name);
        return new HostProxyStub(host);
    }

    public IEnumerator GetEnumerator()
    {
        // Remote pages are requested through PagingWrapper as the enumerator advances, and each
        // HostDto becomes a new stub.
        return new PagingWrapper<Agent.DataCollectionService.Interface.Collector.Dto.HostDto>(x => RemoteContract.List(x))
            .GetEnumerable()
            .Select(x => new HostProxyStub(x))
            .GetEnumerator();
    }
}
