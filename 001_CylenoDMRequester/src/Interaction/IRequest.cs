/*
 * Contract for replying to a request with a message, either ordinarily or as a final reply.
 */
namespace Cyleno.DM.Requester.Interaction;

    internal interface IRequest
    {
        Task Reply(Message message);
        Task FinalReply(Message message);
    }
