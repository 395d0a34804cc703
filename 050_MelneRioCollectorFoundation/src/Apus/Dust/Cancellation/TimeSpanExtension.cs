/*
 * Same fluent chain as the token version, but it starts from a TimeSpan and creates the token
 * itself. Each terminal call makes a CancellationTokenSource that cancels after the span, passes
 * its token with the resolved options and scheduler to the token's Action, Function, ActionAsync
 * or FunctionAsync overloads, and disposes the source when the call ends. The Scheduler, Options
 * and Customized nodes follow the same ordering rules as in CancellationTokenExtenstion. Here,
 * though, the Async node has its own instance methods: an async method cannot use a ref struct, so
 * the values are copied out and passed to static async methods on Core.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelneRio.Collector.Foundation.Apus.Dust.Cancellation;

// Inside the namespace, so that Fluent names this alias rather than the namespace Apus.Fluent.
using Fluent = MelneRio.Collector.Foundation.Apus.Dust.Cancellation.TimeSpanExtension.fluent;

[SuppressMessage("Roslynator", "RCS1226:Add paragraph to the public comment documentation",
                 Justification = "We need fluent API")]
public static class TimeSpanExtension
{
    /// <summary>
    /// Each call gets a fresh timeout, measured from when Core creates the source rather than from
    /// when the span value was made. Example: TimeSpan.FromSeconds(5).Action(a) runs a with a token
    /// that is cancelled 5 seconds after the call starts.
    /// </summary>
    public static void Action(this TimeSpan span, Action<CancellationToken> action) =>
                  new Fluent.Core(span).Action(action);

    public static void Action(this TimeSpan span, Func<CancellationToken, Task> action) =>
                  new Fluent.Core(span).Action(action);

    public static T Function<T>(this TimeSpan span, Func<CancellationToken, T> function) =>
                    new Fluent.Core(span).Function(function);

    public static T Function<T>(this TimeSpan span, Func<CancellationToken, Task<T>> function) =>
                    new Fluent.Core(span).Function(function);

    /// <summary>
    /// No token source exists yet at this point. The timeout starts only when a terminal Action or
    /// Function is called.
    /// </summary>
    public static Fluent.Async Async(this TimeSpan span) => new(new Fluent.Core(span));

    public static Fluent.Scheduler Scheduler(this TimeSpan span, TaskScheduler scheduler) =>
                                   new(span, scheduler);

    public static Fluent.Options Options(this TimeSpan span, TaskCreationOptions options) =>
                                 new(span, options);

    /// <summary>
    /// Example: span.Scheduler(s).Options(o) gives a Customized node whose Core holds span, s and
    /// o.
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
    /// Inside this method, node.Action binds to the Async struct's own instance method, because
    /// instance methods take precedence over extension methods, so the call does not recurse into
    /// this extension.
    /// </summary>
    public static Task Action(this Fluent.Async node, Action<CancellationToken> action) => node.Action(action);

    public static Task Action(this Fluent.Async node, Func<CancellationToken, Task> action) => node.Action(action);

    public static Task<T> Function<T>(this Fluent.Async node, Func<CancellationToken, T> function) =>
                          node.Function(function);

    public static Task<T> Function<T>(this Fluent.Async node, Func<CancellationToken, Task<T>> function) =>
                          node.Function(function);

    [SuppressMessage("Design", "CA1034:Nested types should not be visible")]
    public static class fluent
    {
        /// <summary>
        /// Like the token version's Core, except that it creates the token from the span on every
        /// terminal call. Its Span, Options and Scheduler getters are public and readonly so the
        /// Async node can read them.
        /// </summary>
        public ref struct Core(TimeSpan span)
        {
            private readonly TimeSpan _Span = span;

            private TaskCreationOptions? _Options;
            private TaskScheduler?       _Scheduler;

            /// <summary>
            /// Exposed so that the Async node can copy the span into the static async methods.
            /// </summary>
            public readonly TimeSpan Span => _Span;

            /// <summary>
            /// Unlike the token version, the getter is public, because the Async node passes the
            /// resolved value on to the static methods.
            /// </summary>
            public TaskCreationOptions Options
            {
                readonly get => _Options ?? TaskCreationOptions.None;
                set => _Options = value;
            }

            public TaskScheduler Scheduler
            {
                readonly get => _Scheduler ?? TaskScheduler.Default;
                set => _Scheduler = value;
            }

            /// <summary>
            /// The using disposes the source as soon as the token's Action returns.
            /// Timeout.InfiniteTimeSpan gives a token that never times out, while any other
            /// negative span makes the CancellationTokenSource constructor throw
            /// ArgumentOutOfRangeException.
            /// </summary>
            public readonly void Action(Action<CancellationToken> action)
            {
                using CancellationTokenSource Source = new(_Span);
                Source.Token.Action(action, Options, Scheduler);
            }

            /// <summary>
            /// For async delegates the source is still disposed when the token's Action overload
            /// returns, so the timeout covers only as long as that overload runs.
            /// </summary>
            public readonly void Action(Func<CancellationToken, Task> action)
            {
                using CancellationTokenSource Source = new(_Span);
                Source.Token.Action(action, Options, Scheduler);
            }

            /// <summary>
            /// The result is computed inside the using scope and returned after the source has been
            /// disposed.
            /// </summary>
            public readonly T Function<T>(Func<CancellationToken, T> function)
            {
                using CancellationTokenSource Source = new (_Span);
                return Source.Token.Function(function, Options, Scheduler);
            }

            public readonly T Function<T>(Func<CancellationToken, Task<T>> function)
            {
                using CancellationTokenSource Source = new (_Span);
                return Source.Token.Function(function, Options, Scheduler);
            }

            /// <summary>
            /// Static and given plain values because an async method cannot use the this of a ref
            /// struct. Awaiting inside the using keeps the source, and so the timeout, alive until
            /// the task completes, whereas returning the task directly would dispose the source at
            /// the first return.
            /// </summary>
            public static async Task ActionAsync(Action<CancellationToken> action,
                                                 TimeSpan                  span,
                                                 TaskCreationOptions       options,
                                                 TaskScheduler             scheduler)
            {
                using CancellationTokenSource Source = new(span);
                await Source.Token.ActionAsync(action, options, scheduler);
            }

            public static async Task ActionAsync(Func<CancellationToken, Task> action,
                                                 TimeSpan                      span,
                                                 TaskCreationOptions           options,
                                                 TaskScheduler                 scheduler)
            {
                using CancellationTokenSource Source = new(span);
                await Source.Token.ActionAsync(action, options, scheduler);
            }

            /// <summary>
            /// Same pattern as ActionAsync: the source is disposed only after the awaited result is
            /// available.
            /// </summary>
            public static async Task<T> FunctionAsync<T>(Func<CancellationToken, T> function,
                                                            TimeSpan                  span,
                                                            TaskCreationOptions       options,
                                                            TaskScheduler             scheduler)
            {
                using CancellationTokenSource Source = new(span);
                return await Source.Token.FunctionAsync(function, options, scheduler);
            }

            public static async Task<T> FunctionAsync<T>(Func<CancellationToken, Task<T>> function,
                                                            TimeSpan                      span,
                                                            TaskCreationOptions           options,
                                                            TaskScheduler                 scheduler)
            {
                using CancellationTokenSource Source = new(span);
                return await Source.Token.FunctionAsync(function, options, scheduler);
            }
        }

        /// <summary>
        /// Node produced by Scheduler(...): the span plus a scheduler, so the options resolve to
        /// None.
        /// </summary>
        public readonly ref struct Scheduler(TimeSpan      span,
                                             TaskScheduler scheduler)
        {
            private readonly Core _Core = new(span) { Scheduler = scheduler };

            public Core Core => _Core;
        }

        public readonly ref struct Options(TimeSpan            span,
                                           TaskCreationOptions options)
        {
            private readonly Core _Core = new(span) { Options = options };

            public Core Core => _Core;
        }

        /// <summary>
        /// Same role as in the token version: a copied Core plus the one setting it still lacked,
        /// set inside the constructor.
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
        /// Copies the span and the resolved settings out of its Core synchronously, then calls the
        /// static async methods, which create and own the token source from that point on.
        /// </summary>
        public readonly ref struct Async(Core core)
        {
            private readonly Core _Core = core;

            public Core Core => _Core;

            /// <summary>
            /// Example: TimeSpan.FromSeconds(2).Async().Action(a) returns a task. The 2-second
            /// source is created during this call, because an async method runs synchronously until
            /// its first await, and it is disposed when the task completes.
            /// </summary>
            public Task Action(Action<CancellationToken> action) =>
                       Core.ActionAsync(action,
                                        _Core.Span,
                                        _Core.Options,
                                        _Core.Scheduler);

            public Task Action(Func<CancellationToken, Task> action) =>
                       Core.ActionAsync(action,
                                        _Core.Span,
                                        _Core.Options,
                                        _Core.Scheduler);

            public Task<T> Function<T>(Func<CancellationToken, T> function) =>
                           Core.FunctionAsync(function,
                                              _Core.Span,
                                              _Core.Options,
                                              _Core.Scheduler);

            public Task<T> Function<T>(Func<CancellationToken, Task<T>> function) =>
                           Core.FunctionAsync(function,
                                              _Core.Span,
                                              _Core.Options,
                                              _Core.Scheduler);
        }
    }
}
