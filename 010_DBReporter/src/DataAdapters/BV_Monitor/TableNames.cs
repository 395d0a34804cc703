/*
 * Holds the nineteen table names of ShortTableNames, each prefixed with bv_monitor., in static
 * readonly fields with the same field names. The prefix matches the schema in the routine names
 * the Add classes pass to PRBase, such as bv_monitor.AddGroup.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
    /// <summary>
    /// Description of TableNames.
    /// </summary>
    public static class TableNames
    {
        /// <summary>
        /// Each value is bv_monitor. followed by the field name, so TableNames.PolicyItem is
        /// bv_monitor.PolicyItem.
        /// </summary>
        public static readonly string AllocatedResourceType = "bv_monitor.AllocatedResourceType";
        public static readonly string ApprovalType = "bv_monitor.ApprovalType";
        public static readonly string Category = "bv_monitor.Category";
        public static readonly string Chain = "bv_monitor.Chain";
        public static readonly string DatabaseVersion = "bv_monitor.DatabaseVersion";
        public static readonly string DynamicGroup = "bv_monitor.DynamicGroup";
        public static readonly string Group = "bv_monitor.Group";
        public static readonly string IncomingRequestBuffer = "bv_monitor.IncomingRequestBuffer";
        public static readonly string IncomingRequests = "bv_monitor.IncomingRequests";
        public static readonly string Policy = "bv_monitor.Policy";
        public static readonly string PolicyItem = "bv_monitor.PolicyItem";
        public static readonly string PolicyItemCondition = "bv_monitor.PolicyItemCondition";
        public static readonly string PolicyItemGroup = "bv_monitor.PolicyItemGroup";
        public static readonly string PolicyItemGroupBuffer = "bv_monitor.PolicyItemGroupBuffer";
        public static readonly string PreviousTag = "bv_monitor.PreviousTag";
        public static readonly string RequestStatus = "bv_monitor.RequestStatus";
        public static readonly string ServerSettings = "bv_monitor.ServerSettings";
        public static readonly string TagLinks = "bv_monitor.TagLinks";
        public static readonly string TagRenameHistory = "bv_monitor.TagRenameHistory";
    }
}
