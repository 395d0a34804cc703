/*
 * Keys and aggregates for grouping tag assignments. TagCategoryKey identifies a category by name,
 * object type and infrastructure. TagCategoryValue collects all tag ids of that category and, per
 * group name, a TagGroupValue that holds the tag and object ids seen under that name.
 */
using ScriptUtils;
using System;
using System.Collections.Generic;

namespace CalbeVex.Actions
{
    /// <summary>
    /// Ordering and equality agree: the name is compared case-insensitively with the invariant
    /// culture, then ObjectType, then Infrastructure.
    /// </summary>
    public class TagCategoryKey : IComparable<TagCategoryKey>, IEquatable<TagCategoryKey>
    {
        public TagCategoryKey(string Name, VIObjectType ObjectType, BvInfrastructureType Infrastructure)
        {
            this.Name = Name;
            this.ObjectType = ObjectType;
            this.Infrastructure = Infrastructure;
        }
        public string Name { get; }
        public VIObjectType ObjectType { get; }
        public BvInfrastructureType Infrastructure { get; }
        /// <summary>
        /// Example: ("Env", Vm, X) sorts before ("env", Vm, Y) only when X is less than Y, because
        /// the two names compare equal.
        /// </summary>
        public virtual int CompareTo(TagCategoryKey other)
        {
            int compare = string.Compare(this.Name, other.Name, StringComparison.InvariantCultureIgnoreCase);
            if (compare != 0) return compare;
            compare = ObjectType.CompareTo(other.ObjectType);
            if (compare != 0) return compare;
            return Infrastructure.CompareTo(other.Infrastructure);
        }
        public bool Equals(TagCategoryKey other)
        {
            return (string.Compare(Name, other.Name, StringComparison.InvariantCultureIgnoreCase) == 0) && (ObjectType == other.ObjectType) && (Infrastructure == other.Infrastructure);
        }
    }

    /// <summary>
    /// Adding the same tag or object id twice leaves a single entry in each set, since both are
    /// HashSets.
    /// </summary>
    public class TagGroupValue
    {
        public TagGroupValue(long tagId, long objectId)
        {
            TagIds = new HashSet<long>();
            ObjectIds = new HashSet<long>();
            // The constructor records its first pair at once, so a TagGroupValue is never empty.
            Add(tagId, objectId);
        }
        public void Add(long tagId, long objectId)
        {
            TagIds.Add(tagId);
            ObjectIds.Add(objectId);
        }
        public HashSet<long> TagIds { get; set; }
        public HashSet<long> ObjectIds { get; set; }
    }

    /// <summary>
    /// TagIds is the union across every group of the category. ObjectsByValue splits the same ids
    /// by group name, using LowerComp.Instance to compare names.
    /// </summary>
    public class TagCategoryValue
    {
        public TagCategoryValue(string groupName, long tagId, long objectId)
        {
            TagIds = new HashSet<long>();
            ObjectsByValue = new Dictionary<string, TagGroupValue>(LowerComp.Instance);
            Add(groupName, tagId, objectId);
        }
        /// <summary>
        /// Example: Add("Prod",1,10) followed by Add("Prod",2,11) gives one group with tags {1,2}
        /// and objects {10,11}, and the category's TagIds becomes {1,2}.
        /// </summary>
        public void Add(string groupName, long tagId, long objectId)
        {
            TagIds.Add(tagId);
            if (!ObjectsByValue.ContainsKey(groupName))
            {
                ObjectsByValue.Add(groupName, new TagGroupValue(tagId, objectId));
            }
            else
            {
                ObjectsByValue[groupName].Add(tagId, objectId);
            }
        }
        public HashSet<long> TagIds { get; set; }
        public Dictionary<string, TagGroupValue> ObjectsByValue { get; set; }
    }
}
