/*
 * Top of the result tree from IPerfManager: one entity with its list of counter metrics.
 */
using System;
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [Guid("0572EF4F-2301-4194-8EF2-FCD6F35F3040")]
    public interface IPerfEntityMetric
    {
        #region Properties
        IMoRef Entity { get; }
        IPerfCounterMetric[] CounterMetrics { get; }
        #endregion
    }
}
