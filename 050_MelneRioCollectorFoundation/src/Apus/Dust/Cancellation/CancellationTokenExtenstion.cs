/*
 * Fluent helpers that run a delegate under an existing cancellation token, optionally with task
 * creation options and a task scheduler. A chain starts on a CancellationToken, may set the
 * scheduler and the options once each in either order, may switch to Async, and ends in Action or
 * Function. Every terminal call lands in Core, which passes the token, the options (None by
 * default) and the scheduler (TaskScheduler.Default by default) to the token's three-argument
 * Action, Function, ActionAsync or FunctionAsync overloads. All nodes are ref structs, so a chain
 * lives on the stack and cannot be stored in a field or kept across an await.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelneRio.Collector.Foundation.Apus.Dust.Cancellation;

// Inside the namespace, so that Fluent names this alias rather than the namespace Apus.Fluent.
using Fluent = MelneRio.Collector.Foundation.Apus.Dust.Cancellation.CancellationTokenExtenstion.fluent;

[SuppressMessage(category: "Roslynator",
                 checkId: "RCS1226: Add paragraph to the public comment documentation",
                 Justification = "We need fluent API")]
public static class CancellationTokenExtenstion
{
    /// <summary>
    /// Shortest chain: nothing is set, so Core supplies TaskCreationOptions.None and
    /// TaskScheduler.Default.
    /// </summary>
    public static void Action(this CancellationToken token, Action<CancellationToken> action) =>
                  new Fluent.Core(token).Action(action);

    /// <summary>
    /// Overload for async delegates, yet it still returns void. How the returned task is handled is
    /// left to the token's three-argument overload.
    /// </summary>
    public static void Action(this CancellationToken token, Func<CancellationToken, Task> action) =>
                  new Fluent.Core(token).Action(action);

    public static T Function<T>(this CancellationToken token, Func<CancellationToken, T> function) =>
                    new Fluent.Core(token).Function(function);

    public static T Function<T>(this CancellationToken token, Func<CancellationToken, Task<T>> function) =>
                    new Fluent.Core(token).Function(function);

    /// <summary>
    /// Switches the chain to terminals that return Task or Task&lt;T&gt;. The new Core carries no
    /// options and no scheduler.
    /// </summary>
    public static Fluent.Async Async(this CancellationToken token) => new(new Fluent.Core(token));

    public static Fluent.Scheduler Scheduler(this CancellationToken token, TaskScheduler scheduler) =>
                                   new(token, scheduler);

    public static Fluent.Options Options(this CancellationToken token, TaskCreationOptions options) =>
                                 new(token, options);

    /// <summary>
    /// Scheduler first, then options: the node's Core already holds the scheduler, is copied, and
    /// gains the options. Example:
    /// token.Scheduler(s).Options(TaskCreationOptions.LongRunning).Action(a) runs a with
    /// LongRunning on s.
    /// </summary>
    public static Fluent.Customized Options(this Fluent.Scheduler node, TaskCreationOptions options) =>
                                   new(node.Core, options);

    public static Fluent.Async Async(this Fluent.Scheduler node) => new(node.Core);

    public static void Action(this Fluent.Scheduler node, Action<CancellationToken> action) =>
                       node.Core.Action(action);

    public static void Action(this Fluent.Scheduler node, Func<CancellationToken, Task> action) =>
                       node.Core.Action(action);

    public static T Function<T>(this Fluent.Scheduler node, Func<CancellationToken, T> function) =>
                  node.Core.Function(function);

    public static T Function<T>(this Fluent.Scheduler node, Func<CancellationToken, Task<T>> function) =>
                  node.Core.Function(function);

    /// <summary>
    /// Options first, then scheduler, which reaches the same Customized state as the reverse order.
    /// </summary>
    public static Fluent.Customized Scheduler(this Fluent.Options node, TaskScheduler scheduler) =>
                                   new(node.Core, scheduler);

    public static Fluent.Async Async(this Fluent.Options options) => new(options.Core);

    public static void Action(this Fluent.Options node, Action<CancellationToken> action) =>
                       node.Core.Action(action);

    public static void Action(this Fluent.Options node, Func<CancellationToken, Task> action) =>
                       node.Core.Action(action);

    public static T Function<T>(this Fluent.Options node, Func<CancellationToken, T> function) =>
                  node.Core.Function(function);

    public static T Function<T>(this Fluent.Options node, Func<CancellationToken, Task<T>> function) =>
                  node.Core.Function(function);

    /// <summary>
    /// Customized has no Options or Scheduler extension, so each setting can be given at most once
    /// per chain.
    /// </summary>
    public static Fluent.Async Async(this Fluent.Customized node) => new(node.Core);

    public static void Action(this Fluent.Customized node, Action<CancellationToken> action) =>
                       node.Core.Action(action);

    public static void Action(this Fluent.Customized node, Func<CancellationToken, Task> action) =>
                       node.Core.Action(action);

    public static T Function<T>(this Fluent.Customized node, Func<CancellationToken, T> function) =>
                  node.Core.Function(function);

    public static T Function<T>(this Fluent.Customized node, Func<CancellationToken, Task<T>> function) =>
                  node.Core.Function(function);

    /// <summary>
    /// These four return Core's task without awaiting it. The token is not owned here, so nothing
    /// has to be kept alive until the task finishes.
    /// </summary>
    public static Task Action(this Fluent.Async node, Action<CancellationToken> action) =>
                  node.Core.ActionAsync(action);

    public static Task Action(this Fluent.Async node, Func<CancellationToken, Task> action) =>
                  node.Core.ActionAsync(action);

    public static Task<T> Function<T>(this Fluent.Async node, Func<CancellationToken, T> function) =>
                          node.Core.FunctionAsync(function);

    public static Task<T> Function<T>(this Fluent.Async node, Func<CancellationToken, Task<T>> function) =>
                          node.Core.FunctionAsync(function);

    [SuppressMessage("Design", "CA1034:Nested types should not be visible")]
    public static class fluent
    {
        /// <summary>
        /// Holds the token and two optional settings, where null means not set and the getters turn
        /// null into a default at call time. Because Core is a struct, every node holds its own
        /// copy, and setting a value on one copy does not change the node it was copied from.
        /// </summary>
        public ref struct Core(CancellationToken token)
        {
            private readonly CancellationToken _Token = token;

            private TaskCreationOptions?       _Options;
            private TaskScheduler?             _Scheduler;

            /// <summary>
            /// The getter is private, so code outside Core can set the options but only Core's own
            /// methods read the resolved value.
            /// </summary>
            public TaskCreationOptions Options
            {
                private readonly get => _Options ?? TaskCreationOptions.None;
                set => _Options = value;
            }

            public TaskScheduler Scheduler
            {
                private readonly get => _Scheduler ?? TaskScheduler.Default;
                set          => _Scheduler = value;
            }

            /// <summary>
            /// Resolves the defaults and hands the run to the token's three-argument Action
            /// overload.
            /// </summary>
            public readonly void Action(Action<CancellationToken> action) =>
                                _Token.Action(action,
                                              Options,
                                              Scheduler);

            public readonly void Action(Func<CancellationToken, Task> action) =>
                                _Token.Action(action,
                                              Options,
                                              Scheduler);

            public readonly T Function<T>(Func<CancellationToken, T> function) =>
                              _Token.Function(function,
                                              Options,
                                              Scheduler);

            public readonly T Function<T>(Func<CancellationToken, Task<T>> function) =>
                              _Token.Function(function,
                                              Options,
                                              Scheduler);

            /// <summary>
            /// The async forms forward in the same way and return the token's task unchanged.
            /// </summary>
            public readonly Task ActionAsync(Action<CancellationToken> action) =>
                                 _Token.ActionAsync(action,
                                                    Options,
                                                    Scheduler);

            public readonly Task ActionAsync(Func<CancellationToken, Task> action) =>
                                 _Token.ActionAsync(action,
                                                    Options,
                                                    Scheduler);

            public readonly Task<T> FunctionAsync<T>(Func<CancellationToken, T> function) =>
                                    _Token.FunctionAsync(function,
                                                         Options,
                                                         Scheduler);

            public readonly Task<T> FunctionAsync<T>(Func<CancellationToken, Task<T>> function) =>
                                    _Token.FunctionAsync(function,
                                                         Options,
                                                         Scheduler);
        }

        /// <summary>
        /// Node produced by Scheduler(...): a Core with only the scheduler set, so the options
        /// still resolve to None.
        /// </summary>
        public readonly ref struct Scheduler(CancellationToken token,
                                             TaskScheduler     scheduler)
        {
            private readonly Core _Core = new(token) { Scheduler = scheduler };

            public Core Core => _Core;
        }

        /// <summary>
        /// Node produced by Options(...): a Core with only the options set, so the scheduler still
        /// resolves to TaskScheduler.Default.
        /// </summary>
        public readonly ref struct Options(CancellationToken     token,
                                           TaskCreationOptions options)
        {
            private readonly Core _Core = new(token) { Options = options };

            public Core Core => _Core;
        }

        /// <summary>
        /// Built from an existing Core plus one more setting. The private constructor copies the
        /// Core, and the public ones then set the remaining value, which a readonly struct allows
        /// only inside a constructor.
        /// </summary>
        public readonly ref struct Customized
        {
            private readonly Core _Core;

            private Customized(Core core) =>
                              _Core = core;

            public Customized(Core core, TaskCreationOptions options)
                : this(core) => _Core.Options = options;

            public Customized(Core core, TaskScheduler scheduler)
                : this(core) => _Core.Scheduler = scheduler;

            public Core Core => _Core;
        }

        /// <summary>
        /// Wraps a Core unchanged, so the Action and Function extensions on this node select the
        /// task-returning forms.
        /// </summary>
        public readonly ref struct Async(Core core)
        {
            private readonly Core _Core = core;

            public Core Core => _Core;
        }
    }
}
