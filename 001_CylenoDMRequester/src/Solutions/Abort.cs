/*
 * Abort solution, created only as a private concrete instance via Create.
 */
namespace Cyleno.DM.Requester.Solutions
{
    public abstract class Abort : Solution
    {
        internal static Solution Create() => new JustAbort();

        private class JustAbort : Abort
        {
        }
    }
}
