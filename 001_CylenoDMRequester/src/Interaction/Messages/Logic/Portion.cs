using Transport = Cyleno.DM.Requester.Interaction.Messages.Transport;

namespace Cyleno.DM.Requester.Interaction.Messages.Logic;

/// <summary>
/// One result unit as a node tree.
/// </summary>
public class Portion(INode node) : Block
{
    public INode Node { get; } = node;

    public override Interaction.Message Convert() =>
        new Transport.Message { Block = new Transport.Block { Portion = Transport.Node.Create(Node) } };
}
