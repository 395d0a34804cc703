/*
 * Assigns fixed numeric ids to performance counters, grouped into CPU, disk, network, memory and
 * system regions. The enum is COM-visible, so COM clients see these numbers directly and
 * renumbering a member changes what they receive. IPerfCounterMetric.Id returns values of this
 * type.
 */
using System;
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [ComVisible(true)]
    public enum CounterId
    {
        /// <summary>
        /// The only negative value, which keeps it apart from every real counter id.
        /// </summary>
        cidUnknown = -1,
        #region CPU
        cidCPUUsage = 1,
        cidCPUUsageMHz = 5,
        cidCPUSystem = 9,
        cidCPUWait = 10,
        cidCPUReady = 11,
        #endregion
        #region Disk
        /// <summary>
        /// Members within a region are not in numeric order; for example, cidDiskReadRequests
        /// (131076) is listed after cidDiskWriteRate (131079).
        /// </summary>
        cidDiskUsage = 131073,
        cidDiskReadRate = 131078,
        cidDiskWriteRate = 131079,
        cidDiskReadRequests = 131076,
        cidDiskWriteRequests = 131077,
        cidDiskBusResets = 131080,
        cidDiskCommandsAborted = 131081,
        cidDiskReadLatency = 131082,
        cidDiskWriteLatency = 131083,
        cidDiskCommandsIssued = 131084,
        #endregion
        #region Network
        cidNetUsage = 196609,
        cidNetPacketsReceived = 196612,
        cidNetPacketsTransmitted = 196613,
        cidNetDataReceiveRate = 196614,
        cidNetDataTransmitRate= 196615,
        #endregion
        #region Memory
        cidMemConsumed = 65611,
        cidMemUsage = 65537,
        cidMemActive = 65545,
        cidMemShared = 65549,
        cidMemBaloon = 65582,
        cidMemOverhead = 65586,
        cidMemSwapped = 65591,
        cidMemSwapUsed = 65561,
        #endregion
        #region System
        cidSysHeartbeat = 150
        #endregion
    }
}
