/*
 * Holds a FIFO of values behind a single head promise, so consumers can await the next value.
 * Enqueue either completes a pending head promise or appends the value to the concurrent supply.
 * Dequeue hands out the head's task and, once that head is completed, replaces it with a fresh
 * promise filled from the supply. A private flag records whether the pending head has already been
 * handed out, so Enqueue knows whether to start a new head after filling it. Derived classes
 * decide whether promises follow a token or a node, and the static Create overloads and the
 * Scheduler, Token and Node builder chain pick which one to build.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Foundation.Apus.Dust;

/// <summary>
/// The base constructors leave _Promise unset. Each derived constructor assigns it after storing
/// its cancellation source, because CreatePromise reads that source.
/// </summary>
public abstract class AsynchronousQueue<T>
{
    /// <summary>
    /// Scheduler handed to every promise that CreatePromise builds.
    /// </summary>
    protected readonly TaskScheduler _Scheduler;
    /// <summary>
    /// Values waiting behind the head promise. It only gains items when it already holds some or
    /// when the head is already completed, which keeps values in enqueue order.
    /// </summary>
    protected readonly ConcurrentQueue<T> _Supply;
    /// <summary>
    /// Guards _Promise, _PromiseHandedOut and the check-then-act steps on _Supply in Enqueue and
    /// Dequeue; Peek reads without it.
    /// </summary>
    protected readonly object _AccessSync = new object();
    /// <summary>
    /// Head promise: a completed one carries the next value to return, and a pending one is what
    /// waiting consumers receive.
    /// </summary>
    protected CancellablePromise<T> _Promise;
    /// <summary>
    /// True while _Promise is pending and has already been returned by Dequeue.
    /// </summary>
    private bool _PromiseHandedOut;

    /// <summary>
    /// Starts with an empty supply.
    /// </summary>
    protected AsynchronousQueue(TaskScheduler scheduler)
    {
        _Scheduler = scheduler;
        _Supply = new ConcurrentQueue<T>();
    }

    /// <summary>
    /// Copies source into the supply; the derived constructor then moves its first item into the
    /// head promise.
    /// </summary>
    protected AsynchronousQueue(TaskScheduler scheduler, IEnumerable<T> source)
    {
        _Scheduler = scheduler;
        _Supply = new ConcurrentQueue<T>(source);
    }

    /// <summary>
    /// Builds a fresh pending head promise. It is called by the derived constructors, and by
    /// Enqueue and Dequeue while they hold the lock.
    /// </summary>
    protected abstract CancellablePromise<T> CreatePromise();

    /// <summary>
    /// The Create overloads without a scheduler use TaskScheduler.Default, and the overloads with a
    /// source prime the head promise with the first source item.
    /// </summary>
    public static AsynchronousQueue<T> Create(TaskScheduler scheduler, CancellationToken token, IEnumerable<T> source)
    {
        return new TokenCancellable(scheduler, token, source);
    }

    public static AsynchronousQueue<T> Create(CancellationToken token, IEnumerable<T> source)
    {
        return new TokenCancellable(token, source);
    }

    public static AsynchronousQueue<T> Create(CancellationToken token)
    {
        return new TokenCancellable(token);
    }

    public static AsynchronousQueue<T> Create(TaskScheduler scheduler, CancellationNode node, IEnumerable<T> source)
    {
        return new NodeCancellable(scheduler, node, source);
    }

    public static AsynchronousQueue<T> Create(CancellationNode node, IEnumerable<T> source)
    {
        return new NodeCancellable(node, source);
    }

    public static AsynchronousQueue<T> Create(CancellationNode node)
    {
        return new NodeCancellable(node);
    }

    /// <summary>
    /// Starts the builder chain with a Root that holds only the scheduler; calling Token or Node on
    /// the returned stage completes the settings.
    /// </summary>
    public static node.SchedulerRoot Scheduler(TaskScheduler scheduler)
    {
        return new imp.SchedulerRoot(new core.Root(scheduler));
    }
        
    /// <summary>
    /// Builder entry without a scheduler, so the queue ends up using TaskScheduler.Default.
    /// </summary>
    public static node.Final Token(CancellationToken token)
    {
        return new imp.Final(new core.Root(token));
    }

    public static node.Final Node(CancellationNode node)
    {
        return new imp.Final(new core.Root(node));
    }

    /// <summary>
    /// Adds a value, handing it straight to a pending head promise when nothing is queued ahead of
    /// it.
    /// </summary>
    public void Enqueue(T value)
    {
        lock (_AccessSync)
        {
            // The supply is checked first so a new value never jumps ahead of queued ones. TrySet
            // fails when the head is already completed, for example when it still holds an earlier
            // value, and in that case the value is queued instead.
            if (_Supply.TryPeek(out _) || !_Promise.TrySet(value))
            {
                _Supply.Enqueue(value);
            }
            else if (_PromiseHandedOut)
            {
                _Promise = CreatePromise();
                _PromiseHandedOut = false;
            }
        }
    }

    public Task<T> Dequeue()
    {
        lock (_AccessSync)
        {
            // Captured before any replacement, so the caller always gets the head as it was on
            // entry.
            var task = _Promise.Task;

            // A completed head is consumed by this call, so it is replaced, and the next queued
            // value, if any, is moved into the new head.
            if (_Promise.Task.IsCompleted)
            {
                _Promise = CreatePromise();

                if (_Supply.TryDequeue(out T value))
                {
                    _Promise.TrySet(value);
                }
            }

            // Example: with the head pending, the same task is returned and the flag becomes true,
            // so a second Dequeue before the next Enqueue gets that same task. With the head
            // completed, the new head has not been handed out yet, so the flag becomes false.
            _PromiseHandedOut = _Promise.Task == task;
            return task;
        }
    }

    /// <summary>
    /// Returns the head's task without taking the lock or changing state. A later Dequeue returns
    /// this same task unless an Enqueue or Dequeue replaces the head in between.
    /// </summary>
    public Task<T> Peek()
    {
        return _Promise.Task;
    }

    /// <summary>
    /// Queue whose promises are tied to a CancellationToken.
    /// </summary>
    private class TokenCancellable : AsynchronousQueue<T>
    {
        private readonly CancellationToken _Token;

        public TokenCancellable(TaskScheduler scheduler, CancellationToken token)
            : base(scheduler)
        {
            _Token = token;
            // _Token is set first because CreatePromise reads it.
            _Promise = CreatePromise();
        }

        public TokenCancellable(CancellationToken token)
            : this(TaskScheduler.Default, token)
        {

        }

        public TokenCancellable(TaskScheduler scheduler, CancellationToken token, IEnumerable<T> source)
            : base(scheduler, source)
        {
            _Token = token;
            _Promise = CreatePromise();

            // Primes the head with the first source item, so the supply only holds values behind a
            // completed head from the start.
            if (_Supply.TryDequeue(out var value))
            {
                _Promise.TrySet(value);
            }
        }

        public TokenCancellable(CancellationToken token, IEnumerable<T> source)
            : this(TaskScheduler.Default, token, source)
        {

        }

        protected override CancellablePromise<T> CreatePromise()
        {
            return CancellablePromise<T>.Scheduler(_Scheduler).Token(_Token).Create();
        }
    }

    /// <summary>
    /// Queue whose promises are tied to a CancellationNode; otherwise it matches TokenCancellable.
    /// </summary>
    private class NodeCancellable : AsynchronousQueue<T>
    {
        private readonly CancellationNode _Node;

        public NodeCancellable(TaskScheduler scheduler, CancellationNode node)
            : base(scheduler)
        {
            _Node = node;
            _Promise = CreatePromise();
        }

        public NodeCancellable(CancellationNode token)
            : this(TaskScheduler.Default, token)
        {

        }

        public NodeCancellable(TaskScheduler scheduler, CancellationNode node, IEnumerable<T> source)
            : base(scheduler, source)
        {
            _Node = node;
            // _Node is set first because CreatePromise reads it.
            _Promise = CreatePromise();

            if (_Supply.TryDequeue(out var value))
            {
                _Promise.TrySet(value);
            }
        }

        public NodeCancellable(CancellationNode token, IEnumerable<T> source)
            : this(TaskScheduler.Default, token, source)
        {

        }

        protected override CancellablePromise<T> CreatePromise()
        {
            return CancellablePromise<T>.Scheduler(_Scheduler).Node(_Node).Create();
        }
    }

    public static class core
    {
        /// <summary>
        /// Mutable settings collected by the builder chain; every stage of one chain writes into
        /// the same Root.
        /// </summary>
        public class Root
        {
            private TaskScheduler _Scheduler;
            private CancellationToken? _Token;
            private CancellationNode _Node;

            public Root(TaskScheduler scheduler)
            {
                _Scheduler = scheduler;
            }

            public Root(CancellationToken token)
            {
                _Token = token;
            }

            public Root(CancellationNode node)
            {
                _Node = node;
            }

            public void SetScheduler(TaskScheduler scheduler)
            {
                _Scheduler = scheduler;
            }

            public void SetToken(CancellationToken token)
            {
                _Token = token;
            }

            public void SetNode(CancellationNode node)
            {
                _Node = node;
            }

            /// <summary>
            /// A token takes precedence over a node when both are set. A null scheduler falls back
            /// to the constructors that use TaskScheduler.Default.
            /// </summary>
            public AsynchronousQueue<T> Create()
            {
                if (_Token != null)
                {
                    if (_Scheduler != null)
                    {
                        return new TokenCancellable(_Scheduler, _Token.Value);
                    }
                    else
                    {
                        return new TokenCancellable(_Token.Value);
                    }
                }
                else if (_Node != null)
                {
                    if (_Scheduler != null)
                    {
                        return new NodeCancellable(_Scheduler, _Node);
                    }
                    else
                    {
                        return new NodeCancellable(_Node);
                    }
                }
                else
                {
                    // Reached when neither a token nor a node was set.
                    throw new ArgumentException("todo");
                }
            }

            /// <summary>
            /// Makes the same choice as Create(), but fills the supply from source and moves its
            /// first item into the head.
            /// </summary>
            public AsynchronousQueue<T> Create(IEnumerable<T> source)
            {
                if (_Token != null)
                {
                    if (_Scheduler != null)
                    {
                        return new TokenCancellable(_Scheduler, _Token.Value, source);
                    }
                    else
                    {
                        return new TokenCancellable(_Token.Value, source);
                    }
                }
                else if (_Node != null)
                {
                    if (_Scheduler != null)
                    {
                        return new NodeCancellable(_Scheduler, _Node, source);
                    }
                    else
                    {
                        return new NodeCancellable(_Node, source);
                    }
                }
                else
                {
                    throw new ArgumentException("todo");
                }
            }
        }
    }

    public static class node
    {
        /// <summary>
        /// Base of the builder stages; each stage holds the shared Root rather than a copy of the
        /// settings.
        /// </summary>
        public abstract class Node
        {
            private readonly core.Root _Core;

            protected Node(core.Root core)
            {
                _Core = core;
            }

            /// <summary>
            /// Takes over the previous stage's Root, so settings made on earlier stages reach
            /// Create.
            /// </summary>
            protected Node(node.Node node)
                : this(node._Core)
            {

            }

            /// <summary>
            /// Writes the setting into the shared Root and returns the given next stage; the three
            /// Set helpers differ only in the field they set.
            /// </summary>
            protected N SetScheduler<N>(TaskScheduler scheduler, N node)
                where N : node.Node
            {
                _Core.SetScheduler(scheduler);

                return node;
            }

            protected N SetToken<N>(CancellationToken token, N node)
                where N : node.Node
            {
                _Core.SetToken(token);

                return node;
            }

            protected N SetNode<N>(CancellationNode node, N _node)
                where N : node.Node
            {
                _Core.SetNode(node);

                return _node; ;
            }

            /// <summary>
            /// Builds the queue from whatever the shared Root holds at the moment of the call.
            /// </summary>
            protected AsynchronousQueue<T> DoCreate()
            {
                return _Core.Create();
            }

            protected AsynchronousQueue<T> DoCreate(IEnumerable<T> source)
            {
                return _Core.Create(source);
            }
        }

        /// <summary>
        /// Stage reached after Scheduler; Token or Node must follow before Create becomes
        /// reachable.
        /// </summary>
        public abstract class SchedulerRoot :
            Node,
            section.Token<Final>,
            section.Node<Final>
        {
            protected SchedulerRoot(node.Node node) :
                base(node)
            {

            }

            public SchedulerRoot(core.Root core) :
                base(core)
            {

            }

            public abstract Final Token(CancellationToken token);
            public abstract Final Node(CancellationNode node);
        }

        /// <summary>
        /// Last stage. Its Create calls build from the shared Root, so each call returns a separate
        /// queue with the same settings.
        /// </summary>
        public abstract class Final : 
            Node,
            section.Create
        {
            protected Final(node.Node node) :
                base(node)
            {

            }

            public Final(core.Root core) :
                base(core)
            {

            }

            public abstract AsynchronousQueue<T> Create();
            public abstract AsynchronousQueue<T> Create(IEnumerable<T> source);
        }
    }

    /// <summary>
    /// Concrete stages behind the public abstract ones.
    /// </summary>
    private static class imp
    {
        public class SchedulerRoot :
            node.SchedulerRoot
        {
            public SchedulerRoot(node.Node node) :
                base(node)
            {

            }

            public SchedulerRoot(core.Root core) :
                base(core)
            {

            }

            public override node.Final Token(CancellationToken token)
            {
                // The new Final stage shares this stage's Root, so the token set here is seen by
                // its Create.
                return SetToken(token, new imp.Final(this));
            }

            public override node.Final Node(CancellationNode node)
            {
                return SetNode(node, new imp.Final(this));
            }
        }

        public class Final :
            node.Final
        {
            public Final(node.Node node) :
                base(node)
            {

            }

            public Final(core.Root core) :
                base(core)
            {

            }

            public override AsynchronousQueue<T> Create()
            {
                return DoCreate();
            }

            public override AsynchronousQueue<T> Create(IEnumerable<T> value)
            {
                return DoCreate(value);
            }
        }
    }

    /// <summary>
    /// One interface per builder step, each naming the stage that step returns.
    /// </summary>
    public static class section
    {
        public interface Create
        {
            AsynchronousQueue<T> Create();
            AsynchronousQueue<T> Create(IEnumerable<T> value);
        }

        public interface Node<_Node>
            where _Node : node.Node
        {
            _Node Node(CancellationNode node);
        }

        public interface Scheduler<Node>
            where Node : node.Node
        {
            Node Scheduler(TaskScheduler scheduler);
        }

        public interface Token<Node>
            where Node : node.Node
        {
            Node Token(CancellationToken token);
        }
    }
}
