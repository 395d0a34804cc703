/*
 * Fills a DataCreator with category, tag and assignment objects and links, read through a
 * TagsLayer, and returns a lowercase "category\name" to tag ID map. RetrieveTagsData runs three
 * passes in order. Categories go first so that tags can link to them by name, and tags go next so
 * that assignments can link by tag ID. Assignments come last and also refill TagsManager's
 * assignment cache for the host. Objects and Links read the results from the creator once the call
 * is done.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;
using VISoap.PSHelper;
using VISoap.TagsRetriever;
using Cyleno.Visoap;

namespace Cyleno.Retriever.TaskThreads.EnumeratingThread
{
    /// <summary>
    /// Turns caldeRex categories, tags and tag assignments into DataCreator objects and links, and
    /// fills the tag assignment cache for the host.
    /// </summary>
    public class TagsRetriever
    {
        TagsLayer m_TagsLayer;
        /// <summary>
        /// One creator per retriever, so every call to RetrieveTagsData adds to the same collection
        /// of objects and links.
        /// </summary>
        DataSets.DataCreator m_DataCreator = new DataSets.DataCreator();

        public TagsRetriever(CSoapConnection soapConnection, PSHelper psHelper)
        {
            // Either argument may be null; ETTags passes a null connection and a live PSHelper.
            m_TagsLayer = new TagsLayer(psHelper, soapConnection);
        }

        /// <summary>
        /// Returns null after logging an error when the layer gives nothing back; otherwise it logs
        /// the count.
        /// </summary>
        private Dictionary<Full_ID, VmwTag> RetrieveTags()
        {
            BaseLog.WriteInfo("Trying to collect caldeRex tags for {0}...", m_TagsLayer.ServerName);
            Dictionary<Full_ID, VmwTag> tags = m_TagsLayer.GetTags();
            if (tags == null)
            {
                BaseLog.WriteError("Failed to collect caldeRex tags.");
            }
            else
            {
                BaseLog.WriteInfo("{0} caldeRex tags have been collected for {1}.", tags.Count, m_TagsLayer.ServerName);
            }
            return tags;
        }

        /// <summary>
        /// Follows the same pattern as RetrieveTags: null after an error log, or the list after
        /// logging its count.
        /// </summary>
        private List<VmwTagAssignment> RetrieveTagAssignments()
        {
            BaseLog.WriteInfo("Trying to collect EvteTo tag assignment for " + m_TagsLayer.ServerName);
            List<VmwTagAssignment> assignment = m_TagsLayer.GetTagAssignment();
            if (assignment == null)
            {
                BaseLog.WriteError("Failed to collect caldeRex tag assignments.");
            }
            else
            {
                BaseLog.WriteInfo("caldeRex assignment collected for {0}. Items cout: {1}.",
                    m_TagsLayer.ServerName, assignment.Count);
            }
            return assignment;
        }

        public StringKeyLowCaseDictionary<Full_ID> RetrieveTagsData(IVMWareConfig vmwCfg)
        {
            BaseLog.WriteInfo("[TagsRetriever] Get categories.");
            Dictionary<string, CInvSvcCategoryInfo> categories = m_TagsLayer.GetCategories();
            // Maps each category name to its key. With duplicate names the first key is kept and
            // later ones only trigger a warning, so tags link to the first.
            var categoriesByName = new Dictionary<string, string>();
            foreach (var category in categories)
            {
                var cat = category.Value;
                m_DataCreator.AddObject(category.Key, DataSets.VIObjectType.votCategory, cat.Name);
                m_DataCreator.AddProperty(category.Key, DataSets.VIPropType.viptName, cat.Name);
                m_DataCreator.AddProperty(category.Key, DataSets.VIPropType.viptDescription, cat.Description);

                // Types are split, sorted and de-duplicated. For example, "Vm;Host;Vm" sorts to
                // Host, Vm, Vm and is stored as "Host;Vm". An empty value is stored as "all".
                if (!string.IsNullOrEmpty(cat.AssociableEntityTypes))
                {
                    var associableTypes = cat.AssociableEntityTypes.Split(';');
                    Array.Sort(associableTypes);
                    string uniqueTypes = string.Join(";", associableTypes.Distinct());
                    m_DataCreator.AddProperty(category.Key, DataSets.VIPropType.viptCategoryAssociableEntityTypes, uniqueTypes);
                }
                else
                {
                    m_DataCreator.AddProperty(category.Key, DataSets.VIPropType.viptCategoryAssociableEntityTypes, "all");
                }

                m_DataCreator.AddLinkProperty(vmwCfg.VCObjectKey, category.Key, DataSets.VIPropType.viptContainsCategory);
                if (categoriesByName.ContainsKey(cat.Name))
                {
                    BaseLog.WriteWarn("Category with Name: {0} already collected. ObjectKey: {1}.", cat.Name, category.Key);
                }
                else
                {
                    categoriesByName.Add(cat.Name, category.Key);
                }
            }

            BaseLog.WriteInfo("[TagsRetriever] Retrieve tags.");
            var tagsById = RetrieveTags();
            foreach (var tag in tagsById.Values)
            {
                m_DataCreator.AddObject(tag.ObjectKey, DataSets.VIObjectType.votTag, tag.Name);
                m_DataCreator.AddProperty(tag.ObjectKey, DataSets.VIPropType.viptName, tag.Name);
                m_DataCreator.AddProperty(tag.ObjectKey, DataSets.VIPropType.viptDescription, tag.Description);
                m_DataCreator.AddProperty(tag.ObjectKey, DataSets.VIPropType.viptTagCategory, tag.Category);

                // A tag whose category name was not collected is still added as an object; it just
                // gets no category link.
                if (!categoriesByName.ContainsKey(tag.Category))
                {
                    BaseLog.WriteWarn("Category {0} was not received from caldeRex. Cannot AddLinkProperty in RetrieveTagsData", tag.Category);
                }
                else
                {
                    m_DataCreator.AddLinkProperty(categoriesByName[tag.Category], tag.ObjectKey, DataSets.VIPropType.viptCategoryTag);
                }

                // Every tag is also linked under the VC object key, with the same property type
                // used for categories.
                m_DataCreator.AddLinkProperty(vmwCfg.VCObjectKey, tag.ObjectKey, DataSets.VIPropType.viptContainsCategory);
            }

            BaseLog.WriteInfo("[TagsRetriever] Retrieve tag assignments.");
            var tagAssignments = RetrieveTagAssignments();
            // The host's assignment cache is cleared before the loop, so afterwards it holds only
            // this run's assignments, including those whose tag was not collected.
            Cyleno.Retriever.Partitioning.TagsManager.ClearTagsAssignmentCache(vmwCfg.HostName);
            foreach (var tagAssignment in tagAssignments)
            {
                Cyleno.Retriever.Partitioning.TagsManager.AddTagsAssignmentToCache(vmwCfg.HostName, tagAssignment);
                
                if (!tagsById.ContainsKey(tagAssignment.TagID))
                {
                    BaseLog.WriteWarn("Tag {0} was not received from caldeRex. Cannot AddLinkProperty in RetrieveTagsData", tagAssignment.TagID);
                }
                else
                {
                    // Links the tag's object key to the object the assignment points at.
                    m_DataCreator.AddLinkProperty(tagsById[tagAssignment.TagID].ObjectKey, tagAssignment.ObjectKey, DataSets.VIPropType.viptTagAssignsTo);
                }
            }

            BaseLog.WriteInfo("[TagsRetriever] Complete.");
            return GetTagsCache(tagsById);
        }

        /// <summary>
        /// Keys are category, a backslash, then name, lowercased; for example "Env" and "Prod" give
        /// "env\prod". Keys already present are skipped, and null input gives an empty map.
        /// </summary>
        private StringKeyLowCaseDictionary<Full_ID> GetTagsCache(Dictionary<Full_ID, VmwTag> tags)
        {
            var ret = new StringKeyLowCaseDictionary<Full_ID>();
            if (tags != null)
            {
                foreach (var t in tags.Values)
                {
                    string key = t.Category + "\\" + t.Name;
                    if (!ret.ContainsKey(key))
                    {
                        ret.Add(key.ToLowerInvariant(), t.ID);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Read from the creator on each access, so they reflect everything added so far.
        /// </summary>
        public List<DataSets.DBObject> Objects
        {
            get { return m_DataCreator.GetObjects(); }
        }
        public IDictionary<string, List<DataSets.ObjectPropertyRow>> Links
        {
            get { return m_DataCreator.GetAllLinks(); }
        }

        /// <summary>
        /// VCObjectKey is the parent key for the category and tag links, and HostName keys the
        /// assignment cache in TagsManager.
        /// </summary>
        public interface IVMWareConfig
        {
            string VCObjectKey { get; set; }
            string HostName { get; set; }
        }
    }

}
