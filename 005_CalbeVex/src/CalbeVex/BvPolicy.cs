/*
 * Policy definitions from the caller. A policy holds at most one item group link, which is set
 * after creation.
 */
namespace CalbeVex
{
    public class BvPolicyItemGroup : IBvPolicyItemGroup
    {
        public int Id { get; set; }
        public int GroupId { get; set; }
        public int PolicyItemId { get; set; }
    }

    public class BvPolicy : IBvPolicy
    {
        public int Id { get; set; }
        public bool ExcludingPolicy { get; set; }
        public VIObjectType ObjectType { get; set; }
        public BvInfrastructureType Infrastructure { get; set; }
        public string Template { get; set; }
        public IBvPolicyItemGroup PolicyItemGroup { get; set; }
        /// <summary>
        /// Replaces any earlier item group, so only the last call is kept.
        /// </summary>
        public void SetPolicyItemGroup(int policyItemGroupId, int groupId, int policyItemId)
        {
            this.PolicyItemGroup = new BvPolicyItemGroup()
            {
                Id = policyItemGroupId,
                GroupId = groupId,
                PolicyItemId = policyItemId
            };
        }

    }
}
