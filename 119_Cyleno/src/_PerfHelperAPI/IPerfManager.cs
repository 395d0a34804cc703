/*
 * Loads metrics for a batch of entities over a time window, either real-time or historical at a
 * given interval. Results come back as trees running from entity to counter to instance to sample.
 * MaxEntitiesInPerfQuery and DisableMtPerfLoading are write-only switches that control how loading
 * is done.
 */
using System;
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [Guid("8FE6ECA1-8F51-4b08-86D9-1E0F9046D6ED")]
    public interface IPerfManager
    {
        #region Properties
        int MaxEntitiesInPerfQuery { set; }
        #endregion

        #region Methods
        void DisableMtPerfLoading(bool i_Disable);

        IPerfEntityMetric[] LoadRealTimeMetrics(IMoRef[] i_Entities, DateTime i_StartTimeLocal, DateTime i_EndTimeLocal);

        IPerfEntityMetric[] LoadHistoricalMetrics(IMoRef[] i_Entities, DateTime i_StartTimeLocal, DateTime i_EndTimeLocal,
            int i_Interval);
        #endregion
    }
}
