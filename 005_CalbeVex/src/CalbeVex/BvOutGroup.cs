/*
 * Output group for callers, carrying its policy item group, name and category, along with object
 * and tag id lists that are readable through enumerators.
 */
using System.Collections.Generic;


namespace CalbeVex
{
    public class BvOutGroup : IBvOutGroup
    {
        public int PolicyItemGroupId { get; set; }
        public string GroupName { get; set; }
        public int CategoryId { get; set; }
        public bool ByTags { get; set; }

        private IBvLongEnumerator ObjectIdsEnumerator;
        /// <summary>
        /// Every call restarts from the first id and replaces the previously stored enumerator, and
        /// the same holds for GetTagIdsEnumerator below.
        /// </summary>
        public IBvLongEnumerator GetObjectIdsEnumerator()
        {
            this.ObjectIdsEnumerator = new BvLongEnumerator(ObjectIds);
            return this.ObjectIdsEnumerator;
        }
        public IList<long> ObjectIds { get; set; }


        private IBvLongEnumerator TagIdsEnumerator;
        public IBvLongEnumerator GetTagIdsEnumerator()
        {
            this.TagIdsEnumerator = new BvLongEnumerator(TagIds);
            return this.TagIdsEnumerator;
        }
        public ISet<long> TagIds { get; set; }
    }
}
