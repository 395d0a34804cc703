namespace DBReporter.DataAdapters.Reporting
{
    /// <summary>
    /// Names for a property value record with entity and property type IDs, a value hash, start and
    /// end dates, a deletion flag, and Value and OldValue, both of length -1.
    /// </summary>
    public static class ObjectEntityPropertyValueFields
    {
        public const string Id = "Id";
        public const string CollectorId = "CollectorId";
        public const string EntityId = "EntityId";
        public const string EntityPropertyTypeId = "EntityPropertyTypeId";
        public const string EntityPropertyValueHash = "EntityPropertyValueHash";
        public const string StartDate = "StartDate";
        public const string EndDate = "EndDate";
        public const string IsDeleted = "IsDeleted";
        public const string Value = "Value";
        public const int ValueLength = -1;
        public const string OldValue = "OldValue";
        public const int OldValueLength = -1;
    }
}
