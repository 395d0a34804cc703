using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Cyleno.Visoap;
using Cyleno.Visoap.TagsRetriever;
using Cyleno.Visoap.TagsRetriever.Cis;
using MelneRio.KeyGenerator;
using MelneRio.NetSec;
using VISoap.PSHelper;
using VISoap.TagsRetriever;
using VISoap.TagsRetriever.Cache;

namespace VISoap.DataProvider.Services
{
    /// <summary>
    /// Tags and categories of a management node through its CIS tagging REST API (the route of
    /// servers that are not read through PowerCLI). One session is opened at Create and closed at
    /// Dispose. Ids travel in their full form, "urn:vmomi:InventoryServiceTag:...:GLOBAL".
    /// </summary>
    public class VcsTagsManager : IDisposable
    {
        /// <summary>
        /// HttpClient's own default; Create is given no timeout of its own.
        /// </summary>
        private static readonly TimeSpan RequestTimeout = TimeSpan.FromSeconds(100);

        private readonly CisService _cisService;
        private readonly Tags _tags;
        private readonly Categories _categories;

        private VcsTagsManager(CisService cisService)
        {
            _cisService = cisService;
            _tags = new Tags(cisService);
            _categories = new Categories(cisService);
        }

        /// <summary>
        /// Signs in to the management node. Without a separate PSC (pscHost is the management
        /// node) the node is reached at the PSC port the caller has; otherwise at the HTTPS port.
        /// </summary>
        public static VcsTagsManager Create(string pscHost, int pscPort, string managementNode, string username, string password, INetSecPolicy netSecPolicy)
        {
            int port = string.Equals(pscHost, managementNode, StringComparison.OrdinalIgnoreCase) ? pscPort : 443;
            var cisService = new CisService(new UriBuilder("https", managementNode, port).Uri.ToString(), RequestTimeout, netSecPolicy);
            try
            {
                cisService.Authorize(username, password);
            }
            catch
            {
                cisService.Dispose();
                throw;
            }
            return new VcsTagsManager(cisService);
        }

        /// <summary>
        /// The REST route signs in at the management node itself and uses no PSC of its own, so it
        /// knows of no linked PSC.
        /// </summary>
        public string[] LinkedPscUris => Array.Empty<string>();

        public Dictionary<Full_ID, VmwTag> ListTags(string hostName)
        {
            return ListTags(new KeyGenerator { HostName = hostName });
        }

        public Dictionary<Full_ID, VmwTag> ListTags(KeyGenerator keyGenerator)
        {
            var categoryNames = CategoryNames();
            var result = new Dictionary<Full_ID, VmwTag>();
            foreach (string tagId in _tags.IDsFromCache() ?? new List<string>())
            {
                Tags.TagModel tag = _tags.GetTagInfo(tagId);
                var fullId = new Full_ID(Full_ID.MakeTagFull_ID(tag.id ?? tagId));
                categoryNames.TryGetValue(tag.category_Id ?? string.Empty, out string categoryName);
                result[fullId] = new VmwTag(fullId, tag.name, tag.description, categoryName, keyGenerator.GenerateEvteToTagKey(fullId.StrID));
            }
            return result;
        }

        /// <summary>
        /// One assignment per tagged object; a tagged network gives one per object exported for it
        /// (networksCache), or one under the network's own key when none was.
        /// </summary>
        public List<VmwTagAssignment> ListTagAssignmentInfo(NetworksCache networksCache, KeyGenerator keyGenerator)
        {
            var categoryNames = CategoryNames();
            var result = new List<VmwTagAssignment>();
            List<string> tagIds = _tags.IDsFromCache();
            if (tagIds == null || tagIds.Count == 0)
            {
                return result;
            }

            foreach (string association in _cisService.ListTagAssociations(tagIds))
            {
                JObject item = JObject.Parse(association);
                string tagId = (string)item["tag_id"];
                var fullId = new Full_ID(Full_ID.MakeTagFull_ID(tagId));
                string categoryId = _tags.GetTagInfo(tagId).category_Id ?? string.Empty;
                categoryNames.TryGetValue(categoryId, out string categoryName);
                foreach (JToken objectId in item["object_ids"] ?? new JArray())
                {
                    string entityRef = (string)objectId["id"];
                    string entityType = (string)objectId["type"];
                    List<string> keys = Array.IndexOf(TagsLayer.NetworkMoRefTypes, entityType) >= 0
                        ? networksCache?.GetObjectKeysByMoRef(entityRef)
                        : null;
                    foreach (string key in keys ?? new List<string> { keyGenerator.GenerateDefaultKey(entityRef) })
                    {
                        result.Add(new VmwTagAssignment(fullId, categoryName, entityType, entityRef, key));
                    }
                }
            }
            return result;
        }

        public Full_ID CreateTag(Full_ID cat_Full_ID, string name, string description)
        {
            return new Full_ID(Full_ID.MakeTagFull_ID(_cisService.CreateTag(name, description, cat_Full_ID.StrFull_ID)));
        }

        public void DeleteTag(Full_ID tag_Full_ID)
        {
            _cisService.DeleteTag(tag_Full_ID.StrFull_ID);
        }

        public void AttachTagToEntity(Full_ID tagFull_ID, string entityRef, string entityType)
        {
            _cisService.AttachTagToEntity(tagFull_ID.StrFull_ID, entityRef, entityType);
        }

        public void DetachTagFromEntity(Full_ID tagFull_ID, string entityRef, string entityType)
        {
            _cisService.DetachTagFromEntity(tagFull_ID.StrFull_ID, entityRef, entityType);
        }

        public string AttachTagToMultipleObjects(Full_ID tagFull_ID, IEnumerable<(string, string)> entities)
        {
            return _cisService.AttachTagToMultipleObjects(tagFull_ID.StrFull_ID, entities);
        }

        public string DetachTagFromMultipleObjects(Full_ID tagFull_ID, IEnumerable<(string, string)> entities)
        {
            return _cisService.DetachTagFromMultipleObjects(tagFull_ID.StrFull_ID, entities);
        }

        /// <summary>
        /// A category open to every object type.
        /// </summary>
        public Full_ID CreateCategory(string name, string description, EInventoryServiceCategoryCardinality cardinality)
        {
            string cardinalityText = cardinality == EInventoryServiceCategoryCardinality.ESingle ? "SINGLE" : "MULTIPLE";
            return new Full_ID(Full_ID.MakeCategoryFull_ID(_cisService.CreateCategory(name, description, cardinalityText, Array.Empty<string>())));
        }

        public void DeleteCategory(Full_ID cat_Full_ID)
        {
            _cisService.DeleteCategory(cat_Full_ID.StrFull_ID);
        }

        /// <summary>
        /// The categories named name; every category for an empty name.
        /// </summary>
        public List<CInvSvcCategoryInfo> ListCategories(string name)
        {
            var result = new List<CInvSvcCategoryInfo>();
            foreach (Categories.CategoryModel category in _categories.ListCategories())
            {
                if (!string.IsNullOrEmpty(name) && category.name != name)
                {
                    continue;
                }
                var id = CInvSvcQueryServiceId.CreateFromQueryServerId(Full_ID.MakeCategoryFull_ID(category.id));
                string types = category.associableTypes == null ? string.Empty : string.Join(";", category.associableTypes);
                result.Add(new CInvSvcCategoryInfo(id, category.name, category.description, types));
            }
            return result;
        }

        public void Dispose()
        {
            _cisService.Dispose();
        }

        private Dictionary<string, string> CategoryNames()
        {
            var names = new Dictionary<string, string>();
            foreach (Categories.CategoryModel category in _categories.ListCategories())
            {
                names[category.id] = category.name;
            }
            return names;
        }
    }
}
