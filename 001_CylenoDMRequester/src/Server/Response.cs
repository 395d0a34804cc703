using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.DM.Requester.Issues;

namespace Cyleno.DM.Requester.Server;

// Base class for response on client side
internal abstract class Response : global::Cyleno.DM.Requester.Response
{
    // Every returned object is either started or pending,
    // no need to keep track on individual responses
    public override Identity Id => Identity.Empty;

    // Called by user, just ignoring existing response
    public override Task Dismiss() => Task.CompletedTask;

    protected Response() { }

    // Client side undefined issue blocking server side response
    protected class UndefinedIssue : Issues.Undefined
    {
        // Message "as is", independent on explanation
        public override string Message { get; }

        // Exception was lost, saving message text only
        public UndefinedIssue(Exception exception) => Message = exception.ToString();

        // Waiting for user solution or links to solution
        protected TaskCompletionSource<Solution> _Solution = new();
        internal override Task<Solution> Solution() => _Solution.Task;

        // Resolving waiting user solution request
        public override Task Resolve(Solution solution)
        {
            // SetResult throws if a solution was already set, so only the first Resolve call
            // succeeds.
            _Solution.SetResult(solution);
            return Task.CompletedTask;
        }
    }

    // Async enumerable to return from server side
    protected abstract class Enumerator : IAsyncEnumerator<Block>
    {
        protected readonly Queue _Queue;
        protected Enumerator(CancellationToken cancellation) => _Queue = new(cancellation);
        /// <summary>
        /// Valid only after MoveNextAsync returned true; before the first block it holds the
        /// default.
        /// </summary>
        public virtual Block Current => _Queue.Current;
        public abstract ValueTask DisposeAsync();
        public virtual ValueTask<bool> MoveNextAsync() => _Queue.Dequeue();

        // Queue of results available for client
        protected class Queue
        {
            // User/consumer/client may cancel enumeration
            private readonly CancellationToken _Cancellation;

            // If this is called from MoveNextAsync than each
            // consumer task will wait for only it's own block
            private readonly ConcurrentQueue<TaskCompletionSource<Block>> _Blocks;

            // Last task for waiting; initialized with queue
            private TaskCompletionSource<Block> _Last = new();

            // Current element of result sequence is loaded from queue
            private Block _Dequeued;

            // Initializing results queue
            public Queue(CancellationToken cancellation)
            {
                _Cancellation = cancellation;
                // The queue starts with the pending slot that the first Enqueue completes, so a
                // reader can wait before any block arrives.
                _Blocks = new ConcurrentQueue<TaskCompletionSource<Block>>(new[] { _Last });
            }

            // Enqueue block for consumer
            public void Enqueue(Block block)
            {
                // Each slot is queued before the previous one completes, so a reader woken by that
                // block always finds the next slot waiting.
                var sent = new TaskCompletionSource<Block>();
                _Blocks.Enqueue(sent);
                // Blocks complete slots in arrival order. Enqueue after the finishing call throws,
                // because that slot is already cancelled.
                _Last.SetResult(block);
                _Last = sent;
            }

            // Indicate that no more blocks will be returned
            public void Enqueue() => _Last.SetCanceled();

            // Already extracted from queue result block
            public Block Current => _Dequeued;

            // Try to get next block, waiting here till the block is pushed
            public async ValueTask<bool> Dequeue()
            {
                // An empty queue only happens after the cancelled final slot was taken, so reading
                // past the end returns false.
                if (_Blocks.TryDequeue(out var source))
                    if (await eog(source)) return true;
                return false;

                // Extracting Task's result with exception capture
                async ValueTask<bool> eog(TaskCompletionSource<Block> source)
                {
                    // The tuple stores the block in Current before true is returned. A cancelled
                    // or faulted slot ends enumeration as false.
                    try { return(_Dequeued = await source.Task.WaitAsync(_Cancellation), true).Item2; }
                    catch { return false; } // exception was on server side
                }
            }
        }
    }
}
