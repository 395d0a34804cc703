/*
 * Usage and the amount still unreserved, for one resource of a pool or virtual app.
 */
using System;
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [Guid("8D965877-AE84-4797-AD3B-6BD7DFA15343")]
    public interface IRpResourceUsage
    {
        long UnreservedForPool { get; }
        long Usage { get; }
    }
}
