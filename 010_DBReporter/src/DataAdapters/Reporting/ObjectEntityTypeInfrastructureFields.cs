namespace DBReporter.DataAdapters.Reporting
{
    /// <summary>
    /// Three names pairing an entity type ID with an infrastructure type ID.
    /// </summary>
    public static class ObjectEntityTypeInfrastructureFields
    {
        public const string Id = "Id";
        public const string EntityTypeId = "EntityTypeId";
        public const string EntityInfrastructureTypeId = "EntityInfrastructureTypeId";
    }
}
