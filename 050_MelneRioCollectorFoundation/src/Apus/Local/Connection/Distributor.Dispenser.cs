using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector.Foundation.Apus.Connection;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection
{
    internal partial class Distributor
    {
        /// <summary>
        /// The dispenser the distributor creates for a manager: each Take waits for a token of the distributor's plan,
        /// then hands out an idle channel of this dispenser or one the channel factory makes; Release takes the channel
        /// back and returns its token. Requests are counted and timed from the token to the release (milliseconds).
        /// </summary>
        internal class Dispenser : Apus.Connection.Dispenser, IDispenserService, IDispenserStatsService
        {
            private readonly IDistributorService _Distributor;
            private readonly IManagerService _Manager;
            private readonly IChannelFactory _Factory;
            /// <summary>
            /// Channels come back here on Release, and Take reuses the most recently released one
            /// before asking the factory.
            /// </summary>
            private readonly ConcurrentStack<Channel> _Idle = new();
            /// <summary>
            /// Each channel handed out and not yet released, with the distributor token it holds
            /// and the watch started when it was handed out.
            /// </summary>
            private readonly ConcurrentDictionary<Channel, (Apus.Connection.ChannelToken Token, Stopwatch Watch)> _Busy = new();
            /// <summary>
            /// Durations of finished requests in milliseconds; every read and write locks the list
            /// itself.
            /// </summary>
            private readonly List<ulong> _Durations = new();
            /// <summary>
            /// Takes still waiting on the distributor for a token.
            /// </summary>
            private long _Pending;
            /// <summary>
            /// Last number given to a factory-made channel; the first gets 1.
            /// </summary>
            private long _ChannelId;

            public Dispenser(Collector collector, ulong id, string name, string alias, IDistributorService distributor,
                             IManagerService manager, IChannelFactory channelFactory)
            {
                Id = id;
                Name = name;
                ShortName = alias;
                _Distributor = distributor;
                _Manager = manager;
                _Factory = channelFactory;
            }

            public override ulong Id { get; }

            public string Name { get; }

            public string ShortName { get; }

            public override DispenserStatus Status => DispenserStatus.Available;

            public override async Task<Channel> Take(CancellationToken cancellation)
            {
                // A Take counts as pending only while it waits for the token. The finally undoes
                // the count whether the wait succeeds, fails or is cancelled.
                Interlocked.Increment(ref _Pending);
                Apus.Connection.ChannelToken token;
                try
                {
                    token = await _Distributor.Take(Id, cancellation);
                }
                finally
                {
                    Interlocked.Decrement(ref _Pending);
                }

                // A claim whose caller gave up is answered with no token.
                if (token is null)
                    throw new OperationCanceledException(cancellation);

                // If no channel can be had, the token goes back to the distributor before the
                // exception propagates, so a failed Take keeps no token.
                try
                {
                    var channel = _Idle.TryPop(out var idle)
                        ? idle
                        : await _Factory.Create(Convert.ToUInt64(Interlocked.Increment(ref _ChannelId)), this, cancellation);
                    // Timing starts once the channel is in hand, so time spent creating a channel
                    // is not in the duration.
                    _Busy[channel] = (token, Stopwatch.StartNew());
                    return channel;
                }
                catch
                {
                    await _Distributor.Release(token);
                    throw;
                }
            }

            public override async Task Release(Channel channel)
            {
                // Only a channel this dispenser handed out and not yet released is accepted, so a
                // second Release of the same channel throws.
                if (!_Busy.TryRemove(channel, out var busy))
                    throw new ArgumentException("The channel is not taken from this dispenser.", nameof(channel));

                lock (_Durations)
                    _Durations.Add(Convert.ToUInt64(busy.Watch.ElapsedMilliseconds));
                // The channel is idle again before its token is returned, so a Take woken by that
                // token can reuse it.
                _Idle.Push(channel);
                await _Distributor.Release(busy.Token);
            }

            public override Task Dismiss(bool erase) => _Manager.Dismiss(Id, erase);

            #region IDispenserService

            /// <summary>
            /// The manager must also implement IManagerNamingService; otherwise the cast yields
            /// null and the call throws.
            /// </summary>
            public string CreateChannelName(ulong id) =>
                (_Manager as IManagerNamingService).CreateName(IManagerNamingService.Component.Channel, ShortName, id);

            public string CreateConnectionName(ulong id) =>
                (_Manager as IManagerNamingService).CreateName(IManagerNamingService.Component.Connection, ShortName, id);

            /// <summary>
            /// Connections open as soon as they are asked for: the distributor's tokens already bound how many there are.
            /// </summary>
            public Task ThrottleConnection(CancellationToken cancellation) => Task.CompletedTask;

            #endregion

            #region IDispenserStatsService

            public ulong ProcessingRequests => Convert.ToUInt64(_Busy.Count);

            public ulong PendingRequests => Convert.ToUInt64(Interlocked.Read(ref _Pending));

            public ulong CompletedRequests { get { lock (_Durations) return Convert.ToUInt64(_Durations.Count); } }

            /// <summary>
            /// DefaultIfEmpty makes an empty list give 0 instead of throwing; the same holds for
            /// the minimum.
            /// </summary>
            public ulong MaxRequestDuration { get { lock (_Durations) return _Durations.DefaultIfEmpty().Max(); } }

            public ulong MinRequestDuration { get { lock (_Durations) return _Durations.DefaultIfEmpty().Min(); } }

            public ulong AverageRequestDuration
            {
                // Convert.ToUInt64 rounds to nearest, ties to even: durations 10 and 15 average
                // 12.5, reported as 12.
                get { lock (_Durations) return _Durations.Count == 0 ? 0 : Convert.ToUInt64(_Durations.Average(d => (double)d)); }
            }

            public ulong MedianRequestDuration
            {
                // For an even count this takes the upper middle: 10, 20, 30, 40 gives 30.
                get { lock (_Durations) return _Durations.Count == 0 ? 0 : _Durations.OrderBy(d => d).ElementAt(_Durations.Count / 2); }
            }

            #endregion
        }
    }
}
