using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace MelneRio.SettingsTool;

/// <summary>
/// Queue that calls consumeFunc in a loop, as long as there is something in the queue.
/// This avoids overhead of Task.Run and losing the order of processing if the async function is called parallelly.
/// </summary>
public class AsyncConsumerQueueWithLoop<T> : IDisposable
{
    private readonly Func<T, Task> _consumeFuncAsync;
    private readonly ConcurrentQueue<T> _messageQueue = new();

    /// <summary>
    /// Completed by Enqueue to wake the loop; replaced with a fresh source before each drain so a
    /// later Enqueue signals the new one.
    /// </summary>
    private volatile TaskCompletionSource<int> _waitingTcs = new();
    private readonly TaskCompletionSource<int> _disposeTcs = new();

    public AsyncConsumerQueueWithLoop(Func<T, Task> consumeFuncAsync)
    {
        _consumeFuncAsync = consumeFuncAsync;
        Task.Run(ConsumeLoop);
    }
        
    public int Count => _messageQueue.Count;
    public void Enqueue(T item)
    {
        // After dispose, items are dropped silently.
        if (_disposeTcs.Task.IsCompleted)
            return;

        _messageQueue.Enqueue(item);
        _waitingTcs.TrySetResult(1);
    }

    private async Task ConsumeLoop()
    {
        while (true)
        {
            // Wakes on new items or on dispose, whichever comes first.
            await Task.WhenAny(_waitingTcs.Task, _disposeTcs.Task).ConfigureAwait(false);

            if (_disposeTcs.Task.IsCompleted)
                return;
            
            // Reset before draining, so an item enqueued during the drain either gets dequeued now
            // or completes the new source and triggers another pass; none is left waiting.
            _waitingTcs = new();
                
            while (_messageQueue.TryDequeue(out var consumeItem))
            {
                try
                {
                    // Items are awaited one at a time, so processing keeps enqueue order.
                    await _consumeFuncAsync(consumeItem).ConfigureAwait(false);
                }
                catch (Exception)
                {
                }
            }
        }
    }

    public void Dispose()
    {
        // Items still queued are not consumed; the loop exits on its next wake.
        _disposeTcs.TrySetResult(1);
    }
}
