/*
 * Holds twelve constraint names as static read-only strings, each value identical to its field
 * name: eleven names prefixed PK_ and one, UQ_Chain, that is not.
 */
namespace DBReporter.DataAdapters.Reporting {
    public static class ConstraintNames
    {
        /// <summary>
        /// The PK_ObjectEntity names differ only in their suffix. The four
        /// PK_ObjectEntityMetricsValue names cover Daily, Hourly, Raw and Weekly, and the extra
        /// spaces before the equals signs do not change any value.
        /// </summary>
        public static readonly string PK_ObjectEntity  = "PK_ObjectEntity";
        public static readonly string PK_ObjectEntityInfrastructureType  = "PK_ObjectEntityInfrastructureType";
        public static readonly string PK_ObjectEntityMetricsValueDaily  = "PK_ObjectEntityMetricsValueDaily";
        public static readonly string PK_ObjectEntityMetricsValueHourly  = "PK_ObjectEntityMetricsValueHourly";
        public static readonly string PK_ObjectEntityMetricsValueRaw  = "PK_ObjectEntityMetricsValueRaw";
        public static readonly string PK_ObjectEntityMetricsValueWeekly  = "PK_ObjectEntityMetricsValueWeekly";
        public static readonly string PK_ObjectEntityPropertyType  = "PK_ObjectEntityPropertyType";
        public static readonly string PK_ObjectEntityPropertyValue  = "PK_ObjectEntityPropertyValue";
        public static readonly string PK_ObjectEntityRelations  = "PK_ObjectEntityRelations";
        public static readonly string PK_ObjectEntityType  = "PK_ObjectEntityType";
        public static readonly string PK_ObjectEntityTypeInfrastructure  = "PK_ObjectEntityTypeInfrastructure";
        public static readonly string UQ_Chain = "UQ_Chain";
    }        
}
