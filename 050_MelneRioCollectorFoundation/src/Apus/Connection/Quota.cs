/*
 * Abstract quota with a name and a settable limit; Propagate and Redeem each take a dispenser and
 * return a Quota.
 */
namespace MelneRio.Collector.Foundation.Apus.Connection;

#region Quota

public abstract class Quota
{
    protected Quota() { }

    public abstract Quota Propagate(Connection.Dispenser dispenser);

    public abstract Quota Redeem(Connection.Dispenser dispenser);

    public abstract string Name { get; }

    public abstract uint Limit { get; set; }
}

#endregion
