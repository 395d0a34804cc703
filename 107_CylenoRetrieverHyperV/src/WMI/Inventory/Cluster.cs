/*
 * Reads a Hyper-V failover cluster over WMI and builds an object tree from it, with its storage
 * disks, networks, IP addresses, VM GUIDs and nodes. Cluster data comes from the root\mscluster
 * namespace through Invoker, and the OS version and domain come from root\cimv2 through
 * CimV2Invoker. retrieve fills the cluster's own properties and creates the storages, VM GUIDs, IP
 * addresses and networks in one pass. The Storages, Networks and ClusterVmGuids getters trigger
 * that pass through FillProperties when their list is still null. AddObjectWithProperties then
 * writes the cluster, its children and the links between them to a DataCreator.
 */
using System;
using System.Linq;
using System.Management;
using System.Text;
using System.Net.Sockets;
using System.Collections.Generic;

using BaseSet;
using Utilities;
using Utilities.Conversion;
using DataSets;

using Cyleno.Retriever.WMI;
using MelneRio.KeyGenerator;

namespace Cyleno.Retriever.HyperV.WMI.Inventory
{
    public class Cluster : PropertiesRetriever
    {
        /// <summary>
        /// Cluster name used as the WMI target host for both namespaces and as the Name property.
        /// </summary>
        private string _clusterName;
        private List<Storage> _storages;
        private List<ClusterNetwork> _networks;
        private List<string> _ipAddresses;
        private List<Host> _clusterHosts;
        /// <summary>
        /// VM IDs parsed from "Virtual Machine" cluster resources; unparsable IDs are logged and
        /// skipped.
        /// </summary>
        private List<Guid> _clusterVmGuids;
        private string _domainName;
        /// <summary>
        /// May be null or empty; key generation then falls back to Name.
        /// </summary>
        private string _guid;
        /// <summary>
        /// Shared with every Host created here and used by progress; may be null.
        /// </summary>
        private PercentCounter _percentCounter;

        public Cluster(string clusterName, string guid, ManagementObject mo, WMIHelper helper, PercentCounter pc)
            : base(mo, helper)
        {
            _objectType = VIObjectType.HV_FailoverCluster;
            _clusterName = clusterName;
            _guid = guid;
            _percentCounter = pc;
        }

        /// <summary>
        /// Built once on first access; after that the same list is returned, even if it is empty
        /// because the cluster namespace was unreachable.
        /// </summary>
        public List<Host> ClusterHosts
        {
            get
            {
                if (_clusterHosts == null)
                {
                    retrieveClusterHosts();
                }
                return _clusterHosts;
            }
        }

        public string Guid
        {
            get
            {
                return _guid;
            }
        }

        /// <summary>
        /// Only a non-empty domain is cached, so an empty or failed lookup is retried on every
        /// access. The domain comes from the first instance of the configured WMI class.
        /// </summary>
        public string DomainName
        {
            get
            {
                if (String.IsNullOrEmpty(_domainName))
                {
                    WMIInvoker v2invoker = CimV2Invoker;
                    if (v2invoker != null)
                    {
                        using (ManagementObjectCollection objs = v2invoker.GetInstances(ReporterRegistrySettings.WmiClassForDomainRetrieval, true))
                        {
                            foreach (ManagementObject mo in objs)
                            {
                                _domainName = mo.GetStringValue("Domain");
                                break;
                            }
                        }
                    }
                }
                return _domainName;
            }
        }

        /// <summary>
        /// Any exception from opening the root\mscluster connection is swallowed and reported as
        /// null, which callers treat as "cluster namespace unavailable".
        /// </summary>
        public override Cyleno.Retriever.WMI.WMIInvoker Invoker
        {
            get
            {
                try
                {
                    return Helper.GetInvoker(_clusterName, @"root\mscluster");
                }
                catch
                {
                }
                return null;
            }
        }

        /// <summary>
        /// Same pattern as Invoker but for root\cimv2; a null result skips the OS version and
        /// domain lookups.
        /// </summary>
        private WMIInvoker CimV2Invoker
        {
            get
            {
                try
                {
                    return Helper.GetInvoker(_clusterName, @"root\cimv2");
                }
                catch
                {
                }
                return null;
            }
        }

        /// <summary>
        /// If null, calls FillProperties to fill the list. retrieve assigns the list only when
        /// Invoker is non-null, so it can still be null afterwards.
        /// </summary>
        public List<Storage> Storages
        {
            get
            {
                if (_storages == null)
                {
                    FillProperties();
                }
                return _storages;
            }
        }

        public List<ClusterNetwork> Networks
        {
            get
            {
                if (_networks == null)
                {
                    FillProperties();
                }
                return _networks;
            }
        }

        public List<Guid> ClusterVmGuids
        {
            get
            {
                if (_clusterVmGuids == null)
                {
                    FillProperties();
                }
                return _clusterVmGuids;
            }
        }

        protected override string getKey()
        {
            // The cluster GUID is preferred as key input so the key stays stable if the cluster is
            // renamed; Name is used only when no GUID was given.
            return ObjectKeyGenerator.GenerateHVClusterKey(String.IsNullOrEmpty(_guid) ? Name : _guid);
        }

        private void retrieveClusterHosts()
        {
            // The list is created before the Invoker check, so ClusterHosts never returns null and
            // a failed lookup is not retried.
            _clusterHosts = new List<Host>();
            if (Invoker == null)
            {
                return;
            }
            try
            {
                BaseLog.WriteInfo("Retrieve cluster hosts from cluster nodes");
                WmiCache c = Helper.Cache;

                foreach (ManagementObject nodeMO in c.CacheGetInstances(Invoker, "MSCluster_Node"))
                {
                    // Each MSCluster_Node becomes a Host with the node name, cluster domain, this
                    // cluster's name and the node's numeric State.
                    Host host = new Host(nodeMO.GetStringValue("Name"), DomainName, base.Name, null, Convert.ToInt32(nodeMO.GetValue("State")), _helper, _percentCounter);
                    host.ParentCluster = this;
                    // Host warnings are forwarded through this cluster's warning handler.
                    host.OnWarning += new MessageEventHadler(this.warning);
                    _clusterHosts.Add(host);
                }
                BaseLog.WriteInfo("Retrieve cluster hosts from cluster nodes has been completed successfully.");
            }
            catch (Exception ex)
            {
                WMIHelper.ProcessException("Failed to retrieve cluster hosts from cluster nodes", ex);
            }
        }

        protected override void retrieve()
        {
            // Base properties come first; the additions below assume the base has already prepared
            // _properties.
            base.retrieve();
            if (!String.IsNullOrEmpty(Guid))
            {
                _properties.Add(VIPropType.VIPROP_GUID, Guid);
            }
            _properties.Add(VIPropType.Name, _clusterName);
            try
            {
                // These three reads share one try block, so a failure in one skips the remaining
                // ones in this block.
                _properties.Add(VIPropType.VIPROP_CSV_ROOT, _mo.GetStringValue("SharedVolumesRoot"));
                _properties.Add(VIPropType.VIPROP_CLUSTER_QUORUM, _mo.GetStringValue("QuorumPath"));
                _properties.Add(VIPropType.VIPROP_LASTSCANNEDBY, base.ServerName.ToLower());

            }
            catch (Exception ex)
            {
                WMIHelper.ProcessException("Failed to retrieve cluster base properties", ex);
            }
            if(CimV2Invoker != null)
            {
                try
                {
                    // The OS version stored here is later read by ClusterDiskPartition to compute
                    // the CSV version.
                    ManagementObject osMO = CimV2Invoker.InvokeFirst("SELECT Version FROM Win32_OperatingSystem");
                    _properties.Add(VIPropType.VIPROP_HOST_VERSION, osMO.GetValue("Version"));
                }
                catch (Exception ex)
                {
                    WMIHelper.ProcessException("Failed to retrieve cluster OS Version", ex);
                }
            }
            // Without the cluster namespace, resources and networks are not read and their lists
            // stay null.
            if(Invoker == null)
            {
                return;
            }
            try
            {
                BaseLog.WriteInfo("Retrieving resources for cluster {0}", Name);
                WmiCache c = Helper.Cache;
                _storages = new List<Storage>();
                _clusterVmGuids = new List<Guid>();
                _ipAddresses = new List<string>();

                // Each resource has its own try block, so one bad resource is logged with its name
                // and type and the loop goes on.
                foreach (ManagementObject obj in c.CacheGetInstances(Invoker, "MSCluster_Resource"))
                {
                    try
                    {
                        string type = obj.GetStringValue("Type");
                        
                        // Type matching ignores case. Resource types other than the three handled
                        // here are skipped.
                        if (String.Compare(type, "Physical Disk", true) == 0)
                        {
                            // Storage
                            _storages.Add(new ClusterStorage(obj, this));
                            continue;
                        }
                        // The IP is taken from PrivateProperties.Address; resources without it add
                        // nothing and log nothing.
                        if (String.Compare(type, "IP Address", true) == 0)
                        {
                            if(obj.GetValue("PrivateProperties") != null)
                            {
                                ManagementBaseObject properties = obj.GetValue("PrivateProperties") as ManagementBaseObject;
                                if(properties != null)
                                {
                                    if(properties.GetValue("Address") != null)
                                    {
                                        _ipAddresses.Add(properties.GetStringValue("Address"));
                                    }
                                }
                            }
                                
                            continue;
                        }
                        
                        if (String.Compare(type, "Virtual Machine", true) == 0)
                        {
                            ManagementBaseObject properties = obj.GetValue("PrivateProperties") as ManagementBaseObject;
                            if (properties != null)
                            {
                                Guid vmId;
                                // VmID must parse as a GUID; otherwise the resource is reported
                                // and no GUID is added.
                                if (System.Guid.TryParse(properties.GetStringValue("VmID"), out vmId))
                                {
                                    _clusterVmGuids.Add(vmId);
                                }
                                else
                                {
                                    ProcessManagedObjectError("Failed to retrieve VM Guid", obj);
                                }
                            }
                            else
                            {
                                ProcessManagedObjectError("Failed to retrieve VM PrivateProperties", obj);
                            }
                            continue;
                        }
                    }
                    catch (Exception ex)
                    {
                        ProcessManagedObjectError("Failed to retrieve cluster resource", obj, ex);
                    }

                }
                BaseLog.WriteInfo("Retrieving resources for cluster {0} was successful.", Name);
            
            }
            catch (Exception ex)
            {
                WMIHelper.ProcessException(String.Format("Failed to retrieve cluster resources for cluster {0}", Name), ex);
            }
            try
            {
                BaseLog.WriteInfo("Retrieving networks for cluster {0}", Name);
                WmiCache c = Helper.Cache;
                // Networks are read in their own try block, so a resource failure above does not
                // stop this step.
                _networks = new List<ClusterNetwork>();

                foreach (ManagementObject networkMO in c.CacheGetInstances(Invoker, "MSCluster_Network"))
                {
                    _networks.Add(new ClusterNetwork(networkMO, this));
                }
                BaseLog.WriteInfo("Retrieving networks for cluster {0} was successful.", Name);

            }
            catch (Exception ex)
            {
                WMIHelper.ProcessException(String.Format("Failed to retrieve cluster networks for cluster {0}", Name), ex);
            }
        }

        private void ProcessManagedObjectError(string message, ManagementObject obj)
        {
            ProcessManagedObjectError(message, obj, null);
        }

        /// <summary>
        /// Builds a multi-line log entry naming the resource type, resource name and cluster.
        /// Reading the name and type is itself guarded, so either value may be blank in the log.
        /// </summary>
        private void ProcessManagedObjectError(string message, ManagementObject obj, Exception exc)
        {
            string objName = null;
            string objType = null;
            try
            {
                objName = obj.GetStringValue("Name");
                objType = obj.GetStringValue("Type");
            }
            catch (Exception ex)
            {
                BaseLog.WriteError(ex);
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendLine(message);
            sb.AppendLine("Resource type: " + objType);
            sb.AppendLine("Resource name: " + objName);
            sb.AppendLine("Cluster name: " + Name);
            if (exc != null)
            {
                BaseLog.WriteError(sb.ToString(), exc);
            }
            else
            {
                BaseLog.WriteError(sb.ToString());
            }
        }

        /// <summary>
        /// Reports a message with a progress value of 0 and ignores the cancel flag.
        /// </summary>
        private void progress(string message)
        {
            if (_percentCounter != null)
            {
                bool cancel; 
                _percentCounter.Progress(message, 0, out cancel);
            }
        }

        public override void AddObjectWithProperties(DataCreator creator)
        {
            base.AddObjectWithProperties(creator);
            // Reading Storages can run retrieve. A null list here also skips networks and IP
            // addresses.
            if (Storages == null)
            {
                return;
            }
            progress(String.Format("Retrieving storages for cluster {0}", _clusterName));
            foreach (Storage storage in Storages)
            {
                storage.AddObjectWithProperties(creator);
                // Each storage is written first and then linked from the cluster key.
                creator.AddLinkProperty(Key, storage.Key, Type, storage.Type);
            }
            progress(String.Format("Retrieving networks for cluster {0}", _clusterName));
            foreach (ClusterNetwork network in Networks)
            {
                network.AddObjectWithProperties(creator);
                creator.AddLinkProperty(Key, network.Key, Type, network.Type);
            }
            int i = 0;
            if(_ipAddresses != null)
            {
                foreach (string addr in _ipAddresses)
                {
                    // Each IP is stored as an indexed property of the cluster; with two addresses
                    // the indexes are "0" and "1".
                    creator.AddPropertyEx(Key, (i++).ToString(), VIPropType.VIPROP_INTERFACE_IP, addr, false);
                }
            }

        }
    }
}
