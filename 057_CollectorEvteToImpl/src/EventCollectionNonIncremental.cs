/*
 * Collects events in bounded time windows. initialUpdateImpl loads the shared settings, reads the
 * maximum window length and runs the first update. Each updateImpl queries from m_StartTime to at
 * most m_MaxQueryInterval later, turns each event into a record added to a new composition set,
 * and then moves m_StartTime to one second before the window end. On any failure the event
 * connection is reset and the exception rethrown, and when the collection is in the Error state
 * the next update first restores the connection.
 */
using System;
using Collector.EvteTo.Impl.Entities.Inventory.Impl;
using CollectorEvteToImmutable;

namespace Collector.EvteTo.Impl
{
    using Log = NLog.Logger;
    using MelneRio.Collector;
    using Api = MelneRio.DataProvider.Api;

    internal class EventCollectionNonIncremental
        : EventCollectionBase
    {
        #region Consts

        private const int m_DefaultMaxQueryIntervalSec = 3600; // 60 min
        #endregion

        #region Fields

        private TimeSpan m_MaxQueryInterval = TimeSpan.FromSeconds(m_DefaultMaxQueryIntervalSec);
        #endregion

        #region Constructor
        public EventCollectionNonIncremental(Guid i_Id, ConnectionManager i_Connection)
            : base(i_Id, i_Connection)
        {
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Catch-up example with a 1 hour maximum: if m_StartTime is 3 hours ago, this update
        /// covers start to start+1h and the next starts at start+1h-1s, so history is drained one
        /// window per update.
        /// </summary>
        protected override ICompositionSet updateImpl(ConnectionManager.Session i_Session)
        {
            try
            {
                if (State == ECollectionState.Error)
                {
                    m_Log.Info("Restoring event connection...");
                    i_Session.Exec(x => { ((Api.IEvtetoService)x).CheckAndRestoreEventConnection(); });
                }

                ensureStartTimeValid();

                DateTime nowTime = DateTime.UtcNow;
                DateTime endTime = nowTime;
                if (endTime - m_StartTime > m_MaxQueryInterval)
                {
                    endTime = m_StartTime + m_MaxQueryInterval;
                }

                Api.IMoRef[] excludedEntities = getExcludedEntities();

                Api.IEventEnum enumr = i_Session.Exec(x => {
                    m_Log.Info($"Loading: {m_StartTime} - {endTime}");
                    return x.EventManager.CreateEnumForAllByTime(m_StartTime, endTime, null, null, m_ExcludedTypes, excludedEntities, 1000);
                });

                CollectorEvteToImmutable.ICompositionSetCreator creator = (CollectorEvteToImmutable.ICompositionSetCreator)m_RecordsFactory.CreateCompositionSet(null, 0);
                while (enumr.MoveNext())
                {
                    ICompositionRecord record = createEventRecord(enumr.Current);
                    creator.Add(record);
                    // The set creator has taken the record, so this method's reference is disposed
                    // right away.
                    ImmutableComObjectDisposer.DisposeComObject(record);
                }

                // At least we received something and can update m_StartTime then
                // Note: it seems that timestamp of last event is included into response.
                //  So we have to reduce m_StartTime value at least for 1 second to prevent repeated collection of last event.
                m_StartTime = endTime - new TimeSpan(0, 0, 1);

                return DisposableCompositionSet.Create(creator);
            }
            catch (Exception)
            {
                // m_StartTime is only advanced after the enumeration finishes, so a failed update
                // leaves the same window to be retried.
                i_Session.Exec(x => { ((Api.IEvtetoService)x).ResetEventConnection(); });
                throw;
            }
        }

        protected override ICompositionSet initialUpdateImpl(ConnectionManager.Session i_Session)
        {
            loadProperties();

            // Must run after loadProperties so the first updateImpl sees the configured intervals.
            int maxQueryIntervalSec = Convert.ToInt32(m_PropertiesImpl.SafeAt("eventConfig.MaxQueryIntervalSec", m_DefaultMaxQueryIntervalSec));
            // Values of 1 or less become 2 because each update steps back 1 second; a 1 second
            // window would make start+1s-1s equal the old start, and no progress would be made.
            if (maxQueryIntervalSec <= 1)
            {
                maxQueryIntervalSec = 2;
            }
            m_MaxQueryInterval = TimeSpan.FromSeconds(maxQueryIntervalSec);
            return updateImpl(i_Session);
        }
        #endregion
    }
}
