/*
 * Builds a VI inventory dataset from a SOAP connection and hands it out in batches. Create wires a
 * shared VIContext, with its type converter and key generator, into a fixed set of exporters that
 * all write into one DataCreator proxy. FillDataSet then runs DoFillDataSet, which exports root,
 * licensing, storage, infrastructure, network and permission data in a fixed order. Each
 * RaiseScopeFilledEvent runs the post-processing exporters, passes the accumulated objects to
 * ScopeFilled handlers and clears them, so objects reach subscribers in batches. Links are kept
 * and passed to LinkScopeFilled once, near the end. Progress and warning callbacks can set a
 * cancel flag, which is checked only after the export finishes.
 */
using DataSets;
using DBReporter.DataObjects.BusinessView.BusinessViewObjects;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Text;
using Evteto.Calderex.Vim;
using Cyleno.ErrorHandling.Exceptions;
using Cyleno.Helpers;
using Cyleno.Visoap;
using Utilities;
using VISoap;
using VIDatasetCreator.Exporters;

namespace VIDatasetCreator
{
    
    public class VIDataSetGenerator
    {
        /// <summary>
        /// Progress callback signature: the handler gets a message and a percentage, and sets the
        /// out flag to true to ask for the export to stop.
        /// </summary>
        public delegate void ProgressEventHandler(string s1, int prg, out bool b);

        private AboutExporter _aboutExporter;
        private VIBusinessViewExporter _businessViewExporter;
        /// <summary>
        /// Cancel answer from the most recent progress or warning callback. Each IncrementProgress
        /// call overwrites it, so only the value from the last call before the check at the end of
        /// DoFillDataSet takes effect.
        /// </summary>
        private bool _cancel;
        private VIClusterExporter _clusterExporter;
        private VIConnectorExporter _connectorExporter;
        private VIContext _context;
        private VIDataStoreExporter _dataStoreExporter;
        private VIDistributedNetworkExporter _distributedNetworkExporter;
        private VIHostExporter _hostExporter;
        private VIHostProfileExporter _hostProfileExporter;
        private VILicenseExporter _licenseExporter;
        private VIPermissionExporter _permissionExporter;
        /// <summary>
        /// Created only in DoFillDataSet, and only when CollectUpdateManagerData is on.
        /// ExportHostContent tests the same setting before using it.
        /// </summary>
        private PSUMInfoExporter _psumInfoExporter;
        private VIResourcePoolExporter _resPoolExporter;
        private VISwitchConnectorExporter _switchConnectorExporter;
        private VMExporter _vmExporter;

        /// <summary>
        /// Private, so instances come only from Create. The order of construction matters: the
        /// datastore exporter takes the VM exporter, and the host exporter takes both.
        /// _aboutExporter and _psumInfoExporter are not created here; they are built on demand
        /// during the fill.
        /// </summary>
        private VIDataSetGenerator(VIContext context)
        {
            _context = context;
            _connectorExporter = new VIConnectorExporter(_context);
            _resPoolExporter = new VIResourcePoolExporter(_context);
            _vmExporter = new VMExporter(_context);
            _dataStoreExporter = new VIDataStoreExporter(_context, _vmExporter);
            _hostExporter = new VIHostExporter(_context, _dataStoreExporter, _vmExporter);
            _distributedNetworkExporter = new VIDistributedNetworkExporter(_context);
            _hostProfileExporter = new VIHostProfileExporter(_context);
            _permissionExporter = new VIPermissionExporter(_context);
            _clusterExporter = new VIClusterExporter(_context);
            _licenseExporter = new VILicenseExporter(_context);
            _switchConnectorExporter = new VISwitchConnectorExporter(_context);
            _businessViewExporter = new VIBusinessViewExporter(_context);
        }

        /// <summary>
        /// Shorthand for the connection info held by the shared context, so every exporter sees the
        /// same host name and root folder.
        /// </summary>
        private VIInfo _info { get { return _context.Info; } }

        #region Events
        #region Callback events
        //PROGRESS CALLBACKS
        public event ProgressEventHandler OnProgress;
        /// <summary>
        /// Raised in place of OnProgress when a step fails but the export goes on. At present only
        /// VM file export errors are reported this way.
        /// </summary>
        public event ProgressEventHandler OnWarning;
        #endregion

        #region Scope filled events
        /// <summary>
        /// Raised once per flushed batch, carrying the objects the proxy has gathered since the
        /// last clear. It is not raised when the batch is empty.
        /// </summary>
        public event EventHandler<ObjectScopeArgs> ScopeFilled;
        /// <summary>
        /// Raised once per fill, after the last batch, with every link the proxy has gathered.
        /// Links are not cleared between batches.
        /// </summary>
        public event EventHandler<LinkScopeArgs> LinkScopeFilled;

        #endregion
        #endregion

        /// <summary>
        /// Only way to get an instance. A null soapConn throws ArgumentNullException; collectedData
        /// is stored without a null check. The type converter is initialised from the collected
        /// data and the key generator is seeded with the connection's host name, so keys from
        /// different servers stay apart.
        /// </summary>
        public static VIDataSetGenerator Create(CSoapConnection soapConn, VICollectedData collectedData)
        {
            if (soapConn == null)
            {
                throw new ArgumentNullException("soapConn");
            }

            var context = new VIContext(VIInfo.Create(soapConn));

            context.collectedData = collectedData;
            var typeConverter = new Cyleno.Helpers.ObjectTypeConverter();
            typeConverter.Init(collectedData);
            var objectKeyGenerator = new ObjectKeyGenerator();
            objectKeyGenerator.Init(context.Info.HostName);
            context.ObjectTypeConverter = typeConverter;
            context.ObjectKeyGenerator = objectKeyGenerator;

            return new VIDataSetGenerator(context);
        }

        /// <summary>
        /// With no OnProgress subscriber, cancellation is reported as false, so the export runs to
        /// the end.
        /// </summary>
        private void IncrementProgress(string operation, int i, out bool bCancel)
        {
            if (this.OnProgress != null)
            {
                this.OnProgress(operation, i, out bCancel);
            }
            else
            {
                bCancel = false;
            }
        }

        /// <summary>
        /// When warning is true, the message goes to OnWarning, and a missing subscriber means no
        /// cancel. When warning is false, the call is the same as the plain progress overload.
        /// </summary>
        private void IncrementProgress(string operation, int i, out bool bCancel, bool warning)
        {
            if (warning)
            {
                if (OnWarning != null)
                {
                    this.OnWarning(operation, i, out bCancel);
                }
                else
                {
                    bCancel = false;
                }
            }
            else
            {
                IncrementProgress(operation, i, out bCancel);
            }
        }

        /// <summary>
        /// The root key comes from the host name alone. That is why AddRootFolder,
        /// ExportVCAboutInfo and GenerateRootObjectKey all produce the same key for the root
        /// object.
        /// </summary>
        private string generateRootKey()
        {
            return _context.ObjectKeyGenerator.GenerateDefaultKey(_info.HostName);
        }

        /// <summary>
        /// Adds a root object only when the report is rooted at the inventory root folder. For
        /// example, a report rooted at a single datacenter returns early and gets no root object.
        /// The root object is a VC or a HostSystem named after the host. It is linked with the
        /// datacenter property type to each moref in the root folder's childEntity list.
        /// </summary>
        private void AddRootFolder(VIObjectType objectType, ManagedObjectReference rootFolderMoRef, ManagedObjectReference rootObjectMoRef)
        {
            if (!VITypeHelper.IsEqualMoRef(rootObjectMoRef, rootFolderMoRef))
            {
                return;
            }

            var rootObjectKey = generateRootKey();
            _context.mDSProxy.AddObject(rootObjectKey, objectType, _info.HostName);
            _context.mDSProxy.AddProperty(rootObjectKey, VIPropType.displayName, _info.HostName, false);
            if (_info.IsVirtualCenter)
            {
                ExportVCAboutInfo();
            }

            foreach (ManagedObjectReference childMoRef in ObjectContentParser.GetMORArraybyDynamicProperty(
                _context.GetObjectProperties(rootFolderMoRef, "childEntity")))
            {
                _context.mDSProxy.AddLinkProperty(rootObjectKey, _context.ObjectKeyGenerator.GenerateMoRefKey(childMoRef), VIPropType.datacenter);
            }
        }

        /// <summary>
        /// The key passed in is the root key, because the root folder always matches itself in
        /// GenerateRootObjectKey. The About data is therefore attached to the same root object
        /// AddRootFolder created.
        /// </summary>
        private void ExportVCAboutInfo()
        {
            _aboutExporter = new AboutExporter(_context, GenerateRootObjectKey(_context.Info.RootFolder));
            _aboutExporter.Export();
        }

        /// <summary>
        /// Must run before any exporter. It stores the selection data and gives the context a new,
        /// empty DataCreator, so each fill starts with no objects or links left over from an
        /// earlier one. The dataset is only checked for null here.
        /// </summary>
        private void InitContext(VISelectionData theData, DataSetVi theDataSet)
        {
            if (theData == null)
                throw new InvalidOperationException("Failed in fill dataset because VI selection data reference is null.");

            if (theDataSet == null)
                throw new InvalidOperationException("Failed in fill dataset because VI dataset reference is null.");

            _context.mData_ = theData;
            _context.mDSProxy = new DataCreator();
        }

        /// <summary>
        /// The inventory root folder is shown under the server's host name; any other root uses its
        /// own object name.
        /// </summary>
        private string GenerateRootObjectName(ManagedObjectReference objRootfolder, ManagedObjectReference objRef)
        {
            if (VITypeHelper.IsEqualMoRef(objRef, objRootfolder))
            {
                return _info.HostName;
            }

            return _context.GetObjectName(objRef);
        }

        /// <summary>
        /// Maps the inventory root folder to the shared root key and any other object to its
        /// moref-based key, so the dataset's root key matches the object AddRootFolder writes.
        /// </summary>
        private string GenerateRootObjectKey(ManagedObjectReference objRootfolder, ManagedObjectReference objRef)
        {
            if (VITypeHelper.IsEqualMoRef(objRef, objRootfolder))
            {
                return generateRootKey();
            }

            return _context.ObjectKeyGenerator.GenerateMoRefKey(objRef);
        }

        public string GenerateRootObjectKey(ManagedObjectReference objRef)
        {
            return GenerateRootObjectKey(_info.RootFolder, objRef);
        }

        public string GetHostName()
        {
            return _info.HostName;
        }

        /// <summary>
        /// Returns null for a standalone host connection; only vCenter connections have an object
        /// key to expose.
        /// </summary>
        public string GenerateObjectKeyForVC()
        {
            if (!_info.IsVirtualCenter)
            {
                return null;
            }

            return _info.ObjectKey;
        }

        /// <summary>
        /// Compares with the invariant culture, ignoring case. An empty list gives false.
        /// </summary>
        static bool ContainsCaseInsensitive(List<string> lst, string value)
        {
            foreach (string s in lst)
                if (s.Equals(value, StringComparison.InvariantCultureIgnoreCase))
                    return true;
            return false;
        }

        /// <summary>
        /// Runs the whole export in a fixed order. It sets up the context and dataset options, adds
        /// the root object and custom attributes, then exports switch connectors, host profiles,
        /// licenses, optional Update Manager baselines and datastore clusters. Next come LUN
        /// policies, the infrastructure entities in batches, datastores and LUN links, distributed
        /// networks and network permissions. A final RaiseScopeFilledEvent flushes what is left,
        /// and the link event follows it. Each GetValidObjectContent call builds a new content
        /// list.
        /// </summary>
        private void DoFillDataSet(VISelectionData theData, IList<Baseline> baselines, IList<VISoap.PSHelper.HostBaselineStatus> hostBaselineStatuses, DataSetVi theDataSet, Config RepConfig, string protectStr, ManagedObjectReference rootFolderMoRef, ManagedObjectReference rootObjectMoRef, bool IsEmulationMode)
        {
            InitContext(theData, theDataSet);
            InitDataSetOptions(IsEmulationMode, RepConfig.includeCallouts, rootFolderMoRef, rootObjectMoRef, theDataSet, RepConfig.reportCaption);

            // A vCenter connection makes the root a VC object; a direct host connection makes it a
            // HostSystem.
            VIObjectType rootObjectType = _info.IsVirtualCenter ? VIObjectType.VC : VIObjectType.HostSystem;
            AddRootFolder(rootObjectType, rootFolderMoRef, rootObjectMoRef);

            if (_info.IsVirtualCenter)
            {
                // The boolean tells the custom-attribute export whether the report covers the
                // whole inventory, that is, whether the root object equals the root folder.
                ExporterHelper.ExportCustomAttributes(_context,
                    (VITypeHelper.IsEqualMoRef(rootObjectMoRef, rootFolderMoRef)),
                    rootObjectType);
            }

            IncrementProgress("Exporting infrastructure data",
                (int)TaskSteps.TaskStepTimePercentDictionary["Waiting for file search tasks to complete"],
                out _cancel);

            // Switch connectors are exported before the infrastructure entities, so they are in
            // the proxy before the first batch is flushed.
            var contentListWithConnector = GetValidObjectContent(rootObjectMoRef);
            ExportSwitchConnectors(contentListWithConnector);

            _hostProfileExporter.Export();
            _licenseExporter.Export();

            // Baselines are exported only when Update Manager collection is on. The same setting
            // decides whether ExportHostContent adds per-host baseline status.
            if (ReporterRegistrySettings.CollectUpdateManagerData)
            {
                _psumInfoExporter = new PSUMInfoExporter(_context, baselines, hostBaselineStatuses);
                _psumInfoExporter.ExportBaselines();
            }

            ExportDatastoreClusters(rootObjectMoRef);

            var policyExporter = new LunPolicyExporter(_context);
            policyExporter.ProcessEntities(GetValidObjectContent(rootObjectMoRef));

            var content = GetValidObjectContent(rootObjectMoRef);
            ExportContent(rootObjectMoRef, content);

            _dataStoreExporter.ExportDatastoresFromDatacenter(rootObjectMoRef);
            _dataStoreExporter.ConnectLUNsAndStores();

            _distributedNetworkExporter.Export();

            ProcessNetworkPermissions();

            // Flushes objects that the entity loop left behind, including the datastore, network
            // and permission objects added after it.
            RaiseScopeFilledEvent();

            // Raised after the last flush; the links cover the whole fill, because
            // RaiseScopeFilledEvent clears objects but not links.
            OnLinkScopeFilled();

            IncrementProgress("Exporting virtual machine files",
                (int)TaskSteps.TaskStepTimePercentDictionary["Exporting virtual machine files"],
                out _cancel);

            // Cancellation is checked only here, after everything has been exported, and raises
            // CancelException. A cancel answer from an earlier callback has already been
            // overwritten by the progress call just above.
            if (_cancel)
                throw new CancelException("Session was terminated abnormally.");
        }

        /// <summary>
        /// Links every object key recorded for a network to every permission on that network. For
        /// example, two keys and three permissions give six links. A network with no recorded keys
        /// is skipped.
        /// </summary>
        private void ProcessNetworkPermissions()
        {
            foreach (var networkPermission in _info.NetworksCache.NetworkPermissions)
            {
                var networkObjectKeys = _info.NetworksCache.GetObjectKeysByMoRef(networkPermission.NetworkMoRefValue);
                if (networkObjectKeys != null)
                    foreach (var networkObjectKey in networkObjectKeys)
                    {
                        foreach (var permissionObjectKey in networkPermission.PermissionObjectKeys) {
                            _context.mDSProxy.AddLinkProperty(networkObjectKey, permissionObjectKey, VIObjectType.Network, VIObjectType.Permission);
                        }
                    }
            }
        }

        /// <summary>
        /// Read from an integer registry setting by a plain cast, with the default values Host = 0,
        /// Cluster = 1 and Datacenter = 2. ExportContent treats any value other than Host or
        /// Cluster the same as Datacenter.
        /// </summary>
        private enum SaveEntitiesScope
        {
            Host,
            Cluster,
            Datacenter
        }

        /// <summary>
        /// In Host scope, the whole list is exported with the registry host count as the batch
        /// size. Otherwise the entities are grouped into a tree and split by cluster or by
        /// datacenter, and each part is exported with its entity count as the batch size. For
        /// example, a part of five entries with three hosts never reaches five hosts, so it is
        /// flushed once, at its end.
        /// </summary>
        private void ExportContent(ManagedObjectReference rootObjectMoRef, List<ObjectContent> contentList)
        {
            SaveEntitiesScope saveScope = (SaveEntitiesScope)ReporterRegistrySettings.SaveEntitiesScope;
            BaseLog.WriteInfo("Save scope: " + saveScope);
            if (saveScope == SaveEntitiesScope.Host)
            {
                ExportInfrastructureEntities(contentList, rootObjectMoRef);
            }
            else
            {
                InfrastructureEntitiesTree tree = BuildTree(contentList);
                List<List<ObjectContent>> partsToExport;
                if (saveScope == SaveEntitiesScope.Cluster)
                {
                    partsToExport = tree.GetPartsToExportByClusters();
                }
                else
                {
                    partsToExport = tree.GetPartsToExportByDatacenter();
                }
                BaseLog.WriteInfo("Parts count: " + partsToExport.Count.ToString());

                foreach (var partToExport in partsToExport)
                {
                    BaseLog.WriteInfo("Entities count: " + partToExport.Count.ToString());
                    ExportInfrastructureEntities(partToExport, rootObjectMoRef, partToExport.Count);
                }
            }
        }

        /// <summary>
        /// Hosts look for the nearest cluster or datacenter above them; clusters look for the
        /// nearest datacenter. Any other moref type is not in the dictionary, and the indexer
        /// throws KeyNotFoundException. BuildTree only calls this for hosts and clusters.
        /// </summary>
        private ManagedObjectReference FindValidParent(ManagedObjectReference moRef)
        {
            var validParentsByType = new Dictionary<string, string[]>
            {
                { "HostSystem", new string[] {"ClusterComputeResource", "Datacenter" }},
                { "ClusterComputeResource", new string[] {"Datacenter" }}
            };

            return FindValidParent(moRef, validParentsByType[moRef.type]);
        }

        /// <summary>
        /// Walks up the parent chain one property fetch at a time, recursing until a parent of one
        /// of the given types is found. It returns null when moRef is null or the chain ends
        /// without a match.
        /// </summary>
        private ManagedObjectReference FindValidParent(ManagedObjectReference moRef, string[] validParents)
        {
            ManagedObjectReference result = null;
            if (moRef != null)
            {
                ManagedObjectReference parent = (ManagedObjectReference)ObjectContentParser.RetrievePropertyForObject("parent",
                                _context.GetObjectProperties(moRef, "parent"));
                if (parent != null)
                {
                    if (Array.IndexOf(validParents, parent.type) >= 0)
                    {
                        result = parent;
                    }
                    else 
                    {
                        result = FindValidParent(parent, validParents);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Sorts each content entry into the tree. Hosts and clusters are attached to their nearest
        /// valid parent, datacenters are added as top-level nodes, and everything else is kept
        /// aside as other objects. The tree's summary is logged before it is returned.
        /// </summary>
        private InfrastructureEntitiesTree BuildTree(List<ObjectContent> contentList)
        {
            InfrastructureEntitiesTree tree = new InfrastructureEntitiesTree();
            foreach (ObjectContent content in contentList)
            {
                ManagedObjectReference moRef = content.obj;
                if (VITypeHelper.IsHostSystem(moRef))
                {
                    ManagedObjectReference parent = FindValidParent(moRef);
                    tree.AddHost(content, parent);
                }
                else if (VITypeHelper.IsClusterComputeResource(moRef))
                {
                    ManagedObjectReference parent = FindValidParent(moRef);
                    tree.AddCluster(content, parent);
                }
                else if (VITypeHelper.IsDatacenter(moRef))
                {
                    tree.AddDatacenter(content);
                }
                else
                {
                    tree.AddOtherObject(content);
                }
            }
            BaseLog.WriteInfo(tree.GetLog());
            return tree;
        }

        /// <summary>
        /// objMoRef is used only for the null check and the error message; the StoragePod list
        /// comes from the whole selection data. For each pod, the method adds an object with its
        /// name, parent folder, child count, capacity and free space, and storage DRS settings. It
        /// also adds folder and datacenter links. Because the try surrounds the loop, one failing
        /// pod stops the rest. Failures are logged and swallowed, except SqlException,
        /// ThreadAbortException and OperationCanceledException, which are rethrown.
        /// </summary>
        private void ExportDatastoreClusters(ManagedObjectReference objMoRef)
        {
            if (objMoRef == null)
            {
                return;
            }
            try
            {
                var moRefList = _context.mData_.RetrieveContentByType("StoragePod");
                if (moRefList == null || moRefList.Count == 0)
                {
                    return;
                }
                foreach (ObjectContent objI in moRefList)
                {
                    DynamicProperty[] dProps = null;
                    StoragePodSummary storageSummary = null;

                    // The summary is read first but written only after the parent and child data.
                    // A missing summary leaves capacity and free space unset and logs an error.
                    dProps = _context.GetObjectProperties(objI.obj, new string[] { "summary" });
                    if (dProps != null && dProps.Length > 0)
                    {
                        storageSummary = (StoragePodSummary)dProps[0].val;
                    }

                    string dsClusterKey = _context.ObjectKeyGenerator.GenerateDatastoreClusterKey(objI.obj);

                    _context.mDSProxy.AddObject(dsClusterKey, VIObjectType.StoragePod, string.Empty);
                    _context.mDSProxy.AddProperty(dsClusterKey, VIPropType.displayName, _context.GetObjectName(objI.obj));
                    
                    //=== Parent object ===
                    var parentFolderMoRef = _context.GetValidParent(objI.obj);
                    // The parent's name is always stored. A link is added only when the parent is
                    // a folder, so the pod shows up under that folder.
                    if (parentFolderMoRef != null)
                    {
                        string parentFolderName = _context.GetObjectName(parentFolderMoRef);
                        _context.mDSProxy.AddProperty(dsClusterKey, VIPropType.parent, parentFolderName, false);
                        if (parentFolderMoRef != null && VITypeHelper.IsFolder(parentFolderMoRef))
                        {
                            _context.mDSProxy.AddLinkProperty(_context.ObjectKeyGenerator.GenerateFolderKey(parentFolderMoRef), dsClusterKey, VIObjectType.Folder, VIObjectType.StoragePod);
                        }
                    }

                    //=== Child entities count ===
                    dProps = _context.GetObjectProperties(objI.obj, new string[] { "childEntity" });
                    // Stores the number of child entities, for example "3" for a pod with three
                    // datastores. The count is left out when the property is missing or is not a
                    // moref array.
                    if (dProps != null && dProps.Length > 0)
                    {
                        var childEntity = dProps[0].val as ManagedObjectReference[];
                        if (childEntity != null)
                        {
                            _context.mDSProxy.AddProperty(dsClusterKey, VIPropType.childEntityCount, childEntity.Length.ToString());
                        }
                    }

                    //=== Drs configuration ===
                    if (storageSummary == null)
                    {
                        BaseLog.WriteError("VIDatastoreExporter.ExportDatastoreToDataTable: summary is null for datastore {0}",
                            objI.obj.Value);
                    }
                    else
                    {
                        _context.mDSProxy.AddProperty(dsClusterKey, VIPropType.Capacity, storageSummary.capacity.ToString());
                        _context.mDSProxy.AddProperty(dsClusterKey, VIPropType.freeDiscSpace, storageSummary.freeSpace.ToString());
                    }

                    PodStorageDrsEntry podStorageDrsEntry = null;
                    dProps = _context.GetObjectProperties(objI.obj, new string[] { "podStorageDrsEntry" });
                    if (dProps != null && dProps.Length > 0)
                    {
                        podStorageDrsEntry = (PodStorageDrsEntry)dProps[0].val;
                    }

                    // A missing DRS entry is only logged. The VM override count and the pod-level
                    // enabled flag and behaviour are each written only when their sub-objects are
                    // present.
                    if (podStorageDrsEntry == null)
                    {
                        BaseLog.WriteError("VIDatastoreExporter.ExportDatastoreToDataTable: podStorageDrsEntry is null for datastore {0}",
                            objI.obj.Value);
                    }
                    else if (podStorageDrsEntry.storageDrsConfig != null)
                    {
                        if (podStorageDrsEntry.storageDrsConfig.vmConfig != null)
                        {
                            _context.mDSProxy.AddProperty(dsClusterKey, VIPropType.DrsConfigVmCount, podStorageDrsEntry.storageDrsConfig.vmConfig.Length.ToString());
                        }

                        StorageDrsPodConfigInfo storageDrsConfig = podStorageDrsEntry.storageDrsConfig.podConfig;
                        if (storageDrsConfig != null)
                        {
                            _context.mDSProxy.AddProperty(dsClusterKey, VIPropType.drsConfigEnabled, storageDrsConfig.enabled.ToString());
                            _context.mDSProxy.AddProperty(dsClusterKey, VIPropType.DRSBehaviour, storageDrsConfig.defaultVmBehavior);
                        }
                    }

                    //=== If Datastore cluster located in Datacenter, add link between them ===
                    var parentDatacenterMoRef = _context.GetParentDatacenter(objI.obj);
                    if (parentDatacenterMoRef != null)
                    {
                        _context.mDSProxy.AddLinkProperty(_context.ObjectKeyGenerator.GenerateMoRefKey(parentDatacenterMoRef), dsClusterKey, VIObjectType.Datacenter, VIObjectType.StoragePod);
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLog.WriteError(string.Format("VIDataStoreExporter.ExportDatastoresFromDatacenter: export datastore from datacenter {0} error occurred",
                    objMoRef.Value));
                BaseLog.WriteError(ex);
                if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is System.OperationCanceledException) throw;
            }
        }

        /// <summary>
        /// Passes only the HostSystem entries to the switch connector exporter; a null list does
        /// nothing. One failure stops the remaining hosts and is logged, while the same three
        /// exception types as elsewhere are rethrown.
        /// </summary>
        private void ExportSwitchConnectors(List<ObjectContent> list)
        {
            try
            {
                if (list != null)
                {
                    foreach (ObjectContent content in list)
                    {
                        if (VITypeHelper.IsHostSystem(content.obj))
                        {
                            _switchConnectorExporter.ExportSwitchConnectorsFromHost(content);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLog.WriteInfo("failed to export the switch connectors", ex);
                if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is System.OperationCanceledException) throw;
            }
        }

        /// <summary>
        /// Does nothing for null data. Any exception from the business view exporter is logged and
        /// swallowed.
        /// </summary>
        private void ExportBusinessViewData(BusinessViewData bvData)
        {
            if (bvData == null)
            {
                return;
            }
            try
            {
                _businessViewExporter.ExportBusinessViewInfoData(bvData);
            }
            catch
            {
                BaseLog.WriteError("VIDataSetGenerator.ExportBusinessViewData: Failed to export business view data");
            }
        }

        /// <summary>
        /// Batch size for Host scope comes from the CountOfHostsToSave registry setting.
        /// </summary>
        private void ExportInfrastructureEntities(List<ObjectContent> list, ManagedObjectReference rootFolderMoRef)
        {
            int count_in_part = ReporterRegistrySettings.CountOfHostsToSave;
            ExportInfrastructureEntities(list, rootFolderMoRef, count_in_part);
        }

        /// <summary>
        /// True only for a folder whose moref Value is "group-d1", compared ignoring case with the
        /// current culture.
        /// </summary>
        public static bool IsDatacentersFolder(ManagedObjectReference moRef)
        {
            return VITypeHelper.IsFolder(moRef) && moRef.Value.Equals("group-d1", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Exports entries in list order and flushes a batch after every count_of_hosts hosts. For
        /// example, with a count of 2 and hosts A, B, C: B triggers a flush and resets the counter,
        /// and C is flushed at the end. After a flush, lastScopeFilled is reset only by a later
        /// host. Objects from non-host entries that come after the last flush stay in the proxy
        /// until the next RaiseScopeFilledEvent.
        /// </summary>
        private void ExportInfrastructureEntities(List<ObjectContent> list, ManagedObjectReference rootFolderMoRef, int count_of_hosts)
        {
            bool scopeFilled = false;
            bool lastScopeFilled = false;

            StringBuilder log = new StringBuilder();
            log.AppendLine("Infrastructure Entity Export Log");
            int hostcount = 1;

            for (int i = 0; i < list.Count; i++)
            {
                ObjectContent objContent = list[i];
                ManagedObjectReference moRef = objContent.obj;

                // VMs are exported here only when the report root is that same VM; otherwise VMs
                // reach the dataset through the host, resource pool and datacenter connectors.
                if (VITypeHelper.IsDatacenter(moRef) ||
                    VITypeHelper.IsFolder(moRef) ||
                    VITypeHelper.IsResourcePool(moRef) ||
                    VITypeHelper.IsVirtualApp(moRef) ||
                    VITypeHelper.IsClusterComputeResource(moRef) ||
                    VITypeHelper.IsHostSystem(moRef) ||
                    (VITypeHelper.IsVirtualMachine(moRef) &&
                    VITypeHelper.IsVirtualMachine(rootFolderMoRef) && rootFolderMoRef.Value == moRef.Value))
                {
                    // This skips the rest of the loop body for the matching folder, including its
                    // permission export and the batch check.
                    if (IsDatacentersFolder(moRef))
                    {
                        continue;
                    }

                    // Managed-object fields are exported for every accepted type except a root VM.
                    if (!VITypeHelper.IsVirtualMachine(moRef))
                    {
                        _connectorExporter.ExportMOFields(moRef);
                    }

                    if (VITypeHelper.IsHostSystem(moRef))
                    {
                        log.AppendLine("\t\t" + moRef.type + " | " + moRef.Value);
                        ExportHostContent(objContent);
                        // The flush is only flagged here; it happens after this host's permissions
                        // and LUN policy properties have been added, so they go into the same
                        // batch.
                        if (hostcount >= count_of_hosts)
                        {
                            scopeFilled = true;
                            hostcount = 1;
                        }
                        else
                        {
                            hostcount++;
                            lastScopeFilled = false;
                        }
                    }
                    else
                    {
                        if (VITypeHelper.IsClusterComputeResource(moRef))
                        {
                            log.AppendLine("\t" + moRef.type + " | " + moRef.Value);
                            _clusterExporter.Export(moRef);
                        }
                        else if (VITypeHelper.IsResourcePool(moRef) || VITypeHelper.IsVirtualApp(moRef))
                        {
                            _connectorExporter.ConnectVMsToObject(moRef);
                            _resPoolExporter.Export(moRef);
                        }
                        else if (VITypeHelper.IsClusterComputeResource(moRef))
                        {
                            _connectorExporter.ConnectHostChilds(moRef);
                        }
                        else if (VITypeHelper.IsDatacenter(moRef))
                        {
                            log.AppendLine(moRef.type + " | " + moRef.Value);
                            _connectorExporter.ConnectVMsToDatacenter(moRef);
                        }
                        else if (VITypeHelper.IsVirtualMachine(moRef))
                        {
                            _vmExporter.ExportVmPropertiesToDataTable(moRef, null);
                        }
                        // Every accepted entry that is not a host gets a link to its parent; hosts
                        // are linked by ExportHostContent and the host exporter.
                        _connectorExporter.ConnectToParent(moRef);
                    }

                    ExporterHelper.ExportCustomValues(_context, moRef);
                    ExporterHelper.ExportConfigIssues(_context, moRef);
                }

                // Permissions are exported for every entry in the list, including types the filter
                // above ignores, such as VMs or networks.
                _permissionExporter.Export(objContent, rootFolderMoRef);

                _dataStoreExporter.AddLunPolicyProperties();
                if (scopeFilled)
                {
                    // The count is read before RaiseScopeFilledEvent clears the proxy, so the log
                    // shows the size of the batch being flushed.
                    var objects = _context.mDSProxy.GetObjects();
                    log.AppendLine("\t\tObjects count: " + objects.Count.ToString());
                    RaiseScopeFilledEvent();
                    scopeFilled = false;
                    lastScopeFilled = true;
                    log.AppendLine("\t\tScope filled event raised.");
                }
            }

            BaseLog.WriteInfo(log.ToString());
            // Flushes the remainder unless the last action was already a flush, so a batch that
            // ends on a host boundary is not flushed twice.
            if (!lastScopeFilled)
            {
                RaiseScopeFilledEvent();
                BaseLog.WriteInfo("Scope filled event raised at the end.");
            }
        }

        /// <summary>
        /// Exports the host, links its VMs and, when Update Manager data is collected, adds its
        /// baseline status. This depends on DoFillDataSet having created _psumInfoExporter under
        /// the same setting.
        /// </summary>
        private void ExportHostContent(ObjectContent content)
        {
            ManagedObjectReference moRef = content.obj;

            _hostExporter.Export(content, _info.HostName);

            _connectorExporter.ConnectVMsToObject(moRef);

            if (ReporterRegistrySettings.CollectUpdateManagerData)
            {
                _psumInfoExporter.ExportHostBaselineStatusForHost(moRef);
            }
        }

        /// <summary>
        /// Post-processing runs before handlers see the batch, so VM files, business view, host
        /// profile, license and HA/DRS properties are already on the objects. A failure there is
        /// logged and the batch is still raised, unless it is one of the three rethrown types.
        /// Objects and the LUN-by-store map are cleared only after the handlers return, so the next
        /// batch starts empty while links build up.
        /// </summary>
        private void RaiseScopeFilledEvent()
        {
            try
            {
                ExportVMFiles();
                _businessViewExporter.ExportExcludedObjects();
                _businessViewExporter.ExportBusinessViewInfoProperties();
                _hostProfileExporter.ExportHostProfileProperties();
                _licenseExporter.ExportLicenseProperties();
                ExportVMHAandDRSInfo();
            }
            catch (Exception exc)
            {
                BaseLog.WriteError(exc);
                if (exc is SqlException || exc is System.Threading.ThreadAbortException || exc is System.OperationCanceledException) throw;
            }

            OnScopeFilled();
            _context.mDSProxy.ClearObjects();
            _context.m_LunsByStors.Clear();
        }

        /// <summary>
        /// Copies the delegate to a local before the null check, then skips the call when the batch
        /// has no objects.
        /// </summary>
        private void OnScopeFilled()
        {
            var handler = ScopeFilled;

            if (handler != null)
            {
                var args = new ObjectScopeArgs();

                args.vcObjects = _context.mDSProxy.GetObjects();
                if (args.vcObjects.Count > 0)
                    handler.Invoke(this, args);
            }
        }

        /// <summary>
        /// No count check: subscribers get the link collection even when it is empty.
        /// </summary>
        private void OnLinkScopeFilled()
        {
            var handler = LinkScopeFilled;

            if (handler != null)
            {
                var args = new LinkScopeArgs();
                args.links = _context.mDSProxy.GetAllLinks();
                handler.Invoke(this, args);
            }
        }

        /// <summary>
        /// When the root is the inventory root folder, returns the context's full root-folder
        /// content. Otherwise it returns the root alone, as an ObjectContent with only obj set,
        /// followed by its children when any are found. The root therefore always comes first,
        /// which lets ExportInfrastructureEntities handle a VM root.
        /// </summary>
        private List<ObjectContent> GetValidObjectContent(ManagedObjectReference rootObjectMoRef)
        {
            var contentList = new List<ObjectContent>();

            if (rootObjectMoRef == _info.RootFolder)
            {
                contentList.AddRange(_context.GetRootFolderObjectContent());
            }
            else
            {
                var rootFolderObjectContent = new ObjectContent();
                rootFolderObjectContent.obj = rootObjectMoRef;
                contentList.Add(rootFolderObjectContent);
                var childObjectContentList = _context.GetChildObjectsFromRoot(rootObjectMoRef);
                if (childObjectContentList != null)
                {
                    contentList.AddRange(childObjectContentList);
                }
            }

            return contentList;
        }

        /// <summary>
        /// In emulation mode, the caption, root name, root key and server name are not written. The
        /// callout flag is always written, as true or false.
        /// </summary>
        private void InitDataSetOptions(bool IsEmulationMode, bool includeCallOuts, ManagedObjectReference rootFolderMoRef, ManagedObjectReference rootObjectMoRef, DataSetVi theDataSet, string reportCaption)
        {
            if (!IsEmulationMode)
            {
                DataSetOptions.ReportCaptionToDatatable(theDataSet, reportCaption);
                DataSetOptions.RootNameToDatatable(theDataSet, GenerateRootObjectName(rootFolderMoRef, rootObjectMoRef));
                DataSetOptions.RootObjectKeyToDatatable(theDataSet, GenerateRootObjectKey(rootFolderMoRef, rootObjectMoRef));
                DataSetOptions.ServerNameToDatatable(theDataSet, _info.HostName);
            }

            if (includeCallOuts)
            {
                DataSetOptions.UseCalloutsToDatatable(theDataSet, true);
            }
            else
            {
                DataSetOptions.UseCalloutsToDatatable(theDataSet, false);
            }
        }

        /// <summary>
        /// Any failure is rethrown as ExportVMHAandDRSInfoException, which keeps only the original
        /// message. RaiseScopeFilledEvent catches and logs it, so the batch is still raised. The
        /// completion line is logged only on success.
        /// </summary>
        private void ExportVMHAandDRSInfo()
        {
            BaseLog.WriteInfo("Exporting cluster infomation...");
            try
            {
                _vmExporter.ExportVMHAandDRSInfoToDataTable();
            }
            catch (Exception e)
            {
                throw new ExportVMHAandDRSInfoException("Unable to export vm HA and DRS info: " + e.Message);
            }
            BaseLog.WriteInfo("Exporting cluster infomation completed");
        }

        /// <summary>
        /// Failures are logged and sent to OnWarning with progress 0. The handler's cancel answer
        /// is stored in _cancel, and the three special exception types are rethrown to
        /// RaiseScopeFilledEvent.
        /// </summary>
        private void ExportVMFiles()
        {
            BaseLog.WriteInfo("Exporting virtual machines files...");

            try
            {
                _vmExporter.ExportVMFiles();
            }
            catch (Exception exc)
            {
                BaseLog.WriteError(exc);
                IncrementProgress(exc.Message, 0, out _cancel, true);
                if (exc is SqlException || exc is System.Threading.ThreadAbortException || exc is System.OperationCanceledException) throw;
            }

            BaseLog.WriteInfo("Exporting virtual machines files completed");
        }

        public void FillDataSet(DataSetVi dataSet, Config RepConfig, string protectStr, ManagedObjectReference rootMoRef, VICollectedData data, IList<Baseline> baselines, IList<VISoap.PSHelper.HostBaselineStatus> hostBaselineStatuses)
        {
            FillDataSet(RepConfig, protectStr, rootMoRef, data, baselines, hostBaselineStatuses);
        }

        public void FillDataSet(Config RepConfig, string protectStr, ManagedObjectReference rootMoRef, VICollectedData data, IList<Baseline> baselines, IList<VISoap.PSHelper.HostBaselineStatus> hostBaselineStatuses)
        {
            var dataSet = new DataSetVi();
            var rootFolderMoRef = _info.RootFolder;

            DoFillDataSet(data.TheData, baselines, hostBaselineStatuses, dataSet, RepConfig, protectStr, rootFolderMoRef, rootMoRef, false);
        }

        /// <summary>
        /// Marks a search as ignorable once its task state is error. The flag is never cleared
        /// here, so a datastore marked once is returned on every later call. The keys of all marked
        /// searches are returned; an empty search list gives an empty list.
        /// </summary>
        public List<string> GetDatastoresToIgnoreAbsentFiles()
        {
            BaseLog.WriteLog("Getting datastores to ignore absent files");
            var dsToIgnore = new List<string>();
            foreach (var searchInfo in _context.collectedData.FileSearchInfoList)
            {
                if (!searchInfo.ignoreFilesWasNotCollected)
                {
                    searchInfo.ignoreFilesWasNotCollected = searchInfo.TasksState == TaskInfoState.error;
                }

                if (searchInfo.ignoreFilesWasNotCollected)
                {
                    dsToIgnore.Add(searchInfo.Key);
                }
            }
            return dsToIgnore;
        }
    }
}; // VIDatasetCreator
