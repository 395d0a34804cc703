using Transport = Cyleno.DM.Requester.Interaction.Messages.Transport;

namespace Cyleno.DM.Requester.Interaction.Messages.Logic;

/// <summary>
/// The number under which the server keeps a posted request.
/// </summary>
public class Response(int id) : Message
{
    public int Id { get; } = id;

    public override Interaction.Message Convert() => new Transport.Message { Response = new Transport.Response { Id = Id } };
}
