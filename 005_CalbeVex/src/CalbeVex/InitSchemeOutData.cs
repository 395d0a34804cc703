/*
 * Carries InitScheme results back to the caller: the set of used property types, readable as uints
 * through an enumerator, and three flags for which tag sources the scheme uses.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CalbeVex
{
    [ComVisible(true)]
    [Guid("66B6565A-CD4D-401D-83CC-4498D782C94E")]
    [ClassInterface(ClassInterfaceType.None)]
    public class InitSchemeOutData : IInitSchemeOutData
    {
        private IBvPropTypeEnumerator UsedPropTypesEnumerator;

        [ComVisible(false)]
        public ISet<VIPropType> UsedPropTypes
        {
            get;
            set;
        }

        /// <summary>
        /// Each call starts a new pass over the set. If UsedPropTypes is null, the enumerator
        /// returns false at once.
        /// </summary>
        public IBvPropTypeEnumerator GetUsedPropTypesEnumerator()
        {
            this.UsedPropTypesEnumerator = new BvPropTypeEnumerator(this.UsedPropTypes);
            return this.UsedPropTypesEnumerator;
        }

        public bool VwTagsUsed { get; set; }

        public bool VwCustomAttributesUsed { get; set; }

        public bool HvCustomPropertiesUsed { get; set; }
    }
}
