/*
 * Builds a two-page Visio storage report from a VI data set. One page groups virtual machines by
 * the exact set of datastores they use. The other page lists each datastore with its datacenter,
 * its wasted space and its virtual disks. Create first collects datacenter nodes from the
 * inventory tree and the shared and local storages under them, or every storage object when there
 * is no datacenter, and shows a single unavailable page when nothing is left to draw. For the VM
 * page, each VM becomes a VMConfig, VMs with the same sorted store keys merge into one
 * StorageConfig, and each config hangs from the datacenter reached through its first store or,
 * failing that, from a page-wide marker object. The ShowLocalStorages setting decides throughout
 * whether local datastores and local-only VMs take part.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.Linq;
using Cyleno.Common;
using VisioReport.VISplitting;
using DataSets;
using ReportWriters;

namespace VisioReport
{
    class StorageReport : VisioReport<DataSetSource>
    {
        /// <summary>
        /// Legend image names passed to CreateEmptyPage for the VM page and the disk page.
        /// </summary>
        public const string Storage_To_VMs_legend       = "Storage_To_VMs.jpg";
        public const string Storage_To_Disks_legend     = "Storage_To_Disks.jpg";
        
        /// <summary>
        /// Keys of the page-wide marker objects that storage configurations without a datacenter
        /// hang from. The Drop helpers add each marker at most once per page.
        /// </summary>
        private const string NoStoresKey                = "no-store-key";
        private const string OneStoreKey                = "one-store-key";
        private const string ManyStoresKey              = "many-stores-key";

        /// <summary>
        /// Per-disk data gathered for the disk page: the shape info read from the disk row, its
        /// parsed capacity and location, and the owning VM. VisObjInfo must be assigned before VM,
        /// because the VM setter writes into its property list.
        /// </summary>
        class VirtualDisk
        {
            private VisioObjInfo m_VisObjInfo;
            public VisioObjInfo VisObjInfo
            {
                get { return m_VisObjInfo; }
                set { m_VisObjInfo = value; }
            }

            private double m_Capacity;
            public double Capacity
            {
                get { return m_Capacity; }
                set { m_Capacity = value; }
            }

            /// <summary>
            /// Starts empty, so a disk whose location property is missing still has a usable
            /// dictionary key in GetVirtualDisksInfo.
            /// </summary>
            private string m_Location = String.Empty;
            public string Location
            {
                get { return m_Location; }
                set { m_Location = value; }
            }
            
            private DataSets.DataSetVi.DataTableObjectsRow m_VM;
            private const string VM_PROP_NAME = "Virtual_Machine";
            private const string VM_PROP_LABEL = "Virtual Machine";
            /// <summary>
            /// Match predicate for List.Find; it selects the property that carries the VM name.
            /// </summary>
            private bool IsVMproperty(VisObjProperty prop) 
            {
                return ( prop.Name == VM_PROP_NAME );
            }
            public DataSets.DataSetVi.DataTableObjectsRow VM
            {
                get
                {
                    return m_VM; 
                }
                // Adds or updates a single property named Virtual_Machine that holds the VM row's
                // Value. Assigning twice therefore updates one property rather than adding a
                // second. It needs a non-null VisObjInfo and a non-null value, or a
                // NullReferenceException follows.
                set 
                {
                    m_VM = value;
                    VisObjProperty vmprop = m_VisObjInfo.Properties.Find(IsVMproperty);
                    if (vmprop == null)
                    {
                        vmprop = new VisObjProperty();
                        vmprop.Name = VM_PROP_NAME;
                        vmprop.Label = VM_PROP_LABEL;
                        m_VisObjInfo.Properties.Add(vmprop);
                    }
                    vmprop.PropertyValue = m_VM.Value;
                }
            }

        }

        /// <summary>
        /// Collects the storage configurations whose first store leads to one datacenter, so that
        /// datacenter is drawn once with all its configs hanging from it. In this file a config is
        /// handed over only when such a datacenter was found, so each held config has at least one
        /// store.
        /// </summary>
        class DatacenterCont
        {
            DataSets.DataSetVi.DataTableObjectsRow m_dcRow;

            public DatacenterCont(DataSets.DataSetVi.DataTableObjectsRow dcRow) : this(dcRow, null)
            {
            }

            List<StorageConfig> m_StorConfigs = new List<StorageConfig>();
            public List<StorageConfig> StorageConfigs
            {
                get { return m_StorConfigs; }
                set { m_StorConfigs = value; }
            }

            public DatacenterCont(DataSets.DataSetVi.DataTableObjectsRow dcRow, StorageConfig storCfg)
            {
                m_dcRow = dcRow;

                if (storCfg != null)
                    m_StorConfigs.Add(storCfg);
            }

            /// <summary>
            /// Per-datacenter keys for the one-store and many-store markers. For example,
            /// datacenter key dc-1 gives dc-1-OneStoreConfig, so each datacenter gets its own
            /// markers instead of the page-wide ones.
            /// </summary>
            private string OneStorConfigKey
            {
                get { return m_dcRow.Key + "-OneStoreConfig"; }
            }
            private string ManyStorConfigKey
            {
                get { return m_dcRow.Key + "-ManyStoresConfig"; }
            }

            /// <summary>
            /// Draws the datacenter, then each config, connected to the marker that fits its store
            /// count. A category's marker is dropped and linked to the datacenter only the first
            /// time. Later configs of that category only add their own connector to it. A config
            /// without stores would be linked straight to the datacenter key, and no marker is
            /// dropped for it.
            /// </summary>
            internal void SetToReportPage(ReportPage page)
            {
                // Adds the datacenter object under its key, which the connectors made below refer
                // to.
                DataSetUtils_Visio.ReadVisioObject(m_dcRow, page);

                foreach (StorageReport.StorageConfig storCfg in m_StorConfigs)
                {
                    switch (StorageConfig.SetAndConnectOnPage(page, ManyStorConfigKey, OneStorConfigKey, m_dcRow.Key, storCfg))
                    {
                        case StorageConfig.StoreConfigType.OneStore:
                            DropOneStoreObject(page, OneStorConfigKey, m_dcRow.Key);
                            break;

                        case StorageConfig.StoreConfigType.ManyStores:
                            DropManyStoresObject(page, ManyStorConfigKey, m_dcRow.Key);
                            break;

                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// One distinct set of stores together with every VM that uses exactly that set. A static
        /// counter gives each instance a sequence number that prefixes the keys of all shapes it
        /// draws. As a result, one datastore shared by two configurations is drawn as two separate
        /// shapes.
        /// </summary>
        class StorageConfig
        {
            /// <summary>
            /// Static and never reset, so numbers keep rising across reports built in the same
            /// process. Keys are unique but not stable between runs.
            /// </summary>
            private static int NewID = 0;
            private int m_ConfigID;

            private List<DataSets.DataSetVi.DataTableObjectsRow> m_Stores = new List<DataSets.DataSetVi.DataTableObjectsRow>();
            public List<DataSets.DataSetVi.DataTableObjectsRow> Stores
            {
                get { return m_Stores; }
                set { m_Stores = value; }
            }

            private List<DataSets.DataSetVi.DataTableObjectsRow> m_VMs = new List<DataSets.DataSetVi.DataTableObjectsRow>();
            public List<DataSets.DataSetVi.DataTableObjectsRow> VMs
            {
                get { return m_VMs; }
                set { m_VMs = value; }
            }

            public StorageConfig()
            {
                m_ConfigID = NewID;
                ++NewID;
            }
            /// <summary>
            /// Starts with the first VM and copies the store sequence into a new list, so later
            /// changes to the caller's collection do not reach this config.
            /// </summary>
            public StorageConfig(DataSets.DataSetVi.DataTableObjectsRow vm, IEnumerable<DataSets.DataSetVi.DataTableObjectsRow> stors)
            {
                m_ConfigID = NewID;
                ++NewID;
                m_VMs.Add(vm);
                m_Stores = new List<DataSets.DataSetVi.DataTableObjectsRow>(stors); 
            }

            private const string KeyPrefix = "StorageConfig-";
            /// <summary>
            /// For example, the config with sequence number 3 has key StorageConfig-3.
            /// </summary>
            public string Key
            {
                get { return KeyPrefix + m_ConfigID.ToString(); }
            }

            /// <summary>
            /// Draws the config node, then its stores, then a block of its VMs. stor_key tracks the
            /// shape the VM block hangs from. That is the store group for several stores, the
            /// single store shape for one store, or the config node itself when there are no stores
            /// or the single store yields no shape info.
            /// </summary>
            public void SetToReportPage(ReportPage page)
            {
                VisioObjInfo stor_cfg_info = new VisioObjInfo("Config", Key);
                page.AddVisioObjectInfo(stor_cfg_info);

                string stor_key = Key;

                // Several stores are wrapped in a square group joined to the config node. Each
                // store shape key is prefixed with the config key, so config StorageConfig-3 and
                // store shape key K give StorageConfig-3-K.
                if (m_Stores.Count > 1)
                {
                    VisioGroupInfo stor_group_info = new VisioGroupInfo(VisioGroupInfo.GroupType.Square, "StorGroup-" + Key);
                    foreach (DataSets.DataSetVi.DataTableObjectsRow store in m_Stores)
                    {
                        VisioObjInfo objInfo = DataSetUtils_Visio.VisioObjInfoCreator.DoWork( store );
                        // Rows that produce no shape info are skipped and left out of the group.
                        if (objInfo != null)
                        {
                            objInfo.Key = Key + "-" + objInfo.Key;
                            page.AddVisioObjectInfo(objInfo);
                            stor_group_info.SubObjectsKeys.Add(objInfo.Key);
                        }
                    }

                    page.AddVisioGroup(stor_group_info);
                    page.AddVisioConnector(new VisioConnectorInfo(Key, stor_group_info.Key, "VMotionConfigSharedStorage"), false);
                    stor_key = stor_group_info.Key;
                }
                else if (m_Stores.Count == 1)
                {
                    DataSets.DataSetVi.DataTableObjectsRow store = m_Stores[0];
                    VisioObjInfo objInfo = DataSetUtils_Visio.VisioObjInfoCreator.DoWork( store );
                    if (objInfo != null)
                    {
                        objInfo.Key = Key + "-" + objInfo.Key;
                        page.AddVisioObjectInfo(objInfo);
                        page.AddVisioConnector(new VisioConnectorInfo(Key, objInfo.Key, "BlockConnector"), false);
                        stor_key = objInfo.Key;
                    }
                }

                // The block key comes from the shape the block hangs from, for example
                // vm-block-StorageConfig-3-K. Each VM shape goes into that block, with its key
                // also prefixed by the config key.
                string vm_group_key = "vm-block-" + stor_key;
                foreach (DataSets.DataSetVi.DataTableObjectsRow vm in m_VMs)
                {
                    VisioObjInfo objInfo = DataSetUtils_Visio.VisioObjInfoCreator.DoWork( vm );
                    if (objInfo != null)
                    {
                        objInfo.Key = Key + "-" + objInfo.Key;
                        page.AddVisioObjectInfo(vm_group_key, objInfo);
                    }
                }
                // With no VMs, nothing is added under the block key and no connector to it is
                // made.
                if (m_VMs.Count > 0)
                    page.AddVisioConnector(new VisioConnectorInfo(stor_key, vm_group_key, "BlockConnector"), false);

            }

            /// <summary>
            /// Store-count categories returned by SetAndConnectOnPage to tell the caller which root
            /// marker it still has to drop.
            /// </summary>
            public enum StoreConfigType
            {
                NoStore     = 0,
                OneStore    = 1,
                ManyStores  = 2
            }
            /// <summary>
            /// Draws the configuration and links it from one of three root keys by store count.
            /// More than one store uses many_stor_root_key, exactly one uses one_stor_root_key, and
            /// none uses no_stor_root_key. The connector names the root key before the caller drops
            /// the matching marker, so callers must add that marker afterwards.
            /// </summary>
            public static StoreConfigType SetAndConnectOnPage(ReportPage page, string many_stor_root_key, string one_stor_root_key, string no_stor_root_key, StorageConfig cfgStor)
            {
                cfgStor.SetToReportPage(page);

                if (cfgStor.Stores.Count > 1)
                {
                    page.AddVisioConnector(new VisioConnectorInfo(many_stor_root_key, cfgStor.Key, "VMotionConfigHostSystem"), false);
                    return StoreConfigType.ManyStores;
                }
                else if (cfgStor.Stores.Count == 1)
                {
                    page.AddVisioConnector(new VisioConnectorInfo(one_stor_root_key, cfgStor.Key, "VMotionConfigHostSystem"), false);
                    return StoreConfigType.OneStore;
                }
                else
                {
                    page.AddVisioConnector(new VisioConnectorInfo(no_stor_root_key, cfgStor.Key, "VMotionConfigHostSystem"), false);
                }
                return StoreConfigType.NoStore;
            }
        }

        /// <summary>
        /// A VM together with its storages as split by StorageStruct. Stores is the list used for
        /// grouping: the shared storages, followed by the local ones only when ShowLocalStorages is
        /// on.
        /// </summary>
        class VMConfig
        {
            private StorageStruct m_StorageStruct;

            private List<DataSets.DataSetVi.DataTableObjectsRow> m_Stores = new List<DataSets.DataSetVi.DataTableObjectsRow>();
            public List<DataSets.DataSetVi.DataTableObjectsRow> Stores
            {
                get { return m_Stores; }
            }
            public StorageStruct Storage_Struct
            {
                get { return m_StorageStruct; }
                set
                {
                    // Replacing the storage structure rebuilds Stores, so Stores never reflects an
                    // earlier structure.
                    m_StorageStruct = value;
                    Init();
                }
            }

            /// <summary>
            /// Clears first, so repeated calls do not duplicate entries.
            /// </summary>
            private void Init()
            {
                m_Stores.Clear();
                m_Stores.AddRange(m_StorageStruct.SharedStorages);
                if (Shared.Instance.ReportsConfig.ShowLocalStorages)
                {
                    m_Stores.AddRange(m_StorageStruct.LocalStorages);
                }
            }
            /// <summary>
            /// True only for a VM with at least one local storage and no shared one. A VM with no
            /// storages at all is not local, so it is kept even when local storages are hidden.
            /// </summary>
            public bool IsLocalVM
            {
                get { return (m_StorageStruct.LocalStorages.Count != 0)
                    && (m_StorageStruct.SharedStorages.Count == 0); }
            }

            /// <summary>
            /// Builds the grouping key by sorting the store keys and joining them with no
            /// separator. The same set in any order therefore gives the same key; stores b and a
            /// give ab. A VM with no stores gets the empty string, so all such VMs fall into one
            /// configuration.
            /// </summary>
            public string GenerateStorsConfigKey()
            {
                List<string> sortStoresKeys = new List<string>();
                foreach (DataSets.DataSetVi.DataTableObjectsRow storRow in Stores)
                {
                    sortStoresKeys.Add( storRow.Key );
                }
                sortStoresKeys.Sort();

                string cfgKey = string.Empty;
                foreach (string str in sortStoresKeys)
                {
                    cfgKey += str;
                }
                return cfgKey;
            }


            private DataSets.DataSetVi.DataTableObjectsRow m_VM;
            public DataSets.DataSetVi.DataTableObjectsRow VM
            {
                get { return m_VM; }
                set { m_VM = value; }
            }

            public VMConfig(DataSets.DataSetVi.DataTableObjectsRow vm, StorageStruct storStruct)
            {
                m_VM = vm;
                m_StorageStruct = storStruct;
                Init();
            }
        }

        /// <summary>
        /// Datacenter nodes of the inventory tree, indexed by node key. Both report pages use them
        /// to choose where VMs and storages are searched.
        /// </summary>
        class Datacenters
        {
            private Dictionary<string, VITreeNode> m_DCs = new Dictionary<string, VITreeNode>();
            public IEnumerable<VITreeNode> DCs
            {
                get { return m_DCs.Values; }
            }
            public bool IsEmpty
            {
                get { return m_DCs.Count < 1; }
            }

            private Datacenters()
            {
            }
            public static Datacenters Retrieve(ViPart viPart)
            {
                Datacenters res = new Datacenters();

                RecursiveRetrieve(viPart.Roots, res);
                return res;
            }
            /// <summary>
            /// Depth-first walk that records each datacenter node and does not look below it. Other
            /// nodes are descended only when they have children. Keys must be unique, since
            /// Dictionary.Add throws on a repeated key.
            /// </summary>
            private static void RecursiveRetrieve(IEnumerable<ITreeNode> nodes, Datacenters res)
            {
                foreach (ITreeNode node in nodes)
                {
                    if (node.IsDatacenter)
                    {
                        res.m_DCs.Add(node.Key, node as VITreeNode);
                    }
                    else if (node.HasChilds)
                    {
                        RecursiveRetrieve(node.ChildNodes.Values, res);
                    }
                }
            }
        }

        /// <summary>
        /// Storages split into shared and local lists by DataSetUtils.IsSharedStorage. They are
        /// built either for the whole report or for a single VM through the two Retrieve methods.
        /// The private constructor leaves those factories as the only way to create one.
        /// </summary>
        class StorageStruct
        {
            private StorageStruct()
            {
            }

            private List<DataSets.DataSetVi.DataTableObjectsRow> m_LocalStorages = new List<DataSets.DataSetVi.DataTableObjectsRow>();
            public List<DataSets.DataSetVi.DataTableObjectsRow> LocalStorages
            {
                get { return m_LocalStorages; }
            }
            private List<DataSets.DataSetVi.DataTableObjectsRow> m_SharedStorages = new List<DataSets.DataSetVi.DataTableObjectsRow>();
            public List<DataSets.DataSetVi.DataTableObjectsRow> SharedStorages
            {
                get { return m_SharedStorages; }
            }

            public bool IsEmpty
            {
                get
                {
                    return m_LocalStorages.Count == 0 && m_SharedStorages.Count == 0;
                }
            }

            /// <summary>
            /// Report-wide retrieval takes the child storages of every datacenter, or every storage
            /// object in the data set when the tree holds no datacenter.
            /// </summary>
            public static StorageStruct Retrieve(DataSetSource source, Datacenters datacenters)
            {
                StorageStruct res = new StorageStruct();

                if (!datacenters.IsEmpty)
                {
                    foreach (VITreeNode dc in datacenters.DCs)
                    {
                        RetrieveChildStorages(res, dc.ViObject);
                    }
                }
                else
                {
                    List<DataSetVi.DataTableObjectsRow> stores = DataSetUtils.GetObjectsByType(source.DsVi, VIObjectType.Storage);
                    RetrieveStorages(res, stores);
                }

                return res;
            }

            private static void RetrieveParentStorages(StorageStruct res, DataSets.DataSetVi.DataTableObjectsRow objRow)
            {
                List<DataSets.DataSetVi.DataTableObjectsRow> stores = DataSetUtils.GetParentObjects(objRow, VIObjectType.Storage.ToString());
                RetrieveStorages(res, stores);
            }
            private static void RetrieveChildStorages(StorageStruct res, DataSets.DataSetVi.DataTableObjectsRow objRow)
            {
                List<DataSets.DataSetVi.DataTableObjectsRow> stores = DataSetUtils.GetChildObjects(objRow, VIObjectType.Storage.ToString());
                RetrieveStorages(res, stores);
            }

            /// <summary>
            /// Each store goes into exactly one of the two lists, in input order.
            /// </summary>
            private static void RetrieveStorages(StorageStruct res, List<DataSets.DataSetVi.DataTableObjectsRow> stores)
            {
                foreach (DataSets.DataSetVi.DataTableObjectsRow store in stores)
                {
                    if (DataSetUtils.IsSharedStorage( store ))
                    {
                        res.m_SharedStorages.Add(store);
                    }
                    else
                    {
                        res.m_LocalStorages.Add(store);
                    }
                }
            }

            /// <summary>
            /// Per-VM retrieval from the VM's parent storage objects, used when building VM
            /// configs.
            /// </summary>
            public static StorageStruct Retrieve(DataSetVi.DataTableObjectsRow vm)
            {
                StorageStruct res = new StorageStruct();
                RetrieveParentStorages(res, vm);
                return res;
            }
        }

        public StorageReport(DataSetSource source, string reportName, string fileName) : base(source, reportName, fileName)
        {
        }

        public override bool IsFree => true;

        /// <summary>
        /// Finds the datacenters and storages, decides whether there is anything to draw, and
        /// otherwise adds the VM page and then the disk page.
        /// </summary>
        protected override void Create(DataSetSource source, VisioDocument document)
        {
            Datacenters datacenters = Datacenters.Retrieve(source.ViPart);
            StorageStruct storageStruct = StorageStruct.Retrieve(source, datacenters);

            Log.Message("Show Local Storages: " + Shared.Instance.ReportsConfig.ShowLocalStorages.ToString()); 

            bool isEmpty = storageStruct.IsEmpty;
            string noStoresMsg = ReportWriters.Properties.Resources.NoStores;

            // With local storages hidden, a data set that holds only local storages counts as
            // empty and gets the no-shared-stores message instead of the general one.
            if (!isEmpty)
            {
                if (!Shared.Instance.ReportsConfig.ShowLocalStorages)
                {
                    if (storageStruct.SharedStorages.Count < 1)
                    {
                        isEmpty = true;
                        noStoresMsg = ReportWriters.Properties.Resources.NoSharedStores;
                    }
                }
            }
            if (isEmpty)
            {
                // The unavailable page replaces both report pages, and Create returns early.
                ReportPage unavailable = CreateUnavailablePage("Storage Report", noStoresMsg);
                document.Pages.Add(unavailable);
                return;
            }

            // The VM page is built first and added at index 0, which the ActivePageIndex
            // assignment below selects.
            ReportPage storage_to_vm_page = CreateStorageToVMsPage(source, datacenters);
            ReportPage storage_to_disks_page = CreateStorageToDisksPage(storageStruct, source);

            document.Pages.Add(storage_to_vm_page);
            document.Pages.Add(storage_to_disks_page);
            document.ActivePageIndex = 0;
        }

        /// <summary>
        /// For each shown storage, this adds its shape and links it to its datacenter. It then sums
        /// the space of files owned by its VMs, gathers its virtual disks, adds a wasted-space
        /// property when there is any, and places its disks in a block under it. Shared storages
        /// come first, then local ones if ShowLocalStorages is on.
        /// </summary>
        private ReportPage CreateStorageToDisksPage(StorageStruct storageStruct, DataSetSource source)
        {
            ReportPage page = CreateStorageToDisksEmptyPage();
            List<DataSetVi.DataTableObjectsRow> stor_list = new List<DataSetVi.DataTableObjectsRow>(storageStruct.SharedStorages);
            if (Shared.Instance.ReportsConfig.ShowLocalStorages)
            {
                stor_list.AddRange(storageStruct.LocalStorages);
            }

            foreach (DataSetVi.DataTableObjectsRow store in stor_list)
            {
                VisioObjInfo stor_obj_info = DataSetUtils_Visio.ReadVisioObject(store);
                page.AddVisioObjectInfo(stor_obj_info);
                this.ExportDatacenters(page, store, stor_obj_info);

                DataSetVi.DataTableObjectsRow[] allFiles;
                double allFilesSpaceGB = GetAllFilesSpaceGB(store, out allFiles);

                List<VirtualDisk> virtualDisks;
                double maxCapacity;
                GetVirtualDisksInfo(store, allFiles, out virtualDisks, out maxCapacity);

                // Runs after ExportDatacenters has set the caption and before the disks are
                // exported. It only adds a property to stor_obj_info.
                CalculateLostSpace(source.DsVi, stor_obj_info, allFilesSpaceGB);

                ExportVirtualDisks(page, store, virtualDisks, maxCapacity);
            }

            return page;
        }

        /// <summary>
        /// Empty compact-tree page with the disk legend. Spacing between shapes is given in inches,
        /// connector spacing in millimetres, and the layout depth is DEEP.
        /// </summary>
        private ReportPage CreateStorageToDisksEmptyPage()
        {
            ReportPage page = CreateEmptyPage("EvteTo Storage to Disks", "compact_tree", Storage_To_Disks_legend);

            page.LayoutConfig.SpaceBetweenShapes.HorIn = 1.5;
            page.LayoutConfig.SpaceBetweenShapes.VertIn = 1.2;

            page.LayoutConfig.SpaceConnectorToShapes.HorMm = 10.0;
            page.LayoutConfig.SpaceConnectorToShapes.VertMm = 10.0;

            page.LayoutConfig.SpaceConnectorToConnector.HorMm = 10.0;
            page.LayoutConfig.SpaceConnectorToConnector.VertMm = 10.0;
            page.LayoutConfig.Depth = DEPTH.DEEP;

            return page;
        }
        /// <summary>
        /// Returns, in gigabytes, the summed on-disk size of the store's file rows that also belong
        /// to one of the store's VMs, and passes out every file row of the store through allFiles.
        /// A matching row is moved from allFilesList into badFiles, so a file listed under two VMs
        /// is counted once. Two matched files of 1073741824 bytes each give 2147483648 bytes, which
        /// divided by 1024 three times is 2.0.
        /// </summary>
        private double GetAllFilesSpaceGB(DataSetVi.DataTableObjectsRow store, out DataSetVi.DataTableObjectsRow[] allFiles)
        {
            double allFilesSpace = 0.0;
            // Empty default, so callers still get an array when an exception stops the work before
            // the file list is read.
            allFiles = new DataSetVi.DataTableObjectsRow[]{};
            try
            {
                List<DataSetVi.DataTableObjectsRow> allFilesList = DataSetUtils.GetChildObjects(store, VIObjectType.VirtualFile.ToString());

                // Taken before the matching loop removes entries, so the array keeps every file of
                // the store.
                allFiles = allFilesList.ToArray();

                List<DataSetVi.DataTableObjectsRow> VMs = DataSetUtils.GetChildObjects(store, VIObjectType.VirtualMachine.ToString());

                List<DataSetVi.DataTableObjectsRow> badFiles = new List<DataSetVi.DataTableObjectsRow>();
                foreach (DataSetVi.DataTableObjectsRow vm in VMs)
                {
                    foreach (DataSetVi.DataTableObjectsRow file in DataSetUtils.GetChildObjects(vm, VIObjectType.VirtualFile.ToString()))
                    {
                        DataSetVi.DataTableObjectsRow toDel = null;
                        foreach (DataSetVi.DataTableObjectsRow f in allFilesList)
                        {
                            // Only the first row with the same key is taken, then the search
                            // stops.
                            if (f.Key == file.Key)
                            {
                                toDel = f;
                                badFiles.Add(f);
                                break;
                            }
                        }
                        if (toDel != null)
                        {
                            allFilesList.Remove(toDel);
                        }
                    }
                }

                foreach (DataSetVi.DataTableObjectsRow bf in badFiles)
                {
                    foreach (DataSetVi.DataTablePropertiesRow propRow in bf.GetDataTablePropertiesRows())
                    {
                        // Each property row with the file-size-on-disk ID adds its value to the
                        // byte total.
                        if (propRow.PropertyID == DataSetViProp.GetProp(VIPropType.VIPROP_FILE_SIZE_ON_DISK).ID)
                        {
                            allFilesSpace += Convert.ToDouble(propRow.Value);
                        }
                    }
                }
           }
           catch (StrongTypingException exc)
           {
               Log.Exception(exc, "Old format of vmr file");
           }

            allFilesSpace = allFilesSpace / 1024.0 / 1024.0 / 1024.0; //Gb
            return allFilesSpace;
        }
        /// <summary>
        /// Builds one VirtualDisk per distinct location among the store's VirtualDisk rows and
        /// reports the largest capacity seen, which ExportVirtualDisks treats as 100 percent.
        /// Capacity and location are found by matching property labels against the report names of
        /// the capacity and location properties. The scan stops once two matches have been counted.
        /// maxCapacity also includes disks that are later dropped as duplicates.
        /// </summary>
        private static void GetVirtualDisksInfo(DataSetVi.DataTableObjectsRow store, ICollection<DataSetVi.DataTableObjectsRow> allFiles, out List<VirtualDisk> virtualDisks, out double maxCapacity)
        {
            List<DataSetVi.DataTableObjectsRow> VirtualDisks = DataSetUtils.GetChildObjects(store, VIObjectType.VirtualDisk.ToString());
            Dictionary<string, VirtualDisk> virtualDisksDictionary = new Dictionary<string, VirtualDisk>();
            maxCapacity = 0;
            foreach (DataSetVi.DataTableObjectsRow diskRow in VirtualDisks)
            {
                VirtualDisk vDisk = new VirtualDisk();
                VisioObjInfo vobj = DataSetUtils_Visio.ReadVisioObject(diskRow);
                vDisk.VisObjInfo = vobj;

                int correctFieldCounter = 0;
                foreach (VisObjProperty prop in vobj.Properties)
                {
                    if (prop.Label == DataSetViProp.GetProp(VIPropType.VIPROP_DISK_CAPACITY).ReportName)
                    {
                        // Parsed with the invariant culture, so the value must use a dot as its
                        // decimal separator. Text that is not a number throws FormatException.
                        double capacity = Double.Parse( prop.PropertyValue, NumberFormatInfo.InvariantInfo );
                        vDisk.Capacity = capacity;
                        if (capacity > maxCapacity)
                        {
                            maxCapacity = capacity;
                        }
                        correctFieldCounter++;
                    }
                    if (prop.Label == DataSetViProp.GetProp(VIPropType.VIPROP_DISK_LOCATION).ReportName)
                    {
                        vDisk.Location = prop.PropertyValue;
                        correctFieldCounter++;
                    }
                    if (correctFieldCounter >= 2)
                    {
                        break;
                    }
                }

                // The first parent VM row, if any, becomes the disk's VM. This must follow the
                // VisObjInfo assignment above, because the VM setter writes into it.
                List<DataSetVi.DataTableObjectsRow> vms = DataSetUtils.GetParentObjects(diskRow, VIObjectType.VirtualMachine.ToString());
                if (vms != null && vms.Count > 0)
                {
                    vDisk.VM = vms[0];
                }
                // Disks are deduplicated by location, and the first one seen wins. Disks without a
                // location property all share the empty key, so only the first of them is kept.
                if (! virtualDisksDictionary.ContainsKey(vDisk.Location))
                {
                    virtualDisksDictionary.Add(vDisk.Location, vDisk);
                }
            }
            virtualDisks = new List<VirtualDisk>(virtualDisksDictionary.Values);
        }
        /// <summary>
        /// Parses a byte count and returns gigabytes rounded to three decimals; for example,
        /// 1610612736 bytes gives 1.5.
        /// </summary>
        private static double bytesToGB(string size)
        {
            double lgsize = double.Parse(size);
            double gsize = Math.Round(lgsize / 1024.0 / 1024 / 1024, 3);
            if (gsize == 0.0 && lgsize != 0)
            {
                gsize = Math.Round(lgsize / 1024.0 / 1024 / 1024, MidpointRounding.AwayFromZero);
            }
            return gsize;
        }
        /// <summary>
        /// Collects the host rows reachable within two connector steps upward from objRow: its
        /// direct parents and their parents.
        /// </summary>
        private List<DataSetVi.DataTableObjectsRow> ExtractHostsFor2Steps(DataSetVi.DataTableObjectsRow objRow)
        {
            List<DataSetVi.DataTableObjectsRow> result = new List<DataSetVi.DataTableObjectsRow>();
            this.ExtractHostsFor2Steps(objRow, true, result);
            return result;
        }
        /// <summary>
        /// Each parent is checked for the HostSystem type and, on the first level only, searched
        /// again with recursive false, which stops the walk at two levels. Hosts are appended in
        /// discovery order, and a host reached twice is added twice. A RowNotInTableException is
        /// logged and ends the walk, keeping the hosts found so far.
        /// </summary>
        private void ExtractHostsFor2Steps(DataSetVi.DataTableObjectsRow objRow, bool recursive, List<DataSetVi.DataTableObjectsRow> result)
        {
            // The two relation names lead from this object to its connector rows and from each
            // connector to the parent object row.
            DataRow[] parentRows = objRow.GetParentRows("DataTableConnectors_DataTableObjects");
            try
            {
                foreach (DataRow parentRow in parentRows)
                {
                    DataSetVi.DataTableObjectsRow parentrow = parentRow.GetParentRow("DataTableObjects_DataTableConnectors") as DataSetVi.DataTableObjectsRow;
                    if (parentrow != null)
                    {
                        if (parentrow.Type == VIObjectType.HostSystem.ToString())
                        {
                            result.Add(parentrow);
                        }
                        if (recursive)
                        {
                            this.ExtractHostsFor2Steps(parentrow, false, result);
                        }
                    }
                }
            }
            catch (RowNotInTableException exc)
            {
                Log.Exception(exc);
            }
        }
        /// <summary>
        /// Links a storage shape on the disk page to its datacenter. The datacenter is searched
        /// above the first host found within two steps, then above the storage itself if that finds
        /// none. The datacenter shape is added only if the page lacks it, so storages of one
        /// datacenter share one shape. For Storage rows with a host, the first host's name is
        /// appended to the caption in parentheses.
        /// </summary>
        private void ExportDatacenters(ReportPage page, DataSetVi.DataTableObjectsRow store, VisioObjInfo stor_obj_info)
        {
            List<DataSetVi.DataTableObjectsRow> hosts = ExtractHostsFor2Steps(store);
            DataSetVi.DataTableObjectsRow dcRow = null;
            if (hosts != null && hosts.Count > 0)
            {
                if (store.Type == VIObjectType.Storage.ToString())
                {
                    stor_obj_info.Caption = ReportWriters.Utils.StrToNotNullStr(stor_obj_info.Caption);
                    stor_obj_info.Caption = stor_obj_info.Caption + " (" + hosts[0].Value + ")";
                }
                dcRow = this.ExtractDartacenter(hosts[0]);
            }
            if (dcRow == null)
            {
                dcRow = this.ExtractDartacenter(store);
            }
            if (dcRow != null)
            {
                if (!page.IsContainsObjInfo(dcRow.Key, dcRow.Type))
                {
                    DataSetUtils_Visio.ReadVisioObject(dcRow, page);
                }
                page.AddVisioConnector(new VisioConnectorInfo(dcRow.Key, stor_obj_info.Key, "DatacenterStorage"), false);
            }
        }

        /// <summary>
        /// Places each disk in a block keyed vDiskGroup- plus the store key and connects the store
        /// to that block. The connector is added even when the store has no disks. Disks with a VM
        /// get the VM name on a second caption line. capacityperc is the disk's share of
        /// maxCapacity; for example, 40 against a largest capacity of 160 gives 25, the lower band.
        /// </summary>
        private static void ExportVirtualDisks(ReportPage page, DataSetVi.DataTableObjectsRow store, List<VirtualDisk> virtualDisks, double maxCapacity)
        {
            string groupKey = "vDiskGroup-" + store.Key;
            foreach (VirtualDisk vDisk in virtualDisks)
            {
                if (vDisk.VM != null)
                {
                    vDisk.VisObjInfo.Caption = ReportWriters.Utils.StrToNotNullStr(vDisk.VisObjInfo.Caption);
                    vDisk.VisObjInfo.Caption += Environment.NewLine + "(" + vDisk.VM.Value + ")";
                }
                double capacityperc = (100.0 / maxCapacity) * vDisk.Capacity;
                if (capacityperc >= 85)
                {
                    vDisk.VisObjInfo.Type = "VirtualDisk";
                }
                else if (capacityperc <= 25)
                {
                    vDisk.VisObjInfo.Type = "VirtualDisk";
                }
                else
                {
                    vDisk.VisObjInfo.Type = "VirtualDisk";
                }
                page.AddVisioObjectInfo(groupKey, vDisk.VisObjInfo);
            }
            page.AddVisioConnector(new VisioConnectorInfo(store.Key, groupKey, "BlockConnector"), false);
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted DataTable.Select literal; for
        /// example, a'b becomes a''b. Null is returned unchanged.
        /// </summary>
        static string EscapeFilterValue(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Looks up the property row for objectKey whose Label equals the report name of propType,
        /// then parses its value with the invariant culture. Any count other than exactly one match
        /// is logged and yields 0.0, so a missing or repeated property reads as zero.
        /// </summary>
        static double GetDoubleValueForProperty(DataSetVi dsVi, string objectKey, VIPropType propType)
        {
            DataRow[] prows = dsVi.DataTableProperties.Select("ObjectKey = '" + EscapeFilterValue(objectKey) + "' AND Label = '" + EscapeFilterValue(DataSetViProp.GetProp(propType).ReportName) + "'");
            if (prows.Length != 1)
            {
                Log.Error("prows.Length: " + prows.Length.ToString());
            }
            else
            {
                return double.Parse( ((DataSetVi.DataTablePropertiesRow)prows[0]).Value, NumberFormatInfo.InvariantInfo );
            }
            return 0.0;
        }

        /// <summary>
        /// Wasted space is capacity minus free space minus the VM-owned file total, rounded to
        /// three decimals; 500 minus 200 minus 249.5 gives 50.5. The property is added only when
        /// the result is positive, so zero or negative results add nothing. The storage shape key
        /// is used as the object key for the property lookup.
        /// </summary>
        static void CalculateLostSpace(DataSetVi dsVi, VisioObjInfo stor_obj_info, double allFilesSpaceGB)
        {
            double capacity = GetDoubleValueForProperty(dsVi, stor_obj_info.Key, VIPropType.VIPROP_DATASTORE_CAPACITY);
            double freeSpace = GetDoubleValueForProperty(dsVi, stor_obj_info.Key, VIPropType.VIPROP_DATASTORE_FREE_SPACE_SIZE);
            double lostSpaceGB = Math.Round(capacity - freeSpace - allFilesSpaceGB, 3);
            if (lostSpaceGB > 0)
            {
                VisObjProperty prop = new VisObjProperty();
                prop.Name = "lost_space";
                prop.Label = "Wasted space (GB)";
                // ToString without a format provider uses the current culture's decimal separator.
                prop.PropertyValue = lostSpaceGB.ToString();
                stor_obj_info.Properties.Add(prop);
            }
        }

        /// <summary>
        /// Searches upward through connector parents for a Datacenter row. A direct Datacenter
        /// parent is returned at once. Cluster, compute resource and folder parents are searched
        /// recursively, depth-first in parent order, and the first datacenter found wins. Parents
        /// of any other type are not followed. Returns null when nothing is found, or when a
        /// RowNotInTableException is caught and logged.
        /// </summary>
        private DataSetVi.DataTableObjectsRow ExtractDartacenter(DataSetVi.DataTableObjectsRow objRow)
        {
            DataRow[] parentRows = objRow.GetParentRows("DataTableConnectors_DataTableObjects");
            try
            {
                StringCollection parentObjectTypes = new StringCollection();
                parentObjectTypes.AddRange(new[]
                {
                    VIObjectType.ClusterComputeResource.ToString(),
                    VIObjectType.ComputeResource.ToString(),
                    VIObjectType.Folder.ToString()
                });
                foreach (DataRow parentRow in parentRows)
                {
                    DataSetVi.DataTableObjectsRow parentrow = parentRow.GetParentRow("DataTableObjects_DataTableConnectors") as DataSetVi.DataTableObjectsRow;
                    if (parentrow != null)
                    {
                        if (parentrow.Type == VIObjectType.Datacenter.ToString())
                        {
                            return parentrow;
                        }
                        if (parentObjectTypes.Contains(parentrow.Type))
                        {
                            DataSetVi.DataTableObjectsRow dcRow = this.ExtractDartacenter(parentrow);
                            if (dcRow != null)
                            {
                                return dcRow;
                            }
                        }
                    }
                }
            }
            catch (RowNotInTableException exc)
            {
                Log.Exception(exc);
            }
            return null;
        }

        /// <summary>
        /// Uses only the first store of the configuration. Configs without stores get null and are
        /// therefore drawn at the page root.
        /// </summary>
        private DataSetVi.DataTableObjectsRow ExtractDartacenter(StorageConfig storCfg)
        {
            if (storCfg.Stores != null
                && storCfg.Stores.Count > 0)
            {
                DataSetVi.DataTableObjectsRow store = storCfg.Stores[0];

                return ExtractDatacenterFromStorage(store);
            }
            return null;

        }

        /// <summary>
        /// Uses the same lookup order as the disk page: through the first host within two steps,
        /// then through the storage itself.
        /// </summary>
        private DataSetVi.DataTableObjectsRow ExtractDatacenterFromStorage(DataSetVi.DataTableObjectsRow storage)
        {
            DataSetVi.DataTableObjectsRow dcRow = null;

            List<DataSetVi.DataTableObjectsRow> hosts = ExtractHostsFor2Steps(storage);
            if (hosts != null && hosts.Count > 0)
            {
                dcRow = this.ExtractDartacenter(hosts[0]);
            }
            if (dcRow == null)
            {
                dcRow = this.ExtractDartacenter(storage);
            }
            return dcRow;
        }

        /// <summary>
        /// Builds VM configs, merges them by store set, sorts each into a datacenter container or
        /// the page root, then draws every container. The containers come from m_DCs, which
        /// ExportDatacenters fills, so that call must come before the loop.
        /// </summary>
        private ReportPage CreateStorageToVMsPage(DataSetSource source, Datacenters datacenters)
        {
            ReportPage page = CreateEmptyPage("EvteTo Storage to VMs", "compact_tree", Storage_To_VMs_legend);

            Dictionary<string, StorageConfig> exports = ExportStorageConfigs(ExportVMConfigs(source, datacenters));

            ExportDatacenters(page, exports);

            foreach (DatacenterCont dcCont in m_DCs.Values)
            {
                dcCont.SetToReportPage(page);
            }

            return page;
        }

        /// <summary>
        /// Datacenter containers keyed by datacenter row key. ExportDatacenters fills it and
        /// CreateStorageToVMsPage reads it. It lives on the report instance and nothing here clears
        /// it.
        /// </summary>
        Dictionary<string, DatacenterCont> m_DCs = new Dictionary<string, DatacenterCont>();

        /// <summary>
        /// Configs with a datacenter are only gathered here and drawn later by their container.
        /// Configs without one are drawn at once and linked to the page-wide marker for their
        /// category, which is dropped on first use.
        /// </summary>
        private void ExportDatacenters(ReportPage stor_to_vm_page, Dictionary<string, StorageConfig> storConfigs)
        {
            foreach (StorageConfig storCfg in storConfigs.Values)
            {
                DataSetVi.DataTableObjectsRow dc = ExtractDartacenter(storCfg);

                if (dc != null)
                {
                    string dc_key = dc.Key;
                    DatacenterCont dcCont = null;
                    if (!m_DCs.TryGetValue(dc_key, out dcCont))
                    {
                        dcCont = new DatacenterCont(dc, storCfg);
                        m_DCs.Add(dc_key, dcCont);
                    }
                    else
                    {
                        dcCont.StorageConfigs.Add(storCfg);
                    }
                }
                else
                {
                    switch (StorageConfig.SetAndConnectOnPage(stor_to_vm_page, ManyStoresKey, OneStoreKey, NoStoresKey, storCfg))
                    {
                        case StorageConfig.StoreConfigType.NoStore:
                            this.DropNoStoresObject(stor_to_vm_page);
                            break;

                        case StorageConfig.StoreConfigType.OneStore:
                            this.DropOneStoreObject(stor_to_vm_page);
                            break;

                        case StorageConfig.StoreConfigType.ManyStores:
                            this.DropManyStoresObject(stor_to_vm_page);
                            break;

                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Merges VM configs by their store-set key. The first VM with a new key creates a
        /// StorageConfig with that VM's stores; later VMs with the same key are only appended to
        /// its VM list. VMs on {a,b}, {b,a} and {c} give two configs, the first holding two VMs.
        /// </summary>
        private static Dictionary<string, StorageConfig> ExportStorageConfigs(List<VMConfig> vmConfigs)
        {
            Dictionary<string, StorageConfig> stor_configs = new Dictionary<string, StorageConfig>();

            foreach (var vmCfg in vmConfigs)
            {
                string storsKey = vmCfg.GenerateStorsConfigKey();

                StorageConfig stor_cfg = null;
                if (!stor_configs.TryGetValue(storsKey, out stor_cfg))
                {
                    stor_cfg = new StorageConfig(vmCfg.VM, vmCfg.Stores);
                    stor_configs.Add(storsKey, stor_cfg);
                }
                else
                {
                    stor_cfg.VMs.Add(vmCfg.VM);
                }
            }
            return stor_configs;
        }

        /// <summary>
        /// VMs are taken from under each datacenter, or from the whole data set when the tree has
        /// no datacenter, matching how StorageStruct.Retrieve picks storages.
        /// </summary>
        private List<VMConfig> ExportVMConfigs(DataSetSource source, Datacenters datacenters)
        {
            List<VMConfig> vmConfigs = new List<VMConfig>();

            if (!datacenters.IsEmpty)
            {
                foreach (VITreeNode dc in datacenters.DCs)
                {
                    List<DataSetVi.DataTableObjectsRow> vms = DataSetUtils.GetChildObjects(dc.ViObject, VIObjectType.VirtualMachine.ToString());
                    ExportVMConfigs(vmConfigs, vms);
                }
            }
            else
            {
                List<DataSetVi.DataTableObjectsRow> vms = DataSetUtils.GetObjectsByType(source.DsVi, VIObjectType.VirtualMachine);
                ExportVMConfigs(vmConfigs, vms);
            }
            return vmConfigs;
        }

        /// <summary>
        /// Each VM gets its own parent storages. VMs on local storage only are skipped unless
        /// ShowLocalStorages is on.
        /// </summary>
        private static void ExportVMConfigs(List<VMConfig> vmConfigs, List<DataSetVi.DataTableObjectsRow> virtualMachineS)
        {
            foreach (var vm in virtualMachineS)
            {
                VMConfig vmCfg = new VMConfig(vm, StorageStruct.Retrieve(vm));
                if (!vmCfg.IsLocalVM || Shared.Instance.ReportsConfig.ShowLocalStorages)
                {
                    vmConfigs.Add(vmCfg);
                }
            }
        }
        /// <summary>
        /// Shortcuts for the page-wide markers used by configs without a datacenter. No connector
        /// is added, since these markers have no parent.
        /// </summary>
        private bool DropNoStoresObject(ReportPage page)
        {
            return DropNoStoresObject(page, NoStoresKey);
        }
        private bool DropOneStoreObject(ReportPage page)
        {
            return DropOneStoreObject(page, OneStoreKey);
        }
        private bool DropManyStoresObject(ReportPage page)
        {
            return DropManyStoresObject(page, ManyStoresKey);
        }

        /// <summary>
        /// Adds a NoStoreConfig marker under key once per page, checked by key and type. Returns
        /// true only when it was added by this call.
        /// </summary>
        public static bool DropNoStoresObject(ReportPage page, string key)
        {
            if (!page.IsContainsObjInfo(key, "NoStoreConfig"))
            {
                page.AddVisioObjectInfo(new VisioObjInfo("NoStoreConfig", key));
                return true;
            }
            return false;
        }

        /// <summary>
        /// The parent connector is made only when the marker is new, so repeated calls leave one
        /// marker and one connector.
        /// </summary>
        public static bool DropNoStoresObject(ReportPage page, string key, string parent_key)
        {
            if (DropNoStoresObject(page, key))
            {
                ConnectStoreConfig(page, key, parent_key);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The connector runs from the parent key to the marker key.
        /// </summary>
        private static void ConnectStoreConfig(ReportPage page, string key, string parent_key)
        {
            page.AddVisioConnector(new VisioConnectorInfo(parent_key, key, "VMotionConfigHostSystem"), false);
        }

        /// <summary>
        /// Same once-per-page rule as DropNoStoresObject, for the OneStoreConfig marker type.
        /// </summary>
        public static bool DropOneStoreObject(ReportPage page, string key)
        {
            if (!page.IsContainsObjInfo(key, "OneStoreConfig"))
            {
                page.AddVisioObjectInfo(new VisioObjInfo("OneStoreConfig", key));
                return true;
            }
            return false;
        }

        public static bool DropOneStoreObject(ReportPage page, string key, string parent_key)
        {
            if (DropOneStoreObject(page, key))
            {
                ConnectStoreConfig(page, key, parent_key);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same once-per-page rule as DropNoStoresObject, for the ManyStoresConfig marker type.
        /// </summary>
        public static bool DropManyStoresObject(ReportPage page, string key)
        {
            if (!page.IsContainsObjInfo(key, "ManyStoresConfig"))
            {
                page.AddVisioObjectInfo(new VisioObjInfo("ManyStoresConfig", key));
                return true;
            }
            return false;
        }

        public static bool DropManyStoresObject(ReportPage page, string key, string parent_key)
        {
            if (DropManyStoresObject(page, key))
            {
                ConnectStoreConfig(page, key, parent_key);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Applies VisioReportsFiltes.VisioStorageFilter to the data set under the name
        /// VisioReportStorage.
        /// </summary>
        private void ChangeStorageReportFilter(DataSetVi dsVi)
        {
            VisioReportsFiltes.ChangeFilter(dsVi, "VisioReportStorage", VisioReportsFiltes.VisioStorageFilter);
        }
    }
}
