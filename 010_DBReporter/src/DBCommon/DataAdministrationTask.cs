/*
 * Data administration task; its constructor sets the DataAdministrationTask type and its type
 * string is fixed.
 */
using MelneRio.Enums;

namespace DBCommon
{
    public class DataAdministrationTask : Task
    {
        public DataAdministrationTask()
        {
            this.taskType = ReporterTaskType.DataAdministrationTask;
        }

        public override string TaskTypeString
        {
            get
            {
                return "Data administration";
            }
        }
    }
}
