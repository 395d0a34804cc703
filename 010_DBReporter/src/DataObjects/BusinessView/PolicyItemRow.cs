using System;
using System.Collections.Generic;

namespace DBReporter.DataObjects.BusinessView
{
    /// <summary>
    /// One item of a business-view policy (businessview.PolicyItem, columns in PolicyItemFields),
    /// with the partition members it assigns (businessview.PolicyItemPartitionMember).
    /// </summary>
    public class PolicyItemRow : BaseDataObject
    {
        public int Policy { get; set; }
        public string NameTemplate { get; set; }
        public int Object { get; set; }
        public DateTime Deleted { get; set; }
        public byte MatchType { get; set; }

        public List<PolicyItemPartitionMemberRow> PolicyItemPartitionMembers { get; set; } = new();
    }
}
