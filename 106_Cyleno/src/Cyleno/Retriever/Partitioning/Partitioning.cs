/*
 * Keeps the lookup tables used for partitioning and turns them to and from JSON. PscCachedInfo and
 * VCs_By_PSCs map each VC to the PSC it was last added under and each PSC to its VCs. They also
 * merge PSCs named as linked into groups that share one name set, so one VC can be resolved to
 * every VC of its group. TagCategoriesManager caches the category list from a TagsLayer in a
 * static field until Clear, and deletes marked categories that no approved object names. TagsCache
 * pairs a VC name with a Full_ID map for JSON round trips, and the two converters store
 * dictionaries as flat JSON arrays of alternating keys and values.
 */
using DBReporter.DataObjects.BusinessView;
using System.Text.Json.Serialization;
using System.Text.Json;
using System.Text;
using Evteto.Calderex.Vim;
using Utilities;
using Cyleno.Visoap;
using VISoap.TagsRetriever;
using DataSetCreator;
using Cyleno.Visoap.Deep;
using Cyleno.Reporter.Shared.caldeRex_Objects;

namespace Cyleno.Retriever.Partitioning
{
    /// <summary>
    /// Holds one PSC's VC names and the names of the PSCs linked to it. All PSCs in one group hold
    /// the same HashSet object, so a name added through any member is seen by every member.
    /// </summary>
    class PscCachedInfo
    {
        /// <summary>
        /// Starts a group of one: a fresh case-insensitive set that the other constructor fills
        /// with this PSC's own name.
        /// </summary>
        public PscCachedInfo(string pscName) : this(pscName, new HashSet<string>(StringComparer.OrdinalIgnoreCase))
        {
        }

        /// <summary>
        /// The given set is kept by reference and this PSC's name is added to it. SetLinkedPsc
        /// relies on this to place a new member directly into an existing group.
        /// </summary>
        public PscCachedInfo(string pscName, HashSet<string> linkedPsc)
        {
            PscName = pscName;
            _vcs = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            _linkedPsc = linkedPsc;
            _linkedPsc.Add(pscName);
        }

        public string PscName { get; private set; }

        /// <summary>
        /// Includes PscName itself, which the constructor adds to the set.
        /// </summary>
        public IEnumerable<string> LinkedPscNames => _linkedPsc;

        public IEnumerable<string> VCs => _vcs;

        /// <summary>
        /// The case-insensitive set ignores a VC that is already present in any casing; null is
        /// refused.
        /// </summary>
        public void AddVC(string vc)
        {
            if (vc == null)
                throw new ArgumentNullException("VC_in_PSC.AddVC");

            _vcs.Add(vc);
        }

        /// <summary>
        /// Merges this PSC, the given names and every group any of them already belongs to into one
        /// shared set, and registers unknown names in pscInfosHolder. Example: with groups {A,B}
        /// and {C,D}, A.SetLinkedPsc(holder, [C]) grows A's set to {A,B,C}. The loop then finds C
        /// holding its own set and unions it in to get {A,B,C,D}, and the second loop repoints C
        /// and D to A's set.
        /// </summary>
        public void SetLinkedPsc(Dictionary<string, PscCachedInfo> pscInfosHolder, string[] linkedPsc)
        {
            if (linkedPsc == null)
                throw new ArgumentException();

            // Registers this instance if the caller has not, so the loop below finds it rather
            // than creating a second entry for the same name.
            if (!pscInfosHolder.ContainsKey(PscName))
                pscInfosHolder[PscName] = this;

            _linkedPsc.UnionWith(linkedPsc);
            var bEquals = false;

            // Every member of this group now shares one set object, so the union below can grow
            // the set. The loop therefore walks a snapshot of the names taken before it starts.
            foreach (var item in new List<string>(_linkedPsc))
            {
                // A known name holding a different set belongs to another group. Its names are
                // folded in, and bEquals records that those members still point at their old set.
                if (pscInfosHolder.TryGetValue(item, out var vcInfoItm))
                {
                    if (!ReferenceEquals(vcInfoItm, this) && !ReferenceEquals(vcInfoItm._linkedPsc, _linkedPsc))
                    {
                        bEquals = true;
                        _linkedPsc.UnionWith(vcInfoItm._linkedPsc);
                    }
                }
                else
                {
                    // An unknown name becomes a new entry that shares this group's set from the
                    // start.
                    pscInfosHolder[item] = new PscCachedInfo(item, _linkedPsc);
                }
            }

            // After a merge, any member still pointing at a foreign set is repointed here, so
            // later additions through any member reach the whole group. Iterating _linkedPsc
            // directly works because this loop only reassigns fields and does not change the set.
            if (bEquals)
            {
                foreach (var itemName in _linkedPsc)
                {
                    if (pscInfosHolder.TryGetValue(itemName, out var vcinfo) && !ReferenceEquals(vcinfo._linkedPsc, _linkedPsc))
                    {
                        vcinfo._linkedPsc = _linkedPsc;
                    }
                }
            }
        }

        private HashSet<string> _linkedPsc;
        private HashSet<string> _vcs;
    }

    /// <summary>
    /// Two-way index: m_PSCs_by_VCs maps each VC to one PSC, and _pscByName holds each PSC's cached
    /// info. Both compare keys case-insensitively, and the VC and PSC text stored in them is
    /// lowercased.
    /// </summary>
    class VCs_By_PSCs
    {
        private Dictionary<string, string> m_PSCs_by_VCs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private Dictionary<string, PscCachedInfo> _pscByName = new(StringComparer.OrdinalIgnoreCase);

        public void AddVC(string psc, string vc)
        {
            if (psc == null)
                throw new ArgumentNullException("VCs_By_PSCs.AddVC psc");
            if (vc == null)
                throw new ArgumentNullException("VCs_By_PSCs.AddVC vc");

            // A PSC seen for the first time gets an entry that stays a group of one until
            // AddLinkedPsc links it.
            if (!_pscByName.TryGetValue(psc, out var pscInfo))
            {
                pscInfo = new PscCachedInfo(psc);
                _pscByName.Add(pscInfo.PscName, pscInfo);
            }
            pscInfo.AddVC(vc.ToLowerInvariant());
            // When a VC is added again, the last PSC given for it wins in this map.
            if (!m_PSCs_by_VCs.ContainsKey(vc.ToLowerInvariant()))
                m_PSCs_by_VCs.Add(vc.ToLowerInvariant(), psc.ToLowerInvariant());
            else
                m_PSCs_by_VCs[vc.ToLowerInvariant()] = psc.ToLowerInvariant();
        }

        /// <summary>
        /// Creates the PSC entry if needed, then merges its group with the named PSCs. A null array
        /// is refused by SetLinkedPsc only after the entry has already been added.
        /// </summary>
        public void AddLinkedPsc(string psc, string[] linkedPscs)
        {
            if (!_pscByName.TryGetValue(psc, out var pscInfo))
            {
                pscInfo = new PscCachedInfo(psc);
                _pscByName.Add(pscInfo.PscName, pscInfo);
            }
            pscInfo.SetLinkedPsc(_pscByName, linkedPscs);
        }


        /// <summary>
        /// Returns the PSC's own VC set rather than a copy, so the caller sees later AddVC calls.
        /// VCs of linked PSCs are not included, and an unknown PSC gives an empty array.
        /// </summary>
        public IEnumerable<string> GetVCs(string psc)
        {
            if (psc == null)
                throw new ArgumentNullException("VCs_By_PSCs.GetVCs psc");

            if (!_pscByName.TryGetValue(psc, out var pscInfo))
            {
                return new string[0];
            }
            else
            {
                return pscInfo.VCs;
            }
        }


        /// <summary>
        /// Collects the VCs of the VC's PSC and of every PSC in its group, then drops the VC
        /// itself. Example: PSC a holds vc1 and vc2 and is linked to b, which holds vc3; for vc1
        /// this returns vc2 and vc3. An unmapped VC yields an empty set.
        /// </summary>
        public IEnumerable<string> GetOtherVCsForPSC_FromVC(string vc)
        {
            if (vc == null)
                throw new ArgumentNullException("VCs_By_PSCs.GetOtherVCsForPSC_FromVC vc");
            HashSet<string> linkedVCs = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            if (m_PSCs_by_VCs.TryGetValue(vc, out var pscName) &&
                _pscByName.TryGetValue(pscName, out var vcInfo))
            {
                linkedVCs.UnionWith(vcInfo.VCs);

                // LinkedPscNames includes the PSC itself, so its VCs are added a second time; the
                // set drops the repeats.
                foreach (var psc in vcInfo.LinkedPscNames)
                {
                    linkedVCs.UnionWith(GetVCs(psc));
                }
            }

            // The set compares case-insensitively, so vc is removed whatever its casing.
            linkedVCs.Remove(vc);
            return linkedVCs;
        }

        public string GetPscByVcJson()
        {
            // The VC-to-PSC map is written as a JSON object keyed by VC.
            return JsonSerializer.Serialize(m_PSCs_by_VCs);
        }

        public string GetPscByNameJson()
        {
            // Uses the shared TagsManager options, which SetJson also reads with.
            var opts = TagsManager.GetJsonSerializerOptions();
            return JsonSerializer.Serialize(_pscByName, opts);
        }

        /// <summary>
        /// A null argument leaves that map as it is. The dictionaries this builds use the same
        /// case-insensitive comparer as at construction.
        /// </summary>
        public void SetJson(string? pscByVc, string? pscByName)
        {
            var opts = TagsManager.GetJsonSerializerOptions();
            // A JSON literal null deserializes to null, which the Dictionary constructor rejects
            // with ArgumentNullException.
            if (pscByVc != null)
                m_PSCs_by_VCs = new Dictionary<string, string>(JsonSerializer.Deserialize<Dictionary<string, string>>(pscByVc, opts)!, StringComparer.OrdinalIgnoreCase);
            if (pscByName != null)
                _pscByName = new Dictionary<string, PscCachedInfo>(JsonSerializer.Deserialize<Dictionary<string, PscCachedInfo>>(pscByName, opts)!, StringComparer.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// Process-wide category cache: the first successful query is kept in a static field and reused
    /// for every TagsLayer until Clear is called.
    /// </summary>
    public static class TagCategoriesManager
    {
        /// <summary>
        /// tagsLayer is checked only while the cache is empty, so a null argument still returns the
        /// array once it is cached. Exceptions other than SQL, thread abort and cancellation are
        /// logged and swallowed, leaving the cache null. The call then returns null, and the next
        /// call queries again.
        /// </summary>
        public static CInvSvcCategoryInfo[] GetCategories(TagsLayer tagsLayer)
        {
            if (m_AllCategories == null)
            {
                if (tagsLayer == null)
                    throw new ArgumentNullException("tagsLayer");

                try
                {
                    m_AllCategories = tagsLayer.QueryAllCategoryInfos();
                }
                catch (Exception ex)
                {
                    BaseLog.WriteError(ex);
                    if (ex is Microsoft.Data.SqlClient.SqlException ||
                        ex is ThreadAbortException ||
                        ex is OperationCanceledException)
                        throw;
                }
            }
            return m_AllCategories;
        }

        /// <summary>
        /// Wraps the categories that RemoveUnnecessaryCategories keeps: marked, still named by an
        /// object, and local according to IsServiceIdLocal.
        /// </summary>
        public class ActualVOCategories
        {
            public ActualVOCategories(IEnumerable<CInvSvcCategoryInfo> categories)
            {
                Categories = categories;
            }
            public IEnumerable<CInvSvcCategoryInfo> Categories { get; private set; }
        }

        /// <summary>
        /// Looks only at categories whose description is the Cyleno ONE marker. A marked category
        /// that no object names by AttributeName is slated for deletion; one still in use is
        /// returned if its service id is local. All other categories are neither deleted nor
        /// returned.
        /// </summary>
        public static ActualVOCategories RemoveUnnecessaryCategories(List<ObjectToApprove> categorized_objects, TagsLayer tagsLayer)
        {
            var actualVoCategories = new List<CInvSvcCategoryInfo>();
            if (categorized_objects == null)
                throw new ArgumentNullException("categorized_objects");

            BaseLog.WriteInfo("[RemoveUnnecessaryCategories] Get categories to check...");

            var all_categories = GetCategories(tagsLayer);

            // A failed category query ends here with an empty result and nothing deleted.
            if (all_categories == null)
            {
                BaseLog.WriteWarn("GetCategories retrun null");
                return new ActualVOCategories(actualVoCategories);
            }

            var to_delete = new List<CInvSvcCategoryInfo>();
            var str_of_to_delete = new StringBuilder();

            BaseLog.WriteInfo("[RemoveUnnecessaryCategories] Check Cyleno One categories...");

            foreach (var cat_info in all_categories)
            {
                if (String.Equals(cat_info.Description, "Created by Cyleno ONE", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Names are compared case-insensitively using the invariant culture.
                    if (!categorized_objects.Exists(x => String.Equals(x.AttributeName, cat_info.Name, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        str_of_to_delete.Append(cat_info.Name + "; ");
                        to_delete.Add(cat_info);
                    }
                    else if (tagsLayer.IsServiceIdLocal(cat_info))
                    {
                        actualVoCategories.Add(cat_info);
                    }
                }
            }

            if (to_delete.Count > 0)
            {
                BaseLog.WriteInfo("Categories to delete: " + str_of_to_delete);

                try
                {
                    // Only local categories are deleted, although every unused one is named in the
                    // log above. One try block covers the whole loop, so a swallowed failure skips
                    // the remaining deletions.
                    foreach (var cat_info in to_delete)
                    {
                        if (tagsLayer.IsServiceIdLocal(cat_info))
                        {
                            // DeleteCategory takes a Full_ID built from the category's reference
                            // rather than the category object.
                            var full_id = Full_ID.MakeCategoryFull_ID(cat_info.Id.Reference);
                            tagsLayer.DeleteCategory(new Full_ID(full_id));
                        }
                    }
                }
                catch (Exception ex)
                {
                    BaseLog.WriteError(ex);
                    if (ex is Microsoft.Data.SqlClient.SqlException ||
                        ex is ThreadAbortException ||
                        ex is OperationCanceledException)
                        throw;
                }
            }

            // The static cache still lists deleted categories until Clear is called.
            BaseLog.WriteInfo("[RemoveUnnecessaryCategories] Complete.");
            return new ActualVOCategories(actualVoCategories);
        }

        /// <summary>
        /// Forces the next GetCategories call to query the TagsLayer again.
        /// </summary>
        public static void Clear()
        {
            m_AllCategories = null;
        }

        static CInvSvcCategoryInfo[]? m_AllCategories = null;
    }

    /// <summary>
    /// Pairs a VC name with a StringKeyLowCaseDictionary of Full_ID values, which can be saved as
    /// JSON and read back.
    /// </summary>
    class TagsCache
    {
        public string VC { get; set; }

        public StringKeyLowCaseDictionary<Full_ID> Cache { get; private set; }

        public TagsCache(string vc, StringKeyLowCaseDictionary<Full_ID> cache)
        {
            VC = vc;
            Cache = cache;
        }

        public string GetJsonString()
        {
            var opts = TagsManager.GetJsonSerializerOptions();
            return JsonSerializer.Serialize(Cache,opts);
        }

        /// <summary>
        /// The VC name is not part of the JSON, so the caller must supply it again. A JSON null
        /// leaves Cache null.
        /// </summary>
        public static TagsCache ParseJsonString(string sVC, string jsonString)
        {
            var opts = TagsManager.GetJsonSerializerOptions();

            var cache = JsonSerializer.Deserialize<StringKeyLowCaseDictionary<Full_ID>>(jsonString,opts)!;

            TagsCache tagsCache = new TagsCache(sVC, cache);
            return tagsCache;
        }
    }

    /// <summary>
    /// Writes the dictionary as one flat array of alternating keys and values, such as [key1,
    /// value1, key2, value2]. Read rebuilds it with MoRefComparer, so keys are matched by that
    /// comparer.
    /// </summary>
    class CacheDic_JsonConverter :
            JsonConverter<Dictionary<ManagedObjectReference, AssignmentCache>>
    {
        public override Dictionary<ManagedObjectReference, AssignmentCache>? Read(
            ref Utf8JsonReader reader,
            Type typeToConvert,
            JsonSerializerOptions options)
        {
            if (reader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            Dictionary<ManagedObjectReference, AssignmentCache> dictionary = new Dictionary<ManagedObjectReference, AssignmentCache>(new AssignmentCacheByObjects.MoRefComparer());

            // Each pass moves to the first token of the next key. Deserialize leaves the reader on
            // the key's last token, so one more Read is needed to reach the value.
            while (reader.Read())
            {
                if (reader.TokenType == JsonTokenType.EndArray)
                {
                    return dictionary;
                }

                // Get the key.
                ManagedObjectReference key = JsonSerializer
                    .Deserialize<ManagedObjectReference>(ref reader)!;

                // Get the value.
                reader.Read();

                AssignmentCache value = JsonSerializer
                    .Deserialize<AssignmentCache>(ref reader)!;

                // Add throws on a key that the comparer treats as a duplicate.
                dictionary.Add(key, value);
            }

            // Reached only if the input ends before the closing bracket of the array.
            throw new JsonException();
        }

        public override void Write(
            Utf8JsonWriter writer,
            Dictionary<ManagedObjectReference, AssignmentCache> value,
            JsonSerializerOptions options)
        {
            writer.WriteStartArray();

            foreach (var element in value)
            {
                // Key and value are written back to back with no wrapper, in the order Read
                // expects.
                JsonSerializer.Serialize(writer, element.Key, options);
                JsonSerializer.Serialize(writer, element.Value, options);
            }
            writer.WriteEndArray();
        }
    }

    /// <summary>
    /// Uses the same alternating-array layout for string keys: each key is a plain JSON string
    /// followed by its Full_ID object.
    /// </summary>
    class StringKeyLowCaseDictionary_Full_ID_JsonConverter :
            JsonConverter<StringKeyLowCaseDictionary<Full_ID>>
    {
        public override StringKeyLowCaseDictionary<Full_ID>? Read(
            ref Utf8JsonReader reader,
            Type typeToConvert,
            JsonSerializerOptions options)
        {
            if (reader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            StringKeyLowCaseDictionary< Full_ID> dictionary =
                new StringKeyLowCaseDictionary<Full_ID>();

            // GetString needs a string token at every key position; any other token type makes it
            // throw.
            while (reader.Read())
            {
                if (reader.TokenType == JsonTokenType.EndArray)
                {
                    return dictionary;
                }

                // Get the key.
                string key = reader.GetString()!;

                // Get the value.
                reader.Read();

                Full_ID value = JsonSerializer
                    .Deserialize<Full_ID>(ref reader)!;

                dictionary.Add(key, value);
            }

            throw new JsonException();
        }

        public override void Write(
            Utf8JsonWriter writer,
            StringKeyLowCaseDictionary<Full_ID> value,
            JsonSerializerOptions options)
        {
            writer.WriteStartArray();

            // Writes each key as a string value and then its Full_ID, in the order Read expects.
            foreach (var (key, val) in value.Pairs)
            {
                writer.WriteStringValue(key);
                JsonSerializer.Serialize(writer, val, options);
            }
            writer.WriteEndArray();
        }
    }
}
