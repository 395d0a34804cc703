/*
 * Lists the sixteen businessview table names without the schema prefix, one string field per
 * table, each equal to its field name. TableNames holds the same sixteen tables with the
 * businessview. prefix.
 */
namespace DBReporter.DataAdapters.BusinessView
{
    /// <summary>
    /// The ShortTableNames class defines short table names of businessview schema
    /// </summary>
    public static class ShortTableNames
    {
        /// <summary>
        /// A table added here needs a matching field in TableNames, since the two classes are
        /// parallel lists with identical field names.
        /// </summary>
        public static readonly string AllocatedResourceType = "AllocatedResourceType";
        public static readonly string ApprovalType = "ApprovalType";
        public static readonly string Chain = "Chain";
        public static readonly string DatabaseVersion = "DatabaseVersion";
        public static readonly string DynamicGroup = "DynamicGroup";
        public static readonly string IncomingRequestBuffer = "IncomingRequestBuffer";
        public static readonly string IncomingRequests = "IncomingRequests";
        public static readonly string Partition = "Partition";
        public static readonly string PartitionMember = "PartitionMember";
        public static readonly string Policy = "Policy";
        public static readonly string PolicyItem = "PolicyItem";
        public static readonly string PolicyItemCondition = "PolicyItemCondition";
        public static readonly string PolicyItemGroupBuffer = "PolicyItemGroupBuffer";
        public static readonly string PolicyItemPartitionMember = "PolicyItemPartitionMember";
        public static readonly string RequestStatus = "RequestStatus";
        public static readonly string ServerSettings = "ServerSettings";
    }
}
