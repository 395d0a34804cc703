/*
 * A request that can also answer a message, each answer giving back a Thread.
 */
namespace Cyleno.DM.Requester.Interaction;

    internal interface IOpinion : IRequest
    {
        Task<Thread> Answer(Message message);
        Task<Thread> FinalAnswer(Message message);
    }
