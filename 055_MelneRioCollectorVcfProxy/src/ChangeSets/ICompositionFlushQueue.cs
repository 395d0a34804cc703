/*
 * Disposable sink that accepts composition proxy stubs one at a time.
 */
using System;

using MelneRio.Collector.Vcf.Proxy.Items;

namespace MelneRio.Collector.Vcf.Proxy.ChangeSets;

public interface ICompositionFlushQueue : IDisposable
{
    void Enqueue(CompositionProxyStub composition);
}
