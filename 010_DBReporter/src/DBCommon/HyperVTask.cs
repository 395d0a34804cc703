/*
 * Data collection task whose constructor relabels its type as HyperVDataCollect.
 */
using MelneRio.Enums;

namespace DBCommon
{
    public class HyperVTask : EnumeratingTask
    {
        public HyperVTask()
        {
            this.taskType = ReporterTaskType.HyperVDataCollect;
        }
    }
}
