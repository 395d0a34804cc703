/*
 * Turns cached tags into output categories and groups. Sort gathers every eligible tag from the
 * enabled sources into a dictionary keyed by tag name, object type and infrastructure. It then
 * emits one category per key and one group per distinct tag value under it. Category ids are
 * temporary and count down from Int32.MaxValue. Cancellation is checked after each source and
 * after each category.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Utilities;

namespace CalbeVex.Actions
{
    internal class TagsSorter
    {
        /// <summary>
        /// Rebuilt as a SortedDictionary on each Sort, so categories come out in the key type's
        /// comparison order.
        /// </summary>
        private IDictionary<TagCategoryKey, TagCategoryValue> SortedTags;
        private readonly WaitHandle CancelWaitHandle;

        public IList<IBvOutCategory> OutCategories;
        public IList<IBvOutGroup> OutGroups;

        /// <summary>
        /// Not reset by Sort, so a second call on the same instance continues below the ids it
        /// handed out before.
        /// </summary>
        private int TempCatIdCounter = Int32.MaxValue;

        public TagsSorter(WaitHandle cancelWaitHandle)
        {
            CancelWaitHandle = cancelWaitHandle;
        }


        public void Sort()
        {
            try
            {
                // When both flags are off, OutCategories and OutGroups keep whatever they held
                // before, which is null if Sort never ran past this point.
                if (!SchemeCache.UseOuterTags && !SchemeCache.UseCsvTags)
                {
                    return;
                }

                BaseLog.WriteInfo("Tags sorting started");

                OutCategories = new List<IBvOutCategory>();
                OutGroups = new List<IBvOutGroup>();
                SortedTags = new SortedDictionary<TagCategoryKey, TagCategoryValue>();

                SortTagsToContainer();

                foreach (var tag in SortedTags)
                {
                    ProcessSortedTag(tag.Key, tag.Value);
                }

                BaseLog.WriteInfo($"Tags sorting finished. {OutCategories.Count} categories and {OutGroups.Count} groups created");
            }
            catch (OperationCanceledException)
            {
                BaseLog.WriteWarn("Tags sorting cancelled");
            }
            catch (Exception e)
            {
                BaseLog.WriteError("Error while sorting tags", e);
            }
        }


        private void SortTagsToContainer()
        {
            if (SchemeCache.UseOuterTags)
            {
                SortTags(TagsCache.VwTags);
                SortTags(TagsCache.HvCustomProperties);
            }

            if (SchemeCache.UseCsvTags)
            {
                SortTags(TagsCache.CsvTags);
            }
        }

        private void SortTags(IDictionary<long, IList<IBvTag>> tags)
        {
            foreach (var objectTags in tags)
            {
                foreach (var tag in objectTags.Value)
                {
                    SortTag(tag);
                }
            }

            Catalogizer.ThrowIfCancelled(CancelWaitHandle);
        }

        private void SortTag(IBvTag tag)
        {
            // Tags that should not form groups, or whose object is excluded, are dropped before
            // grouping.
            if (!tag.CreateBvGroup ||
                ObjectsCache.IsObjectExcluded(tag.ObjectType, tag.Infrastructure, tag.ObjectId))
            {
                return;
            }

            var key = new TagCategoryKey(tag.TagName, tag.ObjectType, tag.Infrastructure);

            if (!SortedTags.ContainsKey(key))
            {
                SortedTags.Add(key, new TagCategoryValue(tag.Value, tag.TagId, tag.ObjectId));
                return;
            }

            SortedTags[key].Add(tag.Value, tag.TagId, tag.ObjectId);
        }


        private void ProcessSortedTag(TagCategoryKey tagKey, TagCategoryValue tagValue)
        {
            // The category Id and every group's CategoryId take the same counter value before it
            // is decremented. For example, the first key gets 2147483647 and the second gets
            // 2147483646.
            var outCategory = new BvOutCategory
            {
                Id = TempCatIdCounter,
                Name = tagKey.Name,
                ObjectType = (byte)tagKey.ObjectType,
                Infrastructure = (byte)tagKey.Infrastructure,
                TagIds = tagValue.TagIds
            };

            OutCategories.Add(outCategory);

            foreach (var groupData in tagValue.ObjectsByValue)
            {
                var outGroup = new BvOutGroup
                {
                    CategoryId = TempCatIdCounter,
                    GroupName = groupData.Key,
                    ObjectIds = new List<long>(groupData.Value.ObjectIds),
                    TagIds = groupData.Value.TagIds,
                    ByTags = true
                };

                OutGroups.Add(outGroup);
            }

            TempCatIdCounter--;

            Catalogizer.ThrowIfCancelled(CancelWaitHandle);
        }
    }
}
