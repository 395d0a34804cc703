/*
 * Composite key of object type and infrastructure. It is also the base class of the per-object
 * property change records.
 */
using System;

namespace CalbeVex
{
    public class BvObjectTypeKey : IComparable<BvObjectTypeKey>, IEquatable<BvObjectTypeKey>
    {
        public BvObjectTypeKey(VIObjectType type, BvInfrastructureType infrastructure)
        {
            ObjectType = type;
            Infrastructure = infrastructure;
        }
        public VIObjectType ObjectType { get; }
        public BvInfrastructureType Infrastructure { get; }
        /// <summary>
        /// Orders by ObjectType first and uses Infrastructure only to break ties, matching Equals
        /// field for field.
        /// </summary>
        public virtual int CompareTo(BvObjectTypeKey other)
        {
            int compare = ObjectType.CompareTo(other.ObjectType);
            if (compare != 0) return compare;
            return Infrastructure.CompareTo(other.Infrastructure);
        }
        public bool Equals(BvObjectTypeKey other)
        { return (ObjectType == other.ObjectType) && (Infrastructure == other.Infrastructure); }
    }
}
