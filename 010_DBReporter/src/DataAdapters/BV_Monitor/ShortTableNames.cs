/*
 * Holds nineteen table names without a schema, as static readonly strings that each equal their
 * field name. TableNames has the same nineteen fields with a bv_monitor. prefix, so the two lists
 * must be changed together.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
    /// <summary>
    /// Description of ShortTableNames.
    /// </summary>
    public static class ShortTableNames
    {
        /// <summary>
        /// For example, ShortTableNames.Group is Group, while TableNames.Group is bv_monitor.Group.
        /// </summary>
        public static readonly string AllocatedResourceType = "AllocatedResourceType";
        public static readonly string ApprovalType = "ApprovalType";
        public static readonly string Category = "Category";
        public static readonly string Chain = "Chain";
        public static readonly string DatabaseVersion = "DatabaseVersion";
        public static readonly string DynamicGroup = "DynamicGroup";
        public static readonly string Group = "Group";
        public static readonly string IncomingRequestBuffer = "IncomingRequestBuffer";
        public static readonly string IncomingRequests = "IncomingRequests";
        public static readonly string Policy = "Policy";
        public static readonly string PolicyItem = "PolicyItem";
        public static readonly string PolicyItemCondition = "PolicyItemCondition";
        public static readonly string PolicyItemGroup = "PolicyItemGroup";
        public static readonly string PolicyItemGroupBuffer = "PolicyItemGroupBuffer";
        public static readonly string PreviousTag = "PreviousTag";
        public static readonly string RequestStatus = "RequestStatus";
        public static readonly string ServerSettings = "ServerSettings";
        public static readonly string TagLinks = "TagLinks";
        public static readonly string TagRenameHistory = "TagRenameHistory";
    }
}
