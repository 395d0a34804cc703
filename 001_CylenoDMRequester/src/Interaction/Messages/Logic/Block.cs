namespace Cyleno.DM.Requester.Interaction.Messages.Logic;

/// <summary>
/// A block of a response on its way through a terminal: a portion, an issue or the empty end.
/// </summary>
public abstract class Block : Message
{
}
