/*
 * Holds one change set per data source for a MergeData call. The instances are created once and
 * are get-only, so callers fill them in place through their methods.
 */
using System.Runtime.InteropServices;

namespace CalbeVex
{
    [ComVisible(true)]
    [Guid("F492BA82-F06C-48AB-BB64-264A19A11BF5")]
    [ClassInterface(ClassInterfaceType.None)]
    public class MergeDataInData : IMergeDataInData
    {
        public IBvObjectsChanges ObjectsChanges { get; } = new BvObjectsChanges();
        
        public IBvPropertiesChanges PropertiesChanges { get; } = new BvPropertiesChanges();
        
        /// <summary>
        /// The four tag sources share BvTagsChanges but are separate instances, and each is merged
        /// by its own TagsCache method.
        /// </summary>
        public IBvTagsChanges VwTagsChanges { get; } = new BvTagsChanges();
        public IBvTagsChanges VwCustomAttributesChanges { get; } = new BvTagsChanges();
        public IBvTagsChanges HvCustomPropertiesChanges { get; } = new BvTagsChanges();
        public IBvTagsChanges CsvTagsChanges { get; } = new BvTagsChanges();
    }
}
