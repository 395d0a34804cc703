/*
 * Four names: ID, PolicyItem, PartitionMember and Deleted, none with a length limit.
 */
namespace DBReporter.DataAdapters.BusinessView
{
    public static class PolicyItemPartitionMemberFields
    {
        public const string ID = "ID";
        public const string PolicyItem = "PolicyItem";
        public const string PartitionMember = "PartitionMember";
        public const string Deleted = "Deleted";
    }
}
