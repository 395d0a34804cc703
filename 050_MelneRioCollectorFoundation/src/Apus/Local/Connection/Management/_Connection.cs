/*
 * Runs management queries and method calls against one ManagementScope through a fluent builder:
 * Query or Call stores a pending QueryData or CallData in Data_, the explicit interface methods
 * tune that pending object, and an Execute overload starts it and clears Data_. Connection-wide
 * defaults sit in this class's fields, are exposed through Defaults, and are read by QueryData
 * when it builds its EnumerationOptions. A query runs as a chain of tasks held by a Shuttle, which
 * owns the searcher, its lazily fetched collection and enumerator, and a shutter token. Work reads
 * at most 42 objects per step, raises a channel event for each, and appends itself again until the
 * results end, fail or are cancelled. FinishWith then stores the Outcome and opens the shutter,
 * which completes the task Execute returned. Calls must come in the order Query or Call, then
 * tuning, then Execute, because the tuning methods throw InvalidOperationException when no request
 * of the matching kind is pending.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector.Foundation.Apus;
using MelneRio.Collector.Foundation.Apus.Fluent;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.Management
{
    public partial class _Connection :
        Apus.Connection.Channel,
        IConnectionQuery,
        IConnectionOptions<EnumerationOptions, IExecute<Apus.Outcome>>,
        IConnectionQueryTuning,
        IConnectionContext<IConnectionQueryTuning>,
        IConnectionTimeout<IConnectionQueryTuning>,
        IExecute<Apus.Outcome>,
        IConnectionCall,
        IConnectionOptions<InvokeMethodOptions, IConnectionCallArguments>,
        IConnectionCallTuning,
        IConnectionContext<IConnectionCallTuning>,
        IConnectionTimeout<IConnectionCallTuning>,
        IConnectionCallArguments,
        IConnectionDefaults
    {
        /// <summary>
        /// Scheduler used by the parameterless and token-only Execute overloads; each read returns
        /// the default thread-pool scheduler.
        /// </summary>
        private TaskScheduler Scheduler_
        {
            get
            {
                return TaskScheduler.Default;
            }
        }

        /// <summary>
        /// Base token that Execute links with caller tokens; being CancellationToken.None, it
        /// cannot cancel anything by itself, so Execute() with no argument starts a run that cannot
        /// be cancelled.
        /// </summary>
        private CancellationToken Cancellation_
        {
            get
            {
                return CancellationToken.None;
            }
        }

        /// <summary>
        /// Only builds the scope; nothing here connects it, and IsConnected reports whatever state
        /// the scope reaches later.
        /// </summary>
        public _Connection(string path, System.Management.ConnectionOptions options)
        {
            Scope_ = new ManagementScope(path, options);
        }

        /// <summary>
        /// Shared by every searcher this connection creates, so all queries run against the same
        /// path and connection options.
        /// </summary>
        private ManagementScope Scope_;

        /// <summary>
        /// One pending request; Context_ and Timeout_ stay null until set, and null means the
        /// connection's own value is used instead.
        /// </summary>
        private abstract class Data
        {
            public Data(_Connection connection)
            {
                Connection_ = connection;
            }

            public ManagementNamedValueCollection Context
            {
                set
                {
                    Context_ = value;
                }
            }

            public TimeSpan Timeout
            {
                set
                {
                    Timeout_ = value;
                }
            }

            /// <summary>
            /// Sets up the request on the given scheduler and returns a task whose result is the
            /// request's Outcome.
            /// </summary>
            public abstract Task<Apus.Outcome> Execute(TaskScheduler scheduler, CancellationToken cancellation);

            protected readonly _Connection Connection_;

            protected ManagementNamedValueCollection Context_;

            /// <summary>
            /// Nullable so an unset timeout can be told apart from every real span and fall back to
            /// the connection's Timeout_.
            /// </summary>
            protected TimeSpan? Timeout_;
        }

        /// <summary>
        /// Pending query whose tuning values are nullable overrides; ObjectSearcher merges them
        /// over either library defaults or the connection defaults.
        /// </summary>
        private class QueryData : Data
        {
            public QueryData(_Connection connection, string query)
                :
                base(connection)
            {
                Query_ = new ObjectQuery(query);
            }

            /// <summary>
            /// Each read builds a new searcher, but the options are built once and cached in
            /// Options_, so later reads reuse them.
            /// </summary>
            public ManagementObjectSearcher ObjectSearcher
            {
                get
                {
                    EnumerationOptions CheckOptions()
                    {
                        // An Options_ set through the Options property skips this block, so
                        // neither connection defaults nor per-request overrides are applied to it.
                        if (Options_ == null)
                        {
                            // The connection's defaults are read only when this request set a
                            // context or timeout; otherwise the options start from
                            // EnumerationOptions' own defaults. Example: Defaults.DirectRead =
                            // true with no Timeout or Context on the query leaves DirectRead at
                            // the library default unless DirectRead is also set on the query.
                            if (Context_ == null && Timeout_ == null)
                            {
                                Options_ =
                                    new EnumerationOptions();
                            }
                            else
                            {
                                // A per-request context or timeout wins over the connection's;
                                // every other field starts from the connection default. Example:
                                // query Timeout of 5 s over an infinite connection Timeout_ gives
                                // 5 s, while an unset Context falls back to Connection_.Context_.
                                Options_ =
                                    new EnumerationOptions
                                    (
                                        Context_ ?? Connection_.Context_,
                                        Timeout_ ?? Connection_.Timeout_,
                                        Connection_.BlockSize_,
                                        Connection_.Rewindable_,
                                        Connection_.ReturnImmediately_,
                                        Connection_.UseAmendedQualifiers_,
                                        Connection_.EnsureLocatable_,
                                        Connection_.PrototypeOnly_,
                                        Connection_.DirectRead_,
                                        Connection_.EnumerateDeep_
                                    );
                            }

                            // Each override recorded on this request replaces the value chosen
                            // above, and a null leaves it. Example: connection BlockSize_ 1 and
                            // query BlockSize(100) give 100.
                            if (BlockSize_ != null)
                            {
                                Options_.BlockSize = BlockSize_.Value;
                            }
                            if (Rewindable_ != null)
                            {
                                Options_.Rewindable = Rewindable_.Value;
                            }
                            if (ReturnImmediately_ != null)
                            {
                                Options_.ReturnImmediately = ReturnImmediately_.Value;
                            }
                            if (UseAmendedQualifiers_ != null)
                            {
                                Options_.UseAmendedQualifiers = UseAmendedQualifiers_.Value;
                            }
                            if (EnsureLocatable_ != null)
                            {
                                Options_.EnsureLocatable = EnsureLocatable_.Value;
                            }
                            if (PrototypeOnly_ != null)
                            {
                                Options_.PrototypeOnly = PrototypeOnly_.Value;
                            }
                            if (DirectRead_ != null)
                            {
                                Options_.DirectRead = DirectRead_.Value;
                            }
                            if (EnumerateDeep_ != null)
                            {
                                Options_.EnumerateDeep = EnumerateDeep_.Value;
                            }
                        }

                        return Options_;
                    }

                    // The searcher shares the connection's scope; the Shuttle that receives it in
                    // Execute disposes it.
                    return
                        new ManagementObjectSearcher
                        (
                            Connection_.Scope_,
                            Query_,
                            CheckOptions()
                        );
                }
            }

            /// <summary>
            /// Takes effect only if set before ObjectSearcher is first read; it replaces the merged
            /// options entirely.
            /// </summary>
            public EnumerationOptions Options
            {
                set
                {
                    Options_ = value;
                }
            }

            /// <summary>
            /// This setter and the ones below only record an override; nothing is applied until
            /// ObjectSearcher builds the options.
            /// </summary>
            public bool ReturnImmediately
            {
                set
                {
                    ReturnImmediately_ = value;
                }
            }

            public int BlockSize
            {
                set
                {
                    BlockSize_ = value;
                }
            }

            public bool Rewindable
            {
                set
                {
                    Rewindable_ = value;
                }
            }

            public bool UseAmendedQualifiers
            {
                set
                {
                    UseAmendedQualifiers_ = value;
                }
            }

            public bool EnsureLocatable
            {
                set
                {
                    EnsureLocatable_ = value;
                }
            }

            public bool PrototypeOnly
            {
                set
                {
                    PrototypeOnly_ = value;
                }
            }

            public bool DirectRead
            {
                set
                {
                    DirectRead_ = value;
                }
            }

            public bool EnumerateDeep
            {
                set
                {
                    EnumerateDeep_ = value;
                }
            }

            /// <summary>
            /// Builds the result chain first, then starts the work chain. Once the shutter opens,
            /// the first continuation returns the work chain's current tail and Unwrap waits for
            /// it; the second disposes that tail and the Shuttle and yields the Outcome. The
            /// returned task completes only after the whole work chain has finished.
            /// </summary>
            public override Task<Apus.Outcome> Execute(TaskScheduler scheduler, CancellationToken cancellation)
            {
                // Reading ObjectSearcher here builds the options and searcher; the Shuttle takes
                // ownership of the searcher from this point.
                var carrier = new Shuttle(ObjectSearcher, cancellation, scheduler);
                // Task.Delay(-1) never elapses on its own. It ends only when FinishWith opens the
                // shutter, which happens for every outcome, including a cancelled run.
                // TaskContinuationOptions.None lets the next step run.
                var result =
                    Task.Delay(-1, carrier.Shutter.Token)
                    .ContinueWith
                    (
                        (delay, @object) =>
                        {
                            // The delay has ended through its token by now, so it can be disposed.
                            delay.Dispose();

                            // Read after the shutter opened, that is from inside the FinishWith
                            // step, so Duty is that step's task and Unwrap waits for it to return.
                            return (@object as Shuttle).Duty;
                        },
                        carrier,
                        CancellationToken.None,
                        TaskContinuationOptions.None,
                        scheduler
                    )
                    .Unwrap()
                    .ContinueWith
                    (
                        (duty, @object) =>
                        {
                            // The unwrapped duty has completed here, so disposing it is allowed.
                            duty.Dispose();
                            // The return value is read before the using block disposes the
                            // Shuttle's enumerator, collection, searcher and token sources.
                            using (@object as Shuttle)
                            {
                                return (@object as Shuttle).Outcome;
                            }
                        },
                        carrier,
                        CancellationToken.None,
                        TaskContinuationOptions.None,
                        scheduler
                    );
                // Seeds the work chain with a completed task so the first ContinueWith has
                // something to attach to; without it Duty_ would be null.
                carrier.Duty = Task.FromResult(carrier);
                // First Work step; it runs on the scheduler passed to Execute, and later steps are
                // appended by Work itself.
                carrier.ContinueWith
                (
                    (shuttle) => Work(shuttle)
                );

                // Returned before any object has been fetched; the query itself first runs inside
                // the first Work step.
                return result;
            }

            /// <summary>
            /// Carries enumeration state between chained steps; the IEnumerator members forward to
            /// the lazily created enumerator, and MoveNext also times each fetch.
            /// </summary>
            class Shuttle : IEnumerator<ManagementBaseObject>, IDisposable
            {
                /// <summary>
                /// Duration of the latest MoveNext only, not a running total.
                /// </summary>
                public TimeSpan RetrievalTime { get; private set; } = TimeSpan.Zero;

                public Shuttle(ManagementObjectSearcher searcher, CancellationToken cancellation, TaskScheduler scheduler)
                {
                    Searcher_ = searcher;
                    // Lazy so Searcher_.Get(), which runs the query, happens on the first MoveNext
                    // inside Work rather than in the constructor.
                    Collection_ = new Lazy<ManagementObjectCollection>(() => Searcher_.Get());
                    Enumerator_ = new Lazy<ManagementObjectCollection.ManagementObjectEnumerator>(() => Collection_.Value.GetEnumerator());
                    Cancellation_ = cancellation;
                    Scheduler_ = scheduler;
                    // Created on first access to Shutter, which Execute makes right after building
                    // the Shuttle.
                    Shutter_ = new Lazy<CancellationTokenSource>(() => new CancellationTokenSource());
                    // The linked source fires when either the caller cancels or OpenShutter runs.
                    // Execute waits on the shutter token alone, so it resumes only after the last
                    // link has been appended.
                    LinkedTokenSource_ = new Lazy<CancellationTokenSource>(() => CancellationTokenSource.CreateLinkedTokenSource(Cancellation_, Shutter_.Value.Token));
                }

                /// <summary>
                /// Tail of the work chain; each ContinueWith replaces it with the newly appended
                /// task.
                /// </summary>
                public Task<Shuttle> Duty
                {
                    get
                    {
                        return Duty_;
                    }
                    set
                    {
                        Duty_ = value;
                    }
                }

                /// <summary>
                /// Objects delivered so far; Work increments it after each event.
                /// </summary>
                public uint Count { get; set; }

                /// <summary>
                /// Appends a step that always runs. The step itself observes the caller's token,
                /// so a cancelled run still ends through FinishWith.
                /// </summary>
                public Shuttle ContinueWith(Func<Shuttle, Shuttle> function)
                {
                    ContinueWith(function, CancellationToken.None, TaskContinuationOptions.None, Scheduler_);

                    return this;
                }

                /// <summary>
                /// Each step disposes the task before it once it has run; previous.Result rethrows
                /// if that task faulted, but Work catches its own exceptions, so steps normally
                /// return the Shuttle.
                /// </summary>
                public Shuttle ContinueWith(Func<Shuttle, Shuttle> function, CancellationToken token, TaskContinuationOptions options, TaskScheduler scheduler)
                {
                    Duty_ =
                        Duty_
                        .ContinueWith
                        (
                            (previous) =>
                            {
                                using (previous)
                                {
                                    return function(previous.Result);
                                }
                            },
                            token,
                            options,
                            scheduler
                        );

                    return this;
                }

                /// <summary>
                /// The outcome is recorded in a step appended after the current one, and it is
                /// stored before OpenShutter so Execute's continuation reads the final value.
                /// </summary>
                public void FinishWith(Apus.Outcome outcome)
                {
                    ContinueWith
                    (
                        (shuttle) =>
                        {
                            shuttle.Outcome = outcome;
                            shuttle.OpenShutter();

                            return shuttle;
                        },
                        CancellationToken.None,
                        TaskContinuationOptions.None,
                        Scheduler_
                    );
                }

                /// <summary>
                /// Caller's token; Work checks it before each object.
                /// </summary>
                public CancellationToken Cancellation
                {
                    get
                    {
                        return Cancellation_;
                    }
                }

                public CancellationTokenSource Shutter
                {
                    get
                    {
                        return Shutter_.Value;
                    }
                }

                public Apus.Outcome Outcome { get; set; }

                /// <summary>
                /// Cancelling the shutter source is what ends the Task.Delay waited on in Execute.
                /// </summary>
                public void OpenShutter()
                {
                    Shutter_.Value.Cancel();
                }

                public ManagementBaseObject Current
                {
                    get
                    {
                        return Enumerator_.Value.Current;
                    }
                }

                /// <summary>
                /// Wall-clock time of one fetch; the first call also includes the lazy
                /// Searcher_.Get(), so it usually covers running the query.
                /// </summary>
                public bool MoveNext()
                {
                    var start = DateTime.Now;
                    var moveNext = Enumerator_.Value.MoveNext();
                    RetrievalTime = DateTime.Now - start;

                    return moveNext;
                }

                public void Reset()
                {
                    Enumerator_.Value.Reset();
                }

                object IEnumerator.Current
                {
                    get
                    {
                        return Enumerator_.Value.Current;
                    }
                }

                /// <summary>
                /// The Disposed_ flag makes a second call a no-op, and only lazy values already
                /// created are disposed, so disposing a Shuttle whose query never ran does not call
                /// Get() just to dispose the result. Order is enumerator, collection, searcher,
                /// then token sources.
                /// </summary>
                protected virtual void Dispose(bool disposing)
                {
                    if (!Disposed_)
                    {
                        if (disposing)
                        {
                            if (Enumerator_.IsValueCreated)
                            {
                                Enumerator_.Value.Dispose();
                            }

                            if (Collection_.IsValueCreated)
                            {
                                Collection_.Value.Dispose();
                            }

                            Searcher_.Dispose();

                            if (LinkedTokenSource_.IsValueCreated)
                            {
                                LinkedTokenSource_.Value.Dispose();
                            }
                            if (Shutter_.IsValueCreated)
                            {
                                Shutter_.Value.Dispose();
                            }
                        }

                        Disposed_ = true;
                    }
                }

                public void Dispose()
                {
                    Dispose(disposing: true);
                    GC.SuppressFinalize(this);
                }

                private readonly ManagementObjectSearcher Searcher_;

                /// <summary>
                /// Lazy pair that defers running the query and opening its enumerator until
                /// MoveNext first needs them.
                /// </summary>
                private readonly Lazy<ManagementObjectCollection> Collection_;
                private readonly Lazy<ManagementObjectCollection.ManagementObjectEnumerator> Enumerator_;

                private readonly CancellationToken Cancellation_;

                private readonly TaskScheduler Scheduler_;

                private readonly Lazy<CancellationTokenSource> LinkedTokenSource_;
                private readonly Lazy<CancellationTokenSource> Shutter_;

                private Task<Shuttle> Duty_;

                private bool Disposed_;
            }

            /// <summary>
            /// One batch step: reads up to kYield objects, then appends itself so a long result is
            /// spread over many tasks. Example: 100 objects give steps of 42, 42 and 16, and the
            /// third ends with MoveNext false and a Success outcome. With exactly 42 objects, the
            /// second step's first MoveNext returns false and finishes without delivering anything.
            /// </summary>
            private Shuttle Work(Shuttle shuttle)
            {
                // Batch size per step.
                const int kYield = 42;

                var moveNext = false;

                var budget = kYield;
                try
                {
                    // The first call may run the query itself, so query errors surface here and
                    // reach the catch blocks below.
                    moveNext = shuttle.MoveNext();
                    while (moveNext)
                    {
                        var _shuttle = shuttle;
                        {
                            // A cancel takes effect between objects; the exception goes to the
                            // Cancel handler below.
                            _shuttle.Cancellation.ThrowIfCancellationRequested();

                            var managementBaseObject = shuttle.Current;
                            try
                            {
                                // Exceptions from event handlers are discarded here, so a throwing
                                // handler does not end the enumeration.
                                try
                                {
                                    // The position is Count + 1, so the first object is reported
                                    // as 1, along with the time its MoveNext took.
                                    Connection_
                                    .RaiseChannelEvent
                                    (new ChannelEvent(managementBaseObject, 0, _shuttle.Count + 1, _shuttle.RetrievalTime));
                                }
                                catch (Exception)
                                {
                                }
                            }
                            finally
                            {
                                // Disposed as soon as RaiseChannelEvent returns, so a handler that
                                // keeps the object holds a disposed one.
                                managementBaseObject.Dispose();
                            }
                        }

                        // Incremented after the event, so the next event's position is one higher.
                        shuttle.Count++;

                        budget--;
                        // Leaves the loop with moveNext still true; the next step starts with a
                        // fresh MoveNext, so no object is skipped.
                        if (budget == 0)
                        {
                            break;
                        }
                        else
                        {
                            moveNext = shuttle.MoveNext();
                        }
                    }
                }
                catch (Exception exception) when (exception is OperationCanceledException)
                {
                    // The step returns normally instead of faulting, so the chain continues to
                    // FinishWith's step, which opens the shutter.
                    shuttle.FinishWith(new Outcome(OutcomeKind.Cancel, exception));

                    return shuttle;
                }
                catch (Exception exception)
                {
                    // Any other error, including one from the query or MoveNext, becomes a Fail
                    // outcome.
                    shuttle.FinishWith(new Outcome(OutcomeKind.Fail, exception));

                    return shuttle;
                }

                // True only when the loop stopped on the budget, so another batch is appended;
                // otherwise the results are exhausted.
                if (moveNext)
                {
                    shuttle.ContinueWith((shuttle_) => Work(shuttle_));
                }
                else
                {
                    shuttle.FinishWith(new Outcome(OutcomeKind.Success));
                }

                return shuttle;
            }

            private readonly ObjectQuery Query_;

            private EnumerationOptions Options_ = null;

            /// <summary>
            /// Null on each of these means not overridden, so ObjectSearcher keeps the value it
            /// started from.
            /// </summary>
            private bool? ReturnImmediately_ = null;
            private int? BlockSize_ = null;
            private bool? Rewindable_ = null;
            private bool? UseAmendedQualifiers_ = null;
            private bool? EnsureLocatable_ = null;
            private bool? PrototypeOnly_ = null;
            private bool? DirectRead_ = null;
            private bool? EnumerateDeep_ = null;
        }

        private partial class CallData : Data
        {
            /// <summary>
            /// The path text is parsed into a ManagementPath here; the method name is stored as
            /// given.
            /// </summary>
            public CallData(_Connection connection, string path, string method)
                :
                base(connection)
            {
                Path_ = new ManagementPath(path);
                Method_ = method;
            }

            public InvokeMethodOptions Options
            {
                set
                {
                    Options_ = value;
                }
            }

            /// <summary>
            /// Stores the caller's dictionary reference, so later changes to it are visible to the
            /// request.
            /// </summary>
            public Dictionary<string, object> Arguments
            {
                set
                {
                    Arguments_ = value;
                }
            }

            private readonly ManagementPath Path_;
            private readonly string Method_;

            private InvokeMethodOptions Options_;

            private Dictionary<string, object> Arguments_;
        }

        /// <summary>
        /// Returns the pending request when it is of type T; throws InvalidOperationException when
        /// nothing is pending or it is the other kind, for example BlockSize after Call.
        /// </summary>
        private T GetData<T>() where T : Data
        {
            if (Data_ is T)
            {
                return Data_ as T;
            }
            else
            {
                throw new InvalidOperationException("todo");
            }
        }

        /// <summary>
        /// Holds at most one pending request; Query and Call overwrite it, and each Execute clears
        /// it.
        /// </summary>
        private Data Data_;

        /// <summary>
        /// Connection-level defaults, read by a query only through the branch that a per-request
        /// context or timeout selects.
        /// </summary>
        private bool ReturnImmediately_ = false;
        private bool Rewindable_ = false;
        private bool UseAmendedQualifiers_ = false;
        private bool EnsureLocatable_ = false;
        private bool PrototypeOnly_ = false;
        private bool DirectRead_ = false;
        private bool EnumerateDeep_ = false;

        /// <summary>
        /// Replaces any pending request without running it.
        /// </summary>
        public IConnectionQuery Query(string query)
        {
            Data_ =
                new QueryData
                (
                    this,
                    query
                );

            return this;
        }

        public IConnectionCall Call(string path, string method)
        {
            Data_ =
                new CallData
                (
                    this,
                    path,
                    method
                );

            return this;
        }

        /// <summary>
        /// Returns this connection, so values set here also reach a pending query whose options
        /// have not been built yet, since QueryData reads these fields lazily.
        /// </summary>
        public IConnectionDefaults Defaults
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Reports the scope's own connection state.
        /// </summary>
        public bool IsConnected()
        {
            return Scope_.IsConnected;
        }

        /// <summary>
        /// Runs on a thread-pool task and only sets Password to null on the options object the
        /// scope returns; the task's result is a null string.
        /// </summary>
        public Task Disconnect()
        {
            return
                Task.Factory.StartNew
                (
                    () =>
                    {
                        var options = Scope_.Options;
                        {
                            options.Password = null;
                        }
                        return null as string;
                    }
                ) as Task;
        }

        /// <summary>
        /// Options given here replace the merged options, so connection defaults and query
        /// overrides are ignored for this query.
        /// </summary>
        IExecute<Apus.Outcome> IConnectionOptions<EnumerationOptions, IExecute<Apus.Outcome>>.Options(EnumerationOptions options)
        {
            GetData<QueryData>().Options = options;
            return this;
        }

        IConnectionQueryTuning IConnectionContext<IConnectionQueryTuning>.Context(ManagementNamedValueCollection map)
        {
            return this;
        }

        IConnectionQueryTuning IConnectionContext<IConnectionQueryTuning>.Context(Func<Sequence, Sequence> sequence)
        {
            return this;
        }

        IConnectionQueryTuning IConnectionContext<IConnectionQueryTuning>.Context(Dictionary<string, object> dictionary)
        {
            return this;
        }

        /// <summary>
        /// Setting a timeout also makes ObjectSearcher start from the connection defaults rather
        /// than library defaults.
        /// </summary>
        IConnectionQueryTuning IConnectionTimeout<IConnectionQueryTuning>.Timeout(TimeSpan span)
        {
            GetData<QueryData>().Timeout = span;
            return this;
        }

        /// <summary>
        /// This and the tuning methods below record an override on the pending query and throw if
        /// the pending request is a call.
        /// </summary>
        IConnectionQueryTuning IConnectionQueryTuning.ReturnImmediately(bool value)
        {
            GetData<QueryData>().ReturnImmediately = value;
            return this;
        }

        IConnectionQueryTuning IConnectionQueryTuning.BlockSize(int value)
        {
            GetData<QueryData>().BlockSize = value;
            return this;
        }

        IConnectionQueryTuning IConnectionQueryTuning.Rewindable(bool value)
        {
            GetData<QueryData>().Rewindable = value;
            return this;
        }

        IConnectionQueryTuning IConnectionQueryTuning.UseAmendedQualifiers(bool value)
        {
            GetData<QueryData>().UseAmendedQualifiers = value;
            return this;
        }

        IConnectionQueryTuning IConnectionQueryTuning.EnsureLocatable(bool value)
        {
            GetData<QueryData>().EnsureLocatable = value;
            return this;
        }

        IConnectionQueryTuning IConnectionQueryTuning.PrototypeOnly(bool value)
        {
            GetData<QueryData>().PrototypeOnly = value;
            return this;
        }

        IConnectionQueryTuning IConnectionQueryTuning.DirectRead(bool value)
        {
            GetData<QueryData>().DirectRead = value;
            return this;
        }

        IConnectionQueryTuning IConnectionQueryTuning.EnumerateDeep(bool value)
        {
            GetData<QueryData>().EnumerateDeep = value;
            return this;
        }

        /// <summary>
        /// Stored on the pending call; throws if the pending request is a query.
        /// </summary>
        IConnectionCallArguments IConnectionOptions<InvokeMethodOptions, IConnectionCallArguments>.Options(InvokeMethodOptions options)
        {
            GetData<CallData>().Options = options;
            return this;
        }

        IExecute<Apus.Outcome> IConnectionCallArguments.Arguments(Func<Sequence, Sequence> sequence)
        {
            return this;
        }

        /// <summary>
        /// The dictionary is stored by reference on the pending call.
        /// </summary>
        IExecute<Apus.Outcome> IConnectionCallArguments.Arguments(Dictionary<string, object> dictionary)
        {
            GetData<CallData>().Arguments = dictionary;
            return this;
        }

        /// <summary>
        /// Context and timeout for a call are kept on the shared Data base.
        /// </summary>
        IConnectionCallTuning IConnectionContext<IConnectionCallTuning>.Context(ManagementNamedValueCollection context)
        {
            GetData<CallData>().Context = context;
            return this;
        }

        IConnectionCallTuning IConnectionContext<IConnectionCallTuning>.Context(Func<Sequence, Sequence> sequence)
        {
            return this;
        }

        IConnectionCallTuning IConnectionContext<IConnectionCallTuning>.Context(Dictionary<string, object> dictionary)
        {
            return this;
        }

        /// <summary>
        /// Stored on the pending call as its per-request timeout.
        /// </summary>
        IConnectionCallTuning IConnectionTimeout<IConnectionCallTuning>.Timeout(TimeSpan span)
        {
            GetData<CallData>().Timeout = span;
            return this;
        }

        /// <summary>
        /// The same collection instance is passed into every EnumerationOptions built from the
        /// defaults.
        /// </summary>
        ManagementNamedValueCollection IConnectionDefaults.Context
        {
            get
            {
                return Context_;
            }
            set
            {
                Context_ = value;
            }
        }

        /// <summary>
        /// Changing this affects requests whose options are built afterwards.
        /// </summary>
        TimeSpan IConnectionDefaults.Timeout {
            get
            {
                return Timeout_;
            }
            set
            {
                Timeout_ = value;
            }
        }

        bool IConnectionDefaults.ReturnImmediately
        {
            get
            {
                return ReturnImmediately_;
            }
            set
            {
                ReturnImmediately_ = value;
            }
        }

        /// <summary>
        /// Used only when the connection defaults branch in ObjectSearcher is taken.
        /// </summary>
        int IConnectionDefaults.BlockSize
        {
            get
            {
                return BlockSize_;
            }
            set
            {
                BlockSize_ = value;
            }
        }

        bool IConnectionDefaults.Rewindable
        {
            get
            {
                return Rewindable_;
            }
            set
            {
                Rewindable_ = value;
            }
        }

        bool IConnectionDefaults.UseAmendedQualifiers
        {
            get
            {
                return UseAmendedQualifiers_;
            }
            set
            {
                UseAmendedQualifiers_ = value;
            }
        }

        bool IConnectionDefaults.EnsureLocatable
        {
            get
            {
                return EnsureLocatable_;
            }
            set
            {
                EnsureLocatable_ = value;
            }
        }

        bool IConnectionDefaults.PrototypeOnly
        {
            get
            {
                return PrototypeOnly_;
            }
            set
            {
                PrototypeOnly_ = value;
            }
        }

        bool IConnectionDefaults.DirectRead
        {
            get
            {
                return DirectRead_;
            }
            set
            {
                DirectRead_ = value;
            }
        }

        bool IConnectionDefaults.EnumerateDeep
        {
            get
            {
                return EnumerateDeep_;
            }
            set
            {
                EnumerateDeep_ = value;
            }
        }

        /// <summary>
        /// Starts as an empty collection rather than null.
        /// </summary>
        private ManagementNamedValueCollection Context_ = new ManagementNamedValueCollection();

        /// <summary>
        /// Infinite timeout by default, so a query has no time limit unless one is set.
        /// </summary>
        private TimeSpan Timeout_ = Timeout.InfiniteTimeSpan;
        /// <summary>
        /// Default batch size used when the connection defaults are applied.
        /// </summary>
        private int BlockSize_ = 1;

        /// <summary>
        /// Precondition: Query or Call must come first, since Data_ is null otherwise. The run gets
        /// Scheduler_ and Cancellation_, so it cannot be cancelled; Data_ is cleared, so the next
        /// request needs a new Query or Call.
        /// </summary>
        public Task<Apus.Outcome> Execute()
        {
            var outcome = Data_.Execute(Scheduler_, Cancellation_);
            Data_ = null;

            return outcome;
        }

        /// <summary>
        /// Starts the request inside a task on the default scheduler. The linked Source only gates
        /// that start: if the caller cancels before it begins, the start task is cancelled. The run
        /// itself receives the caller's token directly, so Work sees later cancels too.
        /// </summary>
        public Task<Apus.Outcome> Execute(CancellationToken cancellation)
        {
            var Source =
                CancellationTokenSource.CreateLinkedTokenSource
                (
                    Cancellation_,
                    cancellation
                );
            var task =
                Task.Factory.StartNew
                (
                    (@object) =>
                    {
                        // The request comes from the state argument captured at StartNew, so
                        // clearing Data_ afterwards does not affect it.
                        var data = @object as Data;
                        return data.Execute(Scheduler_, cancellation);
                    },
                    Data_,
                    Source.Token,
                    TaskCreationOptions.None,
                    Scheduler_
                )
                .Unwrap()
                .ContinueWith
                (
                    (previous) =>
                    {
                        // previous.Result rethrows as AggregateException if the run faulted or its
                        // start was cancelled, and Source is disposed either way.
                        using (previous)
                        {
                            using (Source)
                            {
                                return previous.Result;
                            }
                        }
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.None,
                    Scheduler_
                );
            // Safe to clear here because the pending request has already been handed to StartNew
            // as state.
            Data_ = null;

            return task;
        }

        /// <summary>
        /// Runs on the caller's scheduler; the start itself cannot be cancelled, and the linked
        /// token is passed into the request, so Work observes the cancel per object.
        /// </summary>
        public Task<Apus.Outcome> Execute(TaskScheduler scheduler, CancellationToken cancellation)
        {
            var TokenSource =
                CancellationTokenSource.CreateLinkedTokenSource
                (
                    Cancellation_,
                    cancellation
                );
            var task =
                Task.Factory.StartNew
                (
                    (@object) =>
                    {
                        var data = @object as Data;

                        return data.Execute(scheduler, TokenSource.Token);
                    },
                    Data_,
                    CancellationToken.None,
                    TaskCreationOptions.None,
                    scheduler
                )
                .Unwrap()
                .ContinueWith
                (
                    (previous) =>
                    {
                        using (previous)
                        {
                            // Disposed only once the run has ended, because Work keeps checking
                            // this source's token until then.
                            using (TokenSource)
                            {
                                return previous.Result;
                            }
                        }
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.None,
                    scheduler
                );
            Data_ = null;

            return task;
        }
    }
}
