using System;
using System.Linq;

namespace MelneRio.Collector.Vbm.Util;

/// <summary>
/// Generates <see cref="System.Guid"/> UIDs basing on a parameters list
/// </summary>
internal static class UidGenerator
{
    /// <summary>
    /// Generates <see cref="System.Guid"/> UID
    /// </summary>
    /// <param name="namespace">nested UID generator namespace</param>
    /// <param name="names">parameters to generate UID</param>
    public static Guid Generate(Guid @namespace, params object[] names)
    {
        // The parts are joined with ":", so ("a:b") and ("a","b") give the same name and the same
        // Guid.
        string name = string.Join(":", names);
        // The same namespace and the same names always produce the same Guid.
        return Uuid5.Generate(@namespace, name);
    }
}
