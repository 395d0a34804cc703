/*
 * Results for one CounterId, split into per-instance series that each hold their own samples.
 */
using System;
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [Guid("22ADB43F-84CE-4a19-96BB-ADBBEB5FC5DB")]
    public interface IPerfCounterMetric
    {
        #region Properties
        CounterId Id { get; }
        IPerfInstanceMetric[] InstanceMetrics { get; }
        #endregion
    }
}
