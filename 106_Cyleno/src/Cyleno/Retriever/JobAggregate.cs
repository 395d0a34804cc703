/*
 * Runs the aggregation stage of a reporting session. It refreshes the legacy reporting schemes and
 * writes the collected aggregate properties through the database writer. It then pushes Business
 * View attributes to the single container of each eligible enumerating task and syncs those
 * properties back into the reporter database. Afterwards it refreshes the report cache, optionally
 * clears backup server tasks, and schedules a delayed constraint check that Run does not wait for.
 * User-visible steps go through LogMessage, which adds a session log row and escalates the session
 * status. Per-container problems therefore leave the session in Warning rather than Failed.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using DBPrivate;
using Microsoft.Data.SqlClient;
using Utilities;
using Cyleno.Retriever.HyperV.SCVMM;
using Cyleno.Retriever.Partitioning;
using Cyleno.Retriever.TaskThreads.AggregatePropertiesThread;
using Cyleno.Retriever.TaskThreads.EnumeratingThread;
using Cyleno.Retriever.Utils;



namespace Cyleno.Retriever
{
    /// <summary>
    /// Created for one task session. All four collaborators are null-checked in the constructor, so
    /// the methods use them without further guards.
    /// </summary>
    class JobAggregate
    {
        #region Fields

        private readonly ETDatabase _database;
        private readonly ETProgress _progress;
        private readonly DBCommon.TaskSession _session;
        private readonly DBCommon.Task _task;
        /// <summary>
        /// Prefix shared by the per-host failure message and the whole-run Business View failure
        /// message.
        /// </summary>
        private const string BusinessViewErrorMessage = "An error occurred during BusinessView processing";

        #endregion


        #region Constructors

        public JobAggregate(ETProgress progress, DBCommon.Task task, ETDatabase database, DBCommon.TaskSession session)
        {
            _task = task ?? throw new ArgumentNullException(nameof(task));
            _session = session ?? throw new ArgumentNullException(nameof(session));
            _progress = progress ?? throw new ArgumentNullException(nameof(progress));
            _database = database ?? throw new ArgumentNullException(nameof(database));
        }

        #endregion


        #region Properties

        private static Serilog.ILogger Log => Cyleno.StructuredLogging.LogProvider.GetLogger();

        #endregion


        #region Methods

        /// <summary>
        /// The steps run in a fixed order. SyncronizeBusinessviewProperties uses the writer session
        /// ID only after InitDBWriter has run in this sequence. Any exception that escapes a step
        /// is logged and recorded as an Error, which marks the session Failed from Success or
        /// Warning. It is then rethrown, so the later steps (cache, EM cleanup, constraint check)
        /// do not run.
        /// </summary>
        public void Run()
        {
            try
            {
                LogMessage("Synchronizing reporting schemes.");
                DBReporter.DBClasses.DBReporting.UpdateDataForLegacyDbScheme(DateTime.UtcNow, false);

                LogMessage("Synchronizing Business View objects");
                _database.InitDBWriter();
                // With the BVOnly registry setting on, the property fill and the aggregate write
                // are skipped and only Business View processing follows.
                if (!ReporterRegistrySettings.BVOnly)
                {
                    _database.FillLatestObjectProperties();
                    _database.DoWriteAggregateProperties();
                }

                // Every known task is passed, not only the current one; MainBusinessViewData does
                // the filtering.
                var tasks = ServiceShared.DBService.GetAllTasks();

                MainBusinessViewData(tasks);

                BaseLog.WriteInfo("ExecuteBusinessView updating reporter database");
                ETDatabase.SyncronizeBusinessviewProperties(_database.DBWriterSessionID);
                BaseLog.WriteInfo("ExecuteBusinessView complete");
                LogMessage("Business View object synchronization has been completed");

                UpdateCache();

                ClearBackupServerTasksUnderEm();

                CheckUntrustedConstraintsAsync();
            }
            catch (Exception ex)
            {
                BaseLog.WriteError(ex);
                LogMessage("Failed to save the collected object properties." + ex.Message, DBCommon.Severity.Error);
                throw;
            }
        }

        /// <summary>
        /// Status only moves upward. A Warning turns Success into Warning. An Error turns Success
        /// or Warning into Failed. Any other status, for example Failed, stays as it is. For
        /// example, a Warning while the status is already Warning changes nothing. The message is
        /// then written both to the task log and, with the task type and session ID, to the
        /// database log.
        /// </summary>
        private void LogMessage(string msg, DBCommon.Severity severity = DBCommon.Severity.Info)
        {
            if (severity == DBCommon.Severity.Warning && _progress.SessionStatus == DBCommon.SessionStatus.Success)
            {
                _progress.SetSessionStatus(DBCommon.SessionStatus.Warning);
            }

            if (severity == DBCommon.Severity.Error)
            {
                if (_progress.SessionStatus == DBCommon.SessionStatus.Success ||
                    _progress.SessionStatus == DBCommon.SessionStatus.Warning)
                {
                    _progress.SetSessionStatus(DBCommon.SessionStatus.Failed);
                }
            }

            ReporterLog.LogTaskMessage(_task, msg);
            // write to db here
            ServiceShared.DBService.AddLog(_task.TaskType, _session.ID, severity, msg);
        }

        /// <summary>
        /// The check runs on a continuation 5 seconds later, and this method returns immediately,
        /// so Run can finish before the check starts.
        /// </summary>
        private static void CheckUntrustedConstraintsAsync()
        {
            var delay = TimeSpan.FromSeconds(5);
            BaseLog.WriteInfo("Initializing task for checking untrusted constraints with delay: {0} seconds...", delay.TotalSeconds);

            _ = Task.Delay(delay).ContinueWith(_ =>
            {
                BaseLog.WriteInfo("Checking untrusted constraints...");

                try
                {
                    ServiceShared.DBService.CheckUntrustedConstraints();

                    BaseLog.WriteInfo("Checked.");
                }
                catch (Exception ex)
                {
                    BaseLog.WriteError(ex);

                    // Only SQL, thread-abort and cancellation errors are rethrown; anything else
                    // is logged and swallowed. The same filter recurs throughout this class.
                    if (ex is SqlException or ThreadAbortException or OperationCanceledException)
                    {
                        throw;
                    }
                }
            });

            BaseLog.WriteInfo("Initialized.");
        }

        /// <summary>
        /// Controlled by a registry flag; when it is off, the method only logs and returns.
        /// Non-SQL, non-abort, non-cancellation errors are logged only, so Run still goes on to
        /// schedule the constraint check.
        /// </summary>
        private static void ClearBackupServerTasksUnderEm()
        {
            try
            {
                if (!ReporterRegistrySettings.ClearBackupServerTasksUnderEM)
                {
                    BaseLog.WriteInfo("Clear backup server tasks under EM disabled.");
                    return;
                }

                BaseLog.WriteInfo("Clear backup server tasks under EM...");

                DBProvider.Common.ClearBackupServerTasksUnderEM();

                BaseLog.WriteInfo("Clear backup server tasks under EM complete.");
            }
            catch(Exception ex)
            {
                BaseLog.WriteError(ex);

                if (ex is SqlException or ThreadAbortException or OperationCanceledException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Advances task progress first, then refreshes the cache for this progress session ID.
        /// </summary>
        public void UpdateCache()
        {
            _progress.IncrementTaskProgress("Updating SSRS cache");
            DBProvider.SSRS.UpdateSSRSCache(_progress.SessionId);
        }

        #region Methods: Business View

        /// <summary>
        /// Exports Business View attributes only for enumerating EvteTo or Hyper-V tasks with
        /// exactly one container, where that container is a vCenter or a Hyper-V Server root. Other
        /// tasks are skipped silently.
        /// </summary>
        private void MainBusinessViewData(List<DBCommon.Task> tasks)
        {
            var settings = DBProvider.Common.GetServerSettingsBV();
            // The DebugBVTags setting overrides the loaded server settings for this run only,
            // forcing tag use on and read-only mode off.
            if (ReporterRegistrySettings.DebugBVTags)
            {
                settings.ReadOnlyMode = false;
                settings.UseTags = true;
            }

            try
            {
                // All Business View work is skipped when the session is already marked Failed.
                if (_progress.SessionStatus != DBCommon.SessionStatus.Failed)
                {
                    BaseLog.WriteInfo("Retrieving Business View objects tree...");

                    var policyProvider = new DBReporter.DBClasses.DBProviderPolicy();
                    policyProvider.Initialize(SchedulingSettings.ConnectionString);
                    // The object tree is loaded once and shared by every container processed
                    // below.
                    var objectTree = policyProvider.GetPartitionVIObjectTree();

                    BaseLog.WriteInfo("Business View objects tree retrieved.");

                    var pscCache = DBReporter.DBClasses.DBProviderTagsCache.LoadTagsPscCache();

                    TagsManager.SetPscJson(pscCache.PscByVc, pscCache.PscByName);

                    // The first loop filters tasks and preloads the per-host tag caches into
                    // TagsManager. The second loop exports, so every cache is in place before any
                    // export starts.
                    var containers = new List<DBCommon.ITaskContainer>();
                    foreach (var task in tasks)
                    {
                        if (task is not DBCommon.EnumeratingTask)
                        {
                            continue;
                        }

                        if (task.TaskType != MelneRio.Enums.ReporterTaskType.EvteTo
                            && task.TaskType != MelneRio.Enums.ReporterTaskType.HyperV)
                        {
                            continue;
                        }

                        var enumeratingTask = task as DBCommon.EnumeratingTask;
                        // Tasks with zero containers or with several containers are skipped.
                        if (enumeratingTask.Containers.Count != 1)
                        {
                            continue;
                        }

                        var container = enumeratingTask.Containers[0];
                        if (container is DBCommon.EvteToContainer evteTo && !evteTo.IsVirtualCenter)
                        {
                            BaseLog.WriteInfo("Exporting Business View groups for ESX(i) hosts is not available.");
                            continue;
                        }

                        if (container is DBCommon.HyperVContainer hyperV && hyperV.RootType != HyperVRootType.SCVMMServer)
                        {
                            BaseLog.WriteInfo("Exporting Business View groups for Hyper-V hosts and Failover Clusters is not available.");
                            continue;
                        }

                        containers.Add(container);

                        var tagsJson = DBReporter.DBClasses.DBProviderTagsCache.LoadTagsCache(container.Host);
                        // Empty or whitespace JSON is not passed on, so TagsManager keeps whatever
                        // it already holds for that host.
                        if (!string.IsNullOrWhiteSpace(tagsJson))
                        {
                            TagsManager.SetTagsCacheJson(container.Host, tagsJson);
                        }

                        var assignmentsJson = DBReporter.DBClasses.DBProviderTagsCache.LoadTagAssignmentCache(container.Host);
                        if (!string.IsNullOrWhiteSpace(assignmentsJson))
                        {
                            TagsManager.SetTagAssignmentCacheJson(container.Host, assignmentsJson);
                        }
                    }

                    // Each container's failure becomes a Warning, and the loop moves on to the
                    // next container. SQL, thread-abort and cancellation errors leave the loop
                    // instead and pass through the outer catch, which logs one more Warning and
                    // rethrows.
                    foreach (var container in containers)
                    {
                        try
                        {
                            // Containers of any type other than these two pass the first loop's
                            // filters unchanged and reach the else branch.
                            if (container is DBCommon.HyperVContainer hyperV && hyperV.RootType == HyperVRootType.SCVMMServer)
                            {
                                ApproveObjectsHyperV(objectTree, hyperV);
                            }
                            else if (container is DBCommon.EvteToContainer evteTo && evteTo.IsVirtualCenter)
                            {
                                var temp = new BVLayer(_session);
                                temp.ApproveObjects(objectTree, container, settings.UseTags);

                                // After each vCenter export, the thread blocks for the configured
                                // interval; a zero interval disables the wait. For example, a
                                // 30-second interval with three vCenter containers adds 90
                                // seconds.
                                var tagsProcessInterval = ReporterRegistrySettings.TagsProcessInterval;
                                BaseLog.WriteInfo("TagsProcessIntervalSec: " + tagsProcessInterval.TotalSeconds);
                                if (TimeSpan.Zero != tagsProcessInterval)
                                {
                                    Task.Delay(tagsProcessInterval).Wait();
                                    BaseLog.WriteInfo("Delay completed.");
                                }
                            }
                            else
                            {
                                BaseLog.WriteError("Invalid container type.");
                            }
                        }
                        catch (Exception ex)
                        {
                            if (ex is SqlException or ThreadAbortException or OperationCanceledException)
                            {
                                throw;
                            }

                            BaseLog.WriteError(ex);

                            var errMsg = BusinessViewErrorMessage + " for host: " + container.Host + Environment.NewLine + ex.Message;
                            LogMessage(errMsg, DBCommon.Severity.Warning);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage(BusinessViewErrorMessage + Environment.NewLine + ex.Message,
                           DBCommon.Severity.Warning);
                BaseLog.WriteError(ex);

                if (ex is SqlException or ThreadAbortException or OperationCanceledException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Loads the pending attribute requests for the container and creates any missing custom
        /// properties on the host. It then writes each object's value. approvedObjects counts
        /// requests that finished without an exception, including ones skipped for their type or
        /// for an empty MoRef. The closing summary is Info only when that count equals the number
        /// of requests.
        /// </summary>
        private void ApproveObjectsHyperV(List<DBReporter.DataObjects.PartitionVIObject> objTree,
            DBCommon.HyperVContainer hyperVContainer)
        {
            var provider = new DBReporter.DBClasses.DBProviderIncomingRequests();
            provider.Initialize(SchedulingSettings.ConnectionString);

            BaseLog.WriteInfo("Getting Business View objects for export...");

            var objects =
                provider.GetObjectsToSetAttributes(hyperVContainer, true);

            LogMessage("Exporting Business View objects to: " + hyperVContainer.Host);

            var approvedObjects = 0;
            BaseLog.WriteInfo("Exporting Business View objects to: " + hyperVContainer.Host);
            // When there are no requests, nothing is sent to the host, and the summary reports 0
            // at Info level because 0 equals the list count.
            if (hyperVContainer != null && objects != null && objects.Count > 0)
            {
                try
                {
                    var credentials = new Credentials(hyperVContainer.User, hyperVContainer.Password);
                    var fieldManager = new CustomPropertyManager(hyperVContainer.Host, hyperVContainer.Port, credentials);
                    // The manager must be initialised before the existence checks and writes that
                    // follow.
                    fieldManager.Init();

                    // Properties are created before any value is written, so that
                    // SetCustomProperty can target them.
                    AddMissingAttributesHyperV(hyperVContainer.Host, objects, fieldManager);

                    foreach (var currentObj in objects)
                    {
                        try
                        {
                            var currentObject =
                                DBReporter.DataObjects.PartitionViObjectHelper.FindPartitionVIObjectByIdInTree(objTree,
                                    currentObj.ObjectId);

                            // Hosts are always skipped, and clusters are skipped unless CACluster
                            // is set. Skipped objects still count toward approvedObjects.
                            if (currentObject.AdvancedTypeID == DataSets.VIObjectType.HostSystem ||
                                (!SchedulingSettings.CACluster && currentObject.AdvancedTypeID == DataSets.VIObjectType.ClusterComputeResource))
                            {
                                BaseLog.WriteInfo("Approval skipped for type:{1}, object:{0}", currentObject.VIPathStringWithObjectName,
                                    currentObj.TypeID);
                            }
                            else if (string.IsNullOrEmpty(currentObj.MoRef))
                            {
                                BaseLog.WriteInfo("Approval skipped for type:{1}, object:{0}. SCVMMID is null", currentObject.VIPathStringWithObjectName, currentObj.TypeID);
                                LogMessage($"Approval for {currentObject.ObjectName} {currentObject.VIPathStringWithObjectName} has failed. SCVMMId is empty",DBCommon.Severity.Warning);
                            }
                            else
                            {
                                // Only APPROVING and APPROVED_FOR_WRITE lead to a write. Any other
                                // status throws; the per-object catch turns that into a Warning,
                                // and the object is not counted.
                                switch (currentObj.RequestStatus)
                                {
                                    case DBReporter.DBCommon.RequestStatusEnum.APPROVING:
                                    case DBReporter.DBCommon.RequestStatusEnum.APPROVED_FOR_WRITE:
                                        string targetObject = currentObj.MoRef;
                                        // Clusters are addressed by object name, while every other
                                        // type is addressed by its MoRef.
                                        if (currentObject.AdvancedTypeID == DataSets.VIObjectType.ClusterComputeResource)
                                        {
                                            targetObject = currentObject.ObjectName;
                                        }

                                        fieldManager.SetCustomProperty((DataSets.VIObjectType)currentObj.TypeID, targetObject,
                                            currentObj.AttributeName, currentObj.AttributeValue);
                                        break;
                                    default:
                                        throw new Exception("Unhandled Request Status!");
                                }
                            }

                            approvedObjects += 1;
                        }
                        catch (Exception ex)
                        {
                            if (ex is SqlException or ThreadAbortException or OperationCanceledException)
                            {
                                throw;
                            }

                            // The lookup is repeated because the try block's variable is out of
                            // scope here. A null result is reported by ID instead.
                            var currentObject =
                                DBReporter.DataObjects.PartitionViObjectHelper.FindPartitionVIObjectByIdInTree(objTree, currentObj.ObjectId);
                            BaseLog.WriteError(ex);

                            if (currentObject != null)
                            {
                                // Picks a readable label from TypeID: virtual machine, host,
                                // storage (Storage or StoragePod), otherwise "object".
                                var type = currentObj.TypeID == (int)DataSets.VIObjectType.VirtualMachine ? "virtual machine" :
                                                 currentObj.TypeID == (int)DataSets.VIObjectType.HostSystem ? "host" :
                                                 (currentObj.TypeID == (int)DataSets.VIObjectType.Storage || currentObj.TypeID == (int)DataSets.VIObjectType.StoragePod) ?
                                                     "storage" : "object";

                                LogMessage($"Approval for {type} {currentObject.VIPathStringWithObjectName} has failed", DBCommon.Severity.Warning);
                            }
                            else
                            {
                                LogMessage($"Can't get object (id = {currentObj.ObjectId})", DBCommon.Severity.Warning);
                            }
                        }
                    }
                }

                catch (Exception ex)
                {
                    BaseLog.WriteError(ex);
                    LogMessage(ex.Message, DBCommon.Severity.Warning);
                    // Only SqlException, InvalidOperationException and OperationCanceledException
                    // abort the container. Other setup failures are logged and the count reached
                    // so far is reported.
                    if (ex is SqlException or System.InvalidOperationException or OperationCanceledException)
                    {
                        throw;
                    }
                }
            }

            // For example, 10 requests with 8 succeeding log "8 Custom Properties have been
            // updated." as a Warning, which moves a Success session to Warning.
            LogMessage($"{approvedObjects} Custom Properties have been updated.",
                approvedObjects == objects.Count ? DBCommon.Severity.Info : DBCommon.Severity.Warning);
        }

        /// <summary>
        /// Only requests whose ContainerName matches the host case-insensitively are considered.
        /// Each attribute name is checked against the host and added under a fixed category label
        /// when absent.
        /// </summary>
        private void AddMissingAttributesHyperV(
            string containerName,
            List<DBReporter.DataObjects.BusinessView.ObjectToApprove> objects,
            CustomPropertyManager fieldManager)
        {
            if (fieldManager == null || objects == null || objects.Count <= 0)
            {
                return;
            }

            var objectsByContainer = objects.FindAll(currentObj => string.Compare(currentObj.ContainerName, containerName, StringComparison.OrdinalIgnoreCase) == 0);
            if (objectsByContainer.Count <= 0)
            {
                return;
            }

            foreach (var currentObj in objectsByContainer)
            {
                if (!fieldManager.IsCustomPropertyExists(currentObj.AttributeName))
                {
                    fieldManager.AddCustomProperty(currentObj.AttributeName, "Cyleno Business View Category");
                }
            }
        }


        #endregion

        #endregion
    }
}
