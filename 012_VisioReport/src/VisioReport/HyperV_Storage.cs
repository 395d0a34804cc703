/*
 * Builds a two-page Visio report of Hyper-V storage from a DataSetVi. One page groups virtual
 * machines by the exact set of storages they use. The other draws each cluster or parent partition
 * with its disks, partitions, logical disks and virtual drives. Create first reads disks and
 * shares into HVStorage objects and registers them and their partitions in a shared HV_StorageMap,
 * then reads VMs and their virtual drives into the same map. Connectors from logical disks and
 * partitions to virtual drives then link drives to partitions, after which each VM resolves its
 * storages from the map and VMs with equal storage sets are merged into one StorageConfig.
 */
using System;
using System.Collections.Generic;
using DataSets;

namespace VisioReport
{
    internal class HyperV_Storage : VisioReport<DataSetVi>
    {
        /// <summary>
        /// Legend image names handed to CreateEmptyPage for the VMs page and the disks page
        /// respectively.
        /// </summary>
        public const string Storage_To_VMs_legend = "Hyper-V-Storage_To_VMs.jpg";
        public const string Storage_To_Disks_legend = "Hyper-V-Storage_To_Disks.jpg";

        /// <summary>
        /// Titles of the two report pages built by Create.
        /// </summary>
        const string PAGE_VDISKS = "Hyper-V Storage to Disks";
        const string PAGE_VMS = "Hyper-V Storage to VMs";

        public override bool IsFree { get { return true; } }

        public HyperV_Storage(DataSetVi source, string reportName, string fileName)
            : base(source, reportName, fileName)
        {

        }
        /// <summary>
        /// The steps must run in this order. Storages and partitions must be in storageMap before
        /// the relation loop looks partitions up. Virtual drives must be in
        /// storageMap.VirtualDrives, filled by RetrieveVMs, before relations are matched.
        /// VDRelations and each partition's VirtualDrives must be filled before DetermineStorages
        /// runs and before the disks page draws partitions.
        /// </summary>
        protected override void Create(DataSetVi source, VisioDocument document)
        {
            // Shared by every retrieval step below; it collects all storages, partitions by key,
            // virtual drives by key and the drive-to-connector relations.
            HV_StorageMap storageMap = new HV_StorageMap();

            // One entry per cluster or parent partition; each entry becomes one tree on the disks
            // page.
            List<HVComputeResource_Storages> hvStorageByHostList = new List<HVComputeResource_Storages>();

            //read storages:
            foreach (var cls in HV_ComputeResourceRetriever.Retrieve(source).Clusters)
            {
                // Clusters get both disks and shares, while parent partitions in the next loop get
                // disks only.
                HVComputeResource_Storages hvComputeResourceStorages = new HVComputeResource_Storages(cls.ClusterRow);
                hvComputeResourceStorages.Storages.AddRange(RetrieveStorages(cls.ClusterRow, storageMap).Values);
                hvComputeResourceStorages.Storages.AddRange(RetrieveShares(cls.ClusterRow, storageMap));
                hvStorageByHostList.Add(hvComputeResourceStorages);
            }
            foreach (var hp in DataSetUtils.GetObjectsByType(source, VIObjectType.vi_hvHyperVParentPartition))
            {
                HVComputeResource_Storages hvComputeResourceStorages = new HVComputeResource_Storages(hp);
                hvComputeResourceStorages.Storages.AddRange(RetrieveStorages(hp, storageMap).Values);
                hvStorageByHostList.Add(hvComputeResourceStorages);
            }
            //read vms
            var vms = RetrieveVMs(source, storageMap);
            // RetrieveVMs must already have filled storageMap.VirtualDrives, because relations to
            // drives not found there are ignored.
            LogicalDisk_VirtualDrive_Relations hVstorage_vd_relations = LogicalDisk_VirtualDrive_Relations.Retrieve(source);
            foreach (var conn in hVstorage_vd_relations.Relations)
            {
                // Connectors whose child is not a known VM virtual drive are skipped.
                if (storageMap.VirtualDrives.ContainsKey(conn.ChildKey))
                {
                    VirtualDrive vd = storageMap.VirtualDrives[conn.ChildKey];
                    // conn.Key is looked up among the partition keys registered by
                    // RetrieveStorages, which are a logical disk key when one exists and otherwise
                    // a disk partition key; the drive is attached to every partition listed under
                    // that key.
                    foreach (var storageKey in storageMap.Partitions[conn.Key])
                    {
                        storageKey.VirtualDrives.Add(vd.Key, vd);
                    }
                    // Only the first connector seen for a drive is kept; Relations lists
                    // logical-disk connectors before partition connectors, so a logical disk wins
                    // when a drive has both.
                    if (!storageMap.VDRelations.ContainsKey(vd.Key))
                    {
                        storageMap.VDRelations.Add(vd.Key, conn);
                    }
                }
            }
            //attach to storage
            Dictionary<string, StorageConfig> storageconfdict = new Dictionary<string, StorageConfig>();
            // VMs are grouped by StorageKey, the sorted concatenation of their storage keys, so
            // two VMs using the same storages found in any order land in one StorageConfig; VMs
            // with no storages all share one config whose Storages is empty.
            foreach (var vm in vms.Values)
            {

                vm.DetermineStorages(storageMap);

                StorageConfig sc;
                if (!storageconfdict.TryGetValue(vm.StorageKey, out sc))
                {
                    // The first VM of a group supplies the Storages collection; later VMs in the
                    // group resolved to the same key set.
                    sc = new StorageConfig(vm.StorageKey, vm.Storages);
                    storageconfdict.Add(sc.Key, sc);
                }
                sc.VirtualMachines.Add(vm.Key, vm);

            }


            // No configs means no VMs were found; the method then returns with only an unavailable
            // page, so the disks page is not built either.
            if (storageconfdict.Count == 0)
            {
                ReportPage pgN = CreateUnavailablePage("Hyper-V Storage", "No Data Available");
                document.Pages.Add(pgN);
                return;
            }

            ReportPage page = CreateEmptyPage(PAGE_VMS, "compact_tree", Storage_To_VMs_legend);


            // Every config is connected to exactly one marker shape chosen by its storage count:
            // many stores, one store or no store. Each marker is added to the page once and shared
            // by all configs of that kind.
            foreach (var config in storageconfdict.Values)
            {
                VisioObjInfo visCfg = config.SetToReportPage(page);
                if (config.Storages.Count > 1)
                {
                    if (!page.IsContainsObjInfo("cfg-many-stores", "ManyStoresConfig"))
                    {
                        VisioObjInfo visCFGStores = new VisioObjInfo("ManyStoresConfig", "cfg-many-stores");
                        page.AddVisioObjectInfo(visCFGStores);
                    }
                    VisioConnectorInfo connector = new VisioConnectorInfo("cfg-many-stores", visCfg.Key, "VMotionConfigHostSystem");
                    page.AddVisioConnector(connector, false);
                }
                else if (config.Storages.Count == 1)
                {
                    if (!page.IsContainsObjInfo("cfg-one-store", "OneStoreConfig"))
                    {
                        VisioObjInfo visCFGOneStore = new VisioObjInfo("OneStoreConfig", "cfg-one-store");
                        page.AddVisioObjectInfo(visCFGOneStore);
                    }
                    VisioConnectorInfo connector = new VisioConnectorInfo("cfg-one-store", visCfg.Key, "VMotionConfigHostSystem");
                    page.AddVisioConnector(connector, false);
                }
                else
                {
                    if (!page.IsContainsObjInfo("cfg-no-stores", "NoStoreConfig"))
                    {
                        VisioObjInfo visCFGNoStore = new VisioObjInfo("NoStoreConfig", "cfg-no-stores");
                        page.AddVisioObjectInfo(visCFGNoStore);
                    }
                    VisioConnectorInfo connector = new VisioConnectorInfo("cfg-no-stores", visCfg.Key, "VMotionConfigHostSystem");
                    page.AddVisioConnector(connector, false);
                }

            }
            document.Pages.Add(page);

            // Each compute resource is drawn as a root with no parent, with its storages and their
            // partition chains beneath it.
            ReportPage page2 = CreateEmptyPage(PAGE_VDISKS, "compact_tree", Storage_To_Disks_legend);

            foreach (var config in hvStorageByHostList)
            {
                VisioObjInfo computeResourceVisObj = config.SetToReportPage(page2);
            }
            document.Pages.Add(page2);
            // Leaves the first page of the document active.
            document.ActivePageIndex = 0;

        }
        /// <summary>
        /// Walks two levels under the cluster row: every PSOneDrive child, then each
        /// vi_hvShareWindowsSMB child of it, making one share-backed HVStorage per pair. Shares get
        /// no partitions, so they never receive virtual drives through relations; VMs reach them
        /// only through the share row's own VM children in DetermineStorages.
        /// </summary>
        static List<HVStorage> RetrieveShares(DataSetVi.DataTableObjectsRow objectRow, HV_StorageMap storageMap)
        {
            List<HVStorage> retval = new List<HVStorage>();

            foreach (DataSetVi.DataTableObjectsRow share_host in DataSetUtils.GetChildObjects(objectRow, VIObjectType.PSOneDrive.ToString()))
            {
                foreach (DataSetVi.DataTableObjectsRow share in DataSetUtils.GetChildObjects(share_host, VIObjectType.vi_hvShareWindowsSMB.ToString()))
                {
                    HVStorage hvStorag = new HVStorage(share_host, share);
                    retval.Add(hvStorag);
                }
            }
            // Registers the shares in the map; a key already present keeps its earlier object.
            storageMap.AttachStorages(retval);

            return retval;
        }
        /// <summary>
        /// Builds one HV_VirtualMachine per VM row, keyed by row key, and records each of its
        /// virtual drives on the VM. A drive is also added to the shared map if its key is new
        /// there, so the map refers to the first VM that owns a given drive key.
        /// </summary>
        static Dictionary<string, HV_VirtualMachine> RetrieveVMs(DataSetVi source, HV_StorageMap storageMap)
        {
            List<DataSetVi.DataTableObjectsRow> vmRows = DataSetUtils.GetObjectsByType(source, VIObjectType.HV_VirtualMachine);
            Dictionary<string, HV_VirtualMachine> retval = new Dictionary<string, HV_VirtualMachine>();
            foreach (DataSetVi.DataTableObjectsRow vmRow in vmRows)
            {
                HV_VirtualMachine vm = new HV_VirtualMachine(vmRow);
                retval.Add(vm.Key, vm);
                foreach (DataSetVi.DataTableObjectsRow dcVD in DataSetUtils.GetChildObjects(vmRow, VIObjectType.HV_VirtualDrive.ToString()))
                {

                    VirtualDrive virtualDrive = vm.AddVirtualDrive(dcVD);
                    if (!storageMap.VirtualDrives.ContainsKey(virtualDrive.Key))
                        storageMap.VirtualDrives.Add(virtualDrive.Key, virtualDrive);
                }
            }
            return retval;

        }

        /// <summary>
        /// Makes one HVStorage per PSDisk child, plus a StoragePartition for each partition and for
        /// each logical disk directly under the disk. Each partition is registered in the map under
        /// its Key so that relation connectors can find it.
        /// </summary>
        static Dictionary<string, HVStorage> RetrieveStorages(DataSetVi.DataTableObjectsRow objRow, HV_StorageMap storageMap)
        {
            List<DataSetVi.DataTableObjectsRow> storageRow = DataSetUtils.GetChildObjects(objRow, VIObjectType.PSDisk.ToString());
            Dictionary<string, HVStorage> retval = new Dictionary<string, HVStorage>();

            foreach (DataSetVi.DataTableObjectsRow hVStorage in storageRow)
            {
                HVStorage hvStorag = new HVStorage(hVStorage);
                retval.Add(hvStorag.Key, hvStorag);

                foreach (DataSetVi.DataTableObjectsRow hvPartition in DataSetUtils.GetChildObjects(hVStorage, VIObjectType.vi_hvDiskPartition.ToString()))
                {
                    List<DataSetVi.DataTableObjectsRow> logDiskRows = DataSetUtils.GetChildObjects(hvPartition, VIObjectType.hvLogicalDisk.ToString());
                    // A partition with no logical disk is keyed by its own row; otherwise only the
                    // first logical disk is used, and that disk supplies the key.
                    if ((logDiskRows == null) || (logDiskRows.Count < 1))
                    {
                        StoragePartition hvsp = hvStorag.AddPartition(hvPartition, null);
                        storageMap.AddPartition(hvsp.Key, hvsp);

                    }
                    else
                    {
                        StoragePartition hvsp = hvStorag.AddPartition(hvPartition, logDiskRows[0]);
                        storageMap.AddPartition(hvsp.Key, hvsp);
                    }

                }
                // Logical disks that sit directly under the disk, with no partition row, become
                // partitions too; drawing them connects the logical disk straight to the disk
                // shape.
                List<DataSetVi.DataTableObjectsRow> storRows = DataSetUtils.GetChildObjects(hVStorage, VIObjectType.hvLogicalDisk.ToString());
                if (storRows != null)
                {
                    foreach (var stRow in storRows)
                    {
                        StoragePartition hvsp = hvStorag.AddPartition(null, stRow);
                        storageMap.AddPartition(hvsp.Key, hvsp);
                    }
                }
            }
            storageMap.AttachStorages(retval.Values);
            return retval;
        }
        static void RetrieveVirtualDrives(ReportPage page, DataSetVi.DataTableObjectsRow parentRow, VisioObjInfo visParent)
        {
            foreach (DataSetVi.DataTableObjectsRow row in DataSetUtils.GetChildObjects(parentRow, VIObjectType.HV_VirtualDrive.ToString()))
            {
                VisioObjInfo visChild = DataSetUtils_Visio.ReadVisioObject(row);

                page.AddVisioObjectInfo(visChild);

                VisioConnectorInfo conn = new VisioConnectorInfo(visParent.Key, visChild.Key, visParent.Type + visChild.Type);

                page.AddVisioConnector(conn, false);

            }
        }

        /// <summary>
        /// One storage that is either a disk row or an SMB share; the constructor used decides
        /// which of m_StorageRow and m_Share is set, and IsShare tells which.
        /// </summary>
        class HVStorage
        {
            DataSetVi.DataTableObjectsRow m_StorageRow;

            /// <summary>
            /// Partitions keyed by StoragePartition.Key; filled only for disk storages, by
            /// RetrieveStorages.
            /// </summary>
            Dictionary<string, StoragePartition> m_Partitions = new Dictionary<string, StoragePartition>();


            public System.Collections.Generic.IEnumerable<StoragePartition> Partitions
            {
                get { return m_Partitions.Values; }
            }

            public StoragePartition AddPartition(DataSetVi.DataTableObjectsRow diskPartitionRow, DataSetVi.DataTableObjectsRow logicalDiskRow)
            {
                StoragePartition hvs = new StoragePartition(this, diskPartitionRow, logicalDiskRow);
                m_Partitions.Add(hvs.Key, hvs);
                return hvs;
            }
            /// <summary>
            /// The row whose children are searched for VMs and virtual drives: the share row for
            /// shares, the disk row otherwise.
            /// </summary>
            DataSetVi.DataTableObjectsRow ObjectRow
            {
                get
                {
                    if (IsShare)
                        return m_Share.ShareRow;
                    return m_StorageRow;
                }

            }
            /// <summary>
            /// Used by DetermineStorages to find VMs recorded directly under this storage's row.
            /// </summary>
            public List<DataSetVi.DataTableObjectsRow> RetriveVMs()
            {
                return DataSetUtils.GetChildObjects(ObjectRow, VIObjectType.HV_VirtualMachine.ToString());
            }
            /// <summary>
            /// Pairs a share host row with one of its share rows.
            /// </summary>
            class HV_Share
            {
                DataSetVi.DataTableObjectsRow m_ShareHost;
                DataSetVi.DataTableObjectsRow m_Share;

                public DataSetVi.DataTableObjectsRow ShareRow
                {
                    get { return m_Share; }
                }
                public HV_Share(DataSetVi.DataTableObjectsRow shareHost,
                    DataSetVi.DataTableObjectsRow share)
                {
                    m_ShareHost = shareHost;
                    m_Share = share;
                }

                public string Path
                {
                    // Builds a UNC-style path from the two row values; for example, host value srv
                    // and share value vms give \\srv\vms.
                    get { return @"\\" + m_ShareHost.Value + @"\" + m_Share.Value; }
                }
                public string Key
                {
                    // Combines both row keys, so h1 and s1 give h1_s1 and the same share name on
                    // two hosts stays distinct.
                    get { return m_ShareHost.Key + "_" + m_Share.Key; }
                }
            }
            public HVStorage(DataSetVi.DataTableObjectsRow storageRow)
            {
                if (storageRow == null)
                    throw new ArgumentNullException("storageRow");
                m_StorageRow = storageRow;
            }
            public HVStorage(DataSetVi.DataTableObjectsRow shareHostRow, DataSetVi.DataTableObjectsRow shareRow)
            {
                if (shareHostRow == null)
                    throw new ArgumentNullException("shareHostRow");
                if (shareRow == null)
                    throw new ArgumentNullException("shareRow");
                m_Share = new HV_Share(shareHostRow, shareRow);
            }
            public bool IsShare { get { return m_Share != null; } }

            HV_Share m_Share;

            /// <summary>
            /// Shares have no partitions, so an empty list is passed and every virtual drive under
            /// the share row is drawn directly beneath the share.
            /// </summary>
            private VisioObjInfo SetShareToReportPage(ReportPage page, VisioObjInfo parent)
            {
                VisioObjInfo visObj = CreateVisioObjectShare();
                page.AddVisioObjectInfo(visObj);
                AttachToParent(page, parent, visObj);
                DropVirtualDrivesWithoutPartitions(new List<string>(), page, visObj);
                return visObj;
            }
            /// <summary>
            /// The share shape is built here rather than read from a row: its key is the combined
            /// share key, and both the caption and the Path property hold the path.
            /// </summary>
            VisioObjInfo CreateVisioObjectShare()
            {
                VisioObjInfo visObj = new VisioObjInfo(VIObjectType.vi_hvShareWindowsSMB.ToString(), m_Share.Key);
                visObj.Caption = m_Share.Path;
                VisObjProperty visProp = new VisObjProperty();
                visProp.Label = "Path";
                visProp.Name = "Path";
                visProp.PropertyValue = m_Share.Path;
                visProp.ShowInCallout = false;
                visObj.Properties.Add(visProp);
                return visObj;
            }
            /// <summary>
            /// Returns a shape for this storage without adding it to a page; StorageConfig adds it
            /// after rewriting its key.
            /// </summary>
            public VisioObjInfo CreateVisioObject()
            {
                if (!IsShare)
                    return DataSetUtils_Visio.ReadVisioObject(m_StorageRow);
                return CreateVisioObjectShare();

            }
            public VisioObjInfo SetToReportPage(ReportPage page, VisioObjInfo parent)
            {
                if (IsShare)
                    return SetShareToReportPage(page, parent);
                return SetStorageToReportPage(page, parent);
            }
            /// <summary>
            /// Draws the disk and connects it to the compute resource, then draws each partition
            /// chain. Drive keys held by partitions are collected so the final pass adds only those
            /// drives under the disk row that no partition holds.
            /// </summary>
            VisioObjInfo SetStorageToReportPage(ReportPage page, VisioObjInfo parent)
            {
                VisioObjInfo visStorage = DataSetUtils_Visio.ReadVisioObject(m_StorageRow);
                page.AddVisioObjectInfo(visStorage);

                AttachToParent(page, parent, visStorage);


                List<string> drives_on_partitions = new List<string>();
                foreach (StoragePartition part in m_Partitions.Values)
                {
                    drives_on_partitions.AddRange(part.VirtualDrives.Keys);
                    part.SetToReportPage(page, visStorage);
                }
                DropVirtualDrivesWithoutPartitions(drives_on_partitions, page, visStorage);

                return visStorage;
            }


            /// <summary>
            /// Draws, directly under parent, each virtual drive child of ObjectRow whose key is not
            /// in drives_on_partitions.
            /// </summary>
            void DropVirtualDrivesWithoutPartitions(List<string> drives_on_partitions, ReportPage page, VisioObjInfo parent)
            {
                foreach (DataSetVi.DataTableObjectsRow drive in DataSetUtils.GetChildObjects(ObjectRow, VIObjectType.HV_VirtualDrive.ToString()))
                {
                    if (!drives_on_partitions.Contains(drive.Key))
                    {
                        VirtualDrive.SetToReportPage(drive, page, parent);
                    }
                }
            }

            private static void AttachToParent(ReportPage page, VisioObjInfo parent, VisioObjInfo visObj)
            {
                // The connector type is the two shape types concatenated, as with every tree
                // connector in this report.
                VisioConnectorInfo connectorInfo = new VisioConnectorInfo(parent.Key, visObj.Key, parent.Type + visObj.Type);
                page.AddVisioConnector(connectorInfo, false);
            }
            /// <summary>
            /// The key used by the map and by the VM storage sets: the combined share key, or the
            /// disk row key.
            /// </summary>
            public string Key
            {
                get
                {
                    if (IsShare)
                        return m_Share.Key;
                    return m_StorageRow.Key;
                }
            }
        }
        /// <summary>
        /// Holds the storages found under one cluster or parent partition row; it forms the root of
        /// one tree on the disks page.
        /// </summary>
        class HVComputeResource_Storages
        {
            DataSetVi.DataTableObjectsRow m_ComputeResourceRow;

            List<HVStorage> m_Storages = new List<HVStorage>();

            public HVComputeResource_Storages(DataSetVi.DataTableObjectsRow compute_resource_row)
            {
                m_ComputeResourceRow = compute_resource_row;
            }

            public List<HVStorage> Storages
            {
                get
                {
                    return m_Storages;
                }
            }
            public VisioObjInfo SetToReportPage(ReportPage page, VisioObjInfo parent)
            {

                VisioObjInfo computeResource = DataSetUtils_Visio.ReadVisioObject(m_ComputeResourceRow);
                page.AddVisioObjectInfo(computeResource);

                foreach (HVStorage storage in m_Storages)
                {
                    storage.SetToReportPage(page, computeResource);
                }
                // A connector upward is added only when a parent is given; Create uses the
                // parentless overload, so each compute resource stays a root.
                if (parent != null)
                {
                    VisioConnectorInfo conn =
                    new VisioConnectorInfo(parent.Key, computeResource.Key,
                    parent.Type + computeResource.Type);
                    page.AddVisioConnector(conn, false);
                }

                return computeResource;
            }

            public VisioObjInfo SetToReportPage(ReportPage page)
            {
                return SetToReportPage(page, null);
            }
        }
        /// <summary>
        /// One partition row, one logical disk row, or both, belonging to an HVStorage; a partition
        /// may lack a logical disk and a logical disk may lack a partition. Create attaches virtual
        /// drives to it from relation connectors.
        /// </summary>
        class StoragePartition
        {
            DataSetVi.DataTableObjectsRow m_DiskPartitionRow;
            DataSetVi.DataTableObjectsRow m_LogicalDiskRow;
            HVStorage m_Storage;

            public HVStorage Storage
            {
                get { return m_Storage; }
            }

            Dictionary<string, VirtualDrive> m_VirtualDrives = new Dictionary<string, VirtualDrive>();

            private StoragePartition(HVStorage storage)
            {
                if (storage == null)
                    throw new ArgumentNullException("storage");
                m_Storage = storage;
            }
            public StoragePartition(HVStorage storage, DataSetVi.DataTableObjectsRow diskPartitionRow, DataSetVi.DataTableObjectsRow logicalDiskRow)
                : this(storage)
            {

                m_DiskPartitionRow = diskPartitionRow;
                m_LogicalDiskRow = logicalDiskRow;
            }
            /// <summary>
            /// Prefers the logical disk key and falls back to the partition key; Create matches
            /// connector keys against this value. It is null only when both rows are null.
            /// </summary>
            public string Key
            {
                get
                {
                    if (m_LogicalDiskRow != null)
                        return m_LogicalDiskRow.Key;
                    if (m_DiskPartitionRow != null)
                        return m_DiskPartitionRow.Key;
                    return null;
                }
            }
            public Dictionary<string, VirtualDrive> VirtualDrives
            {
                get { return m_VirtualDrives; }
            }

            /// <summary>
            /// Draws parent, then partition, then logical disk, skipping any row that is absent;
            /// with no partition row, for example, the logical disk hangs straight from visParent.
            /// Virtual drives hang from the last shape drawn, which is also the return value.
            /// </summary>
            public VisioObjInfo SetToReportPage(ReportPage page, VisioObjInfo visParent)
            {
                VisioObjInfo visRet = null;

                if (m_DiskPartitionRow != null)
                {
                    VisioObjInfo visPartition = DataSetUtils_Visio.ReadVisioObject(m_DiskPartitionRow);
                    page.AddVisioObjectInfo(visPartition);

                    VisioConnectorInfo conn = new VisioConnectorInfo(visParent.Key, visPartition.Key, visParent.Type + visPartition.Type);
                    page.AddVisioConnector(conn, false);

                    // Re-pointing visParent makes the logical disk attach under the partition
                    // rather than under the storage.
                    visParent = visPartition;
                    visRet = visPartition;

                }

                if (m_LogicalDiskRow != null)
                {
                    VisioObjInfo visStorageLD = DataSetUtils_Visio.ReadVisioObject(m_LogicalDiskRow);
                    page.AddVisioObjectInfo(visStorageLD);
                    VisioConnectorInfo conn = new VisioConnectorInfo(visParent.Key, visStorageLD.Key, visParent.Type + visStorageLD.Type);
                    page.AddVisioConnector(conn, false);
                    visRet = visStorageLD;
                }
                foreach (VirtualDrive vd in m_VirtualDrives.Values)
                {
                    vd.SetToReportPage(page, visRet);
                }
                return visRet;
            }
        }
        /// <summary>
        /// One node on the VMs page: a set of storages, keyed by their combined key, and the VMs
        /// that use exactly that set.
        /// </summary>
        class StorageConfig
        {
            public string Key { get; }
            public System.Collections.Generic.Dictionary<string, HV_VirtualMachine> VirtualMachines { get; } = new Dictionary<string, HV_VirtualMachine>();
            public System.Collections.Generic.ICollection<HVStorage> Storages { get; }

            public StorageConfig(string storageKey, System.Collections.Generic.ICollection<HVStorage> storages)
            {
                Key = storageKey ?? throw new ArgumentNullException("storageKey");
                Storages = storages ?? throw new ArgumentNullException("storages");

            }
            public VisioObjInfo SetToReportPage(ReportPage page)
            {

                // actKey is the shape the VMs connect to. It starts as the config itself and is
                // replaced by the storage block, or by the single storage, when there is one.
                string actKey = Key;
                VisioObjInfo visConfig = new VisioObjInfo("Config", Key);
                page.AddVisioObjectInfo(visConfig);
                if (Storages.Count > 1)
                {
                    // With several storages, each is added under a block key and one connector
                    // joins the config to that block. Storage keys are prefixed with the config
                    // key, so config ab and storage a give ab-a, and a storage shared by several
                    // configs gets a separate shape in each.
                    string blockStorage = "storage-block-" + Key;
                    foreach (HVStorage storage in Storages)
                    {
                        VisioObjInfo visStorage = storage.CreateVisioObject();
                        if (visStorage != null)
                        {
                            visStorage.Key = Key + '-' + visStorage.Key;
                            page.AddVisioObjectInfo(blockStorage, visStorage);
                        }
                    }
                    page.AddVisioConnector(new VisioConnectorInfo(this.Key, blockStorage, "BlockConnector"), false);
                    actKey = blockStorage;

                }
                else if (Storages.Count == 1)
                {
                    var visStorage = System.Linq.Enumerable.First(Storages).CreateVisioObject();
                    if (visStorage != null)
                    {
                        visStorage.Key = Key + '-' + visStorage.Key;
                        page.AddVisioObjectInfo(visStorage);
                        page.AddVisioConnector(new VisioConnectorInfo(this.Key, visStorage.Key, "BlockConnector"), false);
                        actKey = visStorage.Key;
                    }
                }

                if (VirtualMachines.Count > 1)
                {
                    // Several VMs are added under a block keyed on actKey and joined to it by one
                    // BlockConnector; a single VM instead gets its own connector of type
                    // VMotionConfigHostSystem.
                    string visVM = "vm-block-" + actKey;
                    foreach (HV_VirtualMachine vm in VirtualMachines.Values)
                    {
                        VisioObjInfo visVmObj = DataSetUtils_Visio.VisioObjInfoCreator.DoWork(vm.Row);
                        if (visVmObj != null)
                        {
                            visVmObj.Key = Key + '-' + visVmObj.Key;
                            page.AddVisioObjectInfo(visVM, visVmObj);
                        }
                    }
                    page.AddVisioConnector(new VisioConnectorInfo(actKey, visVM, "BlockConnector"), false);
                }
                else if (VirtualMachines.Count == 1)
                {
                    VisioObjInfo visVmObj = DataSetUtils_Visio.VisioObjInfoCreator.DoWork(System.Linq.Enumerable.First(VirtualMachines.Values).Row);
                    if (visVmObj != null)
                    {
                        visVmObj.Key = Key + '-' + visVmObj.Key;
                        page.AddVisioObjectInfo(visVmObj);
                        page.AddVisioConnector(new VisioConnectorInfo(actKey, visVmObj.Key, "VMotionConfigHostSystem"), false);
                    }
                }


                return visConfig;
            }
        }
        /// <summary>
        /// Wraps a VM row with its virtual drives, keyed by drive row key, and the storages it was
        /// resolved to use.
        /// </summary>
        class HV_VirtualMachine
        {
            DataSetVi.DataTableObjectsRow m_vmRow;

            public System.Collections.Generic.IEnumerable<VirtualDrive> VirtualDrives
            {
                get { return m_VirtualDrives.Values; }
            }

            public VirtualDrive AddVirtualDrive(DataSetVi.DataTableObjectsRow vdRow)
            {
                VirtualDrive vd = new VirtualDrive(this, vdRow);
                m_VirtualDrives.Add(vdRow.Key, vd);
                return vd;
            }
            public DataSetVi.DataTableObjectsRow Row { get { return m_vmRow; } }

            Dictionary<string, VirtualDrive> m_VirtualDrives = new Dictionary<string, VirtualDrive>();
            Dictionary<string, HVStorage> m_Storages = new Dictionary<string, HVStorage>();
            public HV_VirtualMachine(DataSetVi.DataTableObjectsRow vmRow)
            {
                m_vmRow = vmRow;
            }

            public string Key

            {
                get { return m_vmRow.Key; }
            }
            public System.Collections.Generic.ICollection<HVStorage> Storages { get { return m_Storages.Values; } }
            /// <summary>
            /// Clears earlier results, then collects storages in two ways. The first follows each
            /// drive's recorded connector to the partitions under that connector's key. The second
            /// takes any storage in the map whose row has this VM as a child. AttachStorage ignores
            /// repeats, so a storage found both ways counts once.
            /// </summary>
            public void DetermineStorages(HV_StorageMap storageMap)
            {
                m_Storages.Clear();
                foreach (string drive_key in m_VirtualDrives.Keys)
                {
                    if (storageMap.VDRelations.ContainsKey(drive_key))
                    {

                        DataSetVi.DataTableConnectorsRow hsvc = storageMap.VDRelations[drive_key];
                        foreach (StoragePartition stgPart in storageMap.Partitions[hsvc.Key])
                        {
                            AttachStorage(stgPart.Storage);
                        }

                    }
                }
                foreach (HVStorage stg in storageMap.AllStorages)
                {
                    foreach (DataSetVi.DataTableObjectsRow stgVMRow in stg.RetriveVMs())
                    {
                        if (stgVMRow.Key == Key)
                            AttachStorage(stg);
                    }
                }
            }

            private void AttachStorage(HVStorage storage)
            {
                if (!m_Storages.ContainsKey(storage.Key))
                    m_Storages.Add(storage.Key, storage);
            }

            /// <summary>
            /// Sorted concatenation of the storage keys with no separator, so the result does not
            /// depend on discovery order; for example, keys d2 and d1 give d1d2.
            /// </summary>
            public string StorageKey
            {
                get
                {
                    List<string> keys = new List<string>(this.m_Storages.Keys);
                    keys.Sort();
                    string retVal = string.Empty;
                    foreach (string key in keys)
                    {
                        retVal += key;
                    }
                    return retVal;
                }
            }

        }
        /// <summary>
        /// A VM's virtual drive; the map stores these by key so relation connectors can attach them
        /// to partitions.
        /// </summary>
        class VirtualDrive
        {
            HV_VirtualMachine m_VirtualMachine;
            DataSetVi.DataTableObjectsRow m_vdRow;
            public HV_VirtualMachine VirtualMachine { get { return m_VirtualMachine; } }
            public DataSetVi.DataTableObjectsRow Row { get { return m_vdRow; } }

            public string Key
            {
                get { return m_vdRow.Key; }
            }
            public VirtualDrive(HV_VirtualMachine hvvm, DataSetVi.DataTableObjectsRow vdRow)
            {
                if (hvvm == null)
                    throw new ArgumentNullException("hvvm");
                if (vdRow == null)
                    throw new ArgumentNullException("vdRow");
                m_VirtualMachine = hvvm;
                m_vdRow = vdRow;
            }

            public void SetToReportPage(ReportPage page, VisioObjInfo visParent)
            {
                SetToReportPage(m_vdRow, page, visParent);
            }
            /// <summary>
            /// The static form serves drive rows that have no VirtualDrive object, as in
            /// DropVirtualDrivesWithoutPartitions; with a null parent the shape is added without a
            /// connector.
            /// </summary>
            public static void SetToReportPage(DataSetVi.DataTableObjectsRow vdRow, ReportPage page, VisioObjInfo visParent)
            {
                VisioObjInfo visVirtualDrive = DataSetUtils_Visio.ReadVisioObject(vdRow);
                page.AddVisioObjectInfo(visVirtualDrive);
                if (visParent != null)
                {
                    VisioConnectorInfo conn = new VisioConnectorInfo(visParent.Key, visVirtualDrive.Key, visParent.Type + visVirtualDrive.Type);
                    page.AddVisioConnector(conn, false);

                }
            }
        }
        /// <summary>
        /// Reads the connectors that link logical disks or disk partitions to virtual drives; each
        /// connector type name here is the two object type names concatenated, matching the
        /// parent.Type + child.Type scheme used when drawing.
        /// </summary>
        class LogicalDisk_VirtualDrive_Relations : DSConnectorRetriever
        {
            string Logical_VD = String.Concat(VIObjectType.hvLogicalDisk.ToString(), VIObjectType.HV_VirtualDrive.ToString());
            string Partition_VD = String.Concat(VIObjectType.vi_hvDiskPartition.ToString(), VIObjectType.HV_VirtualDrive.ToString());
            protected override IEnumerable<string> TypesToRetrieve { get { return new string[] { Logical_VD, Partition_VD }; } }
            /// <summary>
            /// Logical-disk connectors come first, which decides which connector Create keeps for a
            /// drive that has both kinds; a type with no entry adds nothing.
            /// </summary>
            public List<DataSetVi.DataTableConnectorsRow> Relations
            {
                get
                {
                    List<DataSetVi.DataTableConnectorsRow> retVal = new List<DataSetVi.DataTableConnectorsRow>();
                    if (m_ConnectorsByTypes.ContainsKey(Logical_VD))
                        retVal.AddRange(m_ConnectorsByTypes[Logical_VD].Connectors);
                    if (m_ConnectorsByTypes.ContainsKey(Partition_VD))
                        retVal.AddRange(m_ConnectorsByTypes[Partition_VD].Connectors);
                    return retVal;
                }
            }


            /// <summary>
            /// Relations reads m_ConnectorsByTypes, so instances are obtained through this method,
            /// which calls doRetrieve before returning.
            /// </summary>
            public static LogicalDisk_VirtualDrive_Relations Retrieve(DataSetVi dsVi)
            {
                LogicalDisk_VirtualDrive_Relations dcvdr = new LogicalDisk_VirtualDrive_Relations();
                dcvdr.doRetrieve(dsVi);
                return dcvdr;
            }
        }
        /// <summary>
        /// Lookup tables shared across Create; each one keeps the first entry seen for a key.
        /// </summary>
        class HV_StorageMap
        {
            Dictionary<string, HVStorage> m_AllStorage = new Dictionary<string, HVStorage>();

            public System.Collections.Generic.IEnumerable<HVStorage> AllStorages { get { return m_AllStorage.Values; } }

            /// <summary>
            /// A storage whose key is already present is skipped, so a disk seen under both a
            /// cluster and a parent partition stays the object from the cluster pass.
            /// </summary>
            public void AttachStorages(System.Collections.Generic.IEnumerable<HVStorage> storages)
            {
                foreach (var st in storages)
                {
                    if (!m_AllStorage.ContainsKey(st.Key))
                    {
                        m_AllStorage.Add(st.Key, st);
                    }
                }
            }

            Dictionary<string, List<StoragePartition>> m_Partitions = new Dictionary<string, List<StoragePartition>>();

            public System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<StoragePartition>> Partitions
            {
                get { return m_Partitions; }
            }
            /// <summary>
            /// Partitions are grouped in lists by sKey, and a partition whose key matches one
            /// already in that list, ignoring case, is not added. Every caller here passes
            /// partition.Key as sKey, so the first partition registered under a key is the one that
            /// later receives virtual drives.
            /// </summary>
            public void AddPartition(string sKey, StoragePartition partition)
            {
                List<StoragePartition> storagePartitions;
                if (!m_Partitions.TryGetValue(sKey, out storagePartitions))
                {
                    storagePartitions = new List<StoragePartition>();
                    m_Partitions.Add(sKey, storagePartitions);
                }
                if (!(storagePartitions.Exists(x => string.Equals(x.Key, partition.Key, StringComparison.InvariantCultureIgnoreCase))))
                    storagePartitions.Add(partition);
            }
            Dictionary<string, VirtualDrive> m_VirtualDrives = new Dictionary<string, VirtualDrive>();

            public System.Collections.Generic.Dictionary<string, VirtualDrive> VirtualDrives
            {
                get { return m_VirtualDrives; }
            }
            /// <summary>
            /// Maps a virtual drive key to the single connector kept for it in Create.
            /// </summary>
            Dictionary<string, DataSetVi.DataTableConnectorsRow> m_VDRelations = new Dictionary<string, DataSetVi.DataTableConnectorsRow>();

            public System.Collections.Generic.Dictionary<string, DataSetVi.DataTableConnectorsRow> VDRelations
            {
                get { return m_VDRelations; }
            }
        }
    }
}
