/*
 * Holds the same ten constants with the same values as ObjectEntityFields, including EntityKey
 * capped at 1024; editing only one set makes them diverge.
 */
namespace DBReporter.DataAdapters.Reporting
{
    public static class ObjectEntityCurrentFields
    {
        public const string Id = "Id";
        public const string RootId = "RootId";
        public const string CollectorId = "CollectorId";
        public const string EntityKey = "EntityKey";
        public const int EntityKeyLength = 1024;
        public const string EntityTypeId = "EntityTypeId";
        public const string EntityKeyHash = "EntityKeyHash";
        public const string StartDate = "StartDate";
        public const string EndDate = "EndDate";
        public const string IsDeleted = "IsDeleted";
    }
}
