/*
 * Pending tag changes per object. AddNewTag appends tags under their object id and counts them,
 * and DeleteTagsForObject records objects whose tags are to be removed.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CalbeVex
{
    public class BvTag : IBvTag
    {
        public long ObjectId { get; set; }
        public long TagId { get; set; }
        public string TagName { get; set; }
        public string Value { get; set; }
        public VIObjectType ObjectType { get; set; }
        public BvInfrastructureType Infrastructure { get; set; }
        public bool CreateBvGroup { get; set; }
    }
    public class BvTagsChanges : IBvTagsChanges
    {
        [ComVisible(false)]
        public IDictionary<long, IList<IBvTag>> TagsToAdd { get; set; } = new Dictionary<long, IList<IBvTag>>();
        [ComVisible(false)]
        public IList<long> ObjectsToDeleteTags { get; set; } = new List<long>();

        public void AddNewTag(long objectId, long tagId, string tagName, string tagValue, byte objectType, byte infrastructure, bool createBvGroup)
        {
            IList<IBvTag> tagsOfObject;
            // The list for an object is created on its first tag. Example: two calls for object 5
            // give TagsToAdd[5] two entries and TagsToAddCount 2.
            if (!TagsToAdd.TryGetValue(objectId, out tagsOfObject))
            {
                tagsOfObject = new List<IBvTag>();
                TagsToAdd[objectId] = tagsOfObject;
            }
            tagsOfObject.Add(new BvTag()
            {
                ObjectId = objectId,
                TagId = tagId,
                TagName = tagName,
                Value = tagValue,
                ObjectType = (VIObjectType) objectType,
                Infrastructure = (BvInfrastructureType) infrastructure,
                CreateBvGroup = createBvGroup    
            });
            // The counter goes up once per call, even when the same tag is added again.
            ++TagsToAddCount;
        }
        /// <summary>
        /// The delete counter grows by the caller's tagsCount, not by anything counted here, so it
        /// is only as accurate as that argument.
        /// </summary>
        public void DeleteTagsForObject(long objectId, int tagsCount)
        {
            ObjectsToDeleteTags.Add(objectId);
            TagsToDeleteCount += tagsCount;
        }
        public int TagsTotalCount { get; set; }

        /// <summary>
        /// The setters are private, so only AddNewTag and DeleteTagsForObject change the two
        /// counters.
        /// </summary>
        public int TagsToAddCount { get; private set; }

        public int TagsToDeleteCount { get; private set; }
    }
}
