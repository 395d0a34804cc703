/*
 * Holds the schema-qualified names of the reporting tables, one read-only string per table, each
 * being "reporting." followed by its field name.
 */
namespace DBReporter.DataAdapters.Reporting
{
    /// <summary>
    /// Declares the same nineteen fields as ShortTableNames in the same order, so code can pick
    /// either the bare or the qualified form of a table through the same field name.
    /// </summary>
    public static class TableNames
    {
        /// <summary>
        /// A two-part name such as reporting.Calendar names the table within its schema when
        /// written into SQL text, while ShortTableNames.Calendar holds only the table part.
        /// </summary>
        public static readonly string Calendar = "reporting.Calendar";
        public static readonly string Chain = "reporting.Chain";
        public static readonly string ObjectEntity = "reporting.ObjectEntity";
        public static readonly string ObjectEntityInfrastructureType = "reporting.ObjectEntityInfrastructureType";
        public static readonly string ObjectEntityMetricsStaging = "reporting.ObjectEntityMetricsStaging";
        public static readonly string ObjectEntityMetricsValueDaily = "reporting.ObjectEntityMetricsValueDaily";
        public static readonly string ObjectEntityMetricsValueHourly = "reporting.ObjectEntityMetricsValueHourly";
        public static readonly string ObjectEntityMetricsValueRaw = "reporting.ObjectEntityMetricsValueRaw";
        public static readonly string ObjectEntityMetricsValueWeekly = "reporting.ObjectEntityMetricsValueWeekly";
        public static readonly string ObjectEntityPropertyStaging = "reporting.ObjectEntityPropertyStaging";
        public static readonly string ObjectEntityPropertyType = "reporting.ObjectEntityPropertyType";
        public static readonly string ObjectEntityPropertyValue = "reporting.ObjectEntityPropertyValue";
        public static readonly string ObjectEntityRelations = "reporting.ObjectEntityRelations";
        public static readonly string ObjectEntityRelationStaging = "reporting.ObjectEntityRelationStaging";
        public static readonly string ObjectEntityType = "reporting.ObjectEntityType";
        public static readonly string ObjectEntityTypeInfrastructure = "reporting.ObjectEntityTypeInfrastructure";
        public static readonly string ObjectEntityCurrent = "reporting.ObjectEntityCurrent";
        public static readonly string ObjectEntityPropertyValueCurrent = "reporting.ObjectEntityPropertyValueCurrent";
        public static readonly string ObjectEntityRelationsCurrent = "reporting.ObjectEntityRelationsCurrent";
    }
}
