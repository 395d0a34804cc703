/*
 * Accept solution, created only as a private concrete instance via Create.
 */
namespace Cyleno.DM.Requester.Solutions
{
    public abstract class Accept : Solution
    {
        internal static Solution Create() => new JustAccept();

        private class JustAccept : Accept
        {
        }
    }
}
