/*
 * Business view data task; its constructor sets the BusinessView type and it reports a fixed type
 * string.
 */
using MelneRio.Enums;

namespace DBCommon
{
    public class BusinessviewDataTask : Task
    {
        public BusinessviewDataTask()
        {
            this.taskType = ReporterTaskType.BusinessView;
        }

        public override string TaskTypeString
        {
            get
            {
                return "Business view data";
            }
        }
    }
}
