using System;
using DataSets;
using DBReporter.DBCommon;

namespace DBReporter.DataObjects.BusinessView
{
    /// <summary>
    /// One business-view policy (businessview.Policy, columns in PolicyFields). ObjectType 0 means a
    /// policy for every object type.
    /// </summary>
    public class PolicyRow : BaseDataObject
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public int ApprovalType { get; set; }
        public DateTime Created { get; set; }
        public bool Enabled { get; set; }
        public DateTime Deleted { get; set; }
        public int RootObject { get; set; }
        public DateTime Modified { get; set; }
        public int Priority { get; set; }
        public byte ObjectType { get; set; }

        public ApprovalTypeEnum ApprovalTypeTyped
        {
            get => (ApprovalTypeEnum)ApprovalType;
            set => ApprovalType = (int)value;
        }

        /// <summary>
        /// The object type the policy is bound to, null for 0 (as PartitionRow.ObjectTypeTyped).
        /// </summary>
        public VIObjectType? ObjectTypeTyped
        {
            get => ObjectType > 0 ? (VIObjectType)ObjectType : null;
            set => ObjectType = value != null && (byte)value > 0 ? (byte)value : (byte)0;
        }

        /// <summary>
        /// A category set by hand or a partition's default: it belongs to its object alone and is
        /// not inherited by the object's children.
        /// </summary>
        public bool IsManualOrDefault => ApprovalTypeTyped is ApprovalTypeEnum.Manual or ApprovalTypeEnum.Default;
    }
}
