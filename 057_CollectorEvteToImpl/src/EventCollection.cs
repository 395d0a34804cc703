/*
 * Collects events in batches through an auto-updating enumerator that is created lazily and kept
 * across cycles. Each cycle applies the excluded entities, reads up to 1000 events into a new
 * composition set, and moves m_StartTime to the creation time of the last event read, so a rebuilt
 * enumerator resumes from there. Any failure drops the enumerator and resets the event connection,
 * and a cycle that starts in the Error state first asks the service to check and restore the event
 * connection.
 */
using CollectorEvteToImmutable;
using MelneRio.Collector;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.caldeRex;

namespace Collector.EvteTo.Impl
{
    internal class EventCollection : EventCollectionBase
    {
        public EventCollection(Guid i_Id, ConnectionManager i_Connection) : base(i_Id, i_Connection)
        {
        }

        private IEventEnum? m_UpdatableEnum = null;
        private const int m_MaxEventsPerUpdate = 1000;

        protected override ICompositionSet? updateImpl(ConnectionManager.Session? i_Session)
        {
            // State is still Error during the fetch when the previous cycle failed, because the
            // base update keeps Error while fetching.
            if (State == ECollectionState.Error)
            {
                m_Log.Info("Restoring event connection...");
                i_Session!.Exec(x => { ((IEvtetoService)x).CheckAndRestoreEventConnection(); });
            }
            ensureEnumCreated(i_Session!);
            try
            {
                m_UpdatableEnum!.SetExcludedEntities(getExcludedEntities());
                var count = 0;
                var res = (ICompositionSetCreator)m_RecordsFactory.CreateCompositionSet(null, 0);
                m_Log.Info("Enumerating...");
                while (m_UpdatableEnum.MoveNext())
                {
                    m_StartTime = m_UpdatableEnum.Current.CreatedTime;
                    var rec = createEventRecord(m_UpdatableEnum.Current);
                    res.Add(rec);
                    ImmutableComObjectDisposer.DisposeComObject(rec);
                    // Stops at 1000 events per cycle; the kept enumerator continues with the rest
                    // on the next cycle.
                    if (++count >= m_MaxEventsPerUpdate) break;
                }
                m_Log.Info($"{count} events loaded");
                return DisposableCompositionSet.Create(res);
            }
            catch (Exception)
            {
                // Dropping the enumerator makes the next cycle build a new one from the last
                // recorded m_StartTime.
                m_UpdatableEnum = null;
                i_Session!.Exec(x => { ((IEvtetoService)x).ResetEventConnection(); });
                throw;
            }
        }

        /// <summary>
        /// Runs on a session's first cycle: loadProperties runs before the enumerator is first
        /// created.
        /// </summary>
        protected override ICompositionSet? initialUpdateImpl(ConnectionManager.Session i_Session)
        {
            loadProperties();
            this.ensureEnumCreated(i_Session);
            return updateImpl(i_Session);
        }

        private void ensureEnumCreated(ConnectionManager.Session i_Session)
        {
            if (m_UpdatableEnum is null)
            {
                ensureStartTimeValid();
                m_Log.Info($"Creating auto enum from {m_StartTime}");
                this.m_UpdatableEnum = (i_Session.Exec(x => x.EventManager.CreateAutoUpdateEnumForAllByTime(m_StartTime, null, null, m_ExcludedTypes, getExcludedEntities(), m_MaxEventsPerUpdate)));
            }
        }
    }
}
