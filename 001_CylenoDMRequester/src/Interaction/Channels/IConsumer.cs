/*
 * Contract for handing a Channel to a consumer through an asynchronous Provide call.
 */
namespace Cyleno.DM.Requester.Interaction.Channels;

public interface IConsumer
{
    Task Provide(Channel channel);
}
