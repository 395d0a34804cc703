/*
 * Holds one awaitable value slot: Set and TrySet complete the current promise, Get hands out its
 * task, and Reset swaps in a fresh promise, empty or built with a value, then cancels the old one.
 * Get with a token returns a wrapper task that follows the current promise but can be cancelled by
 * the caller without touching the promise. Nested subclasses choose whether promises follow a
 * CancellationToken or a CancellationNode, with CancellationToken.None used by the NotCancellable
 * factories.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Foundation.Apus.Dust;

public abstract class AsynchronousRegister<T>
{
    protected readonly TaskScheduler _Scheduler;
    /// <summary>
    /// Serializes access to _Promise, so Set, Get and Reset each see one consistent promise.
    /// </summary>
    private readonly object _AccessSync = new object();
    /// <summary>
    /// Current promise; only Reset replaces it.
    /// </summary>
    protected CancellablePromise<T> _Promise;

    /// <summary>
    /// Private, so only the nested subclasses can derive; each of them must assign _Promise in its
    /// constructor.
    /// </summary>
    private AsynchronousRegister(TaskScheduler scheduler)
    {
        _Scheduler = scheduler;
    }

    /// <summary>
    /// Builds a new pending promise with this register's scheduler and cancellation source.
    /// </summary>
    protected abstract CancellablePromise<T> Create();
    /// <summary>
    /// Builds a promise with value through CancellablePromise's Create(value).
    /// </summary>
    protected abstract CancellablePromise<T> Create(T value);

    public static AsynchronousRegister<T> FromToken(TaskScheduler scheduler, CancellationToken token, T value)
    {
        return new TokenCancellable(scheduler, token, value);
    }

    public static AsynchronousRegister<T> FromToken(TaskScheduler scheduler, CancellationToken token)
    {
        return new TokenCancellable(scheduler, token);
    }

    public static AsynchronousRegister<T> FromToken(CancellationToken token, T value)
    {
        return new TokenCancellable(token, value);
    }

    public static AsynchronousRegister<T> FromToken(CancellationToken token)
    {
        return new TokenCancellable(token);
    }

    /// <summary>
    /// The NotCancellable factories build token-based registers that use CancellationToken.None.
    /// </summary>
    public static AsynchronousRegister<T> NotCancellable(TaskScheduler scheduler, T value)
    {
        return new TokenCancellable(scheduler, value);
    }

    public static AsynchronousRegister<T> NotCancellable(TaskScheduler scheduler)
    {
        return new TokenCancellable(scheduler);
    }

    public static AsynchronousRegister<T> NotCancellable(T value)
    {
        return new TokenCancellable(value);
    }

    public static AsynchronousRegister<T> NotCancellable()
    {
        return new TokenCancellable();
    }

    public static AsynchronousRegister<T> FromNode(TaskScheduler scheduler, CancellationNode node, T value)
    {
        return new NodeCancellable(scheduler, node, value);
    }

    public static AsynchronousRegister<T> FromNode(TaskScheduler scheduler, CancellationNode node)
    {
        return new NodeCancellable(scheduler, node);
    }

    public static AsynchronousRegister<T> FromNode(CancellationNode node, T value)
    {
        return new NodeCancellable(node, value);
    }

    public static AsynchronousRegister<T> FromNode(CancellationNode node)
    {
        return new NodeCancellable(node);
    }

    /// <summary>
    /// Completes the current promise through CancellablePromise.Set; TrySet below reports whether
    /// the value was accepted.
    /// </summary>
    public void Set(T value)
    {
        lock (_AccessSync)
        {
            _Promise.Set(value);
        }
    }

    public bool TrySet(T value)
    {
        lock (_AccessSync)
        {
            return _Promise.TrySet(value);
        }
    }

    /// <summary>
    /// Returns the current promise's task; a task taken before a Reset belongs to the replaced
    /// promise.
    /// </summary>
    public Task<T> Get()
    {
        lock (_AccessSync)
        {
            return _Promise.Task;
        }
    }

    /// <summary>
    /// Returns a separate task that mirrors the current promise. Cancelling the given token cancels
    /// only this wrapper; the promise and other Get callers are unaffected.
    /// </summary>
    public Task<T> Get(CancellationToken cancellation)
    {
        var wrapped = new TaskCompletionSource<T>();

        lock (_AccessSync)
        {
            // The token registration is passed as continuation state and disposed once the wrapper
            // completes in any way. If the token is already cancelled, Register runs the callback
            // at once and the wrapper starts out cancelled.
            wrapped.Task.ContinueWith(
                (_, registration) => (registration as IDisposable).Dispose(),
                cancellation.Register(() => wrapped.TrySetCanceled()),
                CancellationToken.None,
                TaskContinuationOptions.ExecuteSynchronously,
                TaskScheduler.Default
            );

            // Bound under the lock to the promise current at this call. A later Reset does not
            // redirect it, so the wrapper then ends with the old promise's outcome.
            _Promise.Task.ContinueWith(
                task => 
                {
                    // Whichever of the two sources, the token or the promise, finishes first
                    // decides the wrapper's outcome; the Try calls turn the later one into a
                    // no-op.
                    if (task.IsCanceled)
                    {
                        wrapped.TrySetCanceled();
                    }
                    else if (task.IsFaulted)
                    {
                        // task.Exception is an AggregateException, so the wrapper faults with its
                        // inner exceptions and awaiting it rethrows the original one.
                        wrapped.TrySetException(task.Exception.InnerExceptions);
                    }
                    else
                    {
                        // Reaching here, the task ran to completion, so Result does not block.
                        wrapped.TrySetResult(task.Result);
                    }
                },
                CancellationToken.None,
                TaskContinuationOptions.ExecuteSynchronously,
                TaskScheduler.Default
            );
        }

        return wrapped.Task;
    }

    /// <summary>
    /// Swaps in a new pending promise and then cancels the old one.
    /// </summary>
    public void Reset()
    {
        CancellablePromise<T> old;

        // TryCancel runs after the lock is released, so continuations it may run inline, such as
        // the ExecuteSynchronously ones from Get with a token, do not run while the lock is held.
        lock (_AccessSync)
        {
            old = _Promise;

            _Promise = Create();
        }

        (old)?.TryCancel();
    }

    /// <summary>
    /// Same as Reset(), but the new promise is built with value.
    /// </summary>
    public void Reset(T value)
    {
        CancellablePromise<T> old;

        lock (_AccessSync)
        {
            old = _Promise;

            _Promise = Create(value);
        }

        (old)?.TryCancel();
    }

    /// <summary>
    /// Register whose promises follow a CancellationToken; the constructors without a token use
    /// CancellationToken.None.
    /// </summary>
    private class TokenCancellable : AsynchronousRegister<T>
    {
        private CancellationToken _Token;

        public TokenCancellable() : 
            base(TaskScheduler.Default)
        {
            _Token = CancellationToken.None;
            // _Token is assigned before Create because Create reads it.
            _Promise = Create();
        }

        public TokenCancellable(CancellationToken token) :
            base(TaskScheduler.Default)
        {
            _Token = token;
            _Promise = Create();
        }

        public TokenCancellable(TaskScheduler scheduler, CancellationToken token) : 
            base(scheduler)
        {
            _Token = token;
            _Promise = Create();
        }

        public TokenCancellable(TaskScheduler scheduler, CancellationToken token, T value) :
            base(scheduler)
        {
            _Token = token;
            _Promise = Create(value);
        }

        public TokenCancellable(CancellationToken token, T value) :
            base(TaskScheduler.Default)

        {
            _Token = token;
            _Promise = Create(value);
        }

        public TokenCancellable(TaskScheduler scheduler, T value) :
            base(scheduler)
        {
            _Token = CancellationToken.None;
            _Promise = Create(value);
        }

        public TokenCancellable(TaskScheduler scheduler) :
            base(scheduler)
        {
            _Token = CancellationToken.None;
            _Promise = Create();
        }

        public TokenCancellable(T value) :
            base(TaskScheduler.Default)
        {
            _Token = CancellationToken.None;
            _Promise = Create(value);
        }

        protected override CancellablePromise<T> Create()
        {
            return CancellablePromise<T>.Scheduler(_Scheduler).Token(_Token).Create();
        }

        protected override CancellablePromise<T> Create(T value)
        {
            return CancellablePromise<T>.Scheduler(_Scheduler).Token(_Token).Create(value);
        }
    }

    /// <summary>
    /// Register whose promises follow a CancellationNode; _Node is assigned before Create in each
    /// constructor because Create reads it.
    /// </summary>
    private class NodeCancellable : AsynchronousRegister<T>
    {
        private CancellationNode _Node;

        public NodeCancellable(CancellationNode node) :
            base(TaskScheduler.Default)
        {
            _Node = node;
            _Promise = Create();
        }

        public NodeCancellable(TaskScheduler scheduler, CancellationNode node):
            base(scheduler)
        {
            _Node = node;
            _Promise = Create();
        }

        public NodeCancellable(TaskScheduler scheduler, CancellationNode node, T value) :
            base(scheduler)
        {
            _Node = node;
            _Promise = Create(value);
        }

        public NodeCancellable(CancellationNode node, T value) :
            base(TaskScheduler.Default)
        {
            _Node = node;
            _Promise = Create(value);
        }

        protected override CancellablePromise<T> Create()
        {
            return CancellablePromise<T>.Scheduler(_Scheduler).Node(_Node).Create();
        }

        protected override CancellablePromise<T> Create(T value)
        {
            return CancellablePromise<T>.Scheduler(_Scheduler).Node(_Node).Create(value);
        }
    }
}
