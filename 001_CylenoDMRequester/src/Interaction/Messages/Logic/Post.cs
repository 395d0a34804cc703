using Transport = Cyleno.DM.Requester.Interaction.Messages.Transport;

namespace Cyleno.DM.Requester.Interaction.Messages.Logic;

/// <summary>
/// Places a request on the server; the server answers with the Response that numbers it.
/// </summary>
public class Post(INode node) : Message, Message.IQuestion
{
    public INode Node { get; } = node;

    public override Interaction.Message Convert() => new Transport.Message
    {
        Question = true,
        Post = new Transport.Post { Node = Transport.Node.Create(Node) }
    };
}
