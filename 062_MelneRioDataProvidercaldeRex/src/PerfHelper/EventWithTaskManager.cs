/*
 * Serves the event API by merging server events with events generated from tasks.
 * CreateEnumForAllByTime turns array filters into sets and builds an EventEnum through
 * EventManager. On IsVirtualCenter connections, when the type filters allow
 * GeneratedFromTaskEvent, it also builds two task enumerators, one by started time and one by
 * completed time. All three are joined in an EventWithTaskEnum. Default excluded types come from
 * SetExcludes, and the load timeout is passed to every enumerator created.
 */
using System.Linq;
using MelneRio.DataProvider.Api.Helpers;
using MelneRio.Enums;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    using System;
    using System.Collections.Generic;

    using MelneRio.DataProvider.Api;

    public class EventWithTaskManager : IEventManager
    {
        #region Fields

        private readonly Connection m_Connection;

        private readonly EventManager m_EventManager;

        private readonly ServiceImpl m_Service;

        private readonly TaskManager m_TaskManager;

        private string[] m_DefaultExcludes;

        /// <summary>
        /// Ten minutes, which is also the minimum LoadTimeoutSec enforces.
        /// </summary>
        private TimeSpan _loadTimeout = new TimeSpan(0, 10, 0);
        #endregion

        #region Constructors and Destructors

        internal EventWithTaskManager(ServiceImpl i_Service, Connection i_Connection)
        {
            this.m_Service = i_Service;
            this.m_Connection = i_Connection;
            this.m_EventManager = this.m_Service.EventManager;
            this.m_TaskManager = this.m_Service.TaskManager;
        }

        #endregion

        #region Properties
        public bool IsCookieSupported => false;

        #endregion

        #region Implemented Interfaces
        public int LoadTimeoutSec 
        {
            get => (int)this._loadTimeout.TotalSeconds;
            set
            {
                // Values below 600 are raised to 600 seconds: setting 30 gives 600, and setting
                // 900 keeps 900.
                this._loadTimeout = new TimeSpan(0, 0, value < 600 ? 600 : value);
            }
        }
        public IEventEnum CreateEnumForAllByCookie(string i_Cookie, string[] i_CategoryFilter, 
            string[] i_TypeFilter, string[] i_ExcludedTypeFilter, int i_PageSize)
        {
            throw new NotSupportedException();
        }

        public IEventEnum CreateEnumByTime(
            IMoRef i_Entity, 
            bool i_Recursive, 
            DateTime i_StartTime, 
            DateTime i_EndTime,
            string[] i_CategoryFilter, 
            string[] i_TypeFilter, 
            string[] i_ExcludedTypeFilter, 
            int i_PageSize)
        {
            throw new NotSupportedException();
        }

        public IEventEnum CreateAutoUpdateEnumForAllByTime(
            DateTime i_StartTime,
            string[] i_CategoryFilter, 
            string[] i_TypeFilter, 
            string[] i_ExcludedTypeFilter,
            IMoRef[] i_ExludedObjects,
            int i_PageSize)
        {
            // Passes DateTime.MinValue as the end, which EventManager treats as open-ended, with
            // no cancel handle or include query.
            return CreateEnumForAllByTime(i_StartTime,
            DateTime.MinValue,
            i_CategoryFilter, 
            i_TypeFilter, 
            i_ExcludedTypeFilter, 
            i_ExludedObjects,
            i_PageSize,
            null,
            null);
        }

        public IEventEnum CreateEnumForAllByTime(
            DateTime i_StartTime, 
            DateTime i_EndTime,
            string[] i_CategoryFilter, 
            string[] i_TypeFilter, 
            string[] i_ExcludedTypeFilter,
            IMoRef[] i_ExludedObjects, 
            int i_PageSize,
            object i_CancelEventHandle,
            string i_IncludeEventsQuery)
        {
            TaskEnum taskEnum = null;
            TaskEnum taskEnum2 = null;
            HashSet<string> typeFilter = (i_TypeFilter != null) ? new HashSet<string>(i_TypeFilter) : null;
            HashSet<string> excludedTypeFilter = (i_ExcludedTypeFilter != null) ? new HashSet<string>(i_ExcludedTypeFilter) : null;
            // Default excludes apply only when the caller passes null. An explicit array, even an
            // empty one, replaces them.
            if (excludedTypeFilter == null && this.m_DefaultExcludes != null)
            {
                excludedTypeFilter = new HashSet<string>(this.m_DefaultExcludes);
            }
            // Exclusions compare through MoRefEqualityComparer, and the same set goes to all three
            // enumerators.
            HashSet<IMoRef> excludedEntities = (i_ExludedObjects != null) ? new HashSet<IMoRef>(i_ExludedObjects, MoRefEqualityComparer.Instance) : null;
            // Task enumerators are built only if task-generated events can pass. The type filter
            // must be absent, empty or include GeneratedFromTaskEvent, and that type must not be
            // excluded. For example, typeFilter {"X"} leaves both task enumerators null.
            if (
                (typeFilter == null || (typeFilter.Count == 0) || typeFilter.Contains("GeneratedFromTaskEvent")) &&
                ((excludedTypeFilter == null) || !excludedTypeFilter.Contains("GeneratedFromTaskEvent"))
                )
            {
                // Both task queries use the same window, one matched on startedTime and tagged
                // Started, the other on completedTime and tagged Completed. When IsVirtualCenter
                // is false, both stay null.
                taskEnum = 
                    this.m_Connection.IsVirtualCenter
                        ? this.m_TaskManager.CreateEnum(
                            excludedEntities, 
                            i_StartTime, 
                            i_EndTime, 
                            Evteto.Calderex.Vim.TaskFilterSpecTimeOption.startedTime,
                            i_PageSize, 
                            EventWithTaskStatus.Started, 
                            this._loadTimeout)
                        : null;

                taskEnum2 = 
                    this.m_Connection.IsVirtualCenter 
                        ? this.m_TaskManager.CreateEnum(
                            excludedEntities, 
                            i_StartTime, 
                            i_EndTime, 
                            Evteto.Calderex.Vim.TaskFilterSpecTimeOption.completedTime, 
                            i_PageSize, 
                            EventWithTaskStatus.Completed,
                            this._loadTimeout) 
                        : null;
            }
            // The category filter goes only to the event enumerator, not to the task enumerators.
            var event2 = this.m_EventManager.CreateEnum(
                i_StartTime, 
                i_EndTime, 
                excludedEntities,
                (i_CategoryFilter != null) ? new HashSet<string>(i_CategoryFilter) : null, 
                typeFilter, 
                excludedTypeFilter,
                i_PageSize,
                this._loadTimeout);

            // Added in order: the event enumerator, then the started and completed task
            // enumerators, either of which may be null.
            var enum3 = new EventWithTaskEnum();
            enum3.AddEnum(event2);
            enum3.AddEnum(taskEnum);
            enum3.AddEnum(taskEnum2);
            return enum3;
        }

        public string[] AvailableEventTypes => this.m_EventManager.AvailableTypes;

        public void SetExcludes(IEventExclude[] i_Excludes)
        {
            var excludes = new List<string>();
            foreach (var exclude in i_Excludes)
            {
                // Only excludes of the Custom scheme contribute their Type, and each call replaces
                // the whole default list.
                if (exclude.EventScheme == (int)EventCategory.Custom)
                {
                    excludes.Add(exclude.Type);
                }
            }
            this.m_DefaultExcludes = excludes.ToArray();
        }

        /// <summary>
        /// Bindings are accepted and ignored.
        /// </summary>
        public void SetBindings(IEventBinding[] i_Binding)
        {
        }
        #endregion
    }
}
