/*
 * Builds one Visio page that groups, per cluster, the hosts sharing storage that a VM could move
 * between. Create walks clusters, then hosts, then VMs, then each VM's shared stores and the
 * cluster hosts that see each store, and feeds one VMConfig per VM and store into
 * ClusterConfig.AddVMConfig. Only after all of those calls does CreateVMotionConfigs group the
 * kept VMConfigs by their sorted host-key string into VMotionConfig objects, each holding VmHost
 * entries with their VMs plus the merged stores. SetToReportPage then emits config nodes, stores,
 * hosts and optional VM blocks, and VMotionProblemChecker marks flagged VMs. When no config is
 * emitted, the page gets a single message shape instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Office = Microsoft.Office.Interop.Visio;
using DataSets;
using Cyleno.Common;
using Utilities;

namespace VisioReport
{
    /// <summary>
    /// Report that is never free (IsFree returns false); Create adds exactly one page to the
    /// document, filled with cluster data or a message.
    /// </summary>
    class VMotionReport : VisioReport<DataSetSource>
    {
        /// <summary>
        /// Legend image name handed to the page in CreateVMotionPage; PromptNoVMotion sets the page
        /// legend to null.
        /// </summary>
        public const string VMotionLegend = "VMotion.jpg";

        /// <summary>
        /// One host row plus the VMs placed under it inside a single VMotion group, with the VMs
        /// keyed by their row Key.
        /// </summary>
        private class VmHost
        {
            private DataSetVi.DataTableObjectsRow m_HostRow;

            public DataSetVi.DataTableObjectsRow HostRow
            {
                get { return m_HostRow; }
                set { m_HostRow = value; }
            }

            /// <summary>
            /// Keyed by VM row Key, so a VM appears at most once under a given host in a given
            /// group.
            /// </summary>
            private Dictionary<string, DataSetVi.DataTableObjectsRow> m_VMs = new Dictionary<string, DataSetVi.DataTableObjectsRow>();

            public Dictionary<string, DataSetVi.DataTableObjectsRow> VMs
            {
                get { return m_VMs; }
                set { m_VMs = value; }
            }

            /// <summary>
            /// Starts with an empty VM list; UpdateVMotionConfigs and the VMotionConfig constructor
            /// fill hosts this way and add VMs later.
            /// </summary>
            public VmHost(DataSetVi.DataTableObjectsRow hostRow)
                : this(hostRow, new List<DataSetVi.DataTableObjectsRow>())
            {

            }

            public VmHost(DataSetVi.DataTableObjectsRow hostRow, IEnumerable<DataSetVi.DataTableObjectsRow> vms)
            {
                m_HostRow = hostRow;
                AddVMs(vms);
            }

            public void AddVMs(IEnumerable<DataSetVi.DataTableObjectsRow> vms)
            {
                foreach (DataSetVi.DataTableObjectsRow vm_row in vms)
                {
                    AddVM(vm_row);
                }                
            }

            /// <summary>
            /// First row wins: a later row with the same Key is logged as a warning and dropped,
            /// not replacing the stored one.
            /// </summary>
            public void AddVM(DataSetVi.DataTableObjectsRow vm_row)
            {
                string key = vm_row.Key;
                if (m_VMs.ContainsKey(key))
                {
                    Log.Warning(string.Format("Duplicated object Key: {0} Caption: {1} Type: {2}", key, vm_row.Value, vm_row.Type));
                    return;
                }

                m_VMs.Add(key, vm_row);
            }
        }

        /// <summary>
        /// A set of hosts between which VMs can move, named by the concatenated sorted host keys,
        /// plus the union of shared stores of the VMs placed in it.
        /// </summary>
        private class VMotionConfig
        {
            private Dictionary<string, VmHost> m_Hosts = new Dictionary<string, VmHost>();
            public Dictionary<string, VmHost> Hosts
            {
                get { return m_Hosts; }
            } 

            Dictionary<string, DataSetVi.DataTableObjectsRow> m_Stores = new Dictionary<string, DataSetVi.DataTableObjectsRow>();

            /// <summary>
            /// Seeds one VmHost per given host with no VMs; the input must not repeat a Key, since
            /// Dictionary.Add throws on a duplicate key.
            /// </summary>
            public VMotionConfig(IEnumerable<DataSetVi.DataTableObjectsRow> hosts)
            {
                foreach (DataSetVi.DataTableObjectsRow host in hosts)
                {
                    // Create VmHost with empty vm list
                    VmHost vmHost = new VmHost(host);
                    m_Hosts.Add(host.Key, vmHost);
                }                
            }

            public Dictionary<string, DataSetVi.DataTableObjectsRow> Stores
            {
                get { return m_Stores; }
            }
            
            /// <summary>
            /// Skips keys already present, so many VMs reporting the same store still leave one
            /// entry per store.
            /// </summary>
            public void AddStores(IEnumerable<DataSetVi.DataTableObjectsRow> stores)
            {
                foreach (DataSetVi.DataTableObjectsRow store in stores)
                {
                    if( !m_Stores.ContainsKey(store.Key) )
                        m_Stores.Add(store.Key, store);
                }
            }

            /// <summary>
            /// Computed on every read from the hosts currently in Hosts, so it reflects any host
            /// added after construction.
            /// </summary>
            public string Key
            {
                get
                {
                    List<DataSetVi.DataTableObjectsRow> hostsRow = new List<DataSetVi.DataTableObjectsRow>();
                    foreach (var pair in Hosts)
                    {
                        hostsRow.Add(pair.Value.HostRow);
                    }
                    return GenerateConfigKey(hostsRow);
                }
            }

            /// <summary>
            /// Sorts the host keys and joins them with no separator, so the result does not depend
            /// on input order; for example hosts "h2","h1" give "h1h2", and an empty list gives an
            /// empty string.
            /// </summary>
            public static string GenerateConfigKey(List<DataSetVi.DataTableObjectsRow> hosts)
            {
                List<string> keys = new List<string>();
                foreach (var host in hosts)
                {
                    keys.Add(host.Key);
                }
                keys.Sort();
                string result = string.Empty;
                foreach (var key in keys)
                {
                    result += key;                    
                }
                return result;
            }            
        }

        /// <summary>
        /// Works in two stages: AddVMConfig collects at most one VMConfig per VM, then
        /// CreateVMotionConfigs turns the kept ones into VMotionConfig groups for SetToReportPage.
        /// </summary>
        private class ClusterConfig
        {
            private DataSetVi.DataTableObjectsRow m_Cluster;
            public DataSetVi.DataTableObjectsRow Cluster
            {
                get { return m_Cluster; }
            }

            private Dictionary<string, VMotionConfig> m_VMotionConfigs = new Dictionary<string, VMotionConfig>();
            /// <summary>
            /// Keyed by VM row Key; holds the chosen VMConfig for each VM until
            /// CreateVMotionConfigs runs.
            /// </summary>
            private Dictionary<string, VMConfig> m_VmConfigs = new Dictionary<string, VMConfig>(); 

            public ClusterConfig(DataSetVi.DataTableObjectsRow clusterRow)
            {
                m_Cluster = clusterRow;
            }

            public Dictionary<string, VMotionConfig> VMotionConfigs
            {
                get { return m_VMotionConfigs; }
            }

            /// <summary>
            /// For a VM seen again, keeps whichever VMConfig has more VMotionHosts, and on a tie
            /// keeps the earlier one. For example, a VM whose store A is seen by 2 cluster hosts
            /// and store B by 3 ends with B's config.
            /// </summary>
            public void AddVMConfig(VMConfig vmConf)
            {
                string vmKey = vmConf.VM.Key;
                if (m_VmConfigs.ContainsKey(vmKey))
                {
                    VMConfig vmConfPrev = m_VmConfigs[vmKey];
                    if (vmConf.VMotionHosts.Count > vmConfPrev.VMotionHosts.Count)
                    {
                        // Update M_VmConfigs, if new VMConfig has more VMotion hosts
                        m_VmConfigs.Remove(vmKey);
                        m_VmConfigs.Add(vmKey, vmConf);
                        // Skip updating VMotionConfigs, because it will be updated in CreateVMotionConfigs.                        
                    }
                }
                else
                {
                    m_VmConfigs.Add(vmKey, vmConf);
                }
            }

            /// <summary>
            /// Finds the group for this VM's host set, or creates one when the key is new. It then
            /// puts the VM under its own host, adding that host to the group if it is missing, and
            /// merges the VM's stores into the group.
            /// </summary>
            private void UpdateVMotionConfigs(VMConfig vmConf)
            {
                string key = VMotionConfig.GenerateConfigKey(vmConf.VMotionHosts);
                VMotionConfig vmotionConf;
                if (m_VMotionConfigs.ContainsKey(key))
                {
                    vmotionConf = m_VMotionConfigs[key];
                }
                else
                {
                    // A new group is stored under its own Key, which at this point equals the key
                    // computed above because it holds exactly the VMotionHosts.
                    vmotionConf = new VMotionConfig(vmConf.VMotionHosts);
                    m_VMotionConfigs.Add(vmotionConf.Key, vmotionConf);
                }

                // The VM's current host need not be among VMotionHosts; the else branch then adds
                // it to the group with just this VM.
                string host_key = vmConf.Host.Key;
                if (vmotionConf.Hosts.ContainsKey(host_key))
                {                    
                    vmotionConf.Hosts[host_key].AddVM(vmConf.VM);
                }
                else
                {
                    VmHost vmHost = new VmHost(vmConf.Host);
                    vmHost.AddVM(vmConf.VM);
                    vmotionConf.Hosts.Add(host_key, vmHost);
                }
                vmotionConf.AddStores(vmConf.Stores);
            }

            /// <summary>
            /// Must run after every AddVMConfig call for the cluster; running it again would re-add
            /// the same VMs, which AddVM drops with a warning.
            /// </summary>
            public void CreateVMotionConfigs()
            {
                foreach (VMConfig vmConf in m_VmConfigs.Values)
                {
                    UpdateVMotionConfigs(vmConf);
                }
            }

            /// <summary>
            /// Writes nothing when the cluster row yields no Visio id on this page. Otherwise, for
            /// each group, it adds a "Config" node linked from the cluster, then the group's stores
            /// and hosts linked from that node.
            /// </summary>
            public void SetToReportPage(ReportPage page)
            {
                string clusterId = DataSetUtils_Visio.ReadVisioObject(m_Cluster, page);
                if (string.IsNullOrEmpty(clusterId))
                {
                    return;
                }
                
                foreach (VMotionConfig vmotionConf in m_VMotionConfigs.Values)
                {
                    // Example: a group over hosts "h1" and "h2" gets the id "VMotionConfig_h1h2".
                    string vmotionConfigId = "VMotionConfig_" + vmotionConf.Key;
                    VisioObjInfo vmotionConfNode = new VisioObjInfo("Config", vmotionConfigId );
                    page.AddVisioObjectInfo(vmotionConfNode);
                    page.AddVisioConnector(new VisioConnectorInfo(clusterId, vmotionConfigId, "ClusterComputeResourceVMotionConfig"), false);
                    
                    // Add entries of stor
                    foreach (DataSetVi.DataTableObjectsRow store in vmotionConf.Stores.Values)
                    {
                        // DoWork may return null for a row, and such stores are left off the page
                        // with no connector.
                        VisioObjInfo visStore = DataSetUtils_Visio.VisioObjInfoCreator.DoWork(store, new VMotionCreatorRules(page));
                        if (visStore != null)
                        {
                            // Rename all objects at this page by adding vmotion id at start of key name                                
                            // Because one object can be included to several vmotion configs
                            visStore.Key = vmotionConfigId + visStore.Key;
                            page.AddVisioObjectInfo(visStore);
                            page.AddVisioConnector(new VisioConnectorInfo(vmotionConfigId, visStore.Key, "VMotionConfigSharedStorage"), false);
                        }
                    }
                    
                    // Add entries of hosts with VM
                    foreach (VmHost host in vmotionConf.Hosts.Values)
                    {
                        VisioObjInfo viHostSystem = DataSetUtils_Visio.VisioObjInfoCreator.DoWork(host.HostRow, new VMotionCreatorRules(page));
                        if (viHostSystem != null)
                        {
                            // Rename all objects at this page by adding vmotion id at start of key name                                
                            // Because one object can be included to several vmotion configs
                            viHostSystem.Key = vmotionConfigId + viHostSystem.Key;
                            page.AddVisioObjectInfo(viHostSystem);
                            page.AddVisioConnector(new VisioConnectorInfo(vmotionConfigId, viHostSystem.Key, "VMotionConfigHostSystem"), false);

                            // Global report setting; VMs hang off the prefixed host key, so each
                            // group gets its own VM block for a shared host.
                            if (Shared.Instance.ReportsConfig.ShowVMs)
                                ExportVMs(host.VMs.Values, viHostSystem.Key, page);
                        }                        
                    }                     
                }
            }

            /// <summary>
            /// Collects the host's VMs into one block named from the prefixed host key, then links
            /// host to block.
            /// </summary>
            private void ExportVMs(IEnumerable<DataSetVi.DataTableObjectsRow> vmRows, string hostKey, ReportPage page)
            {
                string vmBlockId = "vm-block-" + hostKey;
                bool exported = false;
                // Add entries of vms
                foreach (DataSetVi.DataTableObjectsRow vm in vmRows)
                {
                    VisioObjInfo viVirtualMachine = DataSetUtils_Visio.VisioObjInfoCreator.DoWork(vm, new VMotionCreatorRules(page));
                    if (viVirtualMachine != null)
                    {
                        page.AddVisioObjectInfo(vmBlockId, viVirtualMachine);
                        exported = true;
                    }
                }

                // The block connector is added only when at least one VM was converted, so a host
                // with no drawable VMs gets no connector.
                if (exported)
                {
                    page.AddVisioConnector(new VisioConnectorInfo(hostKey, vmBlockId, "BlockConnector"), false);
                }
            }

            /// <summary>
            /// Uses the inherited infrastructure rules and appends CheckForVMotionProblem to the
            /// custom actions; a new array is built on each read.
            /// </summary>
            public class VMotionCreatorRules : DataSetUtils_Visio.InfrastructureCreatorRules
            {
                public VMotionCreatorRules(ReportPage page)
                    : base(page)
                {
                }

                public override DataSetUtils_Visio.VisObjInfoCustomAction[] CustomActions
                {
                    get
                    {
                        return new List<DataSetUtils_Visio.VisObjInfoCustomAction>(base.CustomActions) 
                        {
                            VMotionProblemChecker.CheckForVMotionProblem
                        }.ToArray();
                    }
                }      
            }

            /// <summary>
            /// Flags VM shapes as "ProblemVM" and records the reasons in one callout property.
            /// </summary>
            private static class VMotionProblemChecker
            {
                private const string VMotionProblemReason = "VMotionProblemReason";
                
                /// <summary>
                /// Maps a property's report label to the value that marks a problem; the static
                /// constructor fills it with two entries.
                /// </summary>
                private static Dictionary<string,string> m_ProblemProps;
                public static Dictionary<string, string> ProblemProperties
                {
                    get { return m_ProblemProps; }
                }
                

                static VMotionProblemChecker()
                {
                    m_ProblemProps = new Dictionary<string, string>();
                    m_ProblemProps.Add(DataSetViProp.GetProp(VIPropType.policy_shares).ReportName, "Yes");                    
                    m_ProblemProps.Add(DataSetViProp.GetProp(VIPropType.guest_has_snapshot).ReportName, "true");                    
                }

                /// <summary>
                /// Acts only on objects that CheckForVM accepts as VMs. It flags the VM when a
                /// listed property has its problem value, or when no other host in the VM's cluster
                /// has a network matching the VM's first network.
                /// </summary>
                public static void CheckForVMotionProblem(VisioObjInfo vm_info, DataSetVi.DataTableObjectsRow repObj)
                {
                    Console.WriteLine(repObj.Value);
                    if (!DataSetUtils_Visio.CheckForVM(vm_info))
                        return;

                    Console.WriteLine(repObj.Value);

                    // Gathers the reason property keyed by name, so several reasons are joined
                    // into one property.
                    Dictionary<string, VisObjProperty> newProps = new Dictionary<string, VisObjProperty>();

                    foreach (VisObjProperty prop in vm_info.Properties)
                    {
                        foreach (KeyValuePair<string, string> currProblemProp in m_ProblemProps)
                        {
                            if (prop.Label == currProblemProp.Key && prop.PropertyValue == currProblemProp.Value)                            
                            {
                                vm_info.Type = "ProblemVM";
                                AddProblemReason(VMotionProblemReason, prop, ref newProps);
                            }
                        }                     
                    }

                    // The first parent host and its first parent cluster are indexed with no count
                    // check, so a VM lacking either makes the list indexer throw.
                    List<DataSetVi.DataTableObjectsRow> storHosts = DataSetUtils.GetParentObjects(repObj, "HostSystem");
                    List<DataSetVi.DataTableObjectsRow> vm_cluster =
                        DataSetUtils.GetParentObjects(storHosts[0], "ClusterComputeResource");
                    List<DataSetVi.DataTableObjectsRow> vm_cluster_hosts =
                        DataSetUtils.GetChildObjects(vm_cluster[0], "HostSystem");

                    // Only the first network of the VM is compared below; a VM with no network
                    // leaves isGood false and is flagged.
                    List<DataSetVi.DataTableObjectsRow> network =
                        DataSetUtils.GetParentObjects(repObj, DataSetUtils_Visio.NetworkTypes);

                    // Hosts are compared by Value, and the VM's own host is skipped. For example,
                    // in a one-host cluster no other host exists, so the VM is always flagged.
                    bool isGood = false;
                    foreach (var host in vm_cluster_hosts)
                    {
                        if (host.Value != storHosts[0].Value)
                        {
                            var host_network =
                                DataSetUtils.GetChildObjects(host, DataSetUtils_Visio.NetworkTypes);
                            foreach (var net in host_network)
                            {
                                if (network.Count > 0 && net.Value == network[0].Value)
                                {
                                    isGood = true;
                                }

                            }
                        }
                    }

                    if (!isGood)
                    {
                        vm_info.Type = "ProblemVM";
                        VisObjProperty prop = new VisObjProperty();
                        prop.Label = "Network is good";
                        prop.PropertyValue = "No";
                        AddProblemReason(VMotionProblemReason, prop, ref newProps);                       
                    }

                    // Puts the reason right after the first existing property. Nothing is inserted
                    // when there are no reasons, and index 1 needs at least one existing property.
                    vm_info.Properties.InsertRange(1, newProps.Values);
                    
                }

                /// <summary>
                /// True only when both lists have the same count and every storHost Key is found in
                /// vm_cluster_hosts. For example, [h1,h2] against [h2,h1] gives true, while [h1,h1]
                /// against [h1,h2] also gives true because only membership is checked.
                /// </summary>
                private static bool MatchHosts(List<DataSetVi.DataTableObjectsRow> vm_cluster_hosts, List<DataSetVi.DataTableObjectsRow> storHosts)
                {
                    if (storHosts.Count == vm_cluster_hosts.Count)
                    {
                        foreach (DataSetVi.DataTableObjectsRow storHost in storHosts)
                        {
                            bool IsFound = false;
                            foreach (DataSetVi.DataTableObjectsRow host in vm_cluster_hosts)
                            {
                                if (storHost.Key == host.Key)
                                {
                                    IsFound = true;
                                    break;
                                }                                
                            }
                            if (!IsFound)
                            {
                                return false;
                            }
                        }
                        return true;
                    }
                    return false;
                }

                /// <summary>
                /// Creates the reason property once, shown in the callout, and then appends "Label:
                /// Value; " on each call. For example, a property match followed by the network
                /// test gives "X: Yes; Network is good: No; ".
                /// </summary>
                private static void AddProblemReason(string VMotionProblemReason, VisObjProperty prop, ref Dictionary<string, VisObjProperty> newProps)
                {
                    VisObjProperty prob_info = null;
                    if (!newProps.ContainsKey(VMotionProblemReason))
                    {
                        prob_info = new VisObjProperty();
                        prob_info.Name = VMotionProblemReason;
                        prob_info.Label = ReportWriters.Properties.Resources.VMotionProblemReason;
                        prob_info.ShowInCallout = true;
                        newProps.Add(VMotionProblemReason, prob_info);
                    }
                    else
                    {
                        prob_info = newProps[VMotionProblemReason];
                    }
                    StringBuilder sb = new StringBuilder(prob_info.PropertyValue);
                    sb.AppendFormat("{0}: {1}; ", prop.Label, prop.PropertyValue);
                    prob_info.PropertyValue = sb.ToString();
                }

                private static void AddProblemReason(ref Dictionary<string, VisObjProperty> newProps)
                {
                }
            }
        }

        /// <summary>
        /// One VM, its current host, all its shared stores, and the cluster hosts that see one
        /// particular store.
        /// </summary>
        private class VMConfig
        {
            private List<DataSetVi.DataTableObjectsRow> m_Stores;
            private List<DataSetVi.DataTableObjectsRow> m_VMotionHosts;
            private DataSetVi.DataTableObjectsRow m_Host;
            private DataSetVi.DataTableObjectsRow m_VM;

            public List<DataSetVi.DataTableObjectsRow> VMotionHosts
            {
                get { return m_VMotionHosts; }
                set { m_VMotionHosts = value; }
            }

            public List<DataSetVi.DataTableObjectsRow> Stores
            {
                get { return m_Stores; }
                set { m_Stores = value; }
            }

            public DataSetVi.DataTableObjectsRow VM
            {
                get { return m_VM; }
                set { m_VM = value; }
            }

            public DataSetVi.DataTableObjectsRow Host
            {
                get { return m_Host; }
                set { m_Host = value; }
            }

            public VMConfig()
            {

            }

            public VMConfig(DataSetVi.DataTableObjectsRow vmRow, DataSetVi.DataTableObjectsRow hostRow)
            {
                VM = vmRow;
                Host = hostRow;
            }
        }

        /// <summary>
        /// Part of the report contract; this report returns false.
        /// </summary>
        public override Boolean IsFree { get { return false; } }
        public VMotionReport(DataSetSource source, String reportName, String fileName)
                : base(source, reportName, fileName)
        {
        }

        /// <summary>
        /// Matches rows by Key rather than by reference, so rows for the same object from different
        /// queries compare equal.
        /// </summary>
        static bool IsObjectRowExists(List<DataSetVi.DataTableObjectsRow> objList, DataSetVi.DataTableObjectsRow objRow)
        {
            return objList.Exists(oRow => oRow.Key == objRow.Key);
        }

        /// <summary>
        /// Per cluster, builds a ClusterConfig from every VM of every host and draws it when it
        /// yields at least one group.
        /// </summary>
        protected override void Create(DataSetSource source, VisioDocument document)
        {
            ReportPage vmotionPage = CreateVMotionPage(source.DsVi);

            List<DataSetVi.DataTableObjectsRow> clusterObjects = HostsAndClusters.Retrieve(source.ViPart).ClusterObjects;

            // Set only when some cluster had groups and SetToReportPage was called; otherwise the
            // NoVMotion message is shown at the end.
            bool created = false;
            if (clusterObjects == null || clusterObjects.Count == 0)
            {
                 PromptNoVMotion(vmotionPage, ReportWriters.Properties.Resources.NoClusters);
            }
            else
            {
                foreach (DataSetVi.DataTableObjectsRow clusterObj in clusterObjects)
                {
                    // Create Vmotion Cluster Configuration. 2. Get hosts from cluster...
                    ClusterConfig confCluster = new ClusterConfig(clusterObj);
                    List<DataSetVi.DataTableObjectsRow> hostSystems = GetHostsFromCluster(clusterObj);
                    foreach (DataSetVi.DataTableObjectsRow host in hostSystems)
                    {
                        // 3. retrieve all VM objects for host
                        foreach (DataSetVi.DataTableObjectsRow vm in GetVMsFromHost(host))
                        {
                            // Used only to gather the VM's shared stores; the per-store configs
                            // below are what reach the cluster.
                            VMConfig vmConf = new VMConfig(vm, host);
                            // 4. retrieve shared storages for VM
                            vmConf.Stores = GetSharedStoresFromVM(vm);

                            // 5. retrieve hosts for shared storages
                            foreach (DataSetVi.DataTableObjectsRow stor in vmConf.Stores)
                            {
                                // Store hosts outside this cluster are dropped, because VMotion
                                // groups are drawn per cluster.
                                List<DataSetVi.DataTableObjectsRow> storHosts = GetHostsFromStorage(stor);
                                List<DataSetVi.DataTableObjectsRow> validHosts = new List<DataSetVi.DataTableObjectsRow>();
                                foreach (DataSetVi.DataTableObjectsRow storHost in storHosts)
                                {
                                    if (IsObjectRowExists(hostSystems, storHost))
                                    {
                                        validHosts.Add(storHost);
                                    }
                                }

                                // One candidate per store, each sharing the same Stores list, so
                                // whichever candidate AddVMConfig keeps carries every shared store
                                // of the VM.
                                VMConfig storConf = new VMConfig(vm, host);
                                storConf.Stores = vmConf.Stores;
                                storConf.VMotionHosts = validHosts;
                                confCluster.AddVMConfig(storConf);
                            }
                        }
                    }

                    // Grouping happens only here, after every VM of the cluster was added, so
                    // AddVMConfig can first settle on the widest host set per VM.
                    confCluster.CreateVMotionConfigs();                    

                    if (confCluster.VMotionConfigs.Count != 0)
                    {
                        confCluster.SetToReportPage(vmotionPage);
                        created = true;
                    }
                }
            }

            if (!created)
            {
                PromptNoVMotion(vmotionPage, ReportWriters.Properties.Resources.NoVMotion);
            }

            document.Pages.Add(vmotionPage);
        }

        /// <summary>
        /// Hosts are the parents of a store in the object relation data.
        /// </summary>
        List<DataSetVi.DataTableObjectsRow> GetHostsFromStorage(DataSetVi.DataTableObjectsRow stor)
        {
            return DataSetUtils.GetParentObjects(stor, "HostSystem");
        }

        /// <summary>
        /// A VM's stores are its "Storage" parents, and only those that IsSharedStorage accepts are
        /// kept.
        /// </summary>
        List<DataSetVi.DataTableObjectsRow> GetSharedStoresFromVM(DataSetVi.DataTableObjectsRow vm)
        {
            List<DataSetVi.DataTableObjectsRow> storages = DataSetUtils.GetParentObjects(vm, "Storage");
            List<DataSetVi.DataTableObjectsRow> shared = new List<DataSetVi.DataTableObjectsRow>();
            foreach (DataSetVi.DataTableObjectsRow stor in storages)
            {
                if (DataSetUtils.IsSharedStorage(stor))
                {
                    shared.Add(stor);
                }
            }

            return shared;         
        }

        /// <summary>
        /// VMs are the "VirtualMachine" children of the host.
        /// </summary>
        List<DataSetVi.DataTableObjectsRow> GetVMsFromHost(DataSetVi.DataTableObjectsRow host)
        {
            return DataSetUtils.GetChildObjects(host, "VirtualMachine");
        }

        /// <summary>
        /// Hosts are the "HostSystem" children of the cluster row.
        /// </summary>
        List<DataSetVi.DataTableObjectsRow> GetHostsFromCluster(DataRow cluster)
        {
            List<DataSetVi.DataTableObjectsRow> hosts = DataSetUtils.GetChildObjects(cluster, "HostSystem");
            return hosts;
        }

        #region CreateVMotionPage
        /// <summary>
        /// Creates the empty page with the legend, a compact tree layout, and the configured
        /// caption followed by ": VMotion".
        /// </summary>
        private ReportPage CreateVMotionPage(DataSetVi ds)
        {
            ReportPage page = new ReportPage("EvteTo VMotion", VMotionLegend);
            
            page.LayoutStyle = "compact_tree";

            page.PageTitle = Shared.Instance.ReportsConfig.ReportsCaption + ": VMotion";

            return page;
        }

        /// <summary>
        /// Replaces any content on the page with a single NoReport shape captioned with msg, and
        /// drops the legend.
        /// </summary>
        private void PromptNoVMotion(ReportPage page, string msg)
        {
            page.LegendFileName = null;
            page.ClearAllShapes();

            // Add information that no reports were found
            Random rand = new Random();
            // A random number gives the shape a non-fixed id, since the page needs an id for each
            // object.
            VisioObjInfo visNoReport = new VisioObjInfo("NoReport", "id" + rand.Next());
            visNoReport.Caption = msg;

            page.AddVisioObjectInfo(visNoReport);
        }
        #endregion                
    }

}
