/*
 * Exposes a remote agent's class pool as an IClass collection. Lookups by id and enumeration both
 * go through an AgentRemoteItemsCache, which is given this class's GetAll and Get as its loaders.
 * Each loader fetches class data over the agent's IClassPoolContract and wraps every result in a
 * ClassProxyStub bound to the same provider, logger and agent id.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MelneRio.Agent.DataCollectionService.Interface.Collector;
using MelneRio.Collector.Vcf.Proxy.Items;
using MelneRio.Collector.Vcf.Proxy.Items.Cache;

namespace MelneRio.Collector.Vcf.Proxy.Proxies;

public class ClassPoolProxy : IClassPool
{
    private readonly IVcfProxyProvider _proxyProvider;
    private readonly Guid _agentId;
    private readonly AgentRemoteItemsCache<Guid, ClassProxyStub> _classesCache;
    private readonly ILogger _logger;

    public ClassPoolProxy(IVcfProxyProvider proxyProvider, ILogger logger, Guid agentId)
    {
        _proxyProvider = proxyProvider;
        _logger = logger;
        _agentId = agentId;
        // The cache receives the two private loaders below, and the cache decides when to call
        // them.
        _classesCache = new AgentRemoteItemsCache<Guid, ClassProxyStub>(agentId, "Class pool", logger,
            GetAll, Get);
    }

    /// <summary>
    /// This is evaluated on every access, so each remote call asks the provider again for this
    /// agent's contract instead of keeping one instance.
    /// </summary>
    private IClassPoolContract RemoteContract => _proxyProvider.GetRemoteContract<IClassPoolContract>(_agentId);
    
    public Guid Uid => throw new NotImplementedException("ClassPoolProxy.Uid");
    public string Name => "ClassPool";
    public EDeploymentTarget TargetType => EDeploymentTarget.ClassPool;
    
    private IEnumerable<ClassProxyStub> GetAll()
    {
        // Pages through the remote List call via PagingWrapper. Select is lazy, so stubs are only
        // created as the sequence is enumerated.
        return new PagingWrapper<Agent.DataCollectionService.Interface.Collector.Dto.ClassDto>(request => RemoteContract.List(request))
            .GetEnumerable()
            .Select(x => new ClassProxyStub(x, _proxyProvider, _logger, _agentId));
    }
    
    private ClassProxyStub Get(Guid key)
    {
        // A single remote call fetches one class by key; this is the loader the cache uses for a
        // lookup by id.
        var file = RemoteContract.Get(key);
        return new ClassProxyStub(file, _proxyProvider, _logger, _agentId);
    }

    public object Deploy(object resource, IDeploymentData data)
    {
        throw new NotImplementedException("ClassPoolProxy.Deploy");
    }

    public IClass this[Guid id]
    {
        get
        {
            try
            {
                return _classesCache.Get(id);
            }
            catch (Exception e)
            {
                // Logs the failure with the requested id, then rethrows the original exception
                // unchanged.
                _logger.Error(e, $"Failed to get class by id {id}");
                throw;
            }
        }
    }

    public IEnumerator GetEnumerator()
    {
        return _classesCache.GetAll().GetEnumerator();
    }
}
