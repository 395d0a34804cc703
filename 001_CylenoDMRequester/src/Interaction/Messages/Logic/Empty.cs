using Transport = Cyleno.DM.Requester.Interaction.Messages.Transport;

namespace Cyleno.DM.Requester.Interaction.Messages.Logic;

/// <summary>
/// Ends a read that has no portion to end with.
/// </summary>
public class Empty : Block
{
    public override Interaction.Message Convert() =>
        new Transport.Message { Block = new Transport.Block { Empty = new Transport.Empty() } };
}
