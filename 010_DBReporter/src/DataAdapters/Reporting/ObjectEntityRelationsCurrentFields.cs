namespace DBReporter.DataAdapters.Reporting
{
    /// <summary>
    /// Names for a relation record joining an entity and its parent by ID, type and key hash, with
    /// start and end dates and IsDeleted; unlike ObjectEntityRelationsFields, no RootId.
    /// </summary>
    public static class ObjectEntityRelationsCurrentFields
    {
        public const string Id = "Id";
        public const string CollectorId = "CollectorId";
        public const string EntityPropertyTypeId = "EntityPropertyTypeId";
        public const string EntityId = "EntityId";
        public const string EntityTypeId = "EntityTypeId";
        public const string EntityKeyHash = "EntityKeyHash";
        public const string EntityParentId = "EntityParentId";
        public const string EntityParentTypeId = "EntityParentTypeId";
        public const string EntityParentKeyHash = "EntityParentKeyHash";
        public const string StartDate = "StartDate";
        public const string EndDate = "EndDate";
        public const string IsDeleted = "IsDeleted";
    }
}
