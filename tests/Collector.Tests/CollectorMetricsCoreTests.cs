using System;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector;
using MelneRio.Collector.Metrics.Core;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace Collector.Tests;

/// <summary>
/// 052: a metric loop collection (LoopCollection) run again while its loop waits for the next pass.
/// </summary>
public class CollectorMetricsCoreTests
{
    /// <summary>
    /// Initialize does nothing and every collect throws, so each pass ends in CollectionFailed.
    /// </summary>
    private sealed class FailingLoop() : LoopCollection(Guid.NewGuid(), NullLogger.Instance, CancellationToken.None)
    {
        public override Task Initialize(CancellationToken cancellationToken) => Task.CompletedTask;
        protected override Task<ICompositionSet> AsyncCollect(CancellationToken cancellationToken) => throw new InvalidOperationException("host down");
    }

    [Fact]
    public async Task RunAfterAFailedPassStartsNoSecondLoop()
    {
        var loop = new FailingLoop();
        var passes = 0;
        var failed = new TaskCompletionSource();
        loop.CollectingStarted += _ => Interlocked.Increment(ref passes);
        loop.CollectingCompleted += _ => failed.TrySetResult();

        loop.Run();
        await failed.Task.WaitAsync(TimeSpan.FromSeconds(30));
        Assert.Equal(ECollectionState.CollectionFailed, loop.State);
        // This Run comes while the failed loop waits for its next pass, and it must not start a
        // second loop.
        loop.Run();
        // The delay gives a second loop time to raise CollectingStarted, which would make the
        // count 2.
        await Task.Delay(500);
        await loop.Stop();

        Assert.Equal(1, passes);
    }
}
