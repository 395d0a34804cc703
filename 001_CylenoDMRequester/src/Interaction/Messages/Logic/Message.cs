namespace Cyleno.DM.Requester.Interaction.Messages.Logic;

/// <summary>
/// A message of the requester protocol as the terminals handle it; Convert gives its wire form
/// (Transport.Message).
/// </summary>
public abstract class Message : Interaction.Message
{
    /// <summary>
    /// A message that answers another: On is the number of the message answered, Part counts the
    /// answers, and the last one has Part equal to Total.
    /// </summary>
    public interface IReply
    {
        long On { get; }
        int Part { get; }
        int Total { get; }
    }

    /// <summary>
    /// A message that waits for answers from the other side.
    /// </summary>
    public interface IQuestion
    {
    }
}
