using Transport = Cyleno.DM.Requester.Interaction.Messages.Transport;

namespace Cyleno.DM.Requester.Interaction.Messages.Logic;

/// <summary>
/// The farewell a side sends when it leaves the conversation.
/// </summary>
public class Bye : Message
{
    public override Interaction.Message Convert() => new Transport.Message { Bye = new Transport.Bye() };
}
