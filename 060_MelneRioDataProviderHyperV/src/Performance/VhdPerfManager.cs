/*
 * Turns cumulative virtual-storage-device counters into rate series: read and write counts become
 * IOPS values, and error and flush counts become per-minute averages. The last raw value of each
 * counter is cached per VM and instance. A series is therefore emitted only from the second sample
 * on, and only when the count has not gone down.
 */
using System;
using System.Collections.Generic;
using MelneRio.DataProvider.Api;
using MelneRio.DataLoader.Performance;
using MelneRio.DataProvider.HyperV;
using MelneRio.DataProvider.HyperV.Inventory;
using MelneRio.DataProvider.HyperV.Entities;

namespace MelneRio.DataProvider.HyperV.Performance
{
    class VhdPerfManager
    {
        class VhdValue
        {
            /// <summary>
            /// Last raw counter values; -1 marks a counter with no sample yet.
            /// </summary>
            public long ReadCount = -1;
            public long WriteCount = -1;
            public long ErrorCount = -1;
            public long FlushCount = -1;
        };

        Dictionary<string, VhdValue> m_CachedValues = new Dictionary<string, VhdValue>();
        
        public void CalcIops(IMoRef i_Vm, string i_Counter, Int64 i_Value, int i_Period, string i_Instance, string i_InstanceDisplay, List<PerfMetricIntSeries> i_SeriesList, DateTime i_SampleTime)
        {
            VhdValue vhd = null;
            // The key is the VM value and the instance joined with no separator.
            var key = i_Vm.Value + i_Instance;
            if (!m_CachedValues.TryGetValue(key, out vhd))
            {
                vhd = new VhdValue();
                m_CachedValues.Add(key, vhd);
            }

            string counter = string.Empty;
            Int64 prevValue = -1;
            Int64 deltaValue = 0;
            // A counter not listed below only creates the cache entry and adds nothing to the
            // list.
            switch (i_Counter)
            {
                case "virtualStorageDevice.readCount.latest":
                case "virtualStorageDevice.writeCount.latest":
                    if (i_Counter == "virtualStorageDevice.readCount.latest")     
                    {
                        counter = "virtualStorageDevice.readIops.average";
                        prevValue = vhd.ReadCount;
                        vhd.ReadCount = i_Value;
                    }
                    else if (i_Counter == "virtualStorageDevice.writeCount.latest")
                    {
                        counter = "virtualStorageDevice.writeIops.average";
                        prevValue = vhd.WriteCount;
                        vhd.WriteCount = i_Value;
                    }

                    // The new value is stored before this check, so after a drop the next delta
                    // starts from the lower value. E.g. prev 1000, now 1600 and period 20 give 600
                    // * 100 / 20 = 3000, in integer arithmetic.
                    if (prevValue >= 0 && i_Value >= prevValue)
                    {
                        deltaValue = (i_Value - prevValue) * 100 / i_Period;
                        PerfMetricIntSeries series = PerfRetriever.GetPerfSeries(counter, i_Instance, i_InstanceDisplay, deltaValue, i_SampleTime, i_Period);
                        i_SeriesList.Add(series);
                    }
                    break;
                case "virtualStorageDevice.errorCount.latest":
                    counter = "virtualStorageDevice.errorCount.average";
                    prevValue = vhd.ErrorCount;
                    vhd.ErrorCount = i_Value;
                    if (prevValue >= 0 && i_Value >= prevValue && i_Period > 0)
                    {
                        // The delta per period is scaled to one minute and rounded up: 1 over a
                        // 7-second period gives 8.57, reported as 9.
                        deltaValue = (long)Math.Ceiling((double)(i_Value - prevValue) / i_Period * 60);
                        PerfMetricIntSeries series = PerfRetriever.GetPerfSeries(counter, i_Instance, i_InstanceDisplay, deltaValue, i_SampleTime, i_Period);
                        i_SeriesList.Add(series);
                    }
                    break;
                case "virtualStorageDevice.flushCount.latest":
                    counter = "virtualStorageDevice.flushCount.average";
                    prevValue = vhd.FlushCount;
                    vhd.FlushCount = i_Value;
                    if (prevValue >= 0 && i_Value >= prevValue && i_Period > 0)
                    {
                        deltaValue = (long)Math.Ceiling((double)(i_Value - prevValue) / i_Period * 60);
                        PerfMetricIntSeries series = PerfRetriever.GetPerfSeries(counter, i_Instance, i_InstanceDisplay, deltaValue, i_SampleTime, i_Period);
                        i_SeriesList.Add(series);
                    }
                    break;
            }
                
        }
    }
}
