/*
 * Task kind for collecting object properties; its type string is NAME, which matches DESCRIPTION,
 * and it carries email message settings.
 */
namespace DBCommon
{
    public class AggregatePropertiesTask : TaskWithEmailMessageSettings
    {
        public const string NAME = "Object properties data collection";
        public const string DESCRIPTION = "Object properties data collection";
        public override string TaskTypeString
        {
            get
            {
                return NAME;
            }
        }
    }
}
