/*
 * Wraps an inner management channel so that every query, method call and object get runs through a
 * connect-and-retry loop, and offers fluent builders that collect options before a request is
 * sent. The public Query, Call and Get methods create a builder that holds this channel and the
 * object returned by Clone on the matching default option set. The builder's Execute calls back
 * into the explicit IChannel members here, which hand a request lambda to Execute. Execute
 * connects the inner channel, forwards its events while the request runs, and repeats failed
 * requests after a delay. Connection management calls and state-event subscriptions are passed
 * straight to the inner channel.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using MelneRio.Collector.Foundation.Apus.Connection;
using MelneRio.Collector.Foundation.Apus.Local.Log;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.Management {
    public partial class Channel : Foundation.Apus.Connection.Channel, IChannelConnectionService, IChannel {
        /// <summary>
        /// Used only in the constructor, to reach the inventory that holds the log manager.
        /// </summary>
        private readonly Collector                         _Collector;
        /// <summary>
        /// The dispenser seen through IDispenserService; it supplies the channel name.
        /// </summary>
        private readonly IDispenserService                 _Dispenser;
        private readonly ulong                             _Id;
        private readonly string                            _Name;
        /// <summary>
        /// Holds the default enumeration, invocation and getting option sets, which Query, Call and
        /// Get clone for each new builder.
        /// </summary>
        private readonly ConnectionOptions                 _Options;
        /// <summary>
        /// The "Connections" log, which the retry loop writes to when it reconnects and every 60
        /// failed attempts.
        /// </summary>
        private readonly Log.Log                           _Log;
        /// <summary>
        /// The inner channel that performs the real requests and holds the connection state; the
        /// retry loop and every IChannelConnectionService member act on it.
        /// </summary>
        private          IChannel                          _Connection = default;
        /// <summary>
        /// Gives the same inner channel as a connection service; the delegating members below need
        /// the inner channel to implement that interface, since `as` yields null otherwise.
        /// </summary>
        private          IChannelConnectionService ManagementConnection => _Connection as IChannelConnectionService;


        /// <summary>
        /// The dispenser must also implement IDispenserService, because the name is built from it
        /// straight away; the name then stays fixed for the channel's life.
        /// </summary>
        internal Channel(Collector collector, Foundation.Apus.Connection.Dispenser dispenser, ulong id, ConnectionOptions options, IChannel connection) {
            _Collector  = collector;
            _Dispenser  = dispenser as IDispenserService;
            _Id         = id;
            _Name       = _Dispenser.CreateChannelName(_Id);
            _Options    = options;
            _Connection = connection;

            // Resolves the log manager registered under "Log.Manager" in the collector's inventory
            // and takes its "Connections" log.
            var logManager = _Collector.Inventory.GetSync<LogManager>("Log.Manager");
            _Log = logManager.Get("Connections");
        }

        public override ulong Id => _Id;

        /// <summary>
        /// Runs one request with connection handling. Each pass checks cancellation and asks the
        /// inner channel to connect. It then either raises a failure event for AccessDenied or
        /// Unavailable, or runs the request. Passes repeat while the outcome kind is Fail. The
        /// request is passed as a factory, so each pass starts a fresh call on the inner channel.
        /// </summary>
        private Task<Foundation.Apus.Outcome> Execute(Func<Task<Foundation.Apus.Outcome>> request, CancellationToken cancellation)
        {
            // The inner channel is needed in two roles: as a base Channel for its Events, and as a
            // connection service for Connect, Reconnect and State.
            var connection = _Connection as Foundation.Apus.Connection.Channel;
            var service    = _Connection as IChannelConnectionService;

            return Run();

            async Task<Foundation.Apus.Outcome> Run()
            {
                // attempt counts consecutive failed passes and drops back to 0 after any outcome
                // that does not fail; timeout holds the wait between passes.
                var  attempt = 0;
                var  timeout = TimeSpan.Zero;
                Foundation.Apus.Outcome outcome;

                do {
                    // Checked before every pass, so a token cancelled during a wait ends the loop
                    // on the next pass with a Cancel outcome instead of another retry.
                    if (cancellation.IsCancellationRequested) {
                        outcome = new Outcome(OutcomeKind.Cancel);

                        break;
                    }

                    // Connect is awaited on every pass, and the state read right after it decides
                    // whether the request is sent at all.
                    await service.Connect(cancellation);

                    switch (service.State) {
                        case Foundation.Apus.Connection.ChannelConnectionState.AccessDenied: {
                            // The failure event goes to this channel's subscribers; if a handler
                            // marks it ceased, the AccessDenied outcome is returned at once and no
                            // retry is considered.
                            var @event = ChannelEventFailure.Create(new UnauthorizedAccessException("Access denied"));
                            RaiseChannelEvent(@event);
                            outcome = new AccessDeniedOutcome();

                            if (@event.IsCeased) {
                                return outcome;
                            }

                            break;
                        }
                        case Foundation.Apus.Connection.ChannelConnectionState.Unavailable: {
                            // Handled the same way as access denial, but with an Unavailable
                            // outcome.
                            var @event = ChannelEventFailure.Create(new Exception("Unavailable"));
                            RaiseChannelEvent(@event);
                            outcome = new UnavailableOutcome();

                            if (@event.IsCeased) {
                                return outcome;
                            }

                            break;
                        }
                        default: {
                            // Local forwarder, so that events the inner channel raises while the
                            // request runs reach this channel's subscribers.
                            void Handler(object sender, Foundation.Apus.Connection.ChannelEvent @event) {
                                RaiseChannelEvent(@event);
                            }

                            // Attached just before the request is awaited and removed just after
                            // it, so forwarding lasts only while this request runs.
                            connection.Events += Handler;
                            outcome           =  await request();
                            connection.Events -= Handler;

                            break;
                        }
                    }

                    // A failing outcome takes the retry path; any other kind ends the loop.
                    if (outcome.Kind is OutcomeKind.Fail) {
                        ++attempt;

                        try {
                            // The first ten failures are retried with only a wait; from the 11th
                            // on, each pass first logs and asks the inner channel to reconnect.
                            if (attempt > 10) {
                                // info
                                await _Log.Info($"Reconnecting channel {_Name}...").Async().Commit(cancellation);

                                // re-connect
                                await service.Reconnect(cancellation);

                                // A reconnect that does not reach Connected counts as one more
                                // attempt, so the counter can rise by two in one pass: failure 11
                                // becomes 12 when the reconnect fails.
                                if (service.State != Foundation.Apus.Connection.ChannelConnectionState.Connected) {
                                    // increment failed attempts
                                    ++attempt;

                                    // Logs only when the counter lands exactly on a multiple of
                                    // 60; because the counter can move by two, some multiples can
                                    // be stepped over.
                                    if (attempt % 60 == 0) {
                                        // report state every 60 attempts
                                        await _Log
                                           .Info($"Channel {_Name} is {service.State}")
                                           .Async()
                                           .Commit(cancellation);
                                    }
                                }
                            }
                        
                            // The first failure sets the wait to 10 seconds and later failures
                            // keep that value, so every wait between passes is 10 seconds.
                            timeout = attempt == 1 ? TimeSpan.FromSeconds(10) : timeout;

                            // delay until next trial
                            await Task.Delay(timeout, cancellation);
                        }
                        catch (Exception exception) {
                            // A failure while logging, reconnecting or waiting, including a
                            // cancelled Task.Delay, keeps the outcome failing. It prefers the
                            // exception the outcome already carries over the new one. The loop
                            // then runs again, and its cancellation check turns a cancelled token
                            // into a Cancel outcome.
                            outcome = new Outcome(
                                OutcomeKind.Fail,
                                outcome.TryGetException(out var current)
                                    ? current
                                    : exception);
                        }
                    }
                    else {
                        // The counter restarts for each run of failures; the while condition below
                        // then ends the loop.
                        attempt = 0;
                    }
                }
                while (outcome.Kind is OutcomeKind.Fail);
                
                return outcome;
            }
        }

        /// <summary>
        /// The explicit IChannel members wrap the inner call in a lambda so Execute can start it
        /// again on each pass; builders created by this channel reach the inner channel only
        /// through these members.
        /// </summary>
        Task<Foundation.Apus.Outcome> IChannel.Query(string query, EnumerationOptionsSet options, CancellationToken cancellation) =>
            Execute(() => _Connection.Query(query, options, cancellation), cancellation);

        Task<Foundation.Apus.Outcome> IChannel.Call(string                        path, string method, Dictionary<string, object> input,
                                    InvocationOptionsSet options, CancellationToken cancellation) =>
            Execute(() => _Connection.Call(path, method, input, options, cancellation), cancellation);

        Task<Foundation.Apus.Outcome> IChannel.Get(string path, GettingOptionsSet options, CancellationToken cancellation) =>
            Execute(() => _Connection.Get(path, options, cancellation), cancellation);

        /// <summary>
        /// Connection management goes straight to the inner channel and does not use the retry
        /// loop.
        /// </summary>
        Task IChannelConnectionService.Connect(CancellationToken cancellation) =>
            ManagementConnection.Connect(cancellation);

        Task IChannelConnectionService.Disconnect(CancellationToken cancellation) =>
            ManagementConnection.Disconnect(cancellation);

        Task IChannelConnectionService.Reconnect(CancellationToken cancellation) =>
            ManagementConnection.Reconnect(cancellation);

        Foundation.Apus.Connection.ChannelConnectionState IChannelConnectionService.State => ManagementConnection.State;

        /// <summary>
        /// Subscriptions are stored on the inner channel's event, not on this object.
        /// </summary>
        event EventHandler<ChannelConnectionStateEvent> IChannelConnectionService.Events {
            add => ManagementConnection.Events += value;

            remove => ManagementConnection.Events -= value;
        }

        /// <summary>
        /// Each builder receives this channel, so its Execute goes through the retry loop; it also
        /// receives the object returned by Clone on the matching default set, which the builder's
        /// setters then change.
        /// </summary>
        public nQueryOptions Query(string query) =>
            new shQuery(this, _Options.Enumeration.Clone() as EnumerationOptionsSet, query);

        public nCall Call(string path, string method) =>
            new shCall(this, _Options.Invocation.Clone() as InvocationOptionsSet, path, method);

        public nGet Get(string path) =>
            new shGet(this, _Options.Getting.Clone() as GettingOptionsSet, path);

        /// <summary>
        /// Shared base of the builders; it keeps the scheduler and the channel passed in at
        /// construction, and Execute calls that channel.
        /// </summary>
        private abstract class shBase {

            protected shBase(TaskScheduler scheduler, IChannel connection) {
                Scheduler_  = scheduler;
                Connection_ = connection;
            }

            protected readonly TaskScheduler Scheduler_;
            protected readonly IChannel Connection_;
        }
        /// <summary>
        /// Query builder: each setter writes one enumeration option into Set_ and returns the
        /// builder, so calls can chain in any order before Execute.
        /// </summary>
        private class shQuery :
            shBase,
            nQueryOptions {
            private readonly EnumerationOptionsSet Set_;
            private readonly String                Query_;

            public shQuery(TaskScheduler scheduler, IChannel connection, EnumerationOptionsSet set, string query)
                 : base(scheduler, connection) {
                Set_   = set;
                Query_ = query;
            }

            public shQuery(IChannel connection, EnumerationOptionsSet set, string query)
                 : this(TaskScheduler.Default, connection, set, query) {
            }

            nQueryOptions sOptions<nQueryOptions>.Context(ManagementNamedValueCollection                context) {
                // Stores a clone of the caller's collection, so later changes the caller makes to
                // that collection do not reach this request.
                Set_.Context.Value = context.Clone();

                return this;
            }

            nQueryOptions sOptions<nQueryOptions>.Timeout(TimeSpan                             timeout) {
                Set_.Timeout.Value = timeout;

                return this;
            }

            nQueryOptions sEnumerationOptions<nQueryOptions>.ReturnImmediately(bool                   value) {
                Set_.ReturnImmediately.Value = value;

                return this;
            }

            nQueryOptions sEnumerationOptions<nQueryOptions>.BlockSize(int                            value) {
                Set_.BlockSize.Value = value;

                return this;
            }

            nQueryOptions sEnumerationOptions<nQueryOptions>.Rewindable(bool                          value) {
                Set_.Rewindable.Value = value;

                return this;
            }

            nQueryOptions sEnumerationOptions<nQueryOptions>.UseAmendedQualifiers(bool                value) {
                Set_.UseAmendedQualifiers.Value = value;

                return this;
            }

            nQueryOptions sEnumerationOptions<nQueryOptions>.EnsureLocatable(bool                     value) {
                Set_.EnsureLocatable.Value = value;

                return this;
            }

            nQueryOptions sEnumerationOptions<nQueryOptions>.PrototypeOnly(bool                       value) {
                Set_.PrototypeOnly.Value = value;

                return this;
            }

            nQueryOptions sEnumerationOptions<nQueryOptions>.DirectRead(bool                          value) {
                Set_.DirectRead.Value = value;

                return this;
            }

            nQueryOptions sEnumerationOptions<nQueryOptions>.EnumerateDeep(bool                       value) {
                Set_.EnumerateDeep.Value = value;

                return this;
            }

            /// <summary>
            /// Without a token the run can't be cancelled, so its retry loop stops only on an
            /// outcome that does not fail or on a ceased failure event.
            /// </summary>
            Task<Foundation.Apus.Outcome> sExecute.Execute() =>
                Connection_.Query(Query_, Set_, CancellationToken.None);

            Task<Foundation.Apus.Outcome> sExecute.Execute(CancellationToken cancellation) =>
                Connection_.Query(Query_, Set_, cancellation);
        }
        /// <summary>
        /// Method call builder. The nCall stage takes options, and Input moves to the nCallOptions
        /// stage. Both stages write to the same Set_ through the private Context and Timeout
        /// helpers.
        /// </summary>
        private class shCall :
            shBase,
            nCall, sInvocationInput<nCallOptions>, sInvocationOptions<nCall>, nCallOptions,
            sInvocationOptions<nCallOptions> {
            /// <summary>
            /// Collects named arguments for Input(Func). Setting a name twice keeps the last value,
            /// so Field("a",1).Field("a",2) leaves a = 2.
            /// </summary>
            private class Key : Channel.Key {
                public Dictionary<string, object> Value { get; private set; } = new();

                Channel.Key Channel.Key.Field(string name, object value) {
                    if (Value.ContainsKey(name)) {
                        Value[name] = value;
                    }
                    else {
                        Value.Add(name, value);
                    }

                    return this;
                }
            }
            private readonly InvocationOptionsSet        Set_;
            private readonly String                                       Path_;
            private readonly String                                       Method_;
            /// <summary>
            /// Starts empty, so a call made without Input sends an empty argument dictionary.
            /// </summary>
            private          Dictionary<String, Object> Input_ = new();

            public shCall(TaskScheduler scheduler, IChannel connection, InvocationOptionsSet set, string path, string method)
                 : base(scheduler, connection) {
                Set_    = set;
                Path_   = path;
                Method_ = method;
            }

            public shCall(IChannel connection, InvocationOptionsSet set, string path, string method)
                 : this(TaskScheduler.Default, connection, set, path, method) {
            }
            
            private shCall Context(ManagementNamedValueCollection context) {
                Set_.Context.Value = context.Clone();

                return this;
            }

            private shCall Timeout(TimeSpan timeout) {
                Set_.Timeout.Value = timeout;

                return this;
            }

            /// <summary>
            /// Replaces the whole argument dictionary instead of merging into it; the field keeps a
            /// reference to the caller's dictionary.
            /// </summary>
            nCallOptions sInvocationInput<nCallOptions>.Input(Dictionary<String, Object> input) {
                Input_ = input;

                return this;
            }

            /// <summary>
            /// Runs the caller's function on a fresh Key and passes the resulting dictionary to the
            /// other Input overload; the function must return this builder's nested Key type.
            /// </summary>
            nCallOptions sInvocationInput<nCallOptions>.Input(Func<Channel.Key, Channel.Key> key) =>
                ((this as sInvocationInput<nCallOptions>).Input(((key(new Key()) as Key)!).Value));

            nCall sOptions<nCall>.Context(ManagementNamedValueCollection context) =>
                Context(context);

            nCall sOptions<nCall>.Timeout(TimeSpan                       timeout) =>
                Timeout(timeout);

            nCallOptions sOptions<nCallOptions>.Context(ManagementNamedValueCollection                context) =>
                Context(context);

            nCallOptions sOptions<nCallOptions>.Timeout(TimeSpan                             timeout) =>
                Timeout(timeout);

            Task<Foundation.Apus.Outcome> sExecute.Execute() =>
                Connection_.Call(Path_, Method_, Input_, Set_, CancellationToken.None);

            Task<Foundation.Apus.Outcome> sExecute.Execute(CancellationToken cancellation) =>
                Connection_.Call(Path_, Method_, Input_, Set_, cancellation);
        }
        /// <summary>
        /// The get builder has no option setters; it sends the path together with the set that
        /// Clone produced from the channel defaults.
        /// </summary>
        private class shGet :
            shBase,
            nGet {
            private readonly GettingOptionsSet Set_;
            private readonly string Path_;

            public shGet(TaskScheduler scheduler, IChannel connection, GettingOptionsSet set, string path)
                 : base(scheduler, connection) {
                Set_   = set;
                Path_ = path;
            }

            public shGet(IChannel connection, GettingOptionsSet set, String path)
                 : this(TaskScheduler.Default, connection, set, path) {
            }

            Task<Foundation.Apus.Outcome> sExecute.Execute() =>
                Connection_.Get(Path_, Set_, CancellationToken.None);

            Task<Foundation.Apus.Outcome> sExecute.Execute(CancellationToken cancellation) =>
                Connection_.Get(Path_, Set_, cancellation);
        }

        /// <summary>
        /// Argument collector passed to Input(Func); Field returns the collector so that fields can
        /// chain.
        /// </summary>
        public interface Key {
            Key Field(string name, object value);
        }

        /// <summary>
        /// Generic over the next stage type, so each setter returns the builder's own interface and
        /// chaining keeps the full option list.
        /// </summary>
        public interface sEnumerationOptions<node> : sOptions<node> {
            node ReturnImmediately(bool value);
            node BlockSize(int value);
            node Rewindable(bool value);
            node UseAmendedQualifiers(bool value);
            node EnsureLocatable(bool value);
            node PrototypeOnly(bool value);
            node DirectRead(bool value);
            node EnumerateDeep(bool value);
        }

        /// <summary>
        /// Final step of every builder; the parameterless form runs with CancellationToken.None.
        /// </summary>
        public interface sExecute {
            Task<Foundation.Apus.Outcome> Execute();
            Task<Foundation.Apus.Outcome> Execute(CancellationToken cancellation);
        }

        /// <summary>
        /// Call arguments come either as a ready dictionary or as a function that fills a Key.
        /// </summary>
        public interface sInvocationInput<node> {
            node Input(Dictionary<string, object> input);
            node Input(Func<Key, Key> key);
        }

        public interface sOptions<node> {
            node Context(ManagementNamedValueCollection context);
            node Timeout(TimeSpan timeout);
        }
    }
}
