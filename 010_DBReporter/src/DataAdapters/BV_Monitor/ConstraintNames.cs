/*
 * Holds thirty constraint names as string fields, each equal to its field name: fourteen FK_,
 * thirteen PK_ and three UQ_. They are static readonly rather than const, so other assemblies read
 * the value at run time instead of having it copied in when they are compiled.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
    /// <summary>
    /// Description of ConstraintNames.
    /// </summary>
    public static class ConstraintNames
    {
        /// <summary>
        /// The parts after FK_ mostly match entries in ShortTableNames; for example,
        /// FK_Group_Category names Group and Category.
        /// </summary>
        public static readonly string FK_Chains_ObjectTypes = "FK_Chains_ObjectTypes";
        /// <summary>
        /// Differs from FK_Chains_ObjectTypes only by the trailing 1, so the two are separate
        /// names.
        /// </summary>
        public static readonly string FK_Chains_ObjectTypes1 = "FK_Chains_ObjectTypes1";
        public static readonly string FK_DynamicGroup_Category = "FK_DynamicGroup_Category";
        public static readonly string FK_Group_Category = "FK_Group_Category";
        public static readonly string FK_IncomingRequests_Category = "FK_IncomingRequests_Category";
        public static readonly string FK_IncomingRequests_PolicyItemGroup = "FK_IncomingRequests_PolicyItemGroup";
        public static readonly string FK_IncomingRequests_RequestStatus = "FK_IncomingRequests_RequestStatus";
        public static readonly string FK_Policy_ApprovalType = "FK_Policy_ApprovalType";
        public static readonly string FK_Policy_ObjectType = "FK_Policy_ObjectType";
        public static readonly string FK_PolicyGroup_PolicyItem = "FK_PolicyGroup_PolicyItem";
        public static readonly string FK_PolicyItem_Group = "FK_PolicyItem_Group";
        public static readonly string FK_PolicyItem_Policy = "FK_PolicyItem_Policy";
        public static readonly string FK_PolicyItemCondition_PolicyItem = "FK_PolicyItemCondition_PolicyItem";
        public static readonly string FK_PolicyItemCondition_Property = "FK_PolicyItemCondition_Property";
        /// <summary>
        /// Each PK_ suffix is a ShortTableNames entry. Chain, DatabaseVersion,
        /// IncomingRequestBuffer, PolicyItemGroupBuffer, PreviousTag and ServerSettings have no PK_
        /// name here.
        /// </summary>
        public static readonly string PK_AllocatedResourceType = "PK_AllocatedResourceType";
        public static readonly string PK_ApprovalType = "PK_ApprovalType";
        public static readonly string PK_Category = "PK_Category";
        public static readonly string PK_DynamicGroup = "PK_DynamicGroup";
        public static readonly string PK_Group = "PK_Group";
        public static readonly string PK_IncomingRequests = "PK_IncomingRequests";
        public static readonly string PK_Policy = "PK_Policy";
        public static readonly string PK_PolicyItem = "PK_PolicyItem";
        public static readonly string PK_PolicyItemCondition = "PK_PolicyItemCondition";
        public static readonly string PK_PolicyItemGroup = "PK_PolicyItemGroup";
        public static readonly string PK_RequestStatus = "PK_RequestStatus";
        public static readonly string PK_TagLinks = "PK_TagLinks";
        public static readonly string PK_TagRenameHistory = "PK_TagRenameHistory";
        /// <summary>
        /// The UQ_ suffixes Group, PreviousTag and TagLinks are all ShortTableNames entries.
        /// </summary>
        public static readonly string UQ_Group = "UQ_Group";
        public static readonly string UQ_PreviousTag = "UQ_PreviousTag";
        public static readonly string UQ_TagLinks = "UQ_TagLinks";
    }
}
