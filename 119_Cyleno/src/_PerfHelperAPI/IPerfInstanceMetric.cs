/*
 * Samples for one counter instance, identified by Name, inside an IPerfCounterMetric.
 */
using System;
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [Guid("0E6636E9-EDE5-49e6-B9BF-7B9BA661B982")]
    public interface IPerfInstanceMetric
    {
        #region Properties
        string Name { get; }
        IPerfSample[] Samples { get; }
        #endregion
    }
}
