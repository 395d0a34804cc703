/*
 * Name strings for a partition member, with Name and FriendlyName each capped at 255 and
 * Description at 500; Partition and Deleted have no limit.
 */
namespace DBReporter.DataAdapters.BusinessView
{
    public static class PartitionMemberFields
    {
        public const string ID = "ID";
        public const string Name = "Name";
        public const int NameLength = 255;
        public const string Description = "Description";
        public const int DescriptionLength = 500;
        public const string Partition = "Partition";
        public const string Deleted = "Deleted";
        public const string FriendlyName = "FriendlyName";
        public const int FriendlyNameLength = 255;
    }
}
