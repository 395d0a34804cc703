/*
 * Names for an entity record keyed by EntityKey, capped at 1024, with a separate EntityKeyHash
 * name, plus RootId, CollectorId, type, dates and IsDeleted.
 */
namespace DBReporter.DataAdapters.Reporting
{
    public static class ObjectEntityFields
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
