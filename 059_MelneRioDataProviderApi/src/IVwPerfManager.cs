/*
 * Task and data-availability enums used across the API, plus a perf manager that extends
 * IPerfManager with loader setup and historical queries by time.
 */
using System;
using System.Runtime.InteropServices;
using MelneRio.DataProvider.Api.EntityInterfaces;
using MelneRio.NetSec;

namespace MelneRio.DataProvider.Api
{
    [ComVisible(true)]
    [Guid("981B87AE-7605-42CE-874F-D2F2D40B2B84")]
    public enum TaskState
    {
        /// <summary>
        /// Undefined is pinned to 0, and Queued through Cancelled follow as 1 to 5; ITask.State
        /// reports these values.
        /// </summary>
        Undefined = 0,
        Queued,
        Running,
        Error,
        Success,
        Cancelled,
    }

    [ComVisible(true)]
    [Guid("D1BD6930-2062-4A71-B6D7-C6BCA1F581B3")]
    public enum UnavailableData
    {
        None = 0,
        Performance = 1,
        Events = 2
    }

    [ComVisible(true)]
    [Guid("700D7C57-BCF9-4e2a-930B-E34943901BE7")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IVwPerfManager :
        IPerfManager
    {
        int HistQueryTimeoutSec { set; }

        void InitLoader(int maxEntitiesInPerfQuery, int maxCountersInPerfQuery, bool enableMt, int mtThreadCount, int mtHostsPerThread);

        /// <summary>
        /// The cancel handle is an Object here, while the other cancel handles in this API are
        /// IntPtr.
        /// </summary>
        IPerfEnum CreateHistoricalEnumByTime(IPerfQuerySpecByTime[] querySpecs, IPerfCounterQuerySpec[] counterQuerySpecs, int interval, Object cancelEventHandle);
    }
}
