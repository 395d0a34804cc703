/*
 * Fixed names, reserved IDs and comment formats for categorization, plus a mapping from condition
 * types to the operator text shown for them.
 */
using DBReporter.DBCommon;

namespace DBCommon
{
    public static class PartitioningConstants
    {
        public const string OTHERS_NAME = "Other";
        public const string EXCLUDED_NAME = "Excluded";
        public const int EXCLUDED_ID = 1;
        public const int UNCATEGORIZED_ID = 0;
        public const string UNCLASSIFIED_OBJECT_NAME = "Uncategorized";
        public const string UNCLASSIFIED_DASHBOARD_NAME = "Not set";
        public const string DEFAULT_POLICY_NAME = "Default";
        public const string MANUAL_POLICY_NAME = "Manual";
        public const string SYNCHRONIZE_POLICY_NAME = "Synchronize";
        public const string COMPLETED_BY_PARTITIONING_MANAGER = "Category manager";
        public const string COMPLETED_BY_PARTITIONING_SETTER = "Category setter";
        /// <summary>
        /// Format string with one {0} argument; with COMPLETED_BY_PARTITIONING_SETTER it gives
        /// "Uncategorized by Category setter".
        /// </summary>
        public const string PARTITION_UNCLASSIFIED_COMMENT = "Uncategorized by {0}";
        public const string VIRTUAL_INFRASTRUCTURE_NAME = "Virtual Infrastructure";
        public const int VIRTUAL_INFRASTRUCTURE_ID = 1000;
        public const string EXPORT_SETTINGS_CUSTOM_ATTRIBUTE_NAME = "Cyleno Business View Settings";

        /// <summary>
        /// Numeric and date variants share one symbol with the text form. For example,
        /// numlessequals and datelessequals both give "&lt;=", and equals, numequals and dateequals
        /// all give "=", so the result does not reveal the kind of value. Types without a case,
        /// including any value added to ConditionType later, fall to the default and return an
        /// empty string.
        /// </summary>
        public static string GetConditionNameByType(ConditionType type)
        {
            switch (type)
            {
                case ConditionType.contains: return "contains";
                case ConditionType.equals:
                case ConditionType.numequals:
                case ConditionType.dateequals: return "=";
                case ConditionType.numless: return "<";
                case ConditionType.numlessequals: return "<=";
                case ConditionType.nummore: return ">";
                case ConditionType.nummoreequals: return ">=";
                case ConditionType.notequals:
                case ConditionType.numnotequals:
                case ConditionType.datenotequals: return "not equals";
                case ConditionType.endswith: return "ends with";
                case ConditionType.match: return "wildcard";
                case ConditionType.notcontains: return "not contains";
                case ConditionType.startswith: return "starts with";
                case ConditionType.dateless: return "<";
                case ConditionType.datelessequals: return "<=";
                case ConditionType.datemore: return ">";
                case ConditionType.datemoreequals: return ">=";

                default: return "";
            }
        }
    }
}
