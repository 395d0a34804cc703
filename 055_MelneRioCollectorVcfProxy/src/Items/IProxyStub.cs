/*
 * Disposable item bound to an agent, with its own item type, id, name and parent key, that
 * receives events through Invoke.
 */
using System;

using MelneRio.Collector.Vcf.Proxy.ChangeSets.Events;
using MelneRio.Collector.Vcf.Proxy.Services;

namespace MelneRio.Collector.Vcf.Proxy.Items;

public interface IProxyStub : IDisposable
{
    Guid AgentId { get; }

    ItemType ItemType { get; }

    Guid Id { get; }

    string Name { get; }

    void Invoke(IEvent @event);

    ProxyStubKey Parent { get; }
}
