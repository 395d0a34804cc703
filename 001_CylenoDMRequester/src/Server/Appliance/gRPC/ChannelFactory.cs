/*
 * Hands out gRPC Channel objects for one target. GetChannel goes through a process-wide pool that
 * keeps at most one channel per equal key and replaces it once it is invalidated, while
 * GetRawChannel builds a fresh channel outside the pool. The pool runs every lookup under a
 * one-slot semaphore, so connecting happens while the lock is held and concurrent callers wait in
 * turn, whatever their target.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using Grpc.Core;
using Microsoft.Extensions.Logging;

namespace Cyleno.DM.Requester.Server.Appliance.gRPC
{
    internal class ChannelFactory : IChannelFactory
    {
        private global::Cyleno.DM.Requester.Target.Target _Target;
        private ILogger _Logger;

        public ChannelFactory(global::Cyleno.DM.Requester.Target.Target Target, ILogger Logger)
        {
            _Target = Target;
            _Logger = Logger;
        }

        /// <summary>
        /// The returned channel is shared through the pool, and the pool disposes it if a later
        /// request finds it invalidated, unlike the result of GetRawChannel.
        /// </summary>
        public async Task<Channel> GetChannel(CancellationToken cancellation)
        {
            return await ChannelPool.Instance.GetChannel(_Target, _Logger, cancellation);
        }

        /// <summary>
        /// Bypasses the pool: the channel is neither connected here nor tracked, so nothing else
        /// disposes it.
        /// </summary>
        public Channel GetRawChannel()
        {
            return new(_Target, _Logger);
        }

        private class ChannelPool : IDisposable
        {
            public async Task<Channel> GetChannel(
                global::Cyleno.DM.Requester.Target.Target target,
                ILogger logger,
                CancellationToken cancellation)
            {
                // If the token is cancelled while waiting, this throws before the try block, so
                // Release is not called for a slot that was never taken.
                await _lock.WaitAsync(cancellation);
                try
                {
                    // The new channel also serves as the lookup key, so matching depends on the
                    // Equals and GetHashCode that HashSet uses for Channel.
                    var channel = new Channel(target, logger);
                    
                    // When TryGetValue fails, existing is null, so the inner null check tells an
                    // absent entry apart from one that is present but invalidated.
                    if (!_channels.TryGetValue(channel, out var existing) || existing.Invalidated)
                    {
                        if (existing is not null)
                        {
                            _channels.Remove(existing);
                            existing.Dispose();
                        }
                        // If connecting throws, the new channel is not added, and any invalidated
                        // entry has already been removed and disposed.
                        await channel.ConnectAsync(cancellation);
                        _channels.Add(channel);
                        return channel;
                    }

                    await existing.ConnectAsync(cancellation);
                    return existing;
                }
                finally
                {
                    _lock.Release();
                }
            }

            #region IDisposable

            public void Dispose()
            {
                // Disposes every pooled channel and then empties the set; this does not take
                // _lock.
                foreach(var channel in _channels)
                    channel.Dispose();
                _channels.Clear();
            }

            #endregion

            #region State

            private readonly HashSet<Channel> _channels = [];
            private readonly SemaphoreSlim _lock = new(1, 1);

            #endregion

            #region Singleton
            /// <summary>
            /// Creates the single pool the first time ChannelPool is used, so every ChannelFactory
            /// shares the same set of channels.
            /// </summary>
            static ChannelPool()
            {
                Instance = new();
            }

            public static ChannelPool Instance
            {
                [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.AggressiveInlining)]
                get;
            }
            
            #endregion
        }
    }
}
