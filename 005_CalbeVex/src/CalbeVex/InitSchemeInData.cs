/*
 * Collects the scheme input from a COM caller. Categories and policies are added one at a time
 * through methods, with the byte arguments converted to enums. Catalogizer.InitScheme then reads
 * the lists and the two tag flags.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CalbeVex
{
    [ComVisible(true)]
    [Guid("7BB433DB-46A0-4894-843B-272367769167")]
    [ClassInterface(ClassInterfaceType.None)]
    public class InitSchemeInData : IInitSchemeInData
    {
        /// <summary>
        /// Example: a BpAgent or BpEpPlugin category sent with any infrastructure byte is stored
        /// with Backup, overriding the argument.
        /// </summary>
        public void AddCategory(int categoryId, string name, bool isDynamic, byte objectType, byte infrastructure, string expression)
        {
            BvCategory category = new BvCategory()
            {
                Id = categoryId,
                Name = name,
                IsDynamic = isDynamic,
                ObjectType = (VIObjectType)objectType,
                Infrastructure = (BvInfrastructureType)infrastructure,
                Expression = expression
            };
            if (category.ObjectType == VIObjectType.BpAgent || category.ObjectType == VIObjectType.BpEpPlugin)
            {
                category.Infrastructure = BvInfrastructureType.Backup;
            }
            this.Categories.Add(category);
        }

        /// <summary>
        /// Applies the same Backup override as AddCategory, then returns the new policy so the
        /// caller can attach its item group through SetPolicyItemGroup.
        /// </summary>
        public IBvPolicy AddPolicy(int policyId, bool isExcludingPolicy, byte objectType, byte infrastructure, string policyTemplate)
        {
            BvPolicy policy = new BvPolicy()
            {
                Id = policyId,
                ExcludingPolicy = isExcludingPolicy,
                ObjectType = (VIObjectType)objectType,
                Infrastructure = (BvInfrastructureType)infrastructure,
                Template = policyTemplate
            };
            if (policy.ObjectType == VIObjectType.BpAgent || policy.ObjectType == VIObjectType.BpEpPlugin)
            {
                policy.Infrastructure = BvInfrastructureType.Backup;
            }
            this.Policies.Add(policy);
            return policy;
        }

        public bool UseOuterTags { get; set; }

        public bool UseCsvTags { get; set; }

        /// <summary>
        /// Hidden from COM, so COM callers fill the lists only through AddCategory and AddPolicy.
        /// </summary>
        [ComVisible(false)]
        public IList<IBvCategory> Categories { get; } = new List<IBvCategory>();

        [ComVisible(false)]
        public IList<IBvPolicy> Policies { get; } = new List<IBvPolicy>();
    }
}
