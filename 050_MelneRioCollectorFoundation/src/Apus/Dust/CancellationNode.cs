/*
 * Tracks cancellation as a tree of reference-counted nodes. A root owns a token source, a branch
 * links its own source to its parent's, and each issued unit holds one count on its node until it
 * is disposed. Cancelling a node cancels its token and drops the node's own initial count. It
 * returns a task that completes once the count reaches zero, that is after every unit is disposed
 * and every branch has seen the cancellation. A cancelled node refuses new units and branches. A
 * fluent builder chooses a root's task scheduler, and extension methods run a job under a freshly
 * issued unit.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Foundation.Apus.Dust
{
    public abstract class CancellationNode
    {
        /// <summary>
        /// Starts the fluent builder with a core that holds the given scheduler; the Scheduler step
        /// on the result can replace it before Create builds a root on whichever scheduler the core
        /// holds by then.
        /// </summary>
        public static node.SchedulerRoot Scheduler(TaskScheduler scheduler)
        {
            return new imp.SchedulerRoot(new core.Root(scheduler));
        }

        public static CancellationNode Create()
        {
            return new Root();
        }

        /// <summary>
        /// The root's token source is linked to the given token, so cancelling that token cancels
        /// the root just as Cancel would.
        /// </summary>
        public static CancellationNode CreateLinked(CancellationToken linkedToken)
        {
            return new Root(linkedToken);
        }
        /// <summary>
        /// In the shown implementations the task completes once every unit and branch holding the
        /// node has released it, and repeated calls return the same task.
        /// </summary>
        public abstract Task Cancel();

        /// <summary>
        /// Each unit holds one count on the node until it is disposed; on a cancelled node the
        /// returned task is already cancelled.
        /// </summary>
        public abstract Task<CancellationUnit> IssueUnit();
        
        /// <summary>
        /// The unit's token fires when either this node or the given token is cancelled; disposing
        /// the unit also disposes that combined source.
        /// </summary>
        public abstract Task<CancellationUnit> IssueLinkedUnit(CancellationToken linkedToken);
        
        /// <summary>
        /// A branch can be cancelled without affecting this node, but cancelling this node also
        /// cancels the branch.
        /// </summary>
        public abstract CancellationNode CreateBranch();

        public abstract bool IsCancellationRequested { get; }

        /// <summary>
        /// Runs the job on the thread pool under a unit of this node, so cancelling the node cancels the job's token;
        /// the task ends when the job does.
        /// </summary>
        public Task Action(Func<CancellationToken, Task> action) =>
            Task.Run(async () =>
            {
                using var unit = await IssueUnit();
                await action(unit.Token);
            });
        
        /// <summary>
        /// Lets units and branches reach a node only through its release hook and its token source.
        /// </summary>
        private interface INode
        {
            void Release();

            CancellationTokenSource TokenSource { get; }
        }

        /// <summary>
        /// Passes on the node's token unchanged and gives back its single count on the first
        /// Dispose; later Dispose calls do nothing.
        /// </summary>
        private class Unit : CancellationUnit
        {
            private readonly INode _Node;
            private readonly CancellationToken _Token;
            private bool _Disposed;

            public Unit(INode node, CancellationToken token)
            {
                _Node = node;
                _Token = token;
            }

            public override CancellationToken Token
            {
                get
                {
                    _ = _Disposed;
                    return _Token;
                }
            }

            public override void Dispose()
            {
                if (!_Disposed)
                {
                    _Node.Release();
                    _Disposed = true;
                }
            }
        }

        /// <summary>
        /// Unlike Unit, owns a source that combines the node's token with a caller token, so
        /// cancelling the caller token affects only this unit.
        /// </summary>
        private class LinkedUnit : CancellationUnit
        {
            private readonly INode _Node;

            private readonly CancellationTokenSource _linkedSource;

            private bool _Disposed;

            public LinkedUnit(INode node, CancellationToken mainToken, CancellationToken linkedToken)
            {
                _Node = node;
                _linkedSource = CancellationTokenSource.CreateLinkedTokenSource(mainToken, linkedToken);
            }

            public override CancellationToken Token
            {
                get
                {
                    _ = _Disposed;
                    return _linkedSource.Token;
                }
            }

            public override void Dispose()
            {
                if (!_Disposed)
                {
                    _Node.Release();
                    _linkedSource.Dispose();
                    _Disposed = true;
                }
            }
        }

        /// <summary>
        /// _Count starts at 1 for the node's own hold, which is dropped when the node sees
        /// cancellation, and each unit and branch adds one. When it reaches 0, CleanUp runs and the
        /// task returned by Cancel completes. Cancel and the issue methods take _Guard, so the
        /// cancelled check and the increment happen as one step with respect to Cancel.
        /// </summary>
        private abstract class Node : CancellationNode, INode
        {
            protected readonly TaskScheduler _Scheduler;
            protected readonly CancellationTokenSource _TokenSource;
            protected bool _Cancelled;
            
            protected  readonly TaskCompletionSource<object> _CompletionSource = new TaskCompletionSource<object>();
            protected int _Count = 1;
            protected readonly object _Guard = new object();

            protected Node()
            {
                _TokenSource = new CancellationTokenSource();
            }

            /// <summary>
            /// The chained constructors first create a plain source, which this line replaces with
            /// one linked to the given token.
            /// </summary>
            protected Node(TaskScheduler scheduler, CancellationToken linkedToken) : this(scheduler)
            {
                _TokenSource = CancellationTokenSource.CreateLinkedTokenSource(linkedToken);
            }

            protected Node(TaskScheduler scheduler) : this()
            {
                _Scheduler = scheduler;
            }

            /// <summary>
            /// Example: a root with two open units has _Count 3; cancelling drops it to 2, and
            /// disposing both units brings it to 0, which cleans up and completes the Cancel task.
            /// </summary>
            protected void Decrement()
            {
                if (Interlocked.Decrement(ref _Count) != 0)
                {
                    return;
                }

                lock (_Guard)
                {
                    CleanUp();
                    _CompletionSource.SetResult(new object());
                }
            }

            public void Release()
            {
                Decrement();
            }

            public override Task Cancel()
            {
                lock (_Guard)
                {
                    if (!_Cancelled)
                    {
                        // For a root, the registered callback runs here synchronously, so its
                        // Decrement re-enters _Guard on the same thread, which the lock allows;
                        // the flag keeps repeated calls from cancelling twice.
                        _TokenSource.Cancel();
                    }
                    _Cancelled = true;
                }

                return _CompletionSource.Task;
            }

            public override Task<CancellationUnit> IssueUnit()
            {
                lock (_Guard)
                {
                    if (_Cancelled)
                    {
                        // A token that is already cancelled makes the returned task cancelled, so
                        // awaiting it throws TaskCanceledException.
                        return Task.FromCanceled<CancellationUnit>(new CancellationToken(true));
                    }

                    // The increment happens under the same lock as the check, so Cancel cannot
                    // record cancellation between the two.
                    Interlocked.Increment(ref _Count);
                    return Task.FromResult<CancellationUnit>(new Unit(this, TokenSource.Token));
                }
            }

            public override Task<CancellationUnit> IssueLinkedUnit(CancellationToken linkedToken)
            {
                lock (_Guard)
                {
                    if (_Cancelled)
                    {
                        return Task.FromCanceled<CancellationUnit>(new CancellationToken(true));
                    }

                    Interlocked.Increment(ref _Count);
                    return Task.FromResult<CancellationUnit>(new LinkedUnit(this, TokenSource.Token, linkedToken));
                }
            }

            /// <summary>
            /// The branch holds one count on this node and gives it back when the branch sees
            /// cancellation from either side, not when its own units are disposed; it inherits this
            /// node's scheduler.
            /// </summary>
            public override CancellationNode CreateBranch()
            {
                lock (_Guard)
                {
                    if (_Cancelled)
                    {
                        // A cancelled node yields a Cancelled node, which refuses units and
                        // branches, instead of a live branch.
                        return new Cancelled();
                    }

                    Interlocked.Increment(ref _Count);
                    return new Branch(this, _Scheduler);
                }
            }

            /// <summary>
            /// Set by Cancel, by a root's token callback or by a branch's continuation, and read
            /// without the lock.
            /// </summary>
            public override bool IsCancellationRequested => _Cancelled;

            public abstract CancellationTokenSource TokenSource { get; }

            protected abstract void CleanUp();
        }
        
        private class Root : Node
        {
            private readonly CancellationTokenRegistration _CancellationRegistration;

            public Root() : this(TaskScheduler.Default, CancellationToken.None) { }

            public Root(TaskScheduler scheduler) : this(scheduler, CancellationToken.None) { }

            public Root(CancellationToken linkedToken) : this(TaskScheduler.Default, linkedToken) { }

            public Root(TaskScheduler scheduler, CancellationToken linkedToken) : base(scheduler, linkedToken)
            {
                // The callback fires whether the root is cancelled through Cancel or through the
                // linked token, and it drops the root's own count; the registration is kept so
                // that CleanUp can remove it before the source is disposed.
                _CancellationRegistration = _TokenSource.Token.Register(() =>
                {
                    _Cancelled = true;
                    Decrement();
                });
            }

            protected override void CleanUp()
            {
                _CancellationRegistration.Dispose();
                _TokenSource.Dispose();
            }

            public override CancellationTokenSource TokenSource => _TokenSource;
        }

        private class Branch : Node
        {
            private readonly INode _Parent;
            private CancellationTokenSource _Linked;

            public Branch(INode parent) : this(parent, TaskScheduler.Default) { }

            public Branch(INode parent, TaskScheduler scheduler) : base(scheduler)
            {
                _Parent = parent;

                bool unlinked = true;
                try
                {
                    // Units issued by the branch take their token from this linked source, so they
                    // see cancellation of the parent as well as of the branch itself.
                    _Linked = CancellationTokenSource.CreateLinkedTokenSource(parent.TokenSource.Token, _TokenSource.Token);

                    // An infinite delay bound to the linked token ends only through cancellation.
                    // Its continuation runs on the node's scheduler, marks the branch cancelled,
                    // returns the count that CreateBranch took on the parent and drops the
                    // branch's own count.
                    Task.Delay(Timeout.InfiniteTimeSpan, _Linked.Token).ContinueWith(d =>
                    {
                        lock (_Guard)
                        {
                            _Cancelled = true;
                        }
                        _Parent.Release();
                        Decrement();
                    }, CancellationToken.None,TaskContinuationOptions.None, _Scheduler);
                }
                catch
                {
                    unlinked = false;
                }
                
                // If linking or scheduling threw, for example because the parent's source was
                // already disposed, the branch is built as cancelled: both sources are disposed,
                // the parent's count is returned at once and the branch's own count is set to
                // zero.
                if (!unlinked)
                {
                    _Linked?.Dispose();
                    _TokenSource?.Dispose();
                    _Count = 0;
                    _Parent.Release();
                    _Cancelled = true;
                }
            }

            /// <summary>
            /// Reached from Decrement when the count hits zero, which for a live branch happens
            /// during or after its delay continuation.
            /// </summary>
            protected override void CleanUp()
            {
                _TokenSource.Dispose();
                _Linked.Dispose();
            }

            public override CancellationTokenSource TokenSource => _Linked;
        }

        /// <summary>
        /// A node that behaves as already cancelled and finished: Cancel completes at once, and
        /// every request for a unit or a branch is refused.
        /// </summary>
        private class Cancelled : CancellationNode
        {
            public override Task Cancel()
            {
                return Task.CompletedTask;
            }

            public override Task<CancellationUnit> IssueUnit()
            {
                return Task.FromCanceled<CancellationUnit>(new CancellationToken(true));
            }

            public override Task<CancellationUnit> IssueLinkedUnit(CancellationToken _)
            {
                return IssueUnit();
            }

            public override CancellationNode CreateBranch()
            {
                return new Cancelled();
            }

            public override bool IsCancellationRequested => true;
        }

        /// <summary>
        /// Mutable holder of the scheduler shared by all builder steps; a null scheduler makes
        /// Create fall back to a root on the default scheduler.
        /// </summary>
        public static class core
        {
            public class Root
            {
                private TaskScheduler _Scheduler;

                public Root(TaskScheduler scheduler)
                {
                    _Scheduler = scheduler;
                }

                public Root() {}

                public void SetScheduler(TaskScheduler scheduler)
                {
                    _Scheduler = scheduler;
                }

                public CancellationNode Create()
                {
                    if (_Scheduler != null)
                    {
                        return new CancellationNode.Root(_Scheduler);
                    }
                    
                    return new CancellationNode.Root();
                }
            }
        }

        /// <summary>
        /// Builder steps share one core.Root, because the copy constructor passes the same core
        /// along, so a scheduler set at one step is seen by Create at the next.
        /// </summary>
        public static class node
        {
            public abstract class Node
            {
                private readonly core.Root _Core;

                protected Node(core.Root core)
                {
                    _Core = core;
                }

                protected Node(Node node) : this(node._Core) { }

                /// <summary>
                /// Mutates the shared core and returns the given next step, which already shares
                /// that core.
                /// </summary>
                protected N SetScheduler<N>(TaskScheduler scheduler, N node) where N : Node
                {
                    _Core.SetScheduler(scheduler);
                    return node;
                }

                protected CancellationNode DoCreate()
                {
                    return _Core.Create();
                }
            }

            public abstract class SchedulerRoot : Node, section.Scheduler<Final>
            {
                public SchedulerRoot(core.Root core) : base(core) { }

                public abstract Final Scheduler(TaskScheduler scheduler);
            }

            public abstract class Final : Node, section.Create
            {
                protected Final(Node node) : base(node) { }

                public abstract CancellationNode Create();
            }
        }


        /// <summary>
        /// Interfaces naming each builder step, so a chain allows Scheduler first and then Create.
        /// </summary>
        public static class section
        {
            public interface Scheduler<Node> where Node : node.Node
            {
                Node Scheduler(TaskScheduler scheduler);
            }

            public interface Create
            {
                CancellationNode Create();
            }
        }

        private static class imp
        {
            public class SchedulerRoot : node.SchedulerRoot
            {
                public SchedulerRoot(core.Root core) : base(core) { }

                /// <summary>
                /// Example: CancellationNode.Scheduler(a).Scheduler(b).Create() seeds the core with
                /// a, overwrites it with b here, and Create then builds a root on b.
                /// </summary>
                public override node.Final Scheduler(TaskScheduler scheduler)
                {
                    return SetScheduler(scheduler, new Final(this));
                }
            }

            public class Final : node.Final
            {
                public Final(node.Node node) : base(node) { }

                public override CancellationNode Create()
                {
                    return DoCreate();
                }
            }
        }
    }

    public static class CancellationNodeExtension
    {
        /// <summary>
        /// Awaits a unit, runs the job with its token and disposes the unit when the job ends, even
        /// if the job throws; on a cancelled node the first await throws and the job never runs.
        /// </summary>
        public static async Task Action(this CancellationNode source, Func<CancellationToken, Task> action)
        {
            using (CancellationUnit Unit = await source.IssueUnit())
            {
                await action(Unit.Token);
            }
        }

        /// <summary>
        /// Same pattern as Action; the unit stays held until the function's result is available.
        /// </summary>
        public static async Task<T> Function<T>(this CancellationNode source, Func<CancellationToken, Task<T>> function)
        {
            using (CancellationUnit Unit = await source.IssueUnit())
            {
                return await function(Unit.Token);
            }
        }

        /// <summary>
        /// Runs the job on the given scheduler once the unit is issued; a refused unit becomes an
        /// OperationCanceledException inside the async lambda, which leaves the unwrapped task
        /// cancelled rather than faulted.
        /// </summary>
        public static Task Action(this CancellationNode node, TaskScheduler scheduler, Func<CancellationToken, Task> action)
        {
            return
            node.IssueUnit()
            .ContinueWith(
                async issue =>
                {
                    // Checking IsCanceled first keeps issue.Result from throwing an
                    // AggregateException when the unit was refused.
                    if (!issue.IsCanceled)
                    {
                        using (CancellationUnit Unit = issue.Result)
                        {
                            await action(Unit.Token);
                        }
                    }
                    else
                    {
                        throw new OperationCanceledException();
                    }
                }, CancellationToken.None, TaskContinuationOptions.None, scheduler).Unwrap();
        }

        /// <summary>
        /// Same as the scheduler overload of Action, except that the function's result is passed
        /// through Unwrap to the returned task.
        /// </summary>
        public static Task<T> Function<T>(this CancellationNode node, TaskScheduler scheduler, Func<CancellationToken, Task<T>> function)
        {
            return
            node.IssueUnit()
            .ContinueWith(
                async issue =>
                {
                    if (!issue.IsCanceled)
                    {
                        using (CancellationUnit Unit = issue.Result)
                        {
                            return await function(Unit.Token);
                        }
                    }
                    else
                    {
                        throw new OperationCanceledException();
                    }
                }, CancellationToken.None, TaskContinuationOptions.None, scheduler).Unwrap();
        }
    }
}
