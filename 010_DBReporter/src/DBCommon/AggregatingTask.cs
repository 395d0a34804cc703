/*
 * Performance data aggregating task; the private AGGREGATING text serves as each instance's
 * TaskTypeString and, through static CommonName, without any instance.
 */
namespace DBCommon
{
    public class AggregatingTask : Task
    {
        private const string AGGREGATING = "Performance data aggregating";
        
        public const string DESCRIPTION = "Aggregating performance data";

        public override string TaskTypeString
        {
            get
            {
                return AGGREGATING;
            }
        }

        public static string CommonName { get => AGGREGATING; }
    }
}
