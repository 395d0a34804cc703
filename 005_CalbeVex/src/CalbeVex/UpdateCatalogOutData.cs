/*
 * Returns UpdateCatalog's results to a COM caller. Groups and categories are hidden from COM and
 * are read through new enumerators, and ExcludeInfo is passed as a string.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CalbeVex
{
    [ComVisible(true)]
    [Guid("4A3234E5-A8A8-4E2F-A74A-588276767808")]
    [ClassInterface(ClassInterfaceType.None)]    
    public class UpdateCatalogOutData : IUpdateCatalogOutData
    {
        private IBvOutGroupEnumerator GroupsEnumerator;
        private IBvOutCategoryEnumerator CategoriesEnumerator;

        /// <summary>
        /// Each call replaces the stored enumerator and restarts from the beginning. A null list
        /// yields no items.
        /// </summary>
        public IBvOutCategoryEnumerator GetCategoriesEnumerator()
        {
            this.CategoriesEnumerator = new BvOutCategoryEnumerator(this.Categories);
            return this.CategoriesEnumerator;
        }
        public IBvOutGroupEnumerator GetGroupsEnumerator()
        {
            this.GroupsEnumerator = new BvOutGroupEnumerator(this.Groups);
            return this.GroupsEnumerator;
        }
        /// <summary>
        /// Holds the preset default until ProcessExcludes returns, and keeps that default if
        /// UpdateCatalog fails earlier.
        /// </summary>
        public string ExcludeInfo { get; set; }

        [ComVisible(false)]
        public IList<IBvOutGroup> Groups { get; set; }
        [ComVisible(false)]
        public IList<IBvOutCategory> Categories { get; set; }
    }
}
