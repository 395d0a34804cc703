/*
 * Declares a source for the LogContainer that a provider supplies.
 */
using System.Collections.Concurrent;


namespace Cyleno.StructuredLogging
{
    internal interface ILogProvider
    {
        LogContainer GetLogContainer();
    }
}
