/*
 * Name strings for a condition row with three value names, IntValue, StringValue and DateValue;
 * only StringValue has a limit, 2048.
 */
namespace DBReporter.DataAdapters.BusinessView
{
    public static class PolicyItemConditionFields
    {
        public const string ID = "ID";
        public const string PolicyItem = "PolicyItem";
        public const string Property = "Property";
        public const string Condition = "Condition";
        public const string IntValue = "IntValue";
        public const string StringValue = "StringValue";
        public const int StringValueLength = 2048;
        public const string DateValue = "DateValue";
        public const string Deleted = "Deleted";
    }
}
