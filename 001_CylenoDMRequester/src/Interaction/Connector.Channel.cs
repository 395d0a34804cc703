using System.Diagnostics.CodeAnalysis;

namespace Cyleno.DM.Requester.Interaction;

internal abstract partial class Connector
{
    private static partial class Types
    {
        public static partial class Client
        {
            private partial class Connector
            {
                /// <summary>
                /// Keeps waiting across channel loss and swaps until a message is read or the token
                /// is cancelled.
                /// </summary>
                async ValueTask<Message> IReader.ReadAsync(CancellationToken cancellation)
                {
                    while (true)
                    {
                        try
                        {
                            if (_Controller.TryGetReader(out var reader))
                                return await reader.ReadAsync(cancellation);

                            await _Controller.WaitAvailable(cancellation);
                        }
                        catch
                        {
                            await _Controller.WaitAvailable(cancellation);
                        }
                    }
                }

                /// <summary>
                /// Retries the write on the next available channel after a fault.
                /// </summary>
                async ValueTask IWriter.WriteAsync(Message message, CancellationToken cancellation)
                {
                    while (true)
                    {
                        try
                        {
                            if (_Controller.TryGetWriter(out var writer))
                            {
                                await writer.WriteAsync(message, cancellation);
                                return;
                            }

                            await _Controller.WaitAvailable(cancellation);
                        }
                        catch
                        {
                            await _Controller.WaitAvailable(cancellation);
                        }
                    }
                }

                public override Task Attach(Channel channel) => SetChannel(channel);

                /// <summary>
                /// Leaves the connector without a channel and hands back the one it had.
                /// </summary>
                public override async Task<Channel> Detach()
                {
                    var channel = _Controller.Channel;
                    await SetChannel(null);
                    return channel!;
                }

                public override Task Close() => Detach();
            }
        }

        public static partial class Server
        {
            private partial class Connector
            {
                public override Task Attach(Channel channel) => SetChannel(channel);

                /// <summary>
                /// Leaves the connector without a channel and hands back the one it had.
                /// </summary>
                public override async Task<Channel> Detach()
                {
                    var channel = _Controller.Channel;
                    await SetChannel(null);
                    return channel!;
                }

                public override Task Close() => Detach();
            }
        }
    }
}
