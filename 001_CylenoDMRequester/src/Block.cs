namespace Cyleno.DM.Requester;

/// <summary>
/// One element of a response's content: a portion of units, an issue waiting for a solution, or
/// feedback waiting for a reply. Only this library creates blocks.
/// </summary>
public abstract class Block
{
    internal Block()
    {
    }
}
