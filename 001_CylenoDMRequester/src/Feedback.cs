namespace Cyleno.DM.Requester;

/// <summary>
/// A block that asks the caller for a reply, with a default used when the handler has none.
/// </summary>
public abstract class Feedback : Block
{
    internal Feedback()
    {
    }

    public abstract Task Reply(Reply reply);

    public abstract Task<Reply> Default();
}
