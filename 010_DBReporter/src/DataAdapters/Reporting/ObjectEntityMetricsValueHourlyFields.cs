namespace DBReporter.DataAdapters.Reporting
{
    /// <summary>
    /// Same thirteen strings as the daily and weekly sets: sample count, average, minimum, maximum,
    /// standard deviation, first and last values, slope, intercept and DateTime.
    /// </summary>
    public static class ObjectEntityMetricsValueHourlyFields
    {
        public const string Id = "Id";
        public const string EntityId = "EntityId";
        public const string EntityPropertyTypeId = "EntityPropertyTypeId";
        public const string SampleCount = "SampleCount";
        public const string AvgValue = "AvgValue";
        public const string MinValue = "MinValue";
        public const string MaxValue = "MaxValue";
        public const string StdDevValue = "StdDevValue";
        public const string FirstValue = "FirstValue";
        public const string LastValue = "LastValue";
        public const string Slope = "Slope";
        public const string Intercept = "Intercept";
        public const string DateTime = "DateTime";
    }
}
