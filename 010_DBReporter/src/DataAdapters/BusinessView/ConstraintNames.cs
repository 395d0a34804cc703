/*
 * Holds the names of constraints in the businessview schema as string fields, each value equal to
 * its field name. Callers can refer to a constraint through a field instead of repeating the
 * literal.
 */
namespace DBReporter.DataAdapters.BusinessView
{
    /// <summary>
    /// The ConstraintNames class defines constraint names of businessview schema
    /// </summary>
    public static class ConstraintNames
    {
        /// <summary>
        /// Fields are grouped by prefix, FK_ then INQ_, PK_ and UQ_, in alphabetical order. They
        /// are static readonly rather than const, so other assemblies read each value at run time
        /// instead of copying it in at compile time.
        /// </summary>
        public static readonly string FK_Chains_ObjectTypes = "FK_Chains_ObjectTypes";
        /// <summary>
        /// FK_Chains_ObjectTypes1 is a separate constraint from FK_Chains_ObjectTypes; the two
        /// strings differ only by the trailing 1.
        /// </summary>
        public static readonly string FK_Chains_ObjectTypes1 = "FK_Chains_ObjectTypes1";
        public static readonly string FK_DynamicGroup_Partition = "FK_DynamicGroup_Partition";
        public static readonly string FK_IncomingRequests_Partition = "FK_IncomingRequests_Partition";
        public static readonly string FK_IncomingRequests_PolicyItemPartitionMember = "FK_IncomingRequests_PolicyItemPartitionMember";
        public static readonly string FK_IncomingRequests_RequestStatus = "FK_IncomingRequests_RequestStatus";
        public static readonly string FK_Partition_ObjectType = "FK_Partition_ObjectType";
        public static readonly string FK_PartitionMember_Partition = "FK_PartitionMember_Partition";
        public static readonly string FK_Policy_ApprovalType = "FK_Policy_ApprovalType";
        public static readonly string FK_Policy_ObjectType = "FK_Policy_ObjectType";
        public static readonly string FK_PolicyItem_PartitionMember = "FK_PolicyItem_PartitionMember";
        public static readonly string FK_PolicyItem_Policy = "FK_PolicyItem_Policy";
        public static readonly string FK_PolicyItemCondition_PolicyItem = "FK_PolicyItemCondition_PolicyItem";
        public static readonly string FK_PolicyItemCondition_Property = "FK_PolicyItemCondition_Property";
        public static readonly string FK_PolicyPartitionMember_PolicyItem = "FK_PolicyPartitionMember_PolicyItem";
        /// <summary>
        /// INQ_Policy_Name and INQ_Policy_Priority both name the Policy table and its Name and
        /// Priority columns, which AddPolicy fills through its Name and Priority parameters.
        /// </summary>
        public static readonly string INQ_Policy_Name = "INQ_Policy_Name";
        public static readonly string INQ_Policy_Priority = "INQ_Policy_Priority";
        public static readonly string PK_AllocatedResourceType = "PK_AllocatedResourceType";
        public static readonly string PK_ApprovalType = "PK_ApprovalType";
        public static readonly string PK_DynamicGroup = "PK_DynamicGroup";
        public static readonly string PK_IncomingRequests = "PK_IncomingRequests";
        public static readonly string PK_Partition = "PK_Partition";
        public static readonly string PK_PartitionMember = "PK_PartitionMember";
        public static readonly string PK_Policy = "PK_Policy";
        public static readonly string PK_PolicyItem = "PK_PolicyItem";
        public static readonly string PK_PolicyItemCondition = "PK_PolicyItemCondition";
        public static readonly string PK_PolicyItemPartitionMember = "PK_PolicyItemPartitionMember";
        public static readonly string PK_RequestStatus = "PK_RequestStatus";
        public static readonly string UQ_PartitionMember = "UQ_PartitionMember";
    }
}
