/*
 * Static factories for Solution replies, each delegating to Create on the Retry or Abort type and
 * forwarding any count or time span it is given.
 */
using Cyleno.DM.Requester.Solutions;

namespace Cyleno.DM.Requester;

public abstract class Solution : Reply
{
    /// <summary>
    /// Qualified with Solutions because inside this class the bare name Retry means these methods,
    /// not the type.
    /// </summary>
    public static Solution Retry() => Solutions.Retry.Create();
    public static Solution Retry(uint count) => Solutions.Retry.Create(count);
    public static Solution Retry(TimeSpan span) => Solutions.Retry.Create(span);
    public static Solution Retry(uint count, TimeSpan span) => Solutions.Retry.Create(count, span);
    public static Solution Abort() => Solutions.Abort.Create();
}
