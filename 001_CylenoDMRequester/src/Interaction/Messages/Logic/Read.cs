using Transport = Cyleno.DM.Requester.Interaction.Messages.Transport;

namespace Cyleno.DM.Requester.Interaction.Messages.Logic;

/// <summary>
/// Asks for the blocks of the request posted under Id; the server answers with portions and issues
/// and ends with the last portion or Empty.
/// </summary>
public class Read(int id) : Message, Message.IQuestion
{
    public int Id { get; } = id;

    public override Interaction.Message Convert() => new Transport.Message { Question = true, Read = new Transport.Read { Id = Id } };
}
