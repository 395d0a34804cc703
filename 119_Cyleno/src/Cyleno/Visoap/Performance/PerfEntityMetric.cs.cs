/*
 * Turns a caldeRex entity metric into the monitor's shape. The constructor groups the raw
 * per-instance series by monitor counter; each counter holds instance metrics, and each instance
 * holds timestamped samples. Counter ids are translated through the map that is passed in, and
 * each sample takes its timestamp and interval from the entity's sampleInfo array by position.
 */
using System;
using System.Collections.Generic;
using _PerfHelperAPI;
using Evteto.Calderex.Vim;

namespace Cyleno.Visoap.Performance
{
    /// <summary>
    /// Converts one caldeRex metric result for an entity into per-counter, per-instance sample lists
    /// in the monitor's format.
    /// </summary>
    internal class PerfEntityMetric : IPerfEntityMetric
    {
        private IMoRef m_Entity;
        private IPerfCounterMetric[] m_CountersMetrics;

        public PerfEntityMetric( Evteto.Calderex.Vim.PerfEntityMetric i_Metric, Dictionary<int, CounterInfo > i_Vim2MonitorCounterMap )
        {
            // Several series can share a counter and differ only in instance, so each counter is
            // created once and then looked up.
            Dictionary< CounterId, IPerfCounterMetric> countersMetricsLookup = new Dictionary<CounterId, IPerfCounterMetric>();

            m_Entity = new MoRef( i_Metric.entity );
            foreach( PerfMetricIntSeries instanceMetric in i_Metric.value )
            {
                // The Dictionary indexer throws KeyNotFoundException when a raw counter id is
                // missing from the map.
                CounterId counterId = i_Vim2MonitorCounterMap[ instanceMetric.id.counterId ].ID;
                IPerfCounterMetric counterMetric;
                if( !countersMetricsLookup.TryGetValue( counterId, out counterMetric ) )
                {
                    counterMetric = new PerfCounterMetric( counterId );
                    countersMetricsLookup.Add( counterId, counterMetric );
                }
                // The counter is registered even when this check fails, so a counter can end up
                // with no instances.
                if( ( instanceMetric.value != null ) && ( i_Metric.sampleInfo != null ) )
                {
                    ((PerfCounterMetric)counterMetric).AddInstance( instanceMetric.id.instance, instanceMetric.value, i_Metric.sampleInfo );
                }
            }

            m_CountersMetrics = new IPerfCounterMetric[ countersMetricsLookup.Values.Count ];
            countersMetricsLookup.Values.CopyTo( m_CountersMetrics, 0 );
        }

        public IMoRef Entity
        {
            get { return m_Entity; }
        }

        public IPerfCounterMetric[] CounterMetrics
        {
            get { return m_CountersMetrics; }
        }
        protected class PerfInstanceMetric : IPerfInstanceMetric
        {
            private string m_Name;
            private IPerfSample[] m_Samples;

            public PerfInstanceMetric( string i_Name, long[] i_Values, PerfSampleInfo[] i_VimSampleInfos )
            {
                m_Name = i_Name;
                int valuesCount = i_Values.Length;
                List<IPerfSample> samples = new List<IPerfSample>( valuesCount );
                // Values and sample infos are parallel arrays matched by index, and negative
                // values are dropped along with their timestamps: values {5, -1, 7} give two
                // samples, stamped from sample infos 0 and 2.
                for( int i = 0; i < valuesCount; ++i )
                {
                    if( i_Values[ i ] >= 0 )
                    {
                        samples.Add( new PerfSample( i_VimSampleInfos[ i ].timestamp, i_VimSampleInfos[ i ].interval, i_Values[ i ] ) );
                    }
                }
                m_Samples = samples.ToArray();
            }

            public string Name
            {
                get { return m_Name; }
            }

            public IPerfSample[] Samples
            {
                get { return m_Samples; }
            }
        }

        protected class PerfCounterMetric : IPerfCounterMetric
        {
            private CounterId m_CounterId;
            private List< IPerfInstanceMetric> m_InstanceMetrics = new List<IPerfInstanceMetric>(); 
            public PerfCounterMetric( CounterId i_CounterId )
            {
                m_CounterId = i_CounterId;
            }

            public CounterId Id
            {
                get { return m_CounterId; }
            }

            public IPerfInstanceMetric[] InstanceMetrics
            {
                // Returns a new array on each call.
                get { return m_InstanceMetrics.ToArray(); }
            }
            public void AddInstance( string i_Name, long[] i_Values, PerfSampleInfo[] i_VimSampleInfos )
            {
                m_InstanceMetrics.Add( new PerfInstanceMetric( i_Name, i_Values, i_VimSampleInfos ) );
            }
        }

        protected class PerfSample : IPerfSample
        {
            private DateTime m_TimestampUtc;
            private int m_Interval;
            private long m_Value;

            public PerfSample( DateTime i_Timestamp, int i_Interval, long i_Value )
            {
                // Stored in UTC; under DateTime rules a Utc-kind value is kept, while a Local or
                // Unspecified value is converted from local time.
                m_TimestampUtc = i_Timestamp.ToUniversalTime();
                m_Interval = i_Interval;
                m_Value = i_Value;
            }

            public DateTime Timestamp
            {
                get { return m_TimestampUtc; }
            }

            public int Interval
            {
                get { return m_Interval; }
            }

            public long Value
            {
                get { return m_Value; }
            }
        }
    }
}
