/*
 * Contract that asynchronously builds a Channel from a Raw value, with cancellation optional.
 */
namespace Cyleno.DM.Requester.Interaction.Channels;

public interface IFactory
    {
        Task<Channel> Create(Raw raw, CancellationToken cancellation = default);
    }
