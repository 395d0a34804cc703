namespace DBReporter.DataAdapters.Reporting
{
    /// <summary>
    /// Names for a staged property row carrying entity key and hash, entity, parent and property
    /// type IDs, the value with its hash, a deletion flag, a batch timestamp and Processed.
    /// </summary>
    public static class ObjectEntityPropertyStagingFields
    {
        public const string Id = "Id";
        public const string RootId = "RootId";
        public const string CollectorId = "CollectorId";
        public const string EntityKey = "EntityKey";
        public const int EntityKeyLength = 1024;
        public const string EntityKeyHash = "EntityKeyHash";
        public const string EntityTypeId = "EntityTypeId";
        public const string EntityPropertyTypeId = "EntityPropertyTypeId";
        public const string EntityPropertyValue = "EntityPropertyValue";
        /// <summary>
        /// Negative, unlike EntityKeyLength's 1024; a plain comparison of a string's length against
        /// -1 is false for every string, the empty one included.
        /// </summary>
        public const int EntityPropertyValueLength = -1;
        public const string EntityPropertyValueHash = "EntityPropertyValueHash";
        public const string EntityParentTypeId = "EntityParentTypeId";
        public const string IsEntityDeleted = "IsEntityDeleted";
        public const string BatchTimestamp = "BatchTimestamp";
        public const string Processed = "Processed";
    }
}
