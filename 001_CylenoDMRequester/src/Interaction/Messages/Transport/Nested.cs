/*
 * Abstract base that turns a transport Message into an interaction Message.
 */
using N = Cyleno.DM.Requester.Interaction;

namespace Cyleno.DM.Requester.Interaction.Messages.Transport
{
    public abstract class Nested
    {
        internal abstract N::Message Convert(Message message);
    }
}
