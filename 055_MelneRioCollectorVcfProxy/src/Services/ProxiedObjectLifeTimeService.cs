/*
 * Keeps objects identified by id alive on one agent for as long as the matching local objects stay
 * reachable. Add records each local object under its id through a WeakReference. A loop started in
 * the constructor runs once per Interval and releases on the agent each id whose local object has
 * been garbage collected. It then drops that id and asks the agent to extend the lifetime of every
 * id still held. Add and the loop share the dictionary, so each access locks it, and Dispose stops
 * the loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.DataCollectionService.Interface.Collector;

namespace MelneRio.Collector.Vcf.Proxy.Services
{
    public class ProxiedObjectLifeTimeService : IDisposable
    {
        /// <summary>
        /// The loop waits this long between iterations, so an id is released up to about 60 seconds
        /// after the garbage collector reclaims its object.
        /// </summary>
        private static TimeSpan Interval = TimeSpan.FromSeconds(60);
        
        /// <summary>
        /// Keyed by object id; being sorted, the ids sent to ExtendLifeTime come out in Guid order.
        /// </summary>
        private readonly SortedDictionary<Guid, ProxiedObjectReference> _proxiedObjectsReferences = new();
        private readonly IVcfProxyProvider _proxyProvider;
        private readonly ILogger _logger;
        private readonly CancellationTokenSource _cts;
        private readonly Guid _agentId;

        public ProxiedObjectLifeTimeService(IVcfProxyProvider proxyProvider, ILogger<ProxiedObjectLifeTimeService> logger, Guid agentId)
        {
            _proxyProvider = proxyProvider;
            _logger = logger;
            _agentId = agentId;
            _cts = new CancellationTokenSource();

            // The returned task is discarded. The first iteration runs synchronously inside this
            // constructor, up to the first await, and with an empty dictionary it sends nothing.
            _ = Workflow();
        }

        /// <summary>
        /// Only a weak reference is kept, so tracking does not keep proxiedObject alive. Adding an
        /// id already present throws from SortedDictionary.Add, and the debug log is skipped.
        /// </summary>
        internal void Add(Guid proxiedObjectId, object proxiedObject)
        {
            var proxiedObjectReference = new ProxiedObjectReference(_proxyProvider, proxiedObjectId, proxiedObject, _agentId);

            lock (_proxiedObjectsReferences) 
                _proxiedObjectsReferences.Add(proxiedObjectId, proxiedObjectReference);

            _logger?.LogDebug("Proxied object reference for type {Type} with Uid {Uid} added", proxiedObject.GetType().Name, proxiedObjectId);
        }

        public void Dispose()
        {
            _cts.Cancel();
            _cts.Dispose();
        }

        private async Task Workflow()
        {
            while (!_cts.IsCancellationRequested)
            {
                try
                {
                    WorkflowIteration();
                }
                catch (Exception ex)
                {
                    _logger?.LogError(ex, "Failed to execute workflow iteration");
                }

                // Cancelling the token ends the loop either at the while check or by cancelling
                // this delay, which finishes the task with OperationCanceledException.
                await Task.Delay(Interval, _cts.Token);
            }
        }

        /// <summary>
        /// Releases are sent outside the lock so remote calls do not hold up Add. The dead entries
        /// are then removed and the remaining ids copied under a single lock. An entry whose
        /// release throws is still removed, so its release is not attempted again. For example,
        /// with ids A, B and C where B's object was collected, B is released and removed, and
        /// ExtendLifeTime receives A and C.
        /// </summary>
        private void WorkflowIteration()
        {
            List<ProxiedObjectLifeTimeService.ProxiedObjectReference> deadReferences;
            Guid[] proxiedObjects;

            lock (_proxiedObjectsReferences)
                deadReferences = _proxiedObjectsReferences.Values.Where(x => !x.IsAlive).ToList();

            foreach (var deadReference in deadReferences)
            {
                try
                {
                    deadReference.Dispose();
                }
                catch (Exception ex)
                {
                    _logger?.LogError(ex, "Failed to dispose proxy stub reference with Uid {Uid}", deadReference.ProxiedObjectUid);
                }
            }

            lock (_proxiedObjectsReferences)
            {
                foreach (var deadReference in deadReferences)
                {
                    _proxiedObjectsReferences.Remove(deadReference.ProxiedObjectUid);
                    _logger?.LogDebug("Proxy stub reference with Uid {Uid} released", deadReference.ProxiedObjectUid);
                }

                proxiedObjects = _proxiedObjectsReferences.Keys.ToArray();
            }

            // With nothing tracked, no extend call is sent. A failing extend call propagates to
            // Workflow, which logs it and tries again after the next delay.
            if (proxiedObjects.Any())
            {
                _proxyProvider.GetRemoteContract<IProxiedObjectContract>(_agentId).ExtendLifeTime(proxiedObjects);
            }
        }

        /// <summary>
        /// Pairs an id with a weak reference to its local object and sends the remote release for
        /// that id.
        /// </summary>
        private class ProxiedObjectReference
        {
            private readonly IVcfProxyProvider _proxyProvider;
            private readonly WeakReference _proxiedObjectReference;
            private readonly Guid _agentId;

            public Guid ProxiedObjectUid { get; }

            public ProxiedObjectReference(IVcfProxyProvider proxyProvider, Guid proxiedObjectUid, object proxiedObject, Guid agentId)
            {
                _proxyProvider = proxyProvider;
                ProxiedObjectUid = proxiedObjectUid;
                _agentId = agentId;
                _proxiedObjectReference = new WeakReference(proxiedObject);
            }

            /// <summary>
            /// Turns false once the garbage collector has reclaimed the object; checking it does
            /// not keep the object alive.
            /// </summary>
            public bool IsAlive => _proxiedObjectReference.IsAlive;

            public void Dispose()
            {
                _proxyProvider.GetRemoteContract<IProxiedObjectContract>(_agentId).Release(ProxiedObjectUid);
            }
        }
    }
}
