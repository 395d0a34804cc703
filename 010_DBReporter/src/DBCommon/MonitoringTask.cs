/*
 * Monitoring task; the private MONITORING text serves as each instance's TaskTypeString and,
 * through static CommonName, without any instance.
 */
namespace DBCommon
{
    public class MonitoringTask : Task
    {
        private const string MONITORING = "Monitoring";
        public const string DESCRIPTION = "Collecting performance data, alarms and events";

        public override string TaskTypeString
        {
            get
            {
                return MONITORING;
            }
        }

        public static string CommonName { get => MONITORING; }
    }
}
