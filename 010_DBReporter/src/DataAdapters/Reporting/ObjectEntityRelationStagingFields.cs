namespace DBReporter.DataAdapters.Reporting
{
    /// <summary>
    /// Names for a staged relation row holding a child and a parent side, each with a key capped at
    /// 1024, its hash and a type ID, plus a deletion flag and batch timestamp.
    /// </summary>
    public static class ObjectEntityRelationStagingFields
    {
        public const string Id = "Id";
        public const string RootId = "RootId";
        public const string CollectorId = "CollectorId";
        public const string EntityPropertyTypeId = "EntityPropertyTypeId";
        public const string EntityKey = "EntityKey";
        public const int EntityKeyLength = 1024;
        public const string EntityKeyHash = "EntityKeyHash";
        public const string EntityTypeId = "EntityTypeId";
        /// <summary>
        /// The parent key has the same 1024 limit as EntityKey above, so both sides accept equally
        /// long keys.
        /// </summary>
        public const string EntityParentKey = "EntityParentKey";
        public const int EntityParentKeyLength = 1024;
        public const string EntityParentKeyHash = "EntityParentKeyHash";
        public const string EntityParentTypeId = "EntityParentTypeId";
        public const string IsRelationDeleted = "IsRelationDeleted";
        public const string BatchTimestamp = "BatchTimestamp";
        public const string Processed = "Processed";
    }
}
