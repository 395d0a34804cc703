/*
 * License usage reporting task; its constructor sets the LicenseReporting type and its type string
 * is fixed.
 */
using MelneRio.Enums;

namespace DBCommon
{
    public class LicenseReportTask : Task
    {
        public LicenseReportTask()
        {
            this.taskType = ReporterTaskType.LicenseReporting;
        }

        public override string TaskTypeString
        {
            get
            {
                return "License Usage Reporting Job";
            }
        }
    }
}
