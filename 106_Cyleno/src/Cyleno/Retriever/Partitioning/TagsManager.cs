/*
 * Keeps process-wide static caches keyed by server name: tag name to tag identifier, and tag
 * assignments per object. A PSC registry lets a tag found or added on one server serve every other
 * server registered under the same or a linked PSC. An instance opens a SOAP connection, or swaps
 * it for a PowerShell helper when TagsLayer reports PowerCLI mode. It then builds a TagsLayer that
 * category, tag, attach and detach calls go through. OpenConnection must therefore run before
 * CheckInfrastructure, Register_VC_PSC, AddMissingTags or the detach and assign methods.
 * AddMissingTags creates the categories and tags that are not yet cached and records each new tag,
 * and every cache can be exported and restored as JSON.
 */
extern alias newsoap;

using DataCollector;
using DBCommon;
using DBReporter.DataObjects.BusinessView;
using System.Threading;
using Microsoft.Data.SqlClient;
using System.Text;
using System.Text.Json.Serialization;
using Utilities;
using Cyleno.Reporter.Shared;
using static Cyleno.Retriever.TaskThreads.EnumeratingThread.ETDatabase;
// The tag identifiers of 119's tags retriever (Full_ID); 106's own TagsRetriever is named in full.
using TagsRetriever = VISoap.TagsRetriever;
using Cyleno.Visoap;
using Evteto.Calderex.Vim;
using VISoap;
using VISoap.PSHelper;
using DBCommon.ComponentModel;
using MelneRio.NetSec;
using SelvoVio.Psc;

namespace Cyleno.Retriever.Partitioning;

public class TagsManager : IDisposable
{
    /// <summary>
    /// Callback for user-facing messages. ShowEventMessage calls it only when the constructor was
    /// given one.
    /// </summary>
    public delegate void Notify(string msg, Severity severity);
    /// <summary>
    /// Description passed to CreateCategory and CreateTag for every category and tag that
    /// AddMissingTags creates.
    /// </summary>
    public const string Created_by_MelneRio = "Created by Cyleno ONE";
    /// <summary>
    /// Shared by all instances. It holds one assignment cache per server, and server names are
    /// compared ignoring case.
    /// </summary>
    private static Dictionary<string, AssignmentCacheByObjects> m_TagsAssignmentCache = new(StringComparer.OrdinalIgnoreCase);
    private PSHelper m_psHelper;
    /// <summary>
    /// Per-server tag caches. Most writers lower-case the key, but the comparer ignores case
    /// anyway.
    /// </summary>
    private static Dictionary<string, TagsCache> m_TagsCacheByVC = new(StringComparer.OrdinalIgnoreCase);
    private TagsManager.Notify EventMessage;
    private CSoapConnection m_SoapConnection;
    private TagsLayer m_TagsLayer;
    /// <summary>
    /// Filled by Register_VC_PSC and RegisterLinkedPscs. It is read whenever a lookup or add must
    /// reach the other servers that share a PSC.
    /// </summary>
    private static VCs_By_PSCs m_VCs_By_PSCs = new();

    /// <summary>
    /// The server's assignment cache is created on its first assignment.
    /// </summary>
    public static void AddTagsAssignmentToCache(string vc, VmwTagAssignment tagAssignment)
    {
        m_TagsAssignmentCache.TryGetValue(vc, out var cacheObject);
        if (cacheObject == null)
        {
            cacheObject = new();
            m_TagsAssignmentCache.Add(vc, cacheObject);
        }

        cacheObject.AddVmwTagAssignment(tagAssignment);
    }

    /// <summary>
    /// Empties the server's cache but keeps its entry. A server with no entry is ignored.
    /// </summary>
    public static void ClearTagsAssignmentCache(string vc)
    {
        m_TagsAssignmentCache.TryGetValue(vc, out var cacheObject);
        cacheObject?.Clear();
    }

    /// <summary>
    /// Replaces the whole cache for the server rather than merging into it.
    /// </summary>
    private static void SetTagAssignmentCache(string vcKey, AssignmentCacheByObjects cache)
    {
        if (m_TagsAssignmentCache.ContainsKey(vcKey))
        {
            m_TagsAssignmentCache[vcKey] = cache;
            return;
        }

        m_TagsAssignmentCache.Add(vcKey, cache);
    }

    /// <summary>
    /// Returns the tag IDs assigned to the object whose category matches ignoring case. The list is
    /// empty unless the server has both an assignment cache and a tag cache. Only the presence of
    /// the tag cache is checked; its entries are not read.
    /// </summary>
    internal static List<TagsRetriever.Full_ID> GetAssignedTagsFromCache(string vc, ManagedObjectReference objMoRef, string category)
    {
        var tags = new List<TagsRetriever.Full_ID>();
        m_TagsAssignmentCache.TryGetValue(vc, out var cacheObject);
        if (cacheObject != null)
        {
            m_TagsCacheByVC.TryGetValue(vc, out var tagsCache);
            if (tagsCache != null)
            {
                var assignments = cacheObject.GetVmwTagAssignments(objMoRef);
                foreach (var assignment in assignments)
                {
                    if (string.Equals(category, assignment.TagCategory, StringComparison.InvariantCultureIgnoreCase))
                    {
                        tags.Add(assignment.TagID);
                    }
                }
            }
        }
        return tags;
    }

    /// <summary>
    /// Returns an empty array instead of null when the server has no assignment cache.
    /// </summary>
    internal static IEnumerable<VmwTagAssignment> GetAssignedTagsFromCache(string vc)
    {
        m_TagsAssignmentCache.TryGetValue(vc, out var cacheObject);
        return cacheObject != null ? cacheObject.GetVmwTagAssignments() : Array.Empty<VmwTagAssignment>();
    }

    public static void Register_VC_PSC(string vc, string psc)
    {
        m_VCs_By_PSCs.AddVC(psc, vc);
    }

    public static void RegisterLinkedPscs(string psc, string[] linkedPsc)
    {
        m_VCs_By_PSCs.AddLinkedPsc(psc, linkedPsc);
    }

    /// <summary>
    /// The key is lower-cased before it becomes both the map key and the cache's own name.
    /// </summary>
    public static void SetTagsCache(string vc, StringKeyLowCaseDictionary<TagsRetriever.Full_ID> tagsCache)
    {
        var vcKey = vc.ToLowerInvariant();
        var cache = new TagsCache(vcKey, tagsCache);
        SetTagsCache(vcKey, cache);
    }

    private static void SetTagsCache(string vcKey, TagsCache cache)
    {
        if (m_TagsCacheByVC.ContainsKey(vcKey))
        {
            m_TagsCacheByVC[vcKey] = cache;
        }
        else
        {
            m_TagsCacheByVC.Add(vcKey.ToLowerInvariant(), cache);
        }
    }

    /// <summary>
    /// Searches the server's own cache first, then the caches of the other servers under the same
    /// PSC, and returns the first match. It returns null if no server has the tag. Example: with
    /// VC1 and VC2 registered under one PSC and "Dept\HR" cached only for VC2, a lookup for VC1
    /// returns VC2's ID.
    /// </summary>
    public static TagsRetriever.Full_ID GetTagFull_ID_FromCache(string vc, string tag)
    {
        var vcKey = vc.ToLowerInvariant();
        if (m_TagsCacheByVC.ContainsKey(vcKey) && m_TagsCacheByVC[vcKey].Cache.ContainsKey(tag))
        {
            return m_TagsCacheByVC[vcKey].Cache[tag];
        }

        var otherVCs = m_VCs_By_PSCs.GetOtherVCsForPSC_FromVC(vc);
        foreach (var otherVC in otherVCs)
        {
            if (m_TagsCacheByVC.ContainsKey(otherVC) && m_TagsCacheByVC[otherVC].Cache.ContainsKey(tag))
            {
                return m_TagsCacheByVC[otherVC].Cache[tag];
            }
        }

        return null;
    }

    /// <summary>
    /// Uses the same search order as GetTagFull_ID_FromCache but only reports whether any server
    /// has the tag. It stops at the first sibling server that does.
    /// </summary>
    public static bool CacheContains(string vc, string tag)
    {
        var vcKey = vc.ToLowerInvariant();
        var b = false;
        if (m_TagsCacheByVC.ContainsKey(vcKey))
        {
            b = m_TagsCacheByVC[vcKey].Cache.ContainsKey(tag);
        }

        if (!b)
        {
            var otherVCs = m_VCs_By_PSCs.GetOtherVCsForPSC_FromVC(vcKey);
            foreach (var otherVC in otherVCs)
            {
                if (m_TagsCacheByVC.ContainsKey(otherVC))
                {
                    b = m_TagsCacheByVC[otherVC].Cache.ContainsKey(tag);
                    if (b)
                    {
                        break;
                    }
                }
            }
        }

        return b;
    }

    /// <summary>
    /// Writes to one server only. It creates that server's cache if needed and overwrites an
    /// existing entry for the tag. New tags are stored under their lower-cased name.
    /// </summary>
    private static void AddTagToCache_WithoutPSC_Map(string vcKey, string tag, TagsRetriever.Full_ID tagFull_ID)
    {
        if (!m_TagsCacheByVC.TryGetValue(vcKey, out var cache))
        {
            cache = new TagsCache(vcKey, new StringKeyLowCaseDictionary<TagsRetriever.Full_ID>());
            m_TagsCacheByVC.Add(vcKey.ToLowerInvariant(), cache);
        }

        if (!cache.Cache.ContainsKey(tag))
        {
            cache.Cache.Add(tag.ToLowerInvariant(), tagFull_ID);
        }
        else
        {
            cache.Cache[tag] = tagFull_ID;
        }
    }

    /// <summary>
    /// Writes the tag to the server's own cache and to every server sharing its PSC, so later
    /// lookups from any of them hit without another server call.
    /// </summary>
    public static void AddTagToCache(string vc, string tag, TagsRetriever.Full_ID tagFull_ID)
    {
        ValidateParams(vc, tag, tagFull_ID);

        var vcKey = vc.ToLowerInvariant();
        AddTagToCache_WithoutPSC_Map(vcKey, tag, tagFull_ID);

        var otherVCs = m_VCs_By_PSCs.GetOtherVCsForPSC_FromVC(vcKey);
        foreach (var otherVC in otherVCs)
        {
            AddTagToCache_WithoutPSC_Map(otherVC, tag, tagFull_ID);
        }
    }

    /// <summary>
    /// Fetches tags only when InventoryService is the configured method for either setting, BVOnly
    /// is set, and the helper's server has an empty cache. It reads m_psHelper, which
    /// OpenConnection sets only on the PowerCLI path.
    /// </summary>
    public void CheckCache()
    {
        if (ReporterRegistrySettings.TagsCollectingMethod == ReporterRegistrySettings.TAGS_COLLECTING_METHOD_ENUM.InventoryService
            || ReporterRegistrySettings.TagsCollectingMethod65 == ReporterRegistrySettings.TAGS_COLLECTING_METHOD_ENUM.InventoryService)
        {
            if (ReporterRegistrySettings.BVOnly && IsCacheEmpty(m_psHelper.ServerName))
            {
                var tr = new Cyleno.Retriever.TaskThreads.EnumeratingThread.TagsRetriever(null, m_psHelper);
                var cfg = new EvteToConfig
                {
                    VCObjectKey = string.Empty,
                    HostName = m_psHelper.ServerName
                };
                var cache = tr.RetrieveTagsData(cfg);
                SetTagsCache(m_psHelper.ServerName, cache);
            }
        }
    }

    /// <summary>
    /// Looks only at the server's own entry, not its PSC siblings. A missing entry, a null cache
    /// and a zero count all count as empty.
    /// </summary>
    public static bool IsCacheEmpty(string vc)
    {
        var vcKey = vc.ToLowerInvariant();
        if (m_TagsCacheByVC.ContainsKey(vcKey))
        {
            return m_TagsCacheByVC[vcKey].Cache == null || m_TagsCacheByVC[vcKey].Cache.Count < 1;
        }

        return true;
    }

    private void ShowEventMessage(string msg, Severity severity = Severity.Normal)
    {
        if (EventMessage != null)
        {
            EventMessage(msg, severity);
        }
    }

    public TagsManager(TagsManager.Notify eventMassage)
    {
        EventMessage = eventMassage;
    }

    /// <summary>
    /// Gathers every bad argument into one message before throwing. Empty strings are reported the
    /// same way as nulls.
    /// </summary>
    private static void ValidateParams(string vc, string tag, TagsRetriever.Full_ID tagFull_ID)
    {
        var sb = new StringBuilder();
        if (string.IsNullOrEmpty(vc))
        {
            sb.AppendLine("vc is " + (vc == null ? "null" : "empty"));
        }

        if (string.IsNullOrEmpty(tag))
        {
            sb.AppendLine("tag is " + (tag == null ? "null" : "empty"));
        }

        if (tagFull_ID == null)
        {
            sb.AppendLine("tagFull_ID is null");
        }

        if (sb.Length > 0)
        {
            throw new ArgumentNullException(nameof(AddTagToCache), sb.ToString());
        }
    }

    /// <summary>
    /// When TagsLayer reports PowerCLI mode, the SOAP connection is replaced by a PSHelper. Its
    /// Dispose errors are ignored and the field is nulled, so the later null checks pick the
    /// PowerCLI path. Otherwise the TagsLayer gets a null helper.
    /// </summary>
    public void OpenConnection(ITaskContainer cont, INetSecPolicy netSecPolicy)
    {
        m_SoapConnection = new CSoapConnection(cont.Host, cont.Port, cont.User, cont.Password, ReporterRegistrySettings.VimServiceConnectTimeout, netSecPolicy);
        if (TagsLayer.IsPowerCli(m_SoapConnection))
        {
            m_psHelper = new PSHelper(cont.Host, cont.User, cont.Password, cont.Port);
            // PowerCLI retriever
            try
            {
                m_SoapConnection.Dispose();
            }
            catch
            { }
            m_SoapConnection = null;
        }

        m_TagsLayer = new TagsLayer(m_psHelper, m_SoapConnection);
    }

    /// <summary>
    /// A SOAP connection passes only if it is a VC with API 5.1 or higher, and each failure is
    /// logged. Without one, the PowerCLI version check decides.
    /// </summary>
    public bool CheckInfrastructure()
    {
        TagsLayer.LogTagsRegisterSettings();

        if (m_SoapConnection != null)
        {
            if (!m_SoapConnection.IsVC)
            {
                BaseLog.WriteError("EvteTo server is not VC.");
                return false;
            }

            if (!m_SoapConnection.ApiVersion.Is51orHigher())
            {
                BaseLog.WriteError("Tags manager error. Infrastructure version " + m_SoapConnection.ApiVersion);
                return false;
            }

            return true;
        }
        else
        {
            return CheckPowerCLI(m_psHelper);
        }
    }

    public void Log_PSC_Info()
    {
        BaseLog.WriteInfo("Check PSC Information for: {0}", m_TagsLayer.ServerName);
        BaseLog.WriteInfo(m_TagsLayer.Get_PSC_Info_Str());
    }

    /// <summary>
    /// Registers nothing when TagsLayer has no PSC URI. Otherwise the server is registered under
    /// its root PSC, and that PSC's linked PSCs are recorded.
    /// </summary>
    public void Register_VC_PSC()
    {
        var rootPsc = m_TagsLayer.Get_PSC_Uri_Str();
        if (rootPsc != null)
        {
            Register_VC_PSC(m_TagsLayer.ServerName, rootPsc);
            var linkedPscs = m_TagsLayer.GetLinkedPscUris();
            RegisterLinkedPscs(rootPsc, linkedPscs);
        }
    }

    /// <summary>
    /// Returns false when no helper exists or the check throws. SQL, thread-abort and cancellation
    /// exceptions are logged and then rethrown.
    /// </summary>
    private static bool CheckPowerCLI(PSHelper psHelper)
    {
        var checkResult = false;
        try
        {
            if (psHelper != null)
            {
                checkResult = psHelper.CheckVersionForTags();
            }
        }
        catch (Exception ex)
        {
            BaseLog.WriteError(ex);
            checkResult = false;
            if (ex is SqlException or ThreadAbortException or OperationCanceledException)
            {
                throw;
            }
        }

        return checkResult;
    }

    /// <summary>
    /// TagCategoriesManager is cleared first so the categories are read fresh. Only categories the
    /// TagsLayer reports as local are kept. For a duplicate name the first ID is kept, and both IDs
    /// go into a warning.
    /// </summary>
    private Dictionary<string, TagsRetriever.Full_ID> GetCategory_Full_IDs_ByName()
    {
        var categoryName_FullID_Map = new Dictionary<string, TagsRetriever.Full_ID>();

        TagCategoriesManager.Clear();
        var allCategories = TagCategoriesManager.GetCategories(m_TagsLayer);

        if (allCategories != null)
        {
            foreach (var CInvSvcCategory in allCategories)
            {
                if (m_TagsLayer.IsServiceIdLocal(CInvSvcCategory))
                {
                    var currFullID = TagsRetriever.Full_ID.MakeCategoryFull_ID(CInvSvcCategory.Id.Reference);
                    if (categoryName_FullID_Map.ContainsKey(CInvSvcCategory.Name))
                    {
                        var msg = "Tag category '" + CInvSvcCategory.Name + "' already exists";
                        ShowEventMessage(msg, Severity.Warning);
                        var sb = new StringBuilder();
                        sb.AppendLine("[CategoryDublicate] " + msg);
                        sb.AppendLine("First ID: " + categoryName_FullID_Map[CInvSvcCategory.Name].StrFull_ID + ".");
                        sb.AppendLine("Second ID: " + currFullID + ".");
                        BaseLog.WriteWarn(sb.ToString());
                    }
                    else
                    {
                        categoryName_FullID_Map.Add(CInvSvcCategory.Name, new TagsRetriever.Full_ID(currFullID));
                    }
                }
            }
        }

        return categoryName_FullID_Map;
    }

    /// <summary>
    /// Only objects whose ContainerName matches containerName, ignoring case, are processed. The
    /// result collects counts, the category list from RemoveUnnecessaryCategories, and per-object
    /// errors; a failure on one object does not stop the others.
    /// </summary>
    public AddTagsResult AddMissingTags(string containerName, List<ObjectToApprove> objects)
    {
        BaseLog.WriteInfo("Updating existing tags list for: {0}", containerName);

        var result = new AddTagsResult();

        if (objects != null && objects.Count > 0)
        {
            var objs = objects.FindAll((Predicate<ObjectToApprove>)delegate (ObjectToApprove currentObj)
            {
                return string.Compare(currentObj.ContainerName, containerName, StringComparison.InvariantCultureIgnoreCase) == 0;
            });

            if (objs.Count != 0)
            {
                BaseLog.WriteInfo("Retrieving categories for {0}", containerName);
                var categoryName_FullID_Map = GetCategory_Full_IDs_ByName();
                BaseLog.WriteInfo("Ready. Count of categories for {0} is {1}.", containerName, categoryName_FullID_Map.Count);
                BaseLog.WriteInfo("New tags: " + objs.Count.ToString());

                result.ActualVOCategories = TagCategoriesManager.RemoveUnnecessaryCategories(objs, m_TagsLayer).Categories;
                for (var i = 0;  i < objs.Count; i++)
                {
                    // Cache key is "name\value". For example, AttributeName "Dept" and
                    // AttributeValue "HR" give "Dept\HR".
                    var curTag = objs[i].AttributeName + "\\" + objs[i].AttributeValue;
                    // The cache check includes PSC sibling servers, so a tag cached on any of them
                    // is not created again.
                    if (!CacheContains(containerName, curTag))
                    {
                        // add to VC
                        try
                        {
                            BaseLog.WriteInfo("Try to add tag " + curTag);

                            TagsRetriever.Full_ID currCategory_FullID;
                            // A missing category is created with single cardinality and added to
                            // the local map. Later objects with the same name then reuse it
                            // without another create call.
                            if (!categoryName_FullID_Map.TryGetValue(objs[i].AttributeName, out currCategory_FullID))
                            {
                                currCategory_FullID = m_TagsLayer.CreateCategory(objs[i].AttributeName, Created_by_MelneRio,
                                  EInventoryServiceCategoryCardinality.ESingle);

                                // When creation returns null, the object is skipped without an
                                // error entry. The name is not mapped, so the next object with
                                // that name tries again.
                                if (currCategory_FullID != null)
                                {
                                    categoryName_FullID_Map.Add(objs[i].AttributeName, currCategory_FullID);

                                    ++result.CategotiesAddedCount;
                                }
                                else
                                {
                                    // There was some problem with creating category
                                    continue;
                                }
                            }

                            var newTagFullID = m_TagsLayer.CreateTag(currCategory_FullID, objs[i].AttributeValue, Created_by_MelneRio);
                            ++result.TagsAddedCount;
                            // Caching at once means a later object with the same name and value in
                            // this loop finds the tag and is skipped.
                            AddTagToCache(containerName, curTag, newTagFullID);
                        }
                        catch (TagsException ex)
                        {
                            // The TagsException is tagged with the container, the collecting
                            // methods and the tag name, then collected instead of rethrown.
                            ex.Container = containerName;
                            ex.CollectingMethod = ReporterRegistrySettings.TagsCollectingMethod;
                            ex.CollectingMethod65 = ReporterRegistrySettings.TagsCollectingMethod65;
                            ex.S_Category_Tag_Name = curTag;
                            result.Exceptions.Add(ex);
                        }
                        catch (Exception ex2)
                        {
                            // SQL, thread-abort and cancellation exceptions end the whole run.
                            // Other errors are wrapped as TagsException and collected.
                            if (ex2 is SqlException or ThreadAbortException or OperationCanceledException)
                            {
                                throw;
                            }

                            var tagEx = new TagsException(ex2.Message, ex2)
                            {
                                Container = containerName,
                                CollectingMethod = ReporterRegistrySettings.TagsCollectingMethod,
                                CollectingMethod65 = ReporterRegistrySettings.TagsCollectingMethod65,
                                Action = "AddMissingTags",
                                S_Category_Tag_Name = curTag
                            };
                            result.Exceptions.Add(tagEx);
                        }
                    }
                }
            }
        }

        BaseLog.WriteInfo("Tags list has been updated.");
        return result;
    }

    public void Dispose()
    {
        if (m_psHelper != null)
        {
            m_psHelper.Dispose();
        }

        if (m_SoapConnection != null)
        {
            m_SoapConnection.Dispose();
        }
    }

    /// <summary>
    /// Each tag is detached separately. TagsExceptions are returned, tagged with the server name.
    /// Other exceptions are logged with a manual-detach hint and swallowed unless they are SQL,
    /// thread-abort or cancellation exceptions.
    /// </summary>
    internal List<TagsException> DetachTags(IEnumerable<TagsRetriever.Full_ID> tagFull_IDs, ManagedObjectReference moRef)
    {
        var errors = new List<TagsException>();
        if (moRef == null)
        {
            throw new ArgumentNullException("DetachTags: moRef");
        }

        if (tagFull_IDs != null)
        {
            foreach (var id in tagFull_IDs)
            {
                try
                {
                    m_TagsLayer.DetachTagFromEntity(id, moRef.Value, moRef.type);
                }
                catch (TagsException ex)
                {
                    ex.Container = m_TagsLayer.ServerName;
                    ex.CollectingMethod = ReporterRegistrySettings.TagsCollectingMethod;
                    ex.CollectingMethod65 = ReporterRegistrySettings.TagsCollectingMethod65;
                    errors.Add(ex);
                }
                catch (Exception ex)
                {
                    var errMsg = new StringBuilder();
                    var msg = string.Concat("Failed to detach tag: ", id.StrID, " from object: ", moRef.type, ' ', moRef.Value);
                    errMsg.AppendLine(msg);
                    errMsg.AppendLine("Please detach tag manually");
                    errMsg.AppendLine(ex.Message);
                    BaseLog.WriteError(errMsg.ToString());
                    if (ex is SqlException or ThreadAbortException or OperationCanceledException)
                    {
                        throw;
                    }
                }
            }
        }
        return errors;
    }

    /// <summary>
    /// Groups assignments by tag so each tag is detached in one bulk call. The returned count is
    /// the number of assignments, not tags. For example, two assignments of tag A and one of tag B
    /// make two calls and return 3. Exceptions from any tag are collected and never rethrown.
    /// </summary>
    internal (int, IEnumerable<Exception>) DetachTags(IEnumerable<VmwTagAssignment> assignments)
    {
        var exceptions = new List<Exception>();
        var tagID_Entities_Map = new Dictionary<TagsRetriever.Full_ID, List<(string objectMoId, string objectMoType)>>();

        var tasksCounter = 0;
        if (assignments != null)
        {
            foreach (var assignment in assignments)
            {
                if (!tagID_Entities_Map.ContainsKey(assignment.TagID))
                {
                    tagID_Entities_Map.Add(assignment.TagID, new List<(string, string)>());
                }

                tagID_Entities_Map[assignment.TagID].Add((assignment.MoRef.Value, assignment.MoRef.type));
                ++tasksCounter;
            }
        }

        foreach (var tagFullID in tagID_Entities_Map.Keys)
        {
            try
            {
                var mos = tagID_Entities_Map[tagFullID]; // tagID, MoRef
                BaseLog.WriteInfo($"Try to detach tag (id: '{tagFullID.StrFull_ID}') from {mos.Count} objects...");
                BaseLog.WriteInfo(m_TagsLayer.DetachTagFromMultipleObjects(tagFullID, mos));
            }
            catch (Exception ex)
            {
                exceptions.Add(ex);
            }
        }

        return (tasksCounter, exceptions);
    }

    internal void AssignTag(TagsRetriever.Full_ID tagFull_ID, ManagedObjectReference moRef)
    {
        m_TagsLayer.AttachTagToEntity(tagFull_ID, moRef.Value, moRef.type);
    }

    internal string AssignTagToMultipleObjects(TagsRetriever.Full_ID tagFull_ID, IEnumerable<(string objecMoId, string objectMoType)> entities)
    {
        return m_TagsLayer.AttachTagToMultipleObjects(tagFull_ID, entities);
    }
    /// <summary>
    /// Registers the converters for the cache and PSC info types and skips read-only properties.
    /// </summary>
    public static System.Text.Json.JsonSerializerOptions GetJsonSerializerOptions()
    {
        var jsonSerializerOptions = new System.Text.Json.JsonSerializerOptions()
        {
            Converters = { new CacheDic_JsonConverter(), new StringKeyLowCaseDictionary_Full_ID_JsonConverter(), new PscCachedInfo_JsonConverter() },
            IgnoreReadOnlyProperties = true
        };

        return jsonSerializerOptions;
    }

    /// <summary>
    /// Null JSON leaves the cache unchanged. Otherwise the parsed cache replaces the host's whole
    /// entry.
    /// </summary>
    public static void SetTagsCacheJson(string hostName, string cacheJson)
    {
        if (cacheJson == null)
        {
            return;
        }

        var cache = TagsCache.ParseJsonString(hostName, cacheJson);
        SetTagsCache(hostName, cache);
    }
    /// <summary>
    /// Returns an empty string when the host has no tag cache, and throws for a null host name.
    /// </summary>
    internal static string GetTagsCacheJson(string hostName)
    {
        if (hostName == null)
        {
            throw new ArgumentNullException($"{nameof(GetTagsCacheJson)}->{nameof(hostName)}");
        }

        var vcKey = hostName.ToLowerInvariant();
        if (m_TagsCacheByVC.TryGetValue(vcKey, out var cache))
        {
            return cache.GetJsonString();
        }

        return string.Empty;
    }

    /// <summary>
    /// Returns an empty string when the host has no assignment cache, and throws for a null host
    /// name.
    /// </summary>
    internal static string GetTagAssignmentCacheJson(string hostName)
    {
        if (hostName == null)
        {
            throw new ArgumentNullException($"{nameof(GetTagAssignmentCacheJson)}->{nameof(hostName)}");
        }

        var vcKey = hostName.ToLowerInvariant();
        if (m_TagsAssignmentCache.TryGetValue(vcKey, out var cache))
        {
            return cache.GetJsonString();
        }

        return string.Empty;
    }

    /// <summary>
    /// Null JSON is ignored. Otherwise a fresh cache built from the JSON replaces the host's
    /// existing one.
    /// </summary>
    public static void SetTagAssignmentCacheJson(string hostName, string cacheJson)
    {
        if (cacheJson == null)
        {
            return;
        }

        var cache = new AssignmentCacheByObjects();
        cache.SetJsonString(cacheJson);
        SetTagAssignmentCache(hostName, cache);
    }

    public static string GetPscByVcJson()
    {
        return m_VCs_By_PSCs.GetPscByVcJson();
    }

    public static string GetPscByNameJson()
    {
        return m_VCs_By_PSCs.GetPscByNameJson();
    }

    /// <summary>
    /// Result of AddMissingTags. The counts cover only categories and tags actually created in that
    /// call.
    /// </summary>
    public class AddTagsResult
    {
        // ReSharper disable once IdentifierTypo
        // ReSharper disable once CommentTypo
        /// <summary>
        /// Categorie = category
        /// </summary>
        // ReSharper disable once IdentifierTypo
        // ReSharper disable once CommentTypo
        public int CategotiesAddedCount
        {
            get;
            set;
        }

        public int TagsAddedCount
        {
            get;
            set;
        }

        public IEnumerable<CInvSvcCategoryInfo> ActualVOCategories
        {
            get;
            set;
        }

        /// <summary>
        /// Created with the result, so callers can add to it without a null check.
        /// </summary>
        public List<TagsException> Exceptions
        {
            get;
        } = new();
    }

    /// <summary>
    /// Restores the PSC registry from the two strings produced by GetPscByVcJson and
    /// GetPscByNameJson.
    /// </summary>
    public static void SetPscJson(string pscByVc, string pscByName)
    {
        m_VCs_By_PSCs.SetJson(pscByVc, pscByName);
    }
}
