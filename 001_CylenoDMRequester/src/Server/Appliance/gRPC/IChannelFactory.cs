/*
 * Gives a Channel either asynchronously with cancellation or directly through GetRawChannel.
 */
namespace Cyleno.DM.Requester.Server.Appliance.gRPC;

    internal interface IChannelFactory
    {
        Task<Channel> GetChannel (CancellationToken cancellation);
        Channel GetRawChannel ();
    }
