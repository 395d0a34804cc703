/*
 * Records a progress step, then asks the database to refresh the SSRS cache for the progress
 * session. The constructor rejects a null progress or a null task.
 */
using System;
using DBCommon;
using DBPrivate;


namespace Cyleno.Retriever.TaskThreads.EnumeratingThread
{
    class SSRSUpdate
    {
        private ETProgress m_Progress;
        private Task m_task;

        public SSRSUpdate(ETProgress progress, Task task)
        {
            if (progress == null)
                throw new ArgumentNullException("progress");
            if (task == null)
                throw new ArgumentNullException("task");

            this.m_Progress = progress;
            this.m_task = task;
        }

        public void UpdateCache()
        {
            // The step is logged before the update runs, so the progress shows it even if the
            // update throws.
            m_Progress.IncrementTaskProgress("Updating SSRS cache");
            DBProvider.SSRS.UpdateSSRSCache(m_Progress.SessionId);
        }
    }
}
