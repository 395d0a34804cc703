/*
 * Pushes business-view group memberships from the database onto a virtualization host, either as
 * tags through TagsManager or as custom attributes through CustomFieldManager. ApproveObjects
 * loads the ObjectToApprove rows for one container and creates any missing tags, categories or
 * custom fields. It then walks every row: custom attributes are set at once, while tag rows are
 * grouped by category and handed to UpdateTagsAssignment, which attaches only tags the cache does
 * not already show. Cached assignments in the managed categories that are no longer expected are
 * detached afterwards. Tag failures are gathered in a BV_ErrorMap, and LogMessage reports results
 * both to BaseLog and to the session's database log.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using Microsoft.Data.SqlClient;
using Cyleno.Visoap;
using VISoap.TagsRetriever;
using Utilities;
using DataSets;
using VISoap.PSHelper;
using System.Text;
using DBReporter.DataObjects;
using DBReporter.DataObjects.BusinessView;
using System.Linq;
using DBReporter.DBClasses;
using Cyleno.Retriever.Utils;
using DBReporter.DBCommon;
using DBCommon;
using Cyleno.ErrorHandling.Exceptions;
using VISoap.DataProvider;
using Cyleno.Retriever.Partitioning;
using Evteto.Calderex.Vim;

namespace Cyleno.Retriever.TaskThreads.AggregatePropertiesThread
{
    public class BVLayer
    {
        public const string EXPORT_BV_OBJS_MSG = "Exporting Business View objects to: ";

        #region consts, centralized

        /// <summary>
        /// Groups rows by AttributeName, which serves as the tag category; keys ignore case, so
        /// "Dept" and "DEPT" share one list, and rows keep the order they were added in.
        /// </summary>
        class TagsByCategories
        {
            readonly Dictionary<string, List<ObjectToApprove>> m_TagsByCategory = new Dictionary<string, List<ObjectToApprove>>(StringComparer.InvariantCultureIgnoreCase);

            public void AddObject(ObjectToApprove o2a)
            {
                string CategoryName = o2a.AttributeName;

                List<ObjectToApprove> objsToApprove;

                if (m_TagsByCategory.TryGetValue(CategoryName, out objsToApprove) == false)
                {
                    objsToApprove = new List<ObjectToApprove>();
                    m_TagsByCategory.Add(CategoryName, objsToApprove);
                }

                objsToApprove.Add(o2a);
            }

            public IEnumerable<KeyValuePair<string, List<ObjectToApprove>>> TagsByCategory
            {
                get
                {
                    return m_TagsByCategory;
                }
            }
        }

        #endregion

        #region vars

        private readonly TaskSession _Session;

        #endregion

        public BVLayer(TaskSession session)
        {
            _Session = session;
        }

        #region helpers

        /// <summary>
        /// Every message goes to the database log under this session's task type and ID; a severity
        /// other than the three listed skips BaseLog but is still stored there.
        /// </summary>
        protected void LogMessage(string msg, Severity severity = Severity.INFO)
        {
            switch (severity)
            {
                case Severity.ERROR: BaseLog.WriteError(msg); break;
                case Severity.WARNING: BaseLog.WriteWarn(msg); break;
                case Severity.INFO: BaseLog.WriteInfo(msg); break;
            }

            ServiceShared.DBService.AddLog(_Session.TaskType, _Session.ID, severity, msg);
        }

        protected void LogTaskException(Exception exc)
        {
            BaseLog.WriteError(exc);
        }

        /// <summary>
        /// TypeID 0 and 1 both become "Datastore"; any other ID takes the name of the VIObjectType
        /// member it casts to, and the row's MoRef string becomes the reference value.
        /// </summary>
        private ManagedObjectReference GetMoRef_FromO2a(ObjectToApprove o2a)
        {
            ManagedObjectReference mo_ref = new ManagedObjectReference();

            mo_ref.Value = o2a.MoRef;

            if ((o2a.TypeID == 1) || (o2a.TypeID == 0))
                mo_ref.type = "Datastore";
            else
                mo_ref.type = ((VIObjectType)o2a.TypeID).ToString();

            return mo_ref;
        }

        /// <summary>
        /// Builds a "type|value" key, e.g. a Datastore with value ds-7 gives "Datastore|ds-7", so
        /// rows for the same inventory object fall into one group.
        /// </summary>
        private string GetKeyByMoRef(ManagedObjectReference moRef)
        {
            return String.Concat(moRef.type, '|', moRef.Value);
        }

        /// <summary>
        /// Walks the InnerException chain from the outermost exception down, writing one line per
        /// message.
        /// </summary>
        private static string GetAllMessages(Exception exc)
        {
            StringBuilder sb = new StringBuilder();

            for (Exception current = exc; current != null; current = current.InnerException)
                sb.AppendLine(current.Message);

            return sb.ToString();
        }

        #endregion

        #region ApproveObjects

        /// <summary>
        /// Runs once per container; objTree is used only to turn object IDs into readable paths for
        /// log lines.
        /// </summary>
        public void ApproveObjects(List<PartitionVIObject> objTree, ITaskContainer cont, bool useTags)
        {
            // The passed useTags value is replaced: tags are used only when custom attributes are
            // not enabled in the scheduling settings.
            useTags = !SchedulingSettings.UseCustomAttributes;

            BaseLog.WriteInfo("Exporting Business View groups for: {0}, useTags: {1}", cont.Host, useTags);

            // False only when tags are in use but disabled for this host; rows are then still
            // walked, but nothing is created, set or attached.
            bool I_NEED_ADDONS = true;

            if (useTags)
                if (TagsLayer.IsTagsDisabledForHost(cont.Host))
                {
                    BaseLog.WriteInfo("Tags approving for host: {0} is disabled.", cont.Host);

                    I_NEED_ADDONS = false;
                }

            ManagedObjectReference mo_ref = new ManagedObjectReference();

            var DBPR = new DBProviderIncomingRequests();

            DBPR.Initialize(SchedulingSettings.ConnectionString);

            BaseLog.WriteInfo("Getting Business View objects for export...");

            List<ObjectToApprove> DbObjList = DBPR.GetObjectsToSetAttributes(cont, false);

            if (DbObjList == null)
                BaseLog.WriteInfo("GetObjectsToSetAttributes result is null.");
            else
                LogMessage(EXPORT_BV_OBJS_MSG + cont.Host);

            // Counts custom attributes actually set; it is reported only on the custom-attribute
            // path.
            int i = 0;

            TagsManager.AddTagsResult AddTagsRes = null;

            int num_TagsUpdated = 0;

            BaseLog.WriteInfo("{0} objects to export collected.", DbObjList == null ? 0 : DbObjList.Count);

            // Set by any row that fails with the VI permission-denied SOAP message, so the advice
            // is logged once after the loop rather than once per row.
            bool vIPermissionDeniedException_encountered = false;

            if ((cont != null) && (DbObjList != null) && (DbObjList.Count != 0))
            {
                var errorMap = new BV_ErrorMap(cont.Host);
                var mgr = new CustomFieldManager();
                var tagMgr = new TagsManager(LogMessage);

                try
                {
                    mgr.CloseConnection();

                    var missingTags = new List<string>();

                    var netSecPolicy = NetSecPolicyProvider.ConfigureNetSecPolicy();

                    // True only when tags are in use and CheckInfrastructure succeeds; from here
                    // on it picks the tag path over the custom-attribute path.
                    bool settings_are_ok = false;

                    if (useTags)
                    {
                        tagMgr.OpenConnection(cont, netSecPolicy);

                        settings_are_ok = tagMgr.CheckInfrastructure();
                    }

                    // If tags are not wanted or their infrastructure check fails, the run falls
                    // back to custom fields on the host.
                    if (!settings_are_ok)
                        InitFieldManager(mgr, cont, netSecPolicy);
                    else
                    {
                        var result = new StringBuilder();

                        result.AppendLine("Issue with EvteTo caldeRex infrastructure. See logs for details.");

                        // Cache problems become a warning naming every inner message, but the tag
                        // path still goes ahead.
                        bool cache_is_ok = false;

                        try
                        {
                            tagMgr.Log_PSC_Info();
                            tagMgr.Register_VC_PSC();
                            tagMgr.CheckCache();
                            cache_is_ok = true;
                        }
                        catch (AggregateException aggExc)
                        {
                            BaseLog.WriteError(aggExc);

                            foreach (Exception exc in aggExc.InnerExceptions)
                                result.AppendLine(GetAllMessages(exc));
                        }
                        catch (Exception exc)
                        {
                            BaseLog.WriteError(exc);

                            result.AppendLine(GetAllMessages(exc));

                            // These exception types mean the database or the task itself failed,
                            // so they must not be swallowed as caldeRex problems.
                            if (exc is SqlException || exc is ThreadAbortException || exc is OperationCanceledException)
                                throw;
                        }

                        if (!cache_is_ok)
                            LogMessage(result.ToString(), Severity.WARNING);
                    }

                    // Missing tags and categories, or missing custom fields, are created before
                    // the per-object loop; tag creation errors go into errorMap and also raise a
                    // warning.
                    if (I_NEED_ADDONS)
                        if (settings_are_ok)
                        {
                            AddTagsRes = tagMgr.AddMissingTags(cont.Host, DbObjList);
                            errorMap.AddExceptions(AddTagsRes.Exceptions);

                            if (AddTagsRes.Exceptions.Count > 0)
                                LogMessage("Failed to assign caldeRex Tags. See logs for more details.", Severity.WARNING);
                        }
                        else
                            AddMissingAttributes(cont.Host, DbObjList, mgr);

                    var tags_by_categories = new TagsByCategories();

                    BaseLog.WriteInfo("Updating objects and groups association list for: {0}", cont.Host);

                    foreach (ObjectToApprove o2a in DbObjList)
                    {
                        try
                        {
                            // Datastore rows (TypeID 0 or 1) with CAStorage off, and TypeID 15
                            // rows with CACluster off, are skipped only on the custom-attribute
                            // path; on the tag path they go on to be processed.
                            if ( ((!SchedulingSettings.CAStorage) && ((o2a.TypeID == 0) || (o2a.TypeID == 1))) ||
                                 ((!SchedulingSettings.CACluster) && (o2a.TypeID == 15)) )
                                if (!settings_are_ok)
                                {
                                    var Obj = PartitionViObjectHelper.FindPartitionVIObjectByIdInTree(objTree, o2a.ObjectId);

                                    BaseLog.WriteInfo("Approval skipped for type:{1}, object:{0}", Obj.VIPathStringWithObjectName, o2a.TypeID);

                                    continue;
                                }

                            // Only these two statuses are handled; any other throws, is caught
                            // below and is reported as a failed approval for that object.
                            switch (o2a.RequestStatus)
                            {
                                case RequestStatusEnum.WaitOnSet:
                                case RequestStatusEnum.NoAdditionalAttributes:
                                    mo_ref = GetMoRef_FromO2a(o2a);

                                    // On the tag path the row is only collected for the
                                    // per-category pass; on the attribute path the value is
                                    // written now and counted.
                                    if (I_NEED_ADDONS)
                                        if (settings_are_ok)
                                            tags_by_categories.AddObject(o2a);
                                        else
                                        {
                                            mgr.SetCustomFieldValueTo(mo_ref, o2a.AttributeName, o2a.AttributeValue);

                                            i++;
                                        }

                                    break;
                                default:
                                    throw new Exception("Unhandled Request Status!");
                            }
                        }
                        catch (Exception innerExc)
                        {
                            // Database, abort and cancellation errors end the whole run; any other
                            // error fails only this row, and the loop goes on to the next.
                            if (innerExc is SqlException || innerExc is ThreadAbortException || innerExc is OperationCanceledException)
                                throw;

                            if (VISoapErrorHandling.GetVISoapExceptionMessage(innerExc) == VIPermissionDeniedException.SOAP_EXC_STR)
                                vIPermissionDeniedException_encountered = true;

                            var obj = PartitionViObjectHelper.FindPartitionVIObjectByIdInTree(objTree, o2a.ObjectId);

                            if (obj != null)
                            {
                                // Maps TypeID to a word for the warning: 3 is a virtual machine, 2
                                // a host, 0 or 1 storage, and anything else "object".
                                var objType = o2a.TypeID == 3 ? "virtual machine" : o2a.TypeID == 2 ? "host" : (o2a.TypeID == 1 || o2a.TypeID == 0) ? "storage" : "object";
                                LogMessage($"Approval for {objType} {obj.VIPathStringWithObjectName} has failed", Severity.WARNING);
                            }
                            else
                            {
                                LogMessage($"Can't get object (id = {o2a.ObjectId})", Severity.WARNING);
                            }
                        }
                    }

                    // Snapshots the cached assignments in the categories AddMissingTags reported;
                    // it stays empty when AddTagsRes is null, so nothing is detached on the
                    // attribute path or when add-ons are off.
                    var assignmentsBefore = new List<VmwTagAssignment>();

                    if (AddTagsRes != null)
                        foreach (var assignment in TagsManager.GetAssignedTagsFromCache(cont.Host))
                            if (AddTagsRes.ActualVOCategories.Any(item => string.Equals(item.Name, assignment.TagCategory, StringComparison.InvariantCultureIgnoreCase)))
                                assignmentsBefore.Add(assignment);

                    var assignmentsAfter = new List<VmwTagAssignment>();

                    // Each category runs on its own, so an AggregateException in one category does
                    // not stop the others.
                    foreach (var kvp in tags_by_categories.TagsByCategory)
                    {
                        try
                        {
                            var updateTagsAssignmentResult = UpdateTagsAssignment(cont.Host, missingTags, tagMgr, kvp);

                            num_TagsUpdated += updateTagsAssignmentResult.numTagsUpdated;
                            assignmentsAfter.AddRange(updateTagsAssignmentResult.allAssignments);
                        }
                        catch (AggregateException aggExc)
                        {
                            if (aggExc.InnerExceptions != null)
                                ProcessExceptions(cont.Host, errorMap, aggExc.InnerExceptions);

                            // The expected assignments for this category are unknown, so none of its
                            // existing assignments are treated as stale.
                            assignmentsBefore.RemoveAll(a => string.Equals(a.TagCategory, kvp.Key, StringComparison.InvariantCultureIgnoreCase));
                        }
                    }

                    // Detaches assignments that were cached before but are not expected now,
                    // matched by tag ID and case-insensitive moref type and value. Example: before
                    // {A on vm-1, B on vm-2} and expected {A on vm-1} detaches only B from vm-2.
                    var removeTagsRes = tagMgr.DetachTags(assignmentsBefore.Except(assignmentsAfter, new BVLayerAssignmentComparer()));
                    // Detached assignments count as updates in the summary, and detach errors go
                    // into the same error map.
                    num_TagsUpdated += removeTagsRes.Item1;
                    ProcessExceptions(cont.Host, errorMap, removeTagsRes.Item2);

                    BaseLog.WriteInfo("Updating associations complete for {0}.", cont.Host);

                    LogMissingTags(missingTags);

                    // The error map is always written to BaseLog when it has entries; the XML file
                    // is saved only when DebugBVTags is set.
                    if (!errorMap.IsEmpty)
                    {
                        errorMap.DoLog();

                        if (ReporterRegistrySettings.DebugBVTags)
                            errorMap.Save();

                        LogMessage("Not all caldeRex Tags have been assigned. See logs for more details.", Severity.WARNING);
                    }
                    else
                        BaseLog.WriteInfo("errorMap is empty.");
                }
                catch (VIPermissionDeniedException)
                {
                    LogMessage("You need to add Global.ManageCustomFields permission to create custom attributes.", Severity.WARNING);
                }
                catch (FaultException exc)
                {
                    LogMessage(exc.Message, Severity.WARNING);

                    if (VISoapErrorHandling.GetVISoapExceptionMessage(exc) == VIPermissionDeniedException.SOAP_EXC_STR)
                    {
                        LogMessage("You need to add Global.ManageCustomFields permission to update custom attributes.");
                    }

                    LogTaskException(exc);
                }
                finally
                {
                    // Both managers are closed and released whether the block succeeded or failed.
                    mgr.CloseConnection();

                    tagMgr.Dispose();
                }
            }

            if (vIPermissionDeniedException_encountered)
                LogMessage("You need to add Global.ManageCustomFields permission to update custom attributes.", Severity.WARNING);

            // Reports tag counts on the tag path, including tags and categories added when
            // AddMissingTags ran, and otherwise the custom-attribute count.
            if (useTags)
            {
                StringBuilder result = new StringBuilder();

                if (AddTagsRes != null)
                {
                    result.AppendLine($"{AddTagsRes.TagsAddedCount} caldeRex Tags have been added.");
                    result.AppendLine($"{AddTagsRes.CategotiesAddedCount} caldeRex Categories have been added.");
                }

                result.AppendLine($"{num_TagsUpdated} caldeRex Tags have been updated.");

                LogMessage(result.ToString());
            }
            else
                LogMessage($"{i} custom attributes have been updated.");
        }

        /// <summary>
        /// Stamps each error with context before storing it; a DetachTagsException is unpacked into
        /// its per-tag errors, each given the category tag name, and exception types not listed
        /// here are dropped.
        /// </summary>
        private static void ProcessExceptions(string currentContainerName, BV_ErrorMap errorMap, IEnumerable<Exception> exceptions)
        {
            foreach (Exception exc in exceptions)
            {
                if (exc is DetachTagsException) {
                    var exc2 = exc as DetachTagsException;
                    foreach (var tEx in exc2.TagsExceptions) {
                        tEx.S_Category_Tag_Name = exc2.CategoryTagName;
                        errorMap.AddException(tEx);
                    }
                }
                else if (exc is TagsException tagsException)
                {
                    tagsException.Container = currentContainerName;
                    tagsException.CollectingMethod = ReporterRegistrySettings.TagsCollectingMethod;
                    tagsException.CollectingMethod65 = ReporterRegistrySettings.TagsCollectingMethod65;

                    errorMap.AddException(tagsException);
                }
                else if (exc is TagsLayer.AssignTagException)
                {
                    // An AssignTagException is wrapped in a TagsException so the error map, which
                    // holds only TagsException values, can take it.
                    var convertedException = new TagsException(exc.Message, exc as TagsLayer.AssignTagException);
                    convertedException.Container = currentContainerName;
                    convertedException.CollectingMethod = ReporterRegistrySettings.TagsCollectingMethod;
                    convertedException.CollectingMethod65 = ReporterRegistrySettings.TagsCollectingMethod65;

                    errorMap.AddException(convertedException);
                }
            }
        }

        /// <summary>
        /// Carries the per-tag errors raised while detaching, along with the category tag name they
        /// belong to.
        /// </summary>
        public class DetachTagsException : Exception
        {
            public List<TagsException> TagsExceptions { get; private set; }
            public string CategoryTagName { get; private set; }

            public DetachTagsException(List<TagsException> tags_exceptions, string category_tag_name) {
                TagsExceptions = tags_exceptions;
                CategoryTagName = category_tag_name;
            }
        }

        /// <summary>
        /// Opens a connection with the container's host credentials and then initializes the field
        /// manager; Init runs even when the container is null and no connection was opened.
        /// </summary>
        private static void InitFieldManager(CustomFieldManager fieldManager, ITaskContainer currentContainer, MelneRio.NetSec.INetSecPolicy netSecPolicy)
        {
            // The cast runs before the null check, so a container that is not a EvteToContainer
            // throws InvalidCastException here.
            EvteToContainer currnetEvteToContainer = (EvteToContainer)currentContainer;

            if (currentContainer != null)
                fieldManager.OpenConnection(currnetEvteToContainer.HostCreds, netSecPolicy);
            
            fieldManager.Init();
        }

        /// <summary>
        /// Creates a custom field for each attribute name the host does not yet know, using only
        /// rows whose ContainerName matches containerName ignoring case; a null manager or empty
        /// list does nothing.
        /// </summary>
        private void AddMissingAttributes(string containerName, List<ObjectToApprove> objects, CustomFieldManager fieldManager)
        {
            if (fieldManager != null)
            {
                if ((objects != null) && (objects.Count != 0))
                {
                    var filteredObjects = objects.FindAll(currentObj => string.Compare(currentObj.ContainerName, containerName, StringComparison.OrdinalIgnoreCase) == 0);

                    int key = -1;

                    if (filteredObjects.Count != 0)
                        foreach (ObjectToApprove o2a in filteredObjects)
                            if (!fieldManager.TryGetCustomFieldKeyByName(o2a.AttributeName, out key))
                                fieldManager.AddCustomField(o2a.AttributeName);
                }
            }
        }

        /// <summary>
        /// Two assignments are equal when tag IDs match and the moref type and value match ignoring
        /// case.
        /// </summary>
        private class BVLayerAssignmentComparer : IEqualityComparer<VmwTagAssignment>
        {
            public bool Equals(VmwTagAssignment x, VmwTagAssignment y)
            {
                return x.TagID == y.TagID && string.Equals(x.MoRef.type, y.MoRef.type, StringComparison.InvariantCultureIgnoreCase) && string.Equals(x.MoRef.Value, y.MoRef.Value, StringComparison.InvariantCultureIgnoreCase);
            }

            public int GetHashCode(VmwTagAssignment obj)
            {
                return (obj.TagID.StrFull_ID + obj.MoRef.type + obj.MoRef.Value).GetHashCode();
            }
        }

        /// <summary>
        /// Handles one category: groups its rows by inventory object, resolves each
        /// "category\value" path to a cached tag ID, queues tags that the object lacks, then makes
        /// one assign call per tag. It returns the number queued and every expected assignment,
        /// whether new or already present.
        /// </summary>
        private (int numTagsUpdated, IEnumerable<VmwTagAssignment> allAssignments) UpdateTagsAssignment(string containerName, List<string> missingTags, TagsManager tagsManager, KeyValuePair<string, List<ObjectToApprove>> tags_by_cat)
        {
            int numTagsUpdated = 0;
            var allAssignments = new List<VmwTagAssignment>();

            string category = tags_by_cat.Key;
            var objs = tags_by_cat.Value;

            // Rows for one object are merged under its "type|value" key, ignoring case.
            var objectsByID = new Dictionary<string, List<ObjectToApprove>>(StringComparer.CurrentCultureIgnoreCase);
            
            foreach (ObjectToApprove o2a in objs) {
                var mo_ref = GetMoRef_FromO2a(o2a);
                var keyByMoref = GetKeyByMoRef(mo_ref);

                List<ObjectToApprove> o2a_list;

                if (!objectsByID.TryGetValue(keyByMoref, out o2a_list)) {
                    o2a_list = new List<ObjectToApprove>();
                    objectsByID.Add(keyByMoref, o2a_list);
                }

                o2a_list.Add(o2a);
            }

            var assignmentsToAttach = new Dictionary<Full_ID, (string tag_path, List<(string moref, string type)>)>();

            foreach (var kvp in objectsByID) {
                // The first row stands in for the group's moref, since every row in a group has
                // the same key.
                var first_o2a = kvp.Value.First();

                var mo_ref = GetMoRef_FromO2a(first_o2a);

                var assignedTags = TagsManager.GetAssignedTagsFromCache(containerName, mo_ref, category);

                foreach (ObjectToApprove o2a in kvp.Value) {
                    // The tag path is "AttributeName\AttributeValue"; a tag that is not in the
                    // cache is added to missingTags once and is neither assigned nor counted.
                    var categoryTagFullName = o2a.AttributeName + "\\" + o2a.AttributeValue;

                    if (TagsManager.CacheContains(containerName, categoryTagFullName)) {
                        var fullID = TagsManager.GetTagFull_ID_FromCache(containerName, categoryTagFullName);

                        // Assignments the object already has are listed too, so the detach step in
                        // ApproveObjects does not treat them as stale.
                        allAssignments.Add(new VmwTagAssignment(fullID, category, mo_ref.type, mo_ref.Value, null));

                        if (!assignedTags.Contains(fullID)) {
                            if (!assignmentsToAttach.ContainsKey(fullID))
                                assignmentsToAttach.Add(fullID, (categoryTagFullName, new List<(string moref, string type)>()));

                            assignmentsToAttach[fullID].Item2.Add( (mo_ref.Value, mo_ref.type) );
                            // Example: vm-1 and vm-2 both want Dept\HR and neither has it, so one
                            // entry holds both objects, one assign call follows, and
                            // numTagsUpdated becomes 2.
                            numTagsUpdated++;
                        }
                    }
                    else {
                        if (!missingTags.Contains(categoryTagFullName))
                            missingTags.Add(categoryTagFullName);
                    }
                }
            }

            foreach (var tag_id in assignmentsToAttach.Keys) {
                var tagInfo = assignmentsToAttach[tag_id];

                BaseLog.WriteInfo($"Try to assign tag: {tagInfo.tag_path} to {tagInfo.Item2.Count} objects...");

                var assignResult = tagsManager.AssignTagToMultipleObjects(tag_id, tagInfo.Item2);

                BaseLog.WriteInfo(assignResult);
            }
            
            return (numTagsUpdated, allAssignments);
        }

        /// <summary>
        /// Writes nothing when the list is empty; otherwise one message lists each tag path on its
        /// own line.
        /// </summary>
        private void LogMissingTags(List<string> missingTags)
        {
            if (missingTags.Count > 0)
            {
                StringBuilder sb = new StringBuilder();

                sb.AppendLine("Please create the following tags manually:");

                foreach (string tagName in missingTags)
                    sb.AppendLine(tagName);

                LogMessage(sb.ToString());
            }
        }

        #endregion
    }
}
