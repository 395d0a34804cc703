/*
 * Backup task: an enumerating task whose constructor relabels its type as Backup.
 */
using MelneRio.Enums;

namespace DBCommon
{
    public class BackupTask : EnumeratingTask
    {
        public BackupTask()
        {
            this.taskType = ReporterTaskType.Backup;
        }
    }
}
