using System.Collections;

namespace Cyleno.DM.Requester;

/// <summary>
/// A block of result units, read in order.
/// </summary>
public abstract class Portion : Block, IEnumerable<Unit>
{
    internal Portion()
    {
    }

    public abstract IEnumerator<Unit> GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    internal static Portion Create(Unit unit) => new Single(unit);

    /// <summary>
    /// A portion holding one unnamed value, e.g. the id of a register just created.
    /// </summary>
    internal static Portion Create(string value) => Create(new Server.Appliance.Unit(value));

    internal static Portion Create(bool value) => Create(new Server.Appliance.Unit(value));

    internal static Portion Create(ulong value) => Create(new Server.Appliance.Unit(value));

    private sealed class Single(Unit unit) : Portion
    {
        public override IEnumerator<Unit> GetEnumerator()
        {
            yield return unit;
        }
    }
}
