using Transport = Cyleno.DM.Requester.Interaction.Messages.Transport;

namespace Cyleno.DM.Requester.Interaction.Messages.Logic;

/// <summary>
/// Numbering and reply marks put around a message on its way through a terminal; Unwrap gives the
/// message itself back.
/// </summary>
public static class MessageExtension
{
    /// <summary>
    /// The message under the number it was sent or received with (keeping a reply mark).
    /// </summary>
    public static Interaction.Message Number(this Interaction.Message message, long id) => message switch
    {
        Replied replied => new Replied(replied.Inner, id, replied.On, replied.Part, replied.Total),
        _ => new Numbered(message.Unwrap(), id)
    };

    public static Interaction.Message Unwrap(this Interaction.Message message) =>
        message is Numbered numbered ? numbered.Inner : message;

    public static bool IsNumbered(this Interaction.Message message) => message is Numbered { Id: not null };

    /// <summary>
    /// The message as answer number part to the message numbered on; part equal to total marks the
    /// last answer.
    /// </summary>
    public static Interaction.Message Reply(this Interaction.Message message, long on, int part, int total) =>
        new Replied(message.Unwrap(), message is Numbered numbered ? numbered.Id : null, on, part, total);

    /// <summary>
    /// A further answer to original; the total is still open (0).
    /// </summary>
    public static Interaction.Message ReplyOn(this Interaction.Message message, Interaction.Message original, int part) =>
        new Replied(message.Unwrap(), null, NumberOf(original), part, 0);

    /// <summary>
    /// The last answer to original.
    /// </summary>
    public static Interaction.Message FinalReplyOn(this Interaction.Message message, Interaction.Message original, int part) =>
        new Replied(message.Unwrap(), null, NumberOf(original), part, part);

    private static long NumberOf(Interaction.Message message) => message is Numbered { Id: { } id } ? id : 0;

    private class Numbered(Interaction.Message inner, long? id) : Message
    {
        public Interaction.Message Inner { get; } = inner;

        public long? Id { get; } = id;

        public override Interaction.Message Convert()
        {
            var message = (Transport.Message)Inner.Convert();
            message.Id = Id ?? 0;
            if (this is Replied replied)
                message.Reply = new Transport.Reply { On = replied.On, Part = replied.Part, Total = replied.Total };
            return message;
        }
    }

    private sealed class Replied(Interaction.Message inner, long? id, long on, int part, int total)
        : Numbered(inner, id), Message.IReply
    {
        public long On { get; } = on;
        public int Part { get; } = part;
        public int Total { get; } = total;
    }
}
