/*
 * One sampled value with its timestamp and the sampling interval it covers.
 */
using System;
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [Guid("F172DAEC-D682-4de6-8F29-B32CF8795BF4")]
    public interface IPerfSample
    {
        #region Properties
        DateTime Timestamp { get; }
        int Interval { get; }
        long Value { get; }
        #endregion
    }
}
