/*
 * Wraps a task record from the server together with its type description and the entity it acts
 * on, which is resolved through the entity manager at construction. Its properties expose the task
 * type, label, summary and UTC start and end times.
 */
using System;
using Evteto.Calderex.Vim;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    public class Task
    {
        protected TaskInfo m_VimTaskInfo;
        protected ElementDescription m_TaskDescription;
        protected VimSoap.MoRef m_Entity;

        #region Constructor
        internal Task(TaskInfo i_VimTaskInfo, EntityManager i_EntityManager, ElementDescription i_TaskDesc)
        {
            m_VimTaskInfo = i_VimTaskInfo;
            m_TaskDescription = i_TaskDesc;

            if (m_VimTaskInfo.entity != null)
            {
                // The entity manager's result is cast to VimSoap.MoRef; a task without an entity
                // keeps Entity null.
                m_Entity = (VimSoap.MoRef)i_EntityManager.FindEntity(m_VimTaskInfo.entity);
            }
        }
        #endregion

        #region Props
        public string Type => m_VimTaskInfo.descriptionId;
        public bool HasStartTime => m_VimTaskInfo.startTimeSpecified;

        public DateTime StartTime
        {
            get
            {
                // Callers must check HasStartTime first, because an unspecified start time throws
                // instead of returning a default.
                if (HasStartTime == false)
                    throw new InvalidOperationException();

                return m_VimTaskInfo.startTime.ToUniversalTime();
            }
        }

        public bool HasEndTime => m_VimTaskInfo.completeTimeSpecified;

        public DateTime EndTime
        {
            get
            {
                // The completion time follows the same rule, checked through HasEndTime.
                if (HasEndTime == false)
                    throw new InvalidOperationException();

                return m_VimTaskInfo.completeTime.ToUniversalTime();
            }
        }

        public string Label => m_TaskDescription.label;
        public string Description => m_TaskDescription.summary;
        public TaskInfo VimTaskInfo => m_VimTaskInfo;
        public VimSoap.MoRef Entity => m_Entity;
        #endregion
    }
}
