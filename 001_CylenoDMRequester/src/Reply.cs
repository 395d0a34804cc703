namespace Cyleno.DM.Requester;

/// <summary>
/// An answer given to a block that asks for one: a solution to an issue, or a reply to feedback.
/// </summary>
public abstract class Reply
{
    internal Reply()
    {
    }

    public static class Internal
    {
        /// <summary>
        /// The handler had no answer, so the feedback's own default is sent instead.
        /// </summary>
        public sealed class Unknown : Reply
        {
        }
    }
}
