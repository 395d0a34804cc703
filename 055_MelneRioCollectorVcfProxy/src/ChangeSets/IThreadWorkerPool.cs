/*
 * Disposable pool that takes actions through an asynchronous enqueue call.
 */
using System;
using System.Threading.Tasks;

namespace MelneRio.Collector.Vcf.Proxy.ChangeSets;

public interface IThreadWorkerPool: IDisposable
{
    Task EnqueueAsync(Action action);
}
