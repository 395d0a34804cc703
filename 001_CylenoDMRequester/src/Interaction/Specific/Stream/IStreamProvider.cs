/*
 * Supplies a stream asynchronously and exposes its current StreamState, plus an event carrying
 * StreamState values.
 */
namespace Cyleno.DM.Requester.Interaction.Specific.Stream
{
    public interface IStreamProvider
    {
        StreamState State { get; }
        event EventHandler<StreamState> Events;

        Task<System.IO.Stream> GetStreamAsync(CancellationToken cancellation);
    }
}
