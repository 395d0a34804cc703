using DBReporter.DataObjects.BusinessView;

namespace Cyleno.Reporter.Shared.Models
{
    /// <summary>
    /// The value that policies give an object in one business-view partition (a category name, or
    /// true for the exclusion partition), with the policy, its item and the partition member that
    /// set it.
    /// </summary>
    public class PartitionObjectElement<T>
    {
        public PartitionObjectElement(int partition)
        {
            Partition = partition;
        }

        public int Partition { get; }

        public T NewValue { get; private set; }

        public bool HasValue { get; private set; }

        public PolicyRow PolicyInfo { get; private set; }

        public PolicyItemRow PolicyItem { get; private set; }

        public PolicyItemPartitionMemberRow PolicyItemPartitionMember { get; private set; }

        /// <summary>
        /// Takes the value of a policy item. A value already set by a policy of higher priority (a
        /// lower number) is kept.
        /// </summary>
        public void SetValues(PolicyItemRow item, PolicyRow policyInfo, T value, PolicyItemPartitionMemberRow ipim)
        {
            if (HasValue && PolicyInfo != null && policyInfo != null && PolicyInfo.Priority < policyInfo.Priority)
            {
                return;
            }

            NewValue = value;
            HasValue = true;
            PolicyInfo = policyInfo;
            PolicyItem = item;
            PolicyItemPartitionMember = ipim;
        }

        /// <summary>
        /// Takes the parent's value where this object has none of its own.
        /// </summary>
        public void Inherit(PartitionObjectElement<T> parent)
        {
            if (HasValue || !parent.HasValue)
            {
                return;
            }

            SetValues(parent.PolicyItem, parent.PolicyInfo, parent.NewValue, parent.PolicyItemPartitionMember);
        }
    }
}
