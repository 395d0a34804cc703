using System.Collections;

namespace Cyleno.DM.Requester.Server.Appliance;

/// <summary>
/// A sequence of exactly one item, e.g. the single target of an appliance.
/// </summary>
internal sealed class Instance<T>(T item) : IEnumerable<T>
{
    public IEnumerator<T> GetEnumerator()
    {
        yield return item;
    }

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
