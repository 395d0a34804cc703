/*
 * Four name strings plus one length for Expression, set to -1, the only negative limit in this
 * class.
 */
namespace DBReporter.DataAdapters.BusinessView
{
    public static class DynamicGroupFields
    {
        public const string ID = "ID";
        public const string Partition = "Partition";
        public const string Expression = "Expression";
        public const int ExpressionLength = -1;
        public const string Deleted = "Deleted";
    }
}
