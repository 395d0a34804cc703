namespace DBReporter.DataAdapters.Reporting
{
    /// <summary>
    /// Five names for a single sample: Id, EntityId, EntityPropertyTypeId, DateTime and one Value,
    /// with no length limits.
    /// </summary>
    public static class ObjectEntityMetricsValueRawFields
    {
        public const string Id = "Id";
        public const string EntityId = "EntityId";
        public const string EntityPropertyTypeId = "EntityPropertyTypeId";
        public const string DateTime = "DateTime";
        public const string Value = "Value";
    }
}
