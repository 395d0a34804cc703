/*
 * Four names, ID, PolicyItem, PartitionMember and RowModifier, none with a length constant.
 */
namespace DBReporter.DataAdapters.BusinessView
{
    public static class PolicyItemGroupBufferFields
    {
        public const string ID = "ID";
        public const string PolicyItem = "PolicyItem";
        public const string PartitionMember = "PartitionMember";
        public const string RowModifier = "RowModifier";
    }
}
