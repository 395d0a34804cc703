/*
 * Enumerates tasks from a server-side task collector page by page and turns each into an event
 * that carries the task status fixed at construction. MoveNext advances the base collector
 * enumeration, skips tasks whose entity is excluded or whose conversion fails, and exposes the
 * result through Current. Each raw task first becomes a Task with its type description, then an
 * EventWithTask with message, category, initiator, creation time and an id combining status and
 * event chain.
 */
using System.Runtime.InteropServices;
using Evteto.Calderex.Vim;
using MelneRio.DataProvider.caldeRex.Soap;
using MelneRio.DataProvider.Api;
using MelneRio.Enums;
using System;
using System.Collections.Generic;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    [ClassInterface(ClassInterfaceType.None)]
    public class TaskEnum : EnumOnVimCollector<TaskInfo>, IEventEnum
    {
        private readonly IDictionary<string, ElementDescription> m_Type2DetailMap;
        private readonly int m_LoadCount;
        /// <summary>
        /// Not readonly because SetExcludedEntities replaces the whole set.
        /// </summary>
        private HashSet<IMoRef> m_ExcludedEntities;
        private readonly EventWithTaskStatus m_TasksStatus;

        internal TaskEnum(
            ServiceImpl i_Service, 
            Connection i_Connection, 
            HashSet<IMoRef> i_ExcludedEntities, 
            ManagedObjectReference i_VimTaskCollector, 
            IDictionary<string, ElementDescription> i_Type2DetailMap, 
            int i_LoadCount,
            EventWithTaskStatus i_TasksStatus) 
            : base(i_Service, i_Connection, i_VimTaskCollector)
        {
            m_LoadCount = i_LoadCount;
            m_Type2DetailMap = i_Type2DetailMap;
            // A null exclusion set is treated as empty, so the lookup in vim2CylenoTask never
            // needs a null check.
            m_ExcludedEntities = i_ExcludedEntities ?? new HashSet<IMoRef>();
            m_TasksStatus = i_TasksStatus;
        }

        public void SetExcludedEntities(IMoRef[] i_Entities)
        {
            // Builds a new set from the array, so later changes to the array have no effect; null
            // clears all exclusions.
            m_ExcludedEntities = i_Entities != null ? new HashSet<IMoRef>(i_Entities) : new HashSet<IMoRef>();
        }

        private string getTaskInitiator(TaskInfo i_VimTaskInfo)
        {
            string initiatedBy;
            // The user name is taken when the reason is TaskReasonUser, otherwise the task name; a
            // null result becomes an empty string.
            var user = i_VimTaskInfo.reason as TaskReasonUser;
            if (user != null)
                initiatedBy = user.userName;
            else
                initiatedBy = i_VimTaskInfo.name;
            return initiatedBy ?? string.Empty;
        }

        private IEvent vimTask2Event(Task i_Task, EventWithTaskStatus i_Status)
        {
            // InternalId puts the status in the high 32 bits and the event chain id, read as
            // unsigned, in the low 32 bits, so start and finish events of one chain differ.
            // Example: status value 1 and chain id 7 give 4294967303, and chain id -1 fills only
            // the low half.
            var vwEvent = new EventWithTask
            {
                Entity = i_Task.VimTaskInfo.entity == null 
                    ? null 
                    : VimSoap.MoRef.CreateMoRef(i_Task.VimTaskInfo.entity),
                InitiatedBy = getTaskInitiator(i_Task.VimTaskInfo),
                InternalId = ((long)i_Status << 32) | (uint)i_Task.VimTaskInfo.eventChainId,
                TaskStatus = i_Status,
                TaskType = i_Task.Type,
                Type = "GeneratedFromTaskEvent"
            };

            string prefixAction = i_Status == EventWithTaskStatus.Completed ? "Finished: " : "Started: ";
            string title = prefixAction + i_Task.Description;

            // The error category applies only to completed tasks in the error state. Example:
            // "Finished: Clone" with the error message "Disk full" becomes "Finished: Clone. Disk
            // full".
            if (i_Status == EventWithTaskStatus.Completed && i_Task.VimTaskInfo.state == TaskInfoState.error)
            {
                vwEvent.Category = "error";

                if (i_Task.VimTaskInfo.error != null && !string.IsNullOrEmpty(i_Task.VimTaskInfo.error.localizedMessage))
                {
                    if (!title.EndsWith("."))
                        title += ".";
                    title += " ";
                    title += i_Task.VimTaskInfo.error.localizedMessage;
                }
            }
            else
            {
                vwEvent.Category = "info";
            }

            vwEvent.Message = title;

            DateTime createdTime;
            // Completed events are dated by the end time, all other statuses by the start time; a
            // missing time falls back to the current UTC time.
            if (i_Status == EventWithTaskStatus.Completed)
            {
                if (i_Task.HasEndTime)
                    createdTime = i_Task.EndTime.ToUniversalTime();
                else
                    createdTime = DateTime.UtcNow;
            }
            else
            {
                if (i_Task.HasStartTime)
                    createdTime = i_Task.StartTime.ToUniversalTime();
                else
                    createdTime = DateTime.UtcNow;
            }
            vwEvent.CreatedTime = createdTime;

            return vwEvent;
        }

        #region IEventEnum implementation

        public string FinalCookie => string.Empty;

        public IHostErrorInfo[] GetHostErrors()
        {
            return null;
        }

        public IEvent Current { get; private set; }

        /// <summary>
        /// If a conversion throws, the next raw task is tried, until an event is built or the
        /// collector is exhausted; Current is null when false is returned. Excluded tasks are
        /// skipped without logging.
        /// </summary>
        public bool MoveNext()
        {
            bool hasNext = moveNext();

            Current = null;
            while (Current == null && hasNext)
            {
                try
                {
                    var vimTask = vim2CylenoTask(_current);
                    Current = vimTask2Event(vimTask, m_TasksStatus);
                }
                catch (Exception e)
                {
                    if (!(e is TaskEntityExcludedException))
                        Log.Instance.Error(e, "Failed to create task event object " + _current.key);
                    Current = null;
                    hasNext = this.moveNext();
                }
            }

            return hasNext;
        }

        #endregion

        /// <summary>
        /// Fetches at most m_LoadCount tasks per page from the collector.
        /// </summary>
        protected override TaskInfo[] readNext()
        {
            return m_Connection.SoapService.ReadNextTasks(m_VimCollector, m_LoadCount);
        }

        protected Task vim2CylenoTask(TaskInfo vimTask)
        {
            // Wraps the entity in VimSoap.MoRef so the set lookup uses that type's equality and
            // hash code; the exception is caught in MoveNext and makes it skip the task.
            if (vimTask.entity != null && m_ExcludedEntities.Contains(new VimSoap.MoRef(vimTask.entity)))
            {
                throw new TaskEntityExcludedException();
            }

            ElementDescription typeDesc;
            // A missing type leaves typeDesc null; the fallback has only a key, so Label and
            // Description are null and the message becomes just "Started: " or "Finished: ".
            m_Type2DetailMap.TryGetValue(vimTask.descriptionId, out typeDesc);

            // if type is not revealed, provide minimal info
            if (typeDesc == null)
            {
                typeDesc = new ElementDescription { key = vimTask.descriptionId };
            }

            return new Task(vimTask, m_Service.EntityManager, typeDesc);
        }

        /// <summary>
        /// Used only to signal a skipped task, so MoveNext can tell it apart and not log it as an
        /// error.
        /// </summary>
        class TaskEntityExcludedException : Exception
        {
        }
    }
}
