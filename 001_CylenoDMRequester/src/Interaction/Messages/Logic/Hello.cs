using Transport = Cyleno.DM.Requester.Interaction.Messages.Transport;

namespace Cyleno.DM.Requester.Interaction.Messages.Logic;

/// <summary>
/// The greeting that opens a terminal: the client asks with Question, the server answers with
/// Reply and its protocol version.
/// </summary>
public class Hello : Message
{
    private Hello(int version) => Version = version;

    public int Version { get; }

    public static Message Question() => new Asking();

    public static Message Reply(int version) => new Hello(version);

    public override Interaction.Message Convert() => new Transport.Message
    {
        Question = this is Message.IQuestion,
        Hello = new Transport.Hello { Version = Version }
    };

    private sealed class Asking() : Hello(0), Message.IQuestion
    {
    }
}
