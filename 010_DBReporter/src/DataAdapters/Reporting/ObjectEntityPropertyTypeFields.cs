namespace DBReporter.DataAdapters.Reporting
{
    /// <summary>
    /// Names for a property type: Name and DisplayName capped at 300, Description at 4000,
    /// DataTypeName and AggregateFunction at 50.
    /// </summary>
    public static class ObjectEntityPropertyTypeFields
    {
        public const string Id = "Id";
        public const string Name = "Name";
        public const int NameLength = 300;
        public const string DisplayName = "DisplayName";
        public const int DisplayNameLength = 300;
        public const string Description = "Description";
        public const int DescriptionLength = 4000;
        /// <summary>
        /// IsMetric and IsLink are flag names with no length constant.
        /// </summary>
        public const string IsMetric = "IsMetric";
        public const string DataTypeName = "DataTypeName";
        public const int DataTypeNameLength = 50;
        public const string AggregateFunction = "AggregateFunction";
        public const int AggregateFunctionLength = 50;
        public const string IsLink = "IsLink";
    }
}
