/*
 * Provides two asynchronous handoff primitives built on TaskCompletionSource.
 * CancellablePromise<T> wraps one completion source whose task is canceled when a
 * CancellationToken, or the token of a unit issued by a CancellationNode, fires; every completing
 * call then releases that cancellation hook. Instances come from the FromToken/FromNode factories
 * or from a fluent chain (Scheduler, Options, State, then Token or Node, then Create) whose steps
 * all write into one shared core.Root. Outlet<T> pairs values queued by Provide with waiters
 * queued by Require in first-in order, and uses two semaphores to limit how many Require calls run
 * the matching pass at once.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Foundation.Apus.Dust
{
    /// <summary>
    /// Owns one TaskCompletionSource exposed through Task. Every constructor is private, so the
    /// only subclasses are the nested TokenCancellable and NodeCancellable, and callers get
    /// instances only through the static factories or the builder chain.
    /// </summary>
    public abstract class CancellablePromise<T>
    {
        /// <summary>
        /// Each base constructor creates the completion source with the TaskCompletionSource
        /// overload that takes the same arguments.
        /// </summary>
        private CancellablePromise()
        {
            _Source = new TaskCompletionSource<T>();
        }

        private CancellablePromise(object state)
        {
            _Source = new TaskCompletionSource<T>(state);
        }

        private CancellablePromise(TaskCreationOptions options)
        {
            _Source = new TaskCompletionSource<T>(options);
        }

        private CancellablePromise(object state, TaskCreationOptions options)
        {
            _Source = new TaskCompletionSource<T>(state, options);
        }

        /// <summary>
        /// Chains to the matching constructor to create the source, then records the scheduler; the
        /// other scheduler overloads below follow the same pattern.
        /// </summary>
        private CancellablePromise(TaskScheduler scheduler) : this()
        {
            _Scheduler = scheduler;
        }

        private CancellablePromise(object state, TaskScheduler scheduler) : this(state)
        {
            _Scheduler = scheduler;
        }

        private CancellablePromise(TaskCreationOptions options, TaskScheduler scheduler) : this(options)
        {
            _Scheduler = scheduler;
        }

        private CancellablePromise(object state, TaskCreationOptions options, TaskScheduler scheduler) : this(state, options)
        {
            _Scheduler = scheduler;
        }

        /// <summary>
        /// Null when the promise was built through an overload without a scheduler.
        /// </summary>
        protected readonly TaskScheduler          _Scheduler;
        /// <summary>
        /// Shared by both subclasses: their cancellation callbacks and the Set and Cancel methods
        /// below all complete this one source, so whichever call arrives first decides the task's
        /// outcome.
        /// </summary>
        protected readonly TaskCompletionSource<T> _Source;

        /// <summary>
        /// Called in the finally block of every completing method, whether or not the completion
        /// succeeded, to release the cancellation hook the subclass registered; subclasses reset
        /// their fields, so a second call only disposes default values.
        /// </summary>
        protected abstract void Dismiss();

        /// <summary>
        /// Each subclass assigns this once in its constructor, after cancellation is wired, so the
        /// task may already be canceled when the constructor returns.
        /// </summary>
        public abstract Task<T> Task { get; }

        /// <summary>
        /// Each overload forwards to the TokenCancellable constructor with the same arguments; see
        /// TokenCancellable.Create for how an already-canceled token is handled.
        /// </summary>
        public static CancellablePromise<T> FromToken(object state, TaskCreationOptions options, TaskScheduler scheduler, CancellationToken token) => new TokenCancellable(state, options, scheduler, token);
        public static CancellablePromise<T> FromToken(TaskCreationOptions options, TaskScheduler scheduler, CancellationToken token) => new TokenCancellable(options, scheduler, token);
        public static CancellablePromise<T> FromToken(object state, TaskScheduler scheduler, CancellationToken token) => new TokenCancellable(state, scheduler, token);
        public static CancellablePromise<T> FromToken(TaskScheduler scheduler, CancellationToken token) => new TokenCancellable(scheduler, token);
        public static CancellablePromise<T> FromToken(CancellationToken token) => new TokenCancellable(token);

        /// <summary>
        /// Same as FromToken, except that the token comes from a unit issued by the node.
        /// </summary>
        public static CancellablePromise<T> FromNode(object state, TaskCreationOptions options, TaskScheduler scheduler, CancellationNode node) => new NodeCancellable(state, options, scheduler, node);
        public static CancellablePromise<T> FromNode(TaskCreationOptions options, TaskScheduler scheduler, CancellationNode node) => new NodeCancellable(options, scheduler, node);
        public static CancellablePromise<T> FromNode(object state, TaskScheduler scheduler, CancellationNode node) => new NodeCancellable(state, scheduler, node);
        public static CancellablePromise<T> FromNode(TaskScheduler scheduler, CancellationNode node) => new NodeCancellable(scheduler, node);
        public static CancellablePromise<T> FromNode(CancellationNode node) => new NodeCancellable(node);

        /// <summary>
        /// Builder entry points: each creates a fresh core.Root seeded with one setting and wraps
        /// it in the step type that offers only the settings not yet given, while Token and Node go
        /// straight to Final. For example, Scheduler(s).State(x).Options(o).Token(t).Create()
        /// yields TokenCancellable(x, o, s, t).
        /// </summary>
        public static node.SchedulerRoot Scheduler(TaskScheduler scheduler) => new imp.SchedulerRoot(new core.Root(scheduler));
        public static node.OptionsRoot   Options(TaskCreationOptions options) => new imp.OptionsRoot(new core.Root(options));
        public static node.StateRoot     State(object state) => new imp.StateRoot(new core.Root(state));
        public static node.Final         Token(CancellationToken token) => new imp.Final(new core.Root(token));
        public static node.Final         Node(CancellationNode node) => new imp.Final(new core.Root(node));

        /// <summary>
        /// SetResult throws if the task is already complete, for example after the token canceled
        /// it; Dismiss still runs through finally, so the registration is released on success and
        /// on failure.
        /// </summary>
        public void Set(T value)
        {
            try
            {
                _Source.SetResult(value);
            }

            finally
            {
                Dismiss();
            }
        }

        /// <summary>
        /// Returns false when the task was already completed or canceled. Dismiss runs either way,
        /// so after any TrySet call the token can no longer reach this promise.
        /// </summary>
        public bool TrySet(T value)
        {
            try
            {
                return _Source.TrySetResult(value);
            }

            finally
            {
                Dismiss();
            }
        }

        /// <summary>
        /// Cancels the task directly and throws if it is already complete; the hook is released
        /// afterwards in either case.
        /// </summary>
        public void Cancel()
        {
            try
            {
                _Source.SetCanceled();
            }

            finally
            {
                Dismiss();
            }
        }

        /// <summary>
        /// Non-throwing cancel; the result tells whether this call was the one that completed the
        /// task.
        /// </summary>
        public bool TryCancel()
        {
            try
            {
                return _Source.TrySetCanceled();
            }

            finally
            {
                Dismiss();
            }
        }

        /// <summary>
        /// Like TryCancel, but the canceled task records the given token, which awaiters then see
        /// on the OperationCanceledException.
        /// </summary>
        public bool TryCancel(CancellationToken token)
        {
            try
            {
                return _Source.TrySetCanceled(token);
            }

            finally
            {
                Dismiss();
            }
        }

        /// <summary>
        /// Promise tied to a CancellationToken: a registration cancels the source when the token
        /// fires, and Dismiss disposes it once the promise is completed through the methods above.
        /// </summary>
        private class TokenCancellable : CancellablePromise<T>
        {
            /// <summary>
            /// Stays default when the token was already canceled or registration threw; disposing a
            /// default registration does nothing.
            /// </summary>
            private CancellationTokenRegistration _CancellationRegistration;

            public TokenCancellable(object state, TaskCreationOptions options, TaskScheduler scheduler, CancellationToken token) : base(state, options, scheduler)
            {
                Task = Create(token);
            }

            public TokenCancellable(TaskCreationOptions options, TaskScheduler scheduler, CancellationToken token) : base(options, scheduler)
            {
                Task = Create(token);
            }

            public TokenCancellable(object state, TaskScheduler scheduler, CancellationToken token) : base(state, scheduler)
            {
                Task = Create(token);
            }

            public TokenCancellable(TaskScheduler scheduler, CancellationToken token) : base(scheduler)
            {
                Task = Create(token);
            }

            public TokenCancellable(object state, TaskCreationOptions options, CancellationToken token) : base(state, options)
            {
                Task = Create(token);
            }

            public TokenCancellable(TaskCreationOptions options, CancellationToken token) : base(options)
            {
                Task = Create(token);
            }

            public TokenCancellable(object state, CancellationToken token) : base(state)
            {
                Task = Create(token);
            }

            /// <summary>
            /// Uses the parameterless base constructor, so the source has no state or options and
            /// _Scheduler stays null.
            /// </summary>
            public TokenCancellable(CancellationToken token)
            {
                Task = Create(token);
            }

            /// <summary>
            /// Runs inside every constructor, so cancellation is wired before the task is published
            /// through Task.
            /// </summary>
            private Task<T> Create(CancellationToken token)
            {
                try
                {
                    // An already-canceled token cancels the task at once and no registration is
                    // made.
                    if (!token.IsCancellationRequested)
                    {
                        // The callback uses TrySetCanceled, so a token that fires after Set or
                        // Cancel changes nothing.
                        _CancellationRegistration = token.Register(() => _Source.TrySetCanceled());
                    }

                    else
                    {
                        _Source.TrySetCanceled();
                    }
                }

                catch
                {
                    // Any exception while checking or registering leaves the promise canceled
                    // instead of pending with no cancellation hook.
                    _Source.TrySetCanceled();
                }

                return _Source.Task;
            }

            public override Task<T> Task { get; }

            /// <summary>
            /// Disposing the registration detaches the callback. The field is reset in finally, so
            /// a later Dismiss, for example from a second TrySet, disposes only a default value.
            /// </summary>
            protected override void Dismiss()
            {
                try
                {
                    _CancellationRegistration.Dispose();
                }

                finally
                {
                    _CancellationRegistration = default;
                }
            }
        }

        /// <summary>
        /// Promise tied to a CancellationNode: it takes a unit from the node, registers on that
        /// unit's token, and disposes both the registration and the unit in Dismiss.
        /// </summary>
        private class NodeCancellable : CancellablePromise<T>
        {
            /// <summary>
            /// Null when the node was already canceled or issuing failed; Dismiss uses a
            /// null-conditional call for that case.
            /// </summary>
            private CancellationUnit _CancellationUnit;
            private CancellationTokenRegistration _CancellationRegistration;

            public NodeCancellable(object state, TaskCreationOptions options, TaskScheduler scheduler, CancellationNode node) : base(state, options, scheduler)
            {
                Task = Create(node);
            }

            public NodeCancellable(TaskCreationOptions options, TaskScheduler scheduler, CancellationNode node) : base(options, scheduler)
            {
                Task = Create(node);
            }

            public NodeCancellable(object state, TaskScheduler scheduler, CancellationNode node) : base(state, scheduler)
            {
                Task = Create(node);
            }

            public NodeCancellable(TaskScheduler scheduler, CancellationNode node) : base(scheduler)
            {
                Task = Create(node);
            }

            public NodeCancellable(object state, TaskCreationOptions options, CancellationNode node) : base(state, options)
            {
                Task = Create(node);
            }

            public NodeCancellable(TaskCreationOptions options, CancellationNode node) : base(options)
            {
                Task = Create(node);
            }

            public NodeCancellable(object state, CancellationNode node) : base(state)
            {
                Task = Create(node);
            }

            public NodeCancellable(CancellationNode node)
            {
                Task = Create(node);
            }

            /// <summary>
            /// Runs inside every constructor, so the unit and registration exist before the task is
            /// published.
            /// </summary>
            private Task<T> Create(CancellationNode node)
            {

                try
                {
                    // An already-canceled node cancels the task immediately, and no unit is
                    // issued.
                    if (!node.IsCancellationRequested)
                    {
                        // The unit is read synchronously through Result, so the constructor does
                        // not return until IssueUnit has produced it; any exception here goes to
                        // the catch below.
                        _CancellationUnit       = node.IssueUnit().Result;
                        // Registration targets the unit's token, which is why Dismiss disposes the
                        // registration and the unit separately.
                        _CancellationRegistration = _CancellationUnit.Token.Register(() => _Source.TrySetCanceled());
                    }

                    else
                    {
                        _Source.TrySetCanceled();
                    }
                }

                catch
                {
                    // Any failure leaves the promise canceled. If the unit was issued but
                    // registration failed, the unit stays in _CancellationUnit for Dismiss to
                    // dispose.
                    _Source.TrySetCanceled();
                }

                return _Source.Task;
            }

            public override Task<T> Task { get; }

            protected override void Dismiss()
            {
                try
                {
                    // The registration is disposed before the unit, so the callback is detached
                    // before the unit it listens to is released.
                    _CancellationRegistration.Dispose();
                    _CancellationUnit?.Dispose();
                }

                finally
                {
                    // Both fields are cleared even if a Dispose call throws, so a repeated Dismiss
                    // does not dispose them again.
                    _CancellationRegistration = default;
                    _CancellationUnit        = default;
                }
            }
        }

        /// <summary>
        /// Holds the state object behind the builder steps.
        /// </summary>
        public static class core
        {
            /// <summary>
            /// Mutable settings bag shared by every step of one builder chain; each constructor
            /// seeds one setting and the Set methods fill in the rest.
            /// </summary>
            public class Root
            {                
                public Root(TaskScheduler scheduler)
                {
                    _Scheduler = scheduler;
                }

                public Root(TaskCreationOptions options)
                {
                    _Options = options;
                }

                public Root(object state)
                {
                    _State = state;
                }

                public Root(CancellationToken token)
                {
                    _Token = token;
                }

                public Root(CancellationNode node)
                {
                    _Node = node;
                }

                /// <summary>
                /// Setters overwrite without checks. The step types offer each setting once per
                /// chain, but a step object that is kept and called again writes into the same root
                /// and replaces the earlier value.
                /// </summary>
                public void SetScheduler(TaskScheduler scheduler) => _Scheduler = scheduler;
                public void SetOptions(TaskCreationOptions options) => _Options = options;
                public void SetState(object state) => _State = state;
                public void SetToken(CancellationToken token) => _Token = token;
                public void SetNode(CancellationNode node) => _Node = node;

                /// <summary>
                /// Reads the settings at call time, so calling Create twice gives two independent
                /// promises with identical settings.
                /// </summary>
                public CancellablePromise<T> Create()
                {
                    // A token takes precedence: if both a token and a node are set, only the token
                    // is used. The nested checks then choose among eight TokenCancellable
                    // constructors depending on which of scheduler, state and options are present.
                    if (_Token != null)
                    {
                        if (_Scheduler is null)
                        {
                            if (_State is null)
                            {
                                // Example: with no scheduler and no state, Options(o).Token(t)
                                // gives TokenCancellable(o, t), while Token(t) alone gives
                                // TokenCancellable(t).
                                return  !_Options.HasValue
                                        ?                       new TokenCancellable(_Token.Value)
                                        :                       new TokenCancellable(_Options.Value, _Token.Value);
                            }

                            return  !_Options.HasValue
                                    ?               new TokenCancellable(_State, _Token.Value)
                                    :               new TokenCancellable(_State, _Options.Value, _Token.Value);
                        }

                        if (_State is null)
                        {
                            return  !_Options.HasValue
                                    ?               new TokenCancellable(_Scheduler, _Token.Value)
                                    :               new TokenCancellable(_Options.Value, _Scheduler, _Token.Value);
                        }

                        return  !_Options.HasValue
                                ?               new TokenCancellable(_State, _Scheduler, _Token.Value)
                                :               new TokenCancellable(_State, _Options.Value, _Scheduler, _Token.Value);
                    }

                    // Same selection as the token branch, producing NodeCancellable instead.
                    if (_Node != null)
                    {
                        if (_Scheduler is null)
                        {
                            if (_State is null)
                            {
                                return  !_Options.HasValue
                                        ?                       new NodeCancellable(_Node)
                                        :                       new NodeCancellable(_Options.Value, _Node);
                            }

                            return  !_Options.HasValue
                                    ?               new NodeCancellable(_State, _Node)
                                    :               new NodeCancellable(_State, _Options.Value, _Node);
                        }

                        if (_State is null)
                        {
                            return  !_Options.HasValue
                                    ?               new NodeCancellable(_Scheduler, _Node)
                                    :               new NodeCancellable(_Options.Value, _Scheduler, _Node);
                        }

                        return  !_Options.HasValue
                                ?               new NodeCancellable(_State, _Scheduler, _Node)
                                :               new NodeCancellable(_State, _Options.Value, _Scheduler, _Node);
                    }

                    // Reached when neither a token nor a non-null node was set, for example when a
                    // chain ended with Node(null).
                    throw new System.ArgumentException("todo");
                }

                /// <summary>
                /// Builds the promise and completes it with value right away. TrySet is used, so a
                /// token or node that was already canceled keeps the task canceled instead of
                /// throwing, and Dismiss has released the registration before the instance is
                /// returned.
                /// </summary>
                public CancellablePromise<T> Create(T value)
                {
                    var instance = Create();

                    instance.TrySet(value);

                    return instance;
                }

                private TaskScheduler          _Scheduler;
                /// <summary>
                /// _Options and _Token are nullable so Create can tell an unset value apart from
                /// TaskCreationOptions.None or CancellationToken.None.
                /// </summary>
                private   TaskCreationOptions? _Options;
                private object                 _State;
                private   CancellationToken?   _Token;
                private CancellationNode       _Node;
            }
        }

        // Public namespace methods:

        public static class node
        {
            /// <summary>
            /// Base of every builder step. A step holds only the shared core.Root, and each
            /// transition passes that reference on, so the whole chain configures one root.
            /// </summary>
            public abstract class Node
            {
                protected Node(core.Root core)
                {
                    _Core = core;
                }

                /// <summary>
                /// Copies the predecessor's root reference rather than its settings, which is what
                /// makes every step of a chain share state.
                /// </summary>
                protected Node(node.Node node) : this(node._Core)
                {

                }

                /// <summary>
                /// Each helper writes one setting into the shared root and returns the next step it
                /// was given, so each derived step stays a one-liner.
                /// </summary>
                protected N SetScheduler<N>(TaskScheduler scheduler, N node) where N : node.Node { _Core.SetScheduler(scheduler); return node; }
                protected N SetOptions<N>(TaskCreationOptions options, N node) where N : node.Node { _Core.SetOptions(options); return node; }
                protected N SetState<N>(object state, N node) where N : node.Node { _Core.SetState(state); return node; }
                protected N SetToken<N>(CancellationToken token, N node) where N : node.Node { _Core.SetToken(token); return node; }
                /// <summary>
                /// Here _node is the next step to return, and node is the cancellation node being
                /// stored.
                /// </summary>
                protected N SetNode<N>(CancellationNode node, N _node) where N : node.Node { _Core.SetNode(node); return _node; }

                /// <summary>
                /// Only Final calls these, so creation always happens after Token or Node has run.
                /// </summary>
                protected CancellablePromise<T> DoCreate() => _Core.Create();
                protected CancellablePromise<T> DoCreate(T value) => _Core.Create(value);

                private readonly core.Root _Core;
            }

            /// <summary>
            /// Step after Scheduler. The return types encode what remains: State leads to
            /// OptionsNode, where only options are left, and Options leads to StateNode, where only
            /// state is left.
            /// </summary>
            public abstract class SchedulerRoot : Node, section.State<OptionsNode>, section.Options<    StateNode>, section.Token<Final>, section.Node<Final>
            {
                public      abstract OptionsNode             State(object state);
                public      abstract     StateNode           Options(TaskCreationOptions options);

                public      abstract  Final               Token(CancellationToken token);
                public      abstract  Final               Node(CancellationNode node);


                protected SchedulerRoot(node.Node node) : base(node)
                {

                }

                public SchedulerRoot(core.Root core) : base(core)
                {

                }
            }

            /// <summary>
            /// Step after Options. Scheduler leads to StateNode, but State jumps to From, after
            /// which only Token or Node can follow, so in that order no scheduler can be added.
            /// </summary>
            public abstract class OptionsRoot : Node, section.Scheduler<StateNode>, section.State<From>, section.Token<Final>, section.Node<Final>
            {
                public      abstract StateNode               Scheduler(TaskScheduler scheduler);
                public      abstract       From              State(object state);

                public      abstract      Final              Token(CancellationToken token);
                public      abstract      Final              Node(CancellationNode node);


                protected OptionsRoot(node.Node node) : base(node)
                {

                }

                protected OptionsRoot(core.Root core) : base(core)
                {

                }
            }

            /// <summary>
            /// Step after State. Scheduler leads to OptionsNode, while Options jumps to From, so
            /// choosing options second rules out a scheduler.
            /// </summary>
            public abstract class StateRoot : Node, section.Scheduler<OptionsNode>, section.Options<From>, section.Token<Final>, section.Node<Final>
            {
                public      abstract OptionsNode            Scheduler(TaskScheduler scheduler);
                public      abstract       From             Options(TaskCreationOptions options);

                public      abstract      Final             Token(CancellationToken token);
                public      abstract      Final             Node(CancellationNode node);


                protected StateRoot(node.Node node) : base(node)
                {

                }

                protected StateRoot(core.Root core) : base(core)
                {

                }
            }

            /// <summary>
            /// Reached once scheduler and state are both set, from SchedulerRoot.State or
            /// StateRoot.Scheduler.
            /// </summary>
            public abstract class OptionsNode : Node, section.Options<From>, section.Token<Final>, section.Node<Final>
            {
                public      abstract From                    Options(TaskCreationOptions options);
                public      abstract      Final              Token(CancellationToken token);
                public      abstract      Final              Node(CancellationNode node);

                protected OptionsNode(node.Node node) : base(node)
                {

                }
            }

            /// <summary>
            /// Reached once scheduler and options are both set, from SchedulerRoot.Options or
            /// OptionsRoot.Scheduler.
            /// </summary>
            public abstract class StateNode : Node, section.State<From>, section.Token<Final>, section.Node<Final>
            {
                public      abstract From                    State(object state);
                public      abstract      Final              Token(CancellationToken token);
                public      abstract      Final              Node(CancellationNode node);

                protected StateNode(node.Node node) : base(node)
                {

                }
            }

            /// <summary>
            /// Last optional step: only the cancellation source remains to choose.
            /// </summary>
            public abstract class From : Node, section.Token<Final>, section.Node<Final>
            {
                public      abstract      Final              Token(CancellationToken token);
                public      abstract      Final              Node(CancellationNode node);

                protected From(node.Node node) : base(node)
                {

                }

                protected From(core.Root core) : base(core)
                {

                }
            }

            /// <summary>
            /// Terminal step and the only one exposing Create, so a promise can be built only after
            /// Token or Node.
            /// </summary>
            public abstract class Final : Node, section.Create
            {
                public      abstract CancellablePromise<T>   Create();
                public      abstract CancellablePromise<T>   Create(T value);

                protected Final(node.Node node) : base(node)
                {

                }

                protected Final(core.Root core) : base(core)
                {

                }
            }
        }

        // Private namespace sections:

        private static class section
        {
            /// <summary>
            /// Capability interfaces implemented by the step types; each type parameter names the
            /// step its method returns.
            /// </summary>
            public interface Create
            {
                CancellablePromise<T> Create();
                CancellablePromise<T> Create(T value);
            }

            public interface Node<_Node> where _Node : node.Node
            {
                _Node Node(CancellationNode node);
            }

            public interface Options<Node> where Node : node.Node
            {
                Node Options(TaskCreationOptions options);
            }

            public interface Scheduler<Node> where Node : node.Node
            {
                Node Scheduler(TaskScheduler scheduler);
            }

            public interface State<Node> where Node : node.Node
            {
                Node State(object state);
            }

            public interface Token<Node> where Node : node.Node
            {
                Node Token(CancellationToken token);
            }
        }

        /// <summary>
        /// Concrete steps: each setter creates the next step from this, which shares the root, and
        /// stores the value through the base helpers.
        /// </summary>
        private static class imp
        {
            public class SchedulerRoot : node.SchedulerRoot
            {
                public SchedulerRoot(node.Node node) : base(node)
                {

                }

                public SchedulerRoot(core.Root core) : base(core)
                {

                }


                /// <summary>
                /// The next step is constructed before SetState runs, but because both share one
                /// root, the order makes no difference.
                /// </summary>
                public      override node.OptionsNode   State(object state) => SetState(state, new     OptionsNode(this));
                public      override node.StateNode   Options(TaskCreationOptions options) => SetOptions(options, new  StateNode(this));

                public      override node.Final       Token(CancellationToken token) => SetToken(token, new Final(this));
                public      override node.Final       Node(CancellationNode node) => SetNode(node, new Final(this));
            }

            public class OptionsRoot : node.OptionsRoot
            {
                public OptionsRoot(node.Node node) : base(node)
                {

                }

                public OptionsRoot(core.Root core) : base(core)
                {

                }

                public      override node.StateNode   Scheduler(TaskScheduler scheduler) => SetScheduler(scheduler, new StateNode(this));

                public      override       node.From    State(object state) => SetState(state, new From(this));

                public      override      node.Final   Token(CancellationToken token) => SetToken(token, new Final(this));
                public      override      node.Final   Node(CancellationNode node) => SetNode(node, new Final(this));
            }

            public class StateRoot : node.StateRoot
            {
                public StateRoot(node.Node node) : base(node)
                {

                }

                public StateRoot(core.Root core) : base(core)
                {

                }

                public      override node.OptionsNode   Scheduler(TaskScheduler scheduler) => SetScheduler(scheduler, new OptionsNode(this));

                public      override       node.From  Options(TaskCreationOptions options) => SetOptions(options, new  From(this));

                public      override      node.Final Token(CancellationToken token) => SetToken(token, new Final(this));
                public      override      node.Final Node(CancellationNode node) => SetNode(node, new Final(this));
            }

            public class OptionsNode : node.OptionsNode
            {
                public OptionsNode(node.Node node) : base(node)
                {

                }

                public      override node.From Options(TaskCreationOptions options) => SetOptions(options, new From(this));

                public      override      node.Final Token(CancellationToken token) => SetToken(token, new Final(this));
                public      override      node.Final Node(CancellationNode node) => SetNode(node, new Final(this));
            }

            public class StateNode : node.StateNode
            {
                public StateNode(node.Node node) : base(node)
                {

                }

                public      override node.From  State(object state) => SetState(state, new From(this));

                public      override      node.Final Token(CancellationToken token) => SetToken(token, new Final(this));
                public      override      node.Final Node(CancellationNode node) => SetNode(node, new Final(this));
            }

            public class From : node.From
            {
                public From(node.Node node) : base(node)
                {

                }

                public      override      node.Final Token(CancellationToken token) => SetToken(token, new Final(this));
                public      override      node.Final Node(CancellationNode node) => SetNode(node, new Final(this));
            }

            public class Final : node.Final
            {
                public Final(node.Node node) : base(node)
                {

                }

                public Final(core.Root core) : base(core)
                {

                }


                /// <summary>
                /// Both overloads delegate to the root through the base class, using whatever
                /// settings the chain has written.
                /// </summary>
                public      override CancellablePromise<T> Create() => DoCreate();
                public      override CancellablePromise<T> Create(T value) => DoCreate(value);
            }
        }
    }

    /// <summary>
    /// Rendezvous between producers and consumers of T. Within this class the scheduler is used
    /// only for the continuation in Require(CancellationToken).
    /// </summary>
    public class Outlet<T>
    {
        public Outlet() : this(TaskScheduler.Default)
        {

        }

        public Outlet(TaskScheduler scheduler)
        {
            _Scheduler = scheduler;
        }

        /// <summary>
        /// Counts queued requirement entries, including canceled ones not yet removed by Duty or
        /// Provide.
        /// </summary>
        public int Count => _Required.Count;

        public Task<T> Require()
        {
            // Created with default options, so SetResult in Duty or Provide may run awaiting
            // continuations inline on the completing thread.
            var source = new TaskCompletionSource<T>();

            // enlisting
            var task = source.Task;            

            // Enqueued before the semaphores are tried, so a pass already run by another caller
            // can see and complete this entry.
            _Required.Enqueue(source);

            // synchronizing

            if (_Minor.Wait(0))
            {
                // Wait(0) takes _Minor only if it is free. If another caller holds it, that caller
                // is still waiting for _Major and will run Duty after this entry was queued, so
                // skipping is enough. Here the caller blocks for _Major, then frees _Minor so one
                // more caller can queue behind it.
                _Major.Wait();
                _Minor.Release();

                // Matches queued values to queued waiters; it returns once either queue is
                // exhausted.
                Duty(_Provided, _Required);

                _Major.Release();
            }
            
            // The task may already be completed if Duty handed this entry a value.
            return task;
        }

        /// <summary>
        /// Unlike Require, this queues the source without running a Duty pass, so it is completed
        /// by Provide or by a later Require's pass.
        /// </summary>
        public Task<T> Require(CancellationToken cancellation)
        {
            var source = new TaskCompletionSource<T>();

            // enlisting

            var task = source.Task.ContinueWith(
                                                    (task, registration) =>
                                                    {
                                                        // The continuation receives the settled source task
                                                        // and disposes it, then either passes the result
                                                        // through or throws OperationCanceledException when
                                                        // the source was canceled.
                                                        using (task)
                                                        {
                                                            // The token registration arrives as the
                                                            // continuation's state; disposing it here unhooks
                                                            // the token once the source has settled either way.
                                                            using (var _ = (CancellationTokenRegistration)registration)
                                                                return task.IsCanceled
                                                                        ? throw new OperationCanceledException()
                                                                        : task.Result;
                                                        }
                                                    },

                                                    cancellation.Register((source) => (source as TaskCompletionSource<T>).TrySetCanceled(), source),
                                                    CancellationToken.None,
                                                    TaskContinuationOptions.ExecuteSynchronously,
                                                    _Scheduler );

            // If the token was already canceled, Register has already run the callback, so this
            // entry is queued canceled and later discarded by Provide or Duty.
            _Required.Enqueue(source);

            return task;
        }

        /// <summary>
        /// Hands one value to every waiting requirement at once, not just the first.
        /// </summary>
        public bool Provide(T value)
        {
            // enlisting

            _Provided.Enqueue(value);

            // Synchronizing

            var provide = false;

            // Drains the whole demand queue: every pending, non-canceled waiter receives this same
            // value and canceled entries are discarded. The value enqueued above remains in
            // _Provided for a later Duty pass.
            while (_Required.TryDequeue(out var consumer))
            {
                if (consumer.Task.Status != TaskStatus.Canceled)
                {
                    // TrySetResult tolerates an entry that finishes between the status check and
                    // this call; the flag turns true once any waiter accepts the value.
                    provide |= consumer.TrySetResult(value);
                }
            }

            // False when no waiter was queued or all were canceled. Example: two pending waiters
            // and one canceled give true, with both pending waiters completed.
            return provide;
        }

        /// <summary>
        /// Values waiting for consumers, removed only by Duty.
        /// </summary>
        private readonly ConcurrentQueue<T> _Provided = new ConcurrentQueue<T>();
        /// <summary>
        /// Waiters in arrival order; Duty removes them from the front, and Provide drains them all.
        /// </summary>
        private readonly ConcurrentQueue<TaskCompletionSource<T>> _Required = new ConcurrentQueue<TaskCompletionSource<T>>();

        /// <summary>
        /// Both semaphores start free with a maximum of one: _Minor admits one waiter for _Major, and
        /// _Major lets one Duty run at a time.
        /// </summary>
        private readonly SemaphoreSlim _Major = new SemaphoreSlim(1, 1);
        private readonly SemaphoreSlim _Minor = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Scheduler for the cancellation-aware continuation; the parameterless constructor uses
        /// TaskScheduler.Default.
        /// </summary>
        private readonly TaskScheduler _Scheduler;

        /// <summary>
        /// Pairs values with waiters in first-in order until either queue is empty. Example: supply
        /// [a, b] and demand [w1 canceled, w2, w3] drops w1, gives a to w2 and b to w3, and leaves
        /// demand empty.
        /// </summary>
        private static void Duty(ConcurrentQueue<T> supply, ConcurrentQueue<TaskCompletionSource<T>> demand)
        {
            // Skips the loop when either side is empty.
            if (!demand.IsEmpty && !supply.IsEmpty)
            {
                // Peeks instead of dequeuing, so a live waiter is removed only together with a
                // value, while a canceled one is removed alone.
                while (!supply.IsEmpty && demand.TryPeek(out var consumer))
                {
                    if (consumer.Task.Status != TaskStatus.Canceled)
                    {
                        // The value and the waiter are removed as a pair before the waiter is
                        // completed, so continuations that run inline see both queues already
                        // updated.
                        supply.TryDequeue(out var provided);
                        demand.TryDequeue(out _);

                        consumer.SetResult(provided);
                    }
                    else
                        demand.TryDequeue(out _);
                }
            }
        }
    }
}
