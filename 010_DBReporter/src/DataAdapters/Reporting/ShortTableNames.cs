/*
 * Holds the bare names of the reporting tables, one read-only string per table, each equal to its
 * field's name and carrying no schema prefix.
 */
namespace DBReporter.DataAdapters.Reporting
{
    /// <summary>
    /// The fields are static readonly rather than const, so their values are read at run time
    /// instead of being copied into calling assemblies at compile time.
    /// </summary>
    public static class ShortTableNames
    {
        /// <summary>
        /// Each value here has a counterpart in TableNames with the same field name and a
        /// "reporting." prefix, for example Calendar and reporting.Calendar.
        /// </summary>
        public static readonly string Calendar = "Calendar";
        public static readonly string Chain = "Chain";
        public static readonly string ObjectEntity = "ObjectEntity";
        public static readonly string ObjectEntityInfrastructureType = "ObjectEntityInfrastructureType";
        public static readonly string ObjectEntityMetricsStaging = "ObjectEntityMetricsStaging";
        public static readonly string ObjectEntityMetricsValueDaily = "ObjectEntityMetricsValueDaily";
        public static readonly string ObjectEntityMetricsValueHourly = "ObjectEntityMetricsValueHourly";
        public static readonly string ObjectEntityMetricsValueRaw = "ObjectEntityMetricsValueRaw";
        public static readonly string ObjectEntityMetricsValueWeekly = "ObjectEntityMetricsValueWeekly";
        public static readonly string ObjectEntityPropertyStaging = "ObjectEntityPropertyStaging";
        public static readonly string ObjectEntityPropertyType = "ObjectEntityPropertyType";
        public static readonly string ObjectEntityPropertyValue = "ObjectEntityPropertyValue";
        public static readonly string ObjectEntityRelations = "ObjectEntityRelations";
        public static readonly string ObjectEntityRelationStaging = "ObjectEntityRelationStaging";
        public static readonly string ObjectEntityType = "ObjectEntityType";
        public static readonly string ObjectEntityTypeInfrastructure = "ObjectEntityTypeInfrastructure";
        public static readonly string ObjectEntityCurrent = "ObjectEntityCurrent";
        public static readonly string ObjectEntityPropertyValueCurrent = "ObjectEntityPropertyValueCurrent";
        public static readonly string ObjectEntityRelationsCurrent = "ObjectEntityRelationsCurrent";
    }
}
