/*
 * Names for a staged metric sample: an entity key capped at 1024 and a property key capped at 300,
 * each with its own hash name, plus DateTime, Value and Processed.
 */
namespace DBReporter.DataAdapters.Reporting
{
    public static class ObjectEntityMetricsStagingFields
    {
        public const string Id = "Id";
        public const string CollectorId = "CollectorId";
        public const string EntityKey = "EntityKey";
        public const int EntityKeyLength = 1024;
        public const string EntityKeyHash = "EntityKeyHash";
        public const string EntityPropertyTypeId = "EntityPropertyTypeId";
        public const string EntityPropertyKey = "EntityPropertyKey";
        public const int EntityPropertyKeyLength = 300;
        public const string EntityPropertyKeyHash = "EntityPropertyKeyHash";
        /// <summary>
        /// Inside this class the constant DateTime hides the System.DateTime type name, so code
        /// added here must qualify the type.
        /// </summary>
        public const string DateTime = "DateTime";
        public const string Value = "Value";
        public const string Processed = "Processed";
    }
}
