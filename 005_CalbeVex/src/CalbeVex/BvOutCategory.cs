/*
 * Output category for callers: its id, name, object type and infrastructure bytes, plus its tag
 * ids, which are exposed through an enumerator.
 */
using System.Collections.Generic;


namespace CalbeVex
{
    public class BvOutCategory : IBvOutCategory
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public byte ObjectType { get; set; }
        public byte Infrastructure { get; set; }
        
        private IBvLongEnumerator TagIdsEnumerator;
        /// <summary>
        /// Each call builds a new enumerator positioned at the start and keeps it in the field
        /// until the next call. A null TagIds yields nothing.
        /// </summary>
        public IBvLongEnumerator GetTagIdsEnumerator()
        {
            this.TagIdsEnumerator = new BvLongEnumerator(TagIds);
            return this.TagIdsEnumerator;
        }
        public ISet<long> TagIds { get; set; }
    }
}
