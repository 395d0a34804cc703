/*
 * Wraps an inner gRPC-side connection in a channel that hands out fluent request builders and
 * retries failed requests. Query, Call and Get create builders (shQuery, shCall, shGet) that hold
 * this channel as their IChannel and the Clone() of a default option set. The builders' setters
 * write into that set, and their Execute calls back into this channel's explicit IChannel methods.
 * Those methods run the request through the private Execute loop, which connects first, forwards
 * the inner connection's events to this channel while the request runs, and retries failed
 * outcomes with a delay and periodic reconnects. Connection state, connect, disconnect and
 * reconnect are passed straight to the same inner connection.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Google.Protobuf;
using MelneRio.Collector.Foundation.Apus.Connection;

using MelneRio.Collector.Foundation.Apus.Exceptions;
using MelneRio.Collector.Foundation.Apus.Instance;
using MelneRio.Collector.Foundation.Apus.Local.Log;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.gRPC
{
    public partial class Channel : Apus.Connection.Channel, IChannelConnectionService, IChannel
    {
        #region public types

        /// <summary>
        /// Fluent builder for call input: each Field call adds or replaces one named value and
        /// returns a key to chain on.
        /// </summary>
        public interface Key
        {
            Key Field(string name, object value);
        }


        /// <summary>
        /// The type parameter lets each builder return its own next-step interface from a setter,
        /// so calls can be chained.
        /// </summary>
        public interface sOptions<node>
        {
            node Timeout(TimeSpan timeout);
        }


        public interface sEnumerationOptions<node> : sOptions<node>
        {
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
        /// Final step of every builder; the overload without a token runs with
        /// CancellationToken.None.
        /// </summary>
        public interface sExecute
        {
            Task<Apus.Outcome> Execute();
            Task<Apus.Outcome> Execute(CancellationToken cancellation);
        }


        public interface sInvocationInput<node>
        {
            node Input(Dictionary<string, object> input);
            node Input(Func<Key, Key> key);
        }

        #endregion


        #region private types

        /// <summary>
        /// Common state of the builders: the channel that executes them and a scheduler; the
        /// shorter constructor of each builder passes TaskScheduler.Default.
        /// </summary>
        private abstract class shBase
        {
            public shBase(TaskScheduler scheduler, IChannel connection)
            {
                Scheduler_ = scheduler;
                Connection_ = connection;
            }


            protected readonly TaskScheduler Scheduler_;
            protected readonly IChannel Connection_;
        }


        /// <summary>
        /// Query builder: each option setter writes into the builder's own EnumerationOptionsSet
        /// and returns the builder, and Execute sends the query text with that set to the channel.
        /// </summary>
        private class shQuery : shBase, nQueryOptions, sEnumerationOptions<nQueryOptions>, sExecute
        {
            public shQuery(TaskScheduler scheduler, IChannel connection, EnumerationOptionsSet set, string query)
                : base(scheduler, connection)
            {
                Set_ = set;
                Query_ = query;
            }


            public shQuery(IChannel connection, EnumerationOptionsSet set, string query)
                : this(TaskScheduler.Default, connection, set, query)
            { }


            #region sOptions<nQueryOptions>

            nQueryOptions sOptions<nQueryOptions>.Timeout(TimeSpan timeout)
            {
                Set_.Timeout.Value = timeout;
                return this;
            }


            #endregion


            #region sEnumerationOptions<nQueryOptions>

            nQueryOptions sEnumerationOptions<nQueryOptions>.ReturnImmediately(bool value)
            {
                Set_.ReturnImmediately.Value = value;
                return this;
            }


            nQueryOptions sEnumerationOptions<nQueryOptions>.BlockSize(int value)
            {
                Set_.BlockSize.Value = value;
                return this;
            }


            nQueryOptions sEnumerationOptions<nQueryOptions>.Rewindable(bool value)
            {
                Set_.Rewindable.Value = value;
                return this;
            }


            nQueryOptions sEnumerationOptions<nQueryOptions>.UseAmendedQualifiers(bool value)
            {
                Set_.UseAmendedQualifiers.Value = value;
                return this;
            }


            nQueryOptions sEnumerationOptions<nQueryOptions>.EnsureLocatable(bool value)
            {
                Set_.EnsureLocatable.Value = value;
                return this;
            }


            nQueryOptions sEnumerationOptions<nQueryOptions>.PrototypeOnly(bool value)
            {
                Set_.PrototypeOnly.Value = value;
                return this;
            }


            nQueryOptions sEnumerationOptions<nQueryOptions>.DirectRead(bool value)
            {
                Set_.DirectRead.Value = value;
                return this;
            }


            nQueryOptions sEnumerationOptions<nQueryOptions>.EnumerateDeep(bool value)
            {
                Set_.EnumerateDeep.Value = value;
                return this;
            }


            #endregion


            #region sExecute

            Task<Apus.Outcome> sExecute.Execute()
            {
                return Connection_.Query(Query_, Set_, CancellationToken.None);
            }


            Task<Apus.Outcome> sExecute.Execute(CancellationToken cancellation)
            {
                return Connection_.Query(Query_, Set_, cancellation);
            }


            #endregion
            
            
            #region Data
        
            private readonly EnumerationOptionsSet Set_;
            private readonly string Query_;
        
            #endregion
        }


        /// <summary>
        /// Call builder for a method on a path; the input starts as an empty dictionary, so
        /// executing without Input sends an empty input.
        /// </summary>
        private class shCall : shBase, nCall, sInvocationInput<nCallOptions>, sInvocationOptions<nCall>, nCallOptions
        {
            public shCall(TaskScheduler scheduler, IChannel connection, InvocationOptionsSet set, string path, string method)
                : base(scheduler, connection)
            {
                Set_ = set;

                Path_ = path;
                Method_ = method;
            }


            public shCall(IChannel connection, InvocationOptionsSet set, string path, string method)
                : this(TaskScheduler.Default, connection, set, path, method)
            { }


            #region sOptions

            /// <summary>
            /// Shared by both explicit Timeout implementations; returning shCall lets each one
            /// convert to its own interface type.
            /// </summary>
            private shCall Timeout(TimeSpan timeout)
            {
                Set_.Timeout.Value = timeout;
                return this;
            }


            /// <summary>
            /// Keeps the caller's dictionary itself and replaces any earlier input, so changes the
            /// caller makes to it before Execute are sent too.
            /// </summary>
            nCallOptions sInvocationInput<nCallOptions>.Input(Dictionary<string, object> input)
            {
                Input_ = input;
                return this;
            }

            /// <summary>
            /// Builds input from a fresh shCall.Key: the lambda chains Field calls and must return
            /// that key (or another shCall.Key), since any other Channel.Key makes the as-cast
            /// null. Example: k =&gt; k.Field("a", 1).Field("a", 2) yields {a: 2}.
            /// </summary>
            nCallOptions sInvocationInput<nCallOptions>.Input(Func<Channel.Key, Channel.Key> key)
            {
                return (this as sInvocationInput<nCallOptions>).Input((key(new Key()) as Key).Value);
            }
            

            nCall sOptions<nCall>.Timeout(TimeSpan timeout)
            {
                return Timeout(timeout);
            }


            nCallOptions sOptions<nCallOptions>.Timeout(TimeSpan timeout)
            {
                return Timeout(timeout);
            }


            #endregion
                
            
            #region sExecute

            Task<Apus.Outcome> sExecute.Execute()
            {
                return Connection_.Call(Path_, Method_, Input_, Set_, CancellationToken.None);
            }


            Task<Apus.Outcome> sExecute.Execute(CancellationToken cancellation)
            {
                return Connection_.Call(Path_, Method_, Input_, Set_, cancellation);
            }


            #endregion


            #region private types

            /// <summary>
            /// Inside shCall the name Key means this nested class, which shadows Channel.Key.
            /// </summary>
            private class Key : Channel.Key
            {
                #region Channel.Key

                Channel.Key Channel.Key.Field(string name, object value)
                {
                    // Duplicate names overwrite the earlier value instead of throwing, as a plain
                    // Add would.
                    if ( Value.ContainsKey(name) )
                        Value[name] = value;
                    else
                        Value.Add(name, value);

                    return this;
                }


                public Dictionary<string,object> Value { get; private set; } = new Dictionary<string,object>();
                

                #endregion
            }

            #endregion


            #region Data

            private readonly InvocationOptionsSet Set_;

            private readonly string Path_;
            private readonly string Method_;
            private Dictionary<string,object> Input_ = new Dictionary<string, object>();

            #endregion
        }


        /// <summary>
        /// Get builder with no option setters: it executes with the option set given at
        /// construction.
        /// </summary>
        private class shGet : shBase, nGet
        {
            public shGet(TaskScheduler scheduler, IChannel connection, GettingOptionsSet set, string path)
                : base(scheduler, connection)
            {
                Set_ = set;

                Path_ = path;
            }


            public shGet(IChannel connection, GettingOptionsSet set, string path)
                : this(TaskScheduler.Default, connection, set, path)
            { }


            #region sExecute

            Task<Apus.Outcome> sExecute.Execute()
            {
                return Connection_.Get(Path_, Set_, CancellationToken.None);
            }


            Task<Apus.Outcome> sExecute.Execute(CancellationToken cancellation)
            {
                return Connection_.Get(Path_, Set_, cancellation);
            }


            #endregion


            #region Data

            private readonly GettingOptionsSet Set_;

            private readonly string Path_;

            #endregion
        }

        #endregion

        
        /// <summary>
        /// The channel name comes from the dispenser for this id and appears in the retry log
        /// lines; logging goes to the "Connections" log.
        /// </summary>
        internal Channel(Collector collector, Apus.Connection.Dispenser dispenser, ulong id, ConnectionOptions options, IChannel connection)
        {
            _Collector = collector;
            // The dispenser must implement IDispenserService, because otherwise the as-cast leaves
            // null and the next line throws.
            _Dispenser = dispenser as IDispenserService;
            _Id = id;
            _Name = _Dispenser.CreateChannelName(_Id);
            _Options = options;
            _Connection = connection;

            var manager = _Collector.Inventory.GetSync<LogManager>("Log.Manager");
            _Log = manager.Get("Connections");
        }


        public override ulong Id => _Id;


        /// <summary>
        /// Each builder gets the Clone() of the matching default set in _Options rather than the
        /// set itself, and its setters act on that result.
        /// </summary>
        public nQueryOptions Query(string query)
        {
            return new shQuery(this, _Options.Enumeration.Clone() as EnumerationOptionsSet, query);
        }


        public nCall Call(string path, string method)
        {
            return new shCall(this, _Options.Invocation.Clone() as InvocationOptionsSet, path, method);
        }


        public nGet Get(string path)
        {
            return new shGet(this, _Options.Getting.Clone() as GettingOptionsSet, path);
        }


        #region IChannel

        /// <summary>
        /// Builders land here: the inner request runs inside the retry loop of Execute, and both
        /// receive the same token.
        /// </summary>
        Task<Apus.Outcome> IChannel.Query(string query, EnumerationOptionsSet options, CancellationToken cancellation)
        {
            return Execute(() => _Connection.Query(query, options, cancellation), cancellation);
        }


        Task<Apus.Outcome> IChannel.Call(string path, string method, Dictionary<string,object> input, InvocationOptionsSet options, CancellationToken cancellation)
        {
            return Execute(() => _Connection.Call(path, method, input, options, cancellation), cancellation);
        }


        Task<Apus.Outcome> IChannel.Get(string path, GettingOptionsSet options, CancellationToken cancellation)
        {
            return Execute(() => _Connection.Get(path, options, cancellation), cancellation);
        }


        /// <summary>
        /// Connection management is passed unchanged to the inner connection.
        /// </summary>
        Task IChannelConnectionService.Connect(CancellationToken cancellation)
        {
            return ManagementConnection.Connect(cancellation);
        }


        Task IChannelConnectionService.Disconnect(CancellationToken cancellation)
        {
            return ManagementConnection.Disconnect(cancellation);
        }
        

        Task IChannelConnectionService.Reconnect(CancellationToken cancellation)
        {
            return ManagementConnection.Reconnect(cancellation);
        }


        ChannelConnectionState IChannelConnectionService.State => ManagementConnection.State;


        event EventHandler<ChannelConnectionStateEvent> IChannelConnectionService.Events
        {
            add => ManagementConnection.Events += value;
            remove => ManagementConnection.Events -= value;
        }


        #endregion


        #region Private

        /// <summary>
        /// Retry loop shared by all three request kinds. It returns the first outcome whose kind is
        /// not Fail, or stops early when a failure event comes back with IsCeased set.
        /// </summary>
        private Task<Apus.Outcome> Execute(Func<Task<Apus.Outcome>> request, CancellationToken cancellation)
        {
            // Re-raises each inner connection event as this channel's event; it is subscribed only
            // around the request call.
            void _OnEvent(object sender, Apus.Connection.ChannelEvent @event) => RaiseChannelEvent(@event);

            async Task<Apus.Outcome> _Execute(Apus.Connection.Channel connection, IChannelConnectionService service)
            {
                // order counts consecutive failed attempts and drives both the delay and the
                // reconnect and log schedule.
                int order = 0;
                var delay = TimeSpan.Zero;

                Apus.Outcome outcome = null;

                do
                {
                    // A cancelled token yields a Cancel outcome; continue jumps to the loop test,
                    // which ends the loop because the kind is not Fail.
                    if ( cancellation.IsCancellationRequested )
                    {
                        outcome = new Apus.Local.Outcome(OutcomeKind.Cancel);
                        continue;
                    }

                    // create/restore connection

                    await service.Connect(cancellation);

                    // A denied or unavailable state skips the request: a failure event is raised
                    // and a matching outcome is set. If the event comes back ceased, the loop
                    // stops with that outcome; otherwise the outcome's kind decides whether to
                    // retry.
                    if ( service.State == ChannelConnectionState.AccessDenied )
                    {
                        var failure = ChannelEventFailure.Create(new UnauthorizedAccessException("Access denied"));
                        RaiseChannelEvent(failure);
                        outcome = new AccessDeniedOutcome();

                        if ( failure.IsCeased )
                            break;
                    }
                    else if ( service.State == ChannelConnectionState.Unavailable )
                    {
                        var failure = ChannelEventFailure.Create(new Exception("Unavailable"));
                        RaiseChannelEvent(failure);
                        outcome = new UnavailableOutcome();

                        if ( failure.IsCeased )
                            break;
                    }
                    else
                    {
                        // execute request

                        connection.Events += _OnEvent;

                        // Exceptions thrown by Connect or by the request are outside the try
                        // below, so they leave the returned task faulted.
                        outcome = await request();

                        connection.Events -= _OnEvent;
                    }

                    // Any outcome that is not Fail resets the failure count and ends the loop
                    // through its condition.
                    if ( outcome.Kind != OutcomeKind.Fail )
                    {
                        order = 0;
                        continue;
                    }

                    ++order;

                    try
                    {
                        // After ten consecutive failures, each further failure also reconnects.
                        // Example: the eleventh failure makes order 11 and reconnects; if the
                        // channel is still not connected, order becomes 12. Order then rises by
                        // two per such round, so the state is first logged when order reaches 60,
                        // on the twenty-fifth unsuccessful reconnect.
                        if ( order > 10 )
                        {
                            await _Log.Info($"Reconnecting channel {_Name}...").Async().Commit(cancellation);

                            await service.Reconnect(cancellation);

                            if ( service.State != ChannelConnectionState.Connected )
                            {
                                if ( ++order % 60 == 0 )
                                    await _Log.Info($"Channel {_Name} is {service.State}").Async().Commit(cancellation);
                            }
                        }

                        // The first failure sets a ten-second delay and later failures keep the
                        // previous value, so every retry waits ten seconds.
                        delay = order == 1 ? TimeSpan.FromSeconds(10) : delay;
                        
                        await Task.Delay(delay, cancellation);
                    }
                    catch (Exception ex)
                    {
                        // Cancellation during the delay, or any failure in logging or
                        // reconnecting, ends the loop with a Cancel outcome. That outcome carries
                        // the failed outcome's own exception if it has one, and the caught
                        // exception otherwise.
                        outcome = new Apus.Local.Outcome(OutcomeKind.Cancel, outcome.TryGetException(out var e) ? e : ex);
                    }
                }
                while ( outcome.Kind == OutcomeKind.Fail );

                return outcome;
            }

            // Relies on the inner connection also being an Apus.Connection.Channel and an
            // IChannelConnectionService, since events and connection steps are used through these
            // casts.
            return _Execute(_Connection as Apus.Connection.Channel, _Connection as IChannelConnectionService);
        }


        private IChannelConnectionService ManagementConnection => this._Connection as IChannelConnectionService;


        internal static void _OnChannelEvent(object sender, ChannelConnectionStateEvent @event)
        {
        }

        #endregion
        

        #region Data

        private readonly Collector _Collector;
        private readonly IDispenserService _Dispenser;
        
        private readonly ulong _Id;
        private readonly string _Name;
        private readonly ConnectionOptions _Options;

        private readonly Log.Log _Log;

        /// <summary>
        /// The inner connection that performs the requests and the connection management behind
        /// every forwarded call.
        /// </summary>
        private IChannel _Connection;
        
        #endregion
    }
}
