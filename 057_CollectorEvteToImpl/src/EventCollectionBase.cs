/*
 * Reads event-collection settings from the collection's properties, keeps the start of the next
 * event query window, and turns provider events into composition records.
 * EventCollectionNonIncremental calls loadProperties once during its initial update. Before each
 * query it calls ensureStartTimeValid to pull m_StartTime into the allowed history window, then
 * getExcludedEntities for the per-query exclusions, then createEventRecord for each returned
 * event. The fields m_StartTime, the three intervals and m_ExcludedTypes are the state shared with
 * subclasses, and the update interval reported to the base class is the configured minimum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Collector.EvteTo.Impl.Entities.Inventory.Impl;

namespace Collector.EvteTo.Impl
{
    using Log = NLog.Logger;
    using MelneRio.Collector;
    using Api = MelneRio.DataProvider.Api;
    using Enums = MelneRio.Enums;

    internal abstract class EventCollectionBase
        : CollectionWithPropertiesBase
    {
        #region Consts

        protected const int m_DefaultHistoryIntervalSec = 2592000; // 30 days
        protected const int m_DefaultInitialQueryIntervalSec = 3600; // 60 min
        private const int m_DefaultMinUpdateIntervalSec = 60; // 1 min
        #endregion

        #region Fields

        /// <summary>
        /// Null when the property is absent or is not a string array; it is passed as-is to the
        /// event query as the types to skip.
        /// </summary>
        protected string[] m_ExcludedTypes;
        private TimeSpan m_MinUpdateInterval = TimeSpan.FromSeconds(m_DefaultMinUpdateIntervalSec);
        protected TimeSpan m_HistoryInterval = TimeSpan.FromSeconds(m_DefaultHistoryIntervalSec);
        protected TimeSpan m_InitialQueryInterval = TimeSpan.FromSeconds(m_DefaultInitialQueryIntervalSec);
        /// <summary>
        /// DateTime.MinValue marks "not set yet"; ensureStartTimeValid replaces it with now minus
        /// m_InitialQueryInterval.
        /// </summary>
        protected DateTime m_StartTime = DateTime.MinValue;
        /// <summary>
        /// One factory creates every field, record, composition record and composition set built
        /// here and in subclasses.
        /// </summary>
        protected CollectorEvteToImmutable.IFactory m_RecordsFactory = ImmutableFactory.Instance;
        #endregion

        #region Constructor
        public EventCollectionBase(Guid i_Id, ConnectionManager i_Connection)
            : base(i_Id, i_Connection)
        {
        }
        #endregion

        #region CollectionWithPropertiesBase overrides
        /// <summary>
        /// Returns 60 seconds until loadProperties runs, then the eventConfig.UpdateInterval value,
        /// which is clamped to at least 1 second.
        /// </summary>
        protected override TimeSpan getUpdateIntervalNoThrow()
        {
            return m_MinUpdateInterval;
        }

        /// <summary>
        /// Answers false to the base class's logout-on-error question.
        /// </summary>
        protected override bool logoutIfAnyErrorOccured()
        {
            return false;
        }
        #endregion

        protected void loadProperties()
        {
            // The "as" cast yields null rather than throwing when the stored value has another
            // type.
            m_ExcludedTypes = m_PropertiesImpl.SafeAt("eventConfig.ExcludedTypes", null) as string[];

            // Convert.ToInt32 throws on a value that is not numeric; a value of zero or below is
            // raised to 1 second, e.g. -5 becomes 1.
            int initialQueryIntervalSec = Convert.ToInt32(m_PropertiesImpl.SafeAt("eventConfig.InitialQueryIntervalSec", m_DefaultInitialQueryIntervalSec));
            if (initialQueryIntervalSec <= 0)
            {
                initialQueryIntervalSec = 1;
            }
            m_InitialQueryInterval = TimeSpan.FromSeconds(initialQueryIntervalSec);

            int historyIntervalSec = Convert.ToInt32(m_PropertiesImpl.SafeAt("eventConfig.HistoryIntervalSec", m_DefaultHistoryIntervalSec));
            if (historyIntervalSec <= 0)
            {
                historyIntervalSec = 1;
            }
            m_HistoryInterval = System.TimeSpan.FromSeconds(historyIntervalSec);

            int minUpdateIntervalSec = Convert.ToInt32(m_PropertiesImpl.SafeAt("eventConfig.UpdateInterval", m_DefaultMinUpdateIntervalSec));
            if (minUpdateIntervalSec <= 0)
            {
                minUpdateIntervalSec = 1;
            }
            m_MinUpdateInterval = System.TimeSpan.FromSeconds(minUpdateIntervalSec);

            // The unboxing cast requires the stored value to be a DateTime; the default MinValue
            // means "unset".
            m_StartTime = (DateTime)m_PropertiesImpl.SafeAt("eventConfig.StartTime", DateTime.MinValue);
            // SpecifyKind relabels the value as UTC without converting it, so a local time is read
            // as if it were UTC; MinValue keeps its ticks and still compares equal to MinValue.
            m_StartTime = DateTime.SpecifyKind(m_StartTime, DateTimeKind.Utc);
        }

        /// <summary>
        /// Returns null when the property is missing, is not an object array or is empty; elements
        /// that are not IMoRef are dropped, so an array with none of them gives an empty array, not
        /// null.
        /// </summary>
        protected Api.IMoRef[] getExcludedEntities()
        {
            Api.IMoRef[] excludedEntities = null;

            object[] arrExcludedEntities = m_PropertiesImpl.SafeAt("currentQuery:ExcludedEntities", null) as object[];
            if (arrExcludedEntities != null &&
                arrExcludedEntities.Length > 0)
            {
                excludedEntities = arrExcludedEntities.OfType<Api.IMoRef>().ToArray();
            }

            return excludedEntities;
        }

        /// <summary>
        /// Builds 14 fields in a fixed order, wraps them in a record with an empty id, wraps that
        /// in a composition record at index 0, then disposes the fields and the inner record; the
        /// caller owns and must dispose the result.
        /// </summary>
        protected ICompositionRecord createEventRecord(Api.IEvent i_Event)
        {
            List<object> fields = new List<object>(14);
            {
                fields.Add(m_RecordsFactory.CreateField("InternalId", i_Event.InternalId));
                fields.Add(m_RecordsFactory.CreateField("Message", (object)i_Event.Message));
                fields.Add(m_RecordsFactory.CreateField("Type", i_Event.Type));
                fields.Add(m_RecordsFactory.CreateField("Category", i_Event.Category));
                fields.Add(m_RecordsFactory.CreateField("Time", (object)i_Event.CreatedTime));
                fields.Add(m_RecordsFactory.CreateField("Initiator", (object)i_Event.InitiatedBy));

                Api.IMoRef entity = i_Event.Entity;
                // Events without an entity get empty strings, not null, in both entity fields.
                string entityMorefType = string.Empty;
                string entityMorefValue = string.Empty;
                if (entity != null)
                {
                    entityMorefType = entity.Type;
                    entityMorefValue = entity.Value;
                }

                fields.Add(m_RecordsFactory.CreateField("EntityMorefType", (object)entityMorefType));
                fields.Add(m_RecordsFactory.CreateField("EntityMorefValue", (object)entityMorefValue));

                // Targets is read dynamically, so Length and each element's Type and Value are
                // resolved at run time; null or zero targets leave both arrays null, not empty.
                dynamic dyTargets = i_Event.Targets;
                string[] targetMorefTypes = null;
                string[] targetMorefValues = null;
                if (dyTargets != null)
                {
                    int targetsCount = dyTargets.Length;
                    if (targetsCount > 0)
                    {
                        List<string> typesList = new List<string>(targetsCount);
                        List<string> valuesList = new List<string>(targetsCount);
                        foreach (dynamic dyTarget in dyTargets)
                        {
                            typesList.Add(dyTarget.Type);
                            valuesList.Add(dyTarget.Value);
                        }

                        // The two arrays are parallel: index i of each comes from the same target.
                        targetMorefTypes = typesList.ToArray();
                        targetMorefValues = valuesList.ToArray();
                    }
                }

                fields.Add(m_RecordsFactory.CreateField("TargetMorefTypes", targetMorefTypes));
                fields.Add(m_RecordsFactory.CreateField("TargetMorefValues", targetMorefValues));

                string[] tagNames = i_Event.TagNames;
                fields.Add(m_RecordsFactory.CreateField("TagNames", tagNames));

                string[] tagValues = i_Event.TagValues;
                fields.Add(m_RecordsFactory.CreateField("TagValues", tagValues));

                // Events that do not implement IEventWithTask get a null TaskType and the Unknown
                // status.
                Api.IEventWithTask taskInfo = i_Event as Api.IEventWithTask;
                string taskType = null;
                Enums.EventWithTaskStatus taskStatus = Enums.EventWithTaskStatus.Unknown;
                if (taskInfo != null)
                {
                    taskType = taskInfo.TaskType;
                    taskStatus = (Enums.EventWithTaskStatus)taskInfo.TaskStatus;
                }

                fields.Add(m_RecordsFactory.CreateField("TaskType", taskType));
                fields.Add(m_RecordsFactory.CreateField("TaskStatus", (int)taskStatus));
            }

            IRecord record = (IRecord)m_RecordsFactory.CreateRecord(Guid.Empty, null, fields.ToArray());

            ICompositionRecord result = (ICompositionRecord)m_RecordsFactory.CreateCompositionRecord(0, record);

            // Elements that are not IField become null here before disposal.
            fields.ForEach(x => ImmutableComObjectDisposer.DisposeComObject(x as IField));
            ImmutableComObjectDisposer.DisposeComObject(record);
            return result;
        }

        /// <summary>
        /// Example with the defaults: an unset start becomes now minus 1 hour; a start 40 days old
        /// is moved up to now minus 30 days; a start inside the window, or in the future, is kept.
        /// </summary>
        protected void ensureStartTimeValid()
        {
            DateTime nowTime = DateTime.UtcNow;
            if (m_StartTime == DateTime.MinValue)
            {
                m_StartTime = nowTime - m_InitialQueryInterval;
            }
            else if (m_StartTime < nowTime - m_HistoryInterval)
            {
                // start point can be changed because we loaded snapshot
                // some time ago and can't load all evenets since the time
                // when snapshot was taken
                m_StartTime = nowTime - m_HistoryInterval;
            }
        }
    }
}
