/*
 * Gives each businessview table its schema-qualified name as a static readonly string, in the same
 * schema.name form the adapter classes pass to PRBase for procedure names, such as
 * businessview.AddGroup. The fields mirror ShortTableNames one for one.
 */
namespace DBReporter.DataAdapters.BusinessView
{
    /// <summary>
    /// The TableNames class defines full qualified table names of businessview schema
    /// </summary>
    public static class TableNames
    {
        public static readonly string AllocatedResourceType = "businessview.AllocatedResourceType";
        public static readonly string ApprovalType = "businessview.ApprovalType";
        public static readonly string Chain = "businessview.Chain";
        public static readonly string DatabaseVersion = "businessview.DatabaseVersion";
        public static readonly string DynamicGroup = "businessview.DynamicGroup";
        public static readonly string IncomingRequestBuffer = "businessview.IncomingRequestBuffer";
        /// <summary>
        /// IncomingRequests is plural while most tables, such as Partition and Policy, are
        /// singular, so a table name cannot be built from an entity name by rule.
        /// </summary>
        public static readonly string IncomingRequests = "businessview.IncomingRequests";
        public static readonly string Partition = "businessview.Partition";
        public static readonly string PartitionMember = "businessview.PartitionMember";
        public static readonly string Policy = "businessview.Policy";
        public static readonly string PolicyItem = "businessview.PolicyItem";
        public static readonly string PolicyItemCondition = "businessview.PolicyItemCondition";
        public static readonly string PolicyItemGroupBuffer = "businessview.PolicyItemGroupBuffer";
        public static readonly string PolicyItemPartitionMember = "businessview.PolicyItemPartitionMember";
        public static readonly string RequestStatus = "businessview.RequestStatus";
        public static readonly string ServerSettings = "businessview.ServerSettings";
    }
}
