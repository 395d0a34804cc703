/*
 * Data collection task whose constructor relabels its type as ChangesCollect.
 */
using MelneRio.Enums;

namespace DBCommon
{
    public class ChangesCollectingTask : EnumeratingTask
    {
        public ChangesCollectingTask()
        {
            this.taskType = ReporterTaskType.ChangesCollect;
        }
    }
}
