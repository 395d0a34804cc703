/*
 * Capacity planning task; its constructor sets the CapacityPlanning type and its type string is
 * fixed.
 */
using MelneRio.Enums;

using DBCommon;

namespace DBReporter.DBCommon.Tasks
{
    public class CapacityPlanningTask : Task
    {
        public CapacityPlanningTask()
        {
            this.taskType = ReporterTaskType.CapacityPlanning;
        }

        public override string TaskTypeString
        {
            get
            {
                return "Capacity planning";
            }
        }
    }
}
