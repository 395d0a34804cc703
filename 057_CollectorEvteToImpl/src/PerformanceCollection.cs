using System;
using System.Collections.Generic;
using System.Linq;
using CollectorEvteToImmutable;
using MelneRio.Collector;
using MelneRio.DataProvider.Api;
using SelvoVio;

namespace Collector.EvteTo.Impl
{
    /// <summary>
    /// Reads the real-time counters of the entities and counters the host sets ("currentQuery:Entities", IMoRef
    /// objects, and "currentQuery:Counters", IPerfCounterQuerySpec objects) once an interval ("update_interval_ms",
    /// by default the vCenter's 20 s real-time interval). Each counter instance of an entity is a target of the target
    /// collection, which reports it once under a lookup id; the values are reported as records of that id:
    /// id, time, value and interval (seconds).
    /// </summary>
    internal class PerformanceCollection : CollectionWithPropertiesBase
    {
        private const int m_RealtimeIntervalSec = 20;
        private readonly PerfTargetCollection m_Targets;
        private readonly IFactory m_RecordsFactory = ImmutableFactory.Instance;
        private int m_UpdateSessionNumber;
        private int m_LastLookupId;
        private DateTime m_LastSample = DateTime.MinValue;

        public PerformanceCollection(PerfTargetCollection i_Targets, Guid i_Id, ConnectionManager i_Connection) : base(i_Id, i_Connection)
        {
            m_Targets = i_Targets;
        }

        protected override TimeSpan getUpdateIntervalNoThrow()
        {
            var interval = m_PropertiesImpl.SafeAt("update_interval_ms", null);
            return interval == null ? TimeSpan.FromSeconds(m_RealtimeIntervalSec) : TimeSpan.FromMilliseconds(Convert.ToInt32(interval));
        }

        protected override bool logoutIfAnyErrorOccured()
        {
            return false;
        }

        protected override ICompositionSet? initialUpdateImpl(ConnectionManager.Session i_Session)
        {
            // The provider's loader is set up once a session, with the monitor's limits on entities and counters per query.
            i_Session.Exec(x => ((IVwPerfManager)x.PerfManager).InitLoader(MonitorServiceSettings.MaxEntitiesInPerfQueryDefault,
                MonitorServiceSettings.MaxCountersInPerfQueryDefault, false, 1, 1));
            return updateImpl(i_Session);
        }

        protected override ICompositionSet? updateImpl(ConnectionManager.Session? i_Session)
        {
            var entities = (m_PropertiesImpl.SafeAt("currentQuery:Entities", null) as object[])?.OfType<IMoRef>().ToArray() ?? Array.Empty<IMoRef>();
            var counters = (m_PropertiesImpl.SafeAt("currentQuery:Counters", null) as object[])?.OfType<IPerfCounterQuerySpec>().ToArray() ?? Array.Empty<IPerfCounterQuerySpec>();
            if (entities.Length == 0 || counters.Length == 0)
                return null;

            // From the last sample read (at most an hour back), so a late cycle still gets every sample.
            var now = DateTime.UtcNow;
            var start = m_LastSample == DateTime.MinValue || now - m_LastSample > TimeSpan.FromHours(1) ? now.AddSeconds(-m_RealtimeIntervalSec) : m_LastSample;
            IPerfQuerySpecByTime[] queries = entities.Select(e => (IPerfQuerySpecByTime)new PerfQuerySpecByTime { Entity = e, StartTimeUtc = start, EndTimeUtc = now }).ToArray();
            PerfEntityMetric[] metrics = i_Session!.Exec(x => x.PerfManager.CreateRealtimeEnumByTime(queries, counters, m_RealtimeIntervalSec, null).LoadNext());

            int session = ++m_UpdateSessionNumber;
            var creator = (ICompositionSetCreator)m_RecordsFactory.CreateCompositionSet(null, 0);
            foreach (PerfEntityMetric metric in metrics ?? Array.Empty<PerfEntityMetric>())
            {
                var targets = m_Targets.m_Container.GetOrAdd(metric.Entity, _ => new PerfTargetCollection.ConcurrentDictionaryWithHistory<KeyValuePair<string, string>, PerfTargetCollection.TargetInfo>());
                foreach (PerfMetricIntSeries series in (System.Collections.IEnumerable)metric.Series ?? Array.Empty<object>())
                {
                    var target = targets.AddOrUpdate(new KeyValuePair<string, string>(series.Counter, series.Instance ?? string.Empty),
                        _ => new PerfTargetCollection.TargetInfo(Interlocked.Increment(ref m_LastLookupId), series.InstanceDisplayName, session),
                        (_, known) =>
                        {
                            // A new display name is a new version of the target under the same id; else it is only seen again.
                            if (known.InstanceDisplayName == series.InstanceDisplayName)
                            {
                                known.SessionNumberOfLastUpdate = session;
                                return known;
                            }
                            return new PerfTargetCollection.TargetInfo(known.LookupId, series.InstanceDisplayName, session);
                        });
                    for (int i = 0; i < series.Values.Length; i++)
                    {
                        if (series.Timestamps[i] > m_LastSample)
                            m_LastSample = series.Timestamps[i];
                        addValue(creator, target.LookupId, series.Timestamps[i], series.Values[i], series.Intervals?.ElementAtOrDefault(i) ?? m_RealtimeIntervalSec);
                    }
                }
            }

            // The targets go out first, so every id of the values is known when they arrive.
            m_Targets.NotifyChanges(session);
            return DisposableCompositionSet.Create(creator);
        }

        private void addValue(ICompositionSetCreator i_Creator, int i_LookupId, DateTime i_Time, long i_Value, int i_Interval)
        {
            var fields = new[]
            {
                m_RecordsFactory.CreateField("id", i_LookupId),
                m_RecordsFactory.CreateField("time", i_Time),
                m_RecordsFactory.CreateField("value", i_Value),
                m_RecordsFactory.CreateField("interval", i_Interval),
            };
            var record = (IRecord)m_RecordsFactory.CreateRecord(Guid.Empty, null, fields);
            var compositionRecord = (ICompositionRecord)m_RecordsFactory.CreateCompositionRecord((int)ECompositionRecordKind.Added, record);
            i_Creator.Add(compositionRecord);
            foreach (var field in fields)
                ImmutableComObjectDisposer.DisposeComObject(field as IField);
            ImmutableComObjectDisposer.DisposeComObject(record);
            ImmutableComObjectDisposer.DisposeComObject(compositionRecord);
        }
    }
}
