namespace DBReporter.DataAdapters.Reporting
{
    /// <summary>
    /// Same strings as ObjectEntityRelationsCurrentFields plus RootId; none have length limits, as
    /// the keys appear here only through their hash names.
    /// </summary>
    public static class ObjectEntityRelationsFields
    {
        public const string Id = "Id";
        public const string RootId = "RootId";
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
