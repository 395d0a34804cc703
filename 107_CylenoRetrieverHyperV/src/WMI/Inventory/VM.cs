//////////////////////////////////////////////////////////////////////////
// Class VM
// Represents hyper-v virtual machine
//

using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Xml;
using Utilities;
using Cyleno.Retriever.HyperV.WMI.Inventory.Network;
using Cyleno.Retriever.WMI;
using DataSets;
using MelneRio.KeyGenerator;

namespace Cyleno.Retriever.HyperV.WMI.Inventory
{
    /// <summary>
    /// Collects inventory for one Hyper-V virtual machine from its WMI object and from related WMI
    /// objects that it reads through the parent Host's cache. retrieve reads memory and processor
    /// settings, then walks the first related virtual system settings object to build drives,
    /// networks and guest services. It also reads guest KVP exchange items and network adapter
    /// configurations, which the caller must assign to Kvps and NetworkAdapterConfigs before
    /// retrieve runs. Invoker.IsV2 chooses between two WMI schemas for related class names, drive
    /// resource types and socket count. AddObjectWithProperties then writes the VM, its IP
    /// addresses, guest services, drives and networks to a DataCreator, and links the drives and
    /// networks to the VM key.
    /// </summary>
    public class VM : PropertiesRetriever
    {
        #region fields
        /// <summary>
        /// Created empty at the start of retrieve, then given one entry per integration component
        /// settings object found under the first settings object.
        /// </summary>
        List<GuestService> _guestServices = null;
        /// <summary>
        /// Assigned from outside through Kvps; retrieve only reads entries whose SystemName matches
        /// VMId, ignoring case.
        /// </summary>
        IEnumerable<ManagementObject> _kvps = null;
        List<Network.VMNetwork> _networks = null;
        List<VirtualDrive> _drives = null;
        /// <summary>
        /// Holds the resource allocation collection from the most recent retrieveDrives or
        /// retrieveDrives2 call, and is replaced on each call.
        /// </summary>
        IEnumerable<ManagementObject> _resources = null;
        List<VmStorageExtent> _storageExtents = null;

        string _clusterName = null;
        string _scvmmId = null;
        /// <summary>
        /// A semicolon-separated address list; AddObjectWithProperties splits it on ';' and writes
        /// one property per entry.
        /// </summary>
        string _ipv4Addresses = null;
        string _smartPagingPath = null;
        string _checkPointPath = null;
        bool _localConfig = false;
        string _tag = null;
        #endregion //fields        
        /// <summary>
        /// Feeds getKey and is added as the SCVMM_Id property only when it is not empty.
        /// </summary>
        public string SCVMMId
        {
            get { return _scvmmId; }
            set { _scvmmId = value; }
        }

        public string WMIName
        {
            get
            {
                // The ElementName value is what retrieve stores as the Name property.
                return _mo.GetStringValue("ElementName");
            }
        }

        public string VMId
        {
            get
            {
                // The WMI Name value serves as the VM id. It is matched as a substring of setting
                // InstanceIDs, against KVP SystemName, and against the id taken from adapter
                // configuration InstanceIDs.
                return _mo.GetStringValue("Name");
            }
        }

        public string ClusterName
        {
            get { return _clusterName; }
            set { _clusterName = value; }
        }

        #region properties

        public string SCVMM_Key
        {
            get
            {
                // Passes the parent's FullName only when Parent is set; a Parent that is not a
                // Host makes the cast throw InvalidCastException.
                return ObjectKeyGenerator.GenerateSCVMM_VMKey(VMId, Parent != null ? ((Host)Parent).FullName : null, WMIName);
            }
        }

        public override WMIInvoker Invoker
        {
            // Goes through GetHost, so reading Invoker throws InvalidOperationException when the
            // parent is missing or is not a Host.
            get { return GetHost().VirtualizationInvoker; }
        }

        public List<VirtualDrive> Drives
        {
            get
            {
                // Lazy: retrieve is where _drives is assigned, and it is built only once, from the
                // first settings object.
                if (_drives == null)
                    FillProperties();

                return _drives;
            }
        }

        public List<Network.VMNetwork> Networks
        {
            get
            {
                // _networks is created only when at least one component object is found, so for a
                // VM with none it stays null and every read calls FillProperties again.
                if (_networks == null)
                    FillProperties();

                return _networks;
            }
        }

        public List<VmStorageExtent> StorageExtents 
        {
            get
            {
                // The list is assigned before any query runs, so a failure partway through keeps
                // the partial list, and later reads do not retry.
                if (_storageExtents == null)
                {
                    try
                    {
                        _storageExtents = new List<VmStorageExtent>();
                        WmiCache cache = GetHost().Helper.Cache;
                        List<string> relatedClasses = new List<string>
                        {
                            "Msvm_ElementSettingData",
                            "Msvm_SettingsDefineState"
                        }; 
                        // The same V2/V1 choice of association classes that retrieve uses to reach
                        // Msvm_VirtualSystemSettingData.
                        if (Invoker.IsV2)
                        {
                            relatedClasses.Add("Msvm_SnapshotOfVirtualSystem");
                            relatedClasses.Add("Msvm_LastAppliedSnapshot");
                            relatedClasses.Add("Msvm_MostCurrentSnapshotInBranch");
                        }
                        else
                        {
                            relatedClasses.Add("Msvm_PreviousSettingData");
                            relatedClasses.Add("Msvm_LastAppliedSettingData");
                        }

                        var relatedCollection = cache.CacheGetRelated(Invoker, _mo, WmiCache.LookupType.Wmi, "Msvm_VirtualSystemSettingData", relatedClasses.ToArray());
                        // Unlike retrieve, which stops after the first settings object, this loop
                        // walks every related settings object.
                        foreach (ManagementObject setting in relatedCollection)
                        {
                            foreach (var resource in cache.CacheGetRelated(Invoker, setting, WmiCache.LookupType.Wmi, "Msvm_ResourceAllocationSettingData", "Msvm_VirtualSystemSettingDataComponent"))
                            {
                                // Resource type 21 is always kept. Type 22 is kept only when
                                // HostResource is set and Parent is a non-empty string.
                                if (Convert.ToUInt16(resource.GetValue("ResourceType")) == (ushort)21 || (Convert.ToUInt16(resource.GetValue("ResourceType")) == (ushort)22 && resource.GetValue("HostResource") != null && !string.IsNullOrEmpty(resource.GetStringValue("Parent"))))
                                {
                                    _storageExtents.Add(new VmStorageExtent(resource, this));
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        WMIHelper.ProcessException(string.Format("Failed to retrieve storage extents for vm {0}", Name), e);
                    }
                }
                return _storageExtents;
            }
        }

        /// <summary>
        /// Must be assigned before retrieve runs, because retrieve is the only place that reads it.
        /// </summary>
        public IEnumerable<ManagementObject> Kvps
        {
            get { return _kvps; }
            set { _kvps = value; }
        }

        /// <summary>
        /// Each entry's InstanceID is reduced to the text between its first and last backslash,
        /// then compared with VMId in retrieve.
        /// </summary>
        public IEnumerable<ManagementObject> NetworkAdapterConfigs { get; set; }

        public String SmartPagingPath
        {
            get
            {
                // On non-V2 hosts retrieve never assigns this field, so it stays null and each
                // read calls FillProperties again; CheckPointPath behaves the same way.
                if (_smartPagingPath == null)
                    FillProperties();
                return _smartPagingPath;
            }
        }

        public String CheckPointPath
        {
            get
            {
                if (_checkPointPath == null)
                    FillProperties();
                return _checkPointPath;
            }
        }


        public bool LocalConfig
        {
            // AddObjectWithProperties writes this as the string "True" or "False".
            get { return _localConfig; }
            set { _localConfig = value; }
        }

        #endregion

        #region methods

        /// <summary>
        /// Throws InvalidOperationException with separate messages for a missing parent and a
        /// parent that is not a Host. Invoker, StorageExtents and retrieve all depend on this
        /// check.
        /// </summary>
        Host GetHost()
        {
            if (Parent == null)
                throw new InvalidOperationException("Parent host for VM " + Name + " is not initialized");

            Host host = Parent as Host;

            if (host == null)
                throw new InvalidOperationException("Parent for VM " + Name + " is not Host");

            return host;
        }

        #endregion

        public VM(ManagementObject mo, PropertiesRetriever parent) : base(mo, parent)
        {
            // Marks the object as a Hyper-V virtual machine for the base class.
            _objectType = VIObjectType.HV_VirtualMachine;
        }

        protected override string getKey()
        {
            // The key's scope is the parent key when there is no cluster name. Otherwise it is a
            // cluster key built from the name written twice, so cluster "C1" gives "C1_C1".
            return ObjectKeyGenerator.GenerateHVVMKey(SCVMMId, VMId, string.IsNullOrEmpty(_clusterName) ? Parent.Key : ObjectKeyGenerator.GenerateHVClusterKey(string.Format("{0}_{0}", _clusterName)));
        }

        protected override void retrieve()
        {
            // Base retrieval runs first. The sections below then add VM-specific entries to
            // _properties.
            base.retrieve();

            // The related-object lookups use the host helper's cache, while the memory and
            // processor lookups use base.Helper.Cache.
            var cache = GetHost().Helper.Cache;

            if (!string.IsNullOrEmpty(SCVMMId))
            {
                _properties.Add(VIPropType.SCVMM_Id, _scvmmId);
            }

            var vmWMIName = WMIName;
            _properties.Add(VIPropType.Name, vmWMIName);

            // EnabledState is converted to Int32 and mapped to a power state value by
            // HyperVHelper.GetPowerState.
            _properties.Add(VIPropType.PowerState, HyperVHelper.GetPowerState(Convert.ToInt32(_mo.GetValue("EnabledState"))));

            _guestServices = new List<GuestService>();
            // Set only in the V2 memory section. The processor section uses it to compute the
            // socket count, so memory must be read first.
            NumaInfo numaInfo = null;

            try
            {
                BaseLog.WriteInfo("Retrieving memory settings of vm {0}", Name);

                // Takes the first memory setting instance whose InstanceID contains VMId, using
                // the ordinal, case-sensitive String.Contains.
                var setting = base.Helper.Cache.CacheGetInstances(Invoker, "Msvm_MemorySettingData")
                    .FirstOrDefault(h => h.GetStringValue("InstanceID").Contains(VMId));

                _properties.Add(VIPropType.LimitMemory, setting.GetValue("Limit"));
                _properties.Add(VIPropType.ReservationMemory, setting.GetValue("Reservation"));

                var memorySize = setting.GetValue("VirtualQuantity");
                _properties.Add(VIPropType.NetProvisionedMemory, memorySize);

                if (Invoker.IsV2)
                {
                    // Records memory size and the per-node memory limit; the processor section
                    // later adds CPU counts before it calls CalculateSockets.
                    numaInfo = new NumaInfo
                    {
                        Memory = Convert.ToUInt64(memorySize),
                        MaxMemoryBlocksPerNumaNode = Convert.ToUInt64(setting.GetValue("MaxMemoryBlocksPerNumaNode"))
                    };
                }

                // The dynamic memory properties are added only when DynamicMemoryEnabled has a
                // value.
                if (setting.GetValue("DynamicMemoryEnabled") != null)
                {
                    _properties.Add(VIPropType.DynamicMemory, setting.GetValue("DynamicMemoryEnabled"));
                    _properties.Add(VIPropType.DynamicMemoryBuffer, setting.GetValue("TargetMemoryBuffer"));
                }

                _properties.Add(VIPropType.MemoryWeight, setting.GetValue("Weight"));
            }
            catch (Exception e)
            {
                WMIHelper.ProcessException(string.Format("Failed to retrieve Memory settings for vm {0}", Name), e);
            }

            try
            {
                BaseLog.WriteInfo("Retrieving processor settings of vm {0}", Name);

                var setting = base.Helper.Cache.CacheGetInstances(Invoker, "Msvm_ProcessorSettingData")
                    .FirstOrDefault(h => h.GetStringValue("InstanceID").Contains(VMId));

                var vCPUsCount = setting.GetValue("VirtualQuantity");
                // Defaults to 0. Under V2 it stays 0 when numaInfo was not created or the vCPU
                // count is null.
                object socketCount = 0;

                if (Invoker.IsV2)
                {
                    if (numaInfo != null && vCPUsCount != null)
                    {
                        numaInfo.Processors = Convert.ToUInt64(vCPUsCount);
                        numaInfo.MaxProcessorsPerNumaNode = Convert.ToUInt64(setting.GetValue("MaxProcessorsPerNumaNode"));
                        numaInfo.MaxNumaNodesPerSocket = Convert.ToUInt64(setting.GetValue("MaxNumaNodesPerSocket"));

                        // Under V2 the socket count is derived from NUMA limits; under V1 it is
                        // read directly from SocketCount.
                        socketCount = numaInfo.CalculateSockets();
                    }
                }
                else
                {
                    socketCount = setting.GetValue("SocketCount");
                }

                _properties.Add(VIPropType.NumberSockets, socketCount);
                // Integer division by 1000 truncates, so a Reservation of 1999 becomes 1 and
                // 100000 becomes 100.
                _properties.Add(VIPropType.CpuUsageReserved, (Convert.ToInt64(setting.GetValue("Reservation")) / 1000) );
                _properties.Add(VIPropType.CpuUsageLimit, (Convert.ToInt64(setting.GetValue("Limit")) / 1000));
                _properties.Add(VIPropType.CpuWeight, setting.GetValue("Weight"));
                _properties.Add(VIPropType.NetProvisionedCPUs, vCPUsCount);
            }
            catch (Exception e)
            {
                WMIHelper.ProcessException(string.Format("Failed to retrieve Processor settings for vm {0}", Name), e);
            }
            // These associations lead from the VM object to its Msvm_VirtualSystemSettingData
            // objects; the class names differ between V2 and V1.
            List<string> relatedClasses = new List<string> { "Msvm_ElementSettingData", "Msvm_SettingsDefineState" };
            if (Invoker.IsV2)
            {
                relatedClasses.Add("Msvm_SnapshotOfVirtualSystem");
                relatedClasses.Add("Msvm_LastAppliedSnapshot");
                relatedClasses.Add("Msvm_MostCurrentSnapshotInBranch");
            }
            else
            {
                relatedClasses.Add("Msvm_PreviousSettingData");
                relatedClasses.Add("Msvm_LastAppliedSettingData");
            }

            var relatedCollection = cache.CacheGetRelated(Invoker, _mo, WmiCache.LookupType.Wmi, "Msvm_VirtualSystemSettingData", relatedClasses.ToArray());
            // Only the first related settings object is processed, because the loop body ends with
            // an unconditional break.
            foreach (ManagementObject setting in relatedCollection)
            {
                if (Invoker.IsV2)
                {
                    // Both paths are read only under V2 and are cast directly to string.
                    _smartPagingPath = (string)setting.GetValue("SwapFileDataRoot");
                    _checkPointPath = (string)setting.GetValue("SnapshotDataRoot");
                }
                // _drives is assigned only once, so later settings objects would not rebuild
                // drives even if the loop continued.
                if (_drives == null)
                {
                    try
                    {
                        BaseLog.WriteInfo("Retrieving virtual drives of vm {0}", Name);
                        // retrieve virtual drives
                        ulong vmSize = 0;
                        ulong vmSummarySize = 0;
                        _drives = new List<VirtualDrive>();
                        if (Invoker.IsV2)
                        {
                            // V2 and V1 differ only in which resource type is treated as a sized
                            // drive.
                            retrieveDrives2(setting, out vmSize, out vmSummarySize);
                        }
                        else
                        {
                            retrieveDrives(setting, out vmSize, out vmSummarySize);
                        }
                        // Both totals are added even when they are zero, for example when no drive
                        // reports size properties.
                        _properties.Add(VIPropType.OverallSizeInBytes, vmSize);
                        _properties.Add(VIPropType.SizeInMb, vmSummarySize);
                        BaseLog.WriteInfo("Retrieving virtual drives of vm {0} was successful.", Name);
                    }
                    catch (Exception e)
                    {
                        WMIHelper.ProcessException(string.Format("Failed to retrieve virtual drives of vm {0}", Name), e);
                    }
                }
                // retrieve network and guests
                foreach (string network in new string[] { "Msvm_SyntheticEthernetPortSettingData", "Msvm_EmulatedEthernetPortSettingData", "Msvm_HeartbeatComponentSettingData", "Msvm_KvpExchangeComponentSettingData", "Msvm_ShutdownComponentSettingData", "Msvm_TimeSyncComponentSettingData", "Msvm_VssComponentSettingData" })
                {
                    foreach (ManagementObject nwObj in cache.CacheGetRelated(Invoker, setting, WmiCache.LookupType.Wmi, network, "Msvm_VirtualSystemSettingDataComponent"))
                    {
                        string className = nwObj.GetStringValue("__CLASS");
                        if (_networks == null)
                            _networks = new List<Network.VMNetwork>();
                        // Exact, case-sensitive comparison on the WMI __CLASS name separates
                        // network ports from components.
                        if (string.Compare(className, "Msvm_SyntheticEthernetPortSettingData") == 0 || string.Compare(className, "Msvm_EmulatedEthernetPortSettingData") == 0)
                        {
                            _networks.Add(new Network.VMNetwork(nwObj, this));
                        }
                        if (string.Compare(className, "Msvm_HeartbeatComponentSettingData") == 0 ||
                            string.Compare(className, "Msvm_KvpExchangeComponentSettingData") == 0 ||
                            string.Compare(className, "Msvm_ShutdownComponentSettingData") == 0 ||
                            string.Compare(className, "Msvm_TimeSyncComponentSettingData") == 0 ||
                            string.Compare(className, "Msvm_VssComponentSettingData") == 0)
                        {
                            try
                            {
                                BaseLog.WriteInfo("Retrieving guest services for vm {0}", Name);
                                // build guest services
                                bool needAdd = true;
                                // Removes "SettingData" to get the live component class, so
                                // "Msvm_HeartbeatComponentSettingData" becomes
                                // "Msvm_HeartbeatComponent", which is then looked up through
                                // Msvm_ElementSettingData.
                                string wmiClass = className.Replace("SettingData", "");

                                var guestRelatedCollection = cache.CacheGetRelated(Invoker, nwObj, WmiCache.LookupType.Wmi, wmiClass, "Msvm_ElementSettingData");
                                foreach (ManagementObject guestObject in guestRelatedCollection)
                                {
                                    // use this object
                                    foreach (PropertyData prop in guestObject.Properties)
                                    {
                                        // Adds a GuestService for every related object that has an
                                        // EnabledState property, and clears needAdd so the
                                        // fallback below is skipped.
                                        if (string.Compare(prop.Name, "EnabledState") == 0)
                                        {
                                            _guestServices.Add(new GuestService(guestObject, this));
                                            needAdd = false;
                                        }
                                    }
                                }
                                // When no related object has EnabledState, the settings object
                                // itself is used as the guest service source.
                                if (needAdd)
                                {
                                    // try to use original
                                    _guestServices.Add(new GuestService(nwObj, this));
                                }
                            }
                            catch (Exception e)
                            {
                                WMIHelper.ProcessException(string.Format("Failed to retrieve guest services for vm {0}", Name), e);
                            }
                        }
                    }
                }
                break;
            }


            if (_kvps != null)
            {
                try
                {
                    BaseLog.WriteInfo("Retrieving information from KVP services for vm {0}", Name);
                    // Only KVP objects whose SystemName equals VMId, ignoring case, and that have
                    // GuestIntrinsicExchangeItems are read.
                    foreach (ManagementObject mo in _kvps)
                    {
                        // find target mo
                        if (string.Compare(mo.GetStringValue("SystemName"), VMId, true) == 0 &&
                            mo.GetValue("GuestIntrinsicExchangeItems") != null)
                        {
                            // enum data
                            var options = (string[])mo.GetValue("GuestIntrinsicExchangeItems");
                            // Each item is a separate XML document; one malformed item makes
                            // LoadXml throw, which aborts the remaining items and objects through
                            // the outer catch.
                            foreach (string option in options)
                            {
                                XmlDocument xdoc = new XmlDocument();
                                xdoc.LoadXml(option);
                                string name = getNodeValue(xdoc, "Name");
                                // Only FullyQualifiedDomainName, OSName and
                                // IntegrationServicesVersion become properties. Each one found is
                                // added with Add.
                                if (name == "FullyQualifiedDomainName")
                                    _properties.Add(VIPropType.Cluster_DnsName, getNodeValue(xdoc, "Data"));
                                if (name == "OSName")
                                    _properties.Add(VIPropType.SystemName, getNodeValue(xdoc, "Data"));
                                if (name == "IntegrationServicesVersion")
                                    _properties.Add(VIPropType.GuestVersion, getNodeValue(xdoc, "Data"));

                                if (getNodeValue(xdoc, "Name") == "NetworkAddressIPv4")
                                {

                                    // The raw Data text is stored as is. A match in
                                    // NetworkAdapterConfigs below replaces it.
                                    _ipv4Addresses = getNodeValue(xdoc, "Data");
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    WMIHelper.ProcessException(string.Format("Failed to retrieve information from KVP service for vm {0}", Name), e);
                }
            }

            if (NetworkAdapterConfigs != null)
            {
                foreach (ManagementObject netConfig in NetworkAdapterConfigs)
                {
                    // For "a\b\c" the id becomes "b". With fewer than two backslashes, or a
                    // backslash at index 0, the whole lowercased InstanceID is compared.
                    string instanceId = netConfig["InstanceID"].ToString().ToLower();

                    int firstSlash = instanceId.IndexOf('\\');
                    int lastSlash = instanceId.LastIndexOf('\\');
                    if (firstSlash > 0 && lastSlash > 0 && lastSlash > firstSlash)
                    {
                        instanceId = instanceId.Substring(firstSlash + 1, lastSlash - firstSlash - 1);
                    }
                    if (string.Compare(instanceId, VMId, true) == 0)
                    {
                        string[] addrArray = (string[])netConfig["IPAddresses"];
                        // The IPAddresses array is joined with ';' to match the format split
                        // later; the last matching configuration with non-null addresses wins.
                        if (addrArray != null)
                            _ipv4Addresses = string.Join(";", addrArray);
                    }
                }
            }

        }
        /// <summary>
        /// Under V2, resource type 17 drives are added and counted in the size totals, while types
        /// 15 and 16 are added without being counted. Other types are ignored.
        /// </summary>
        void retrieveDrives2(ManagementObject setting, out ulong vmSize, out ulong vmSummarySize)
        {
            vmSize = 0;
            vmSummarySize = 0;
            var cache = base.Helper.Cache;
            _resources = cache.CacheGetRelated(Invoker, setting, WmiCache.LookupType.Wmi, "Msvm_ResourceAllocationSettingData", "Msvm_VirtualSystemSettingDataComponent");
            foreach (ManagementObject resource in _resources)
            {
                ushort resType = Convert.ToUInt16(resource.GetValue("ResourceType"));
                switch (resType)
                {
                    case 17:
                        VirtualDrive drive = new VirtualDrive(resource, this);
                        _drives.Add(drive);
                        if (drive.Properties.ContainsKey(VIPropType.VirtualSizeBytes))
                        {
                            // Sizes are summed only from drives that report them; for example,
                            // drives with SizeInMb 10 and 20 give 30.
                            vmSize += Convert.ToUInt64(drive.Properties[VIPropType.VirtualSizeBytes]);
                        }
                        if (drive.Properties.ContainsKey(VIPropType.SizeInMb))
                        {
                            vmSummarySize += Convert.ToUInt64(drive.Properties[VIPropType.SizeInMb]);
                        };

                        break;
                    case 15:
                    case 16:
                        drive = new VirtualDrive(resource, this);
                        _drives.Add(drive);
                        break;
                }
            }
        }
        /// <summary>
        /// The V1 version uses resource type 22 in place of 17 for sized drives; types 15 and 16
        /// are handled the same way as in V2.
        /// </summary>
        void retrieveDrives(ManagementObject setting, out ulong vmSize, out ulong vmSummarySize)
        {
            vmSize = 0;
            vmSummarySize = 0;
            var cache = base.Helper.Cache;
            _resources = cache.CacheGetRelated(Invoker, setting, WmiCache.LookupType.Wmi, "Msvm_ResourceAllocationSettingData", "Msvm_VirtualSystemSettingDataComponent");
            foreach (ManagementObject resource in _resources)
            {
                ushort resType = Convert.ToUInt16(resource.GetValue("ResourceType"));
                switch (resType)
                {
                    case 22:
                        VirtualDrive drive = new VirtualDrive(resource, this);
                        _drives.Add(drive);
                        if (drive.Properties.ContainsKey(VIPropType.VirtualSizeBytes))
                        {
                            vmSize += Convert.ToUInt64(drive.Properties[VIPropType.VirtualSizeBytes]);
                        }
                        if (drive.Properties.ContainsKey(VIPropType.SizeInMb))
                        {
                            vmSummarySize += Convert.ToUInt64(drive.Properties[VIPropType.SizeInMb]);
                        };
                        break;
                    case 15:
                    case 16:
                        drive = new VirtualDrive(resource, this);
                        _drives.Add(drive);
                        break;
                }
            }
        }

        private string getNodeValue(XmlDocument xdoc, string nodeName)
        {
            // Finds the first PROPERTY element anywhere whose NAME attribute equals nodeName and
            // returns the text of its VALUE child, or an empty string when there is none.
            XmlNode node = xdoc.SelectSingleNode(string.Format("//PROPERTY[@NAME=\"{0}\"]/VALUE/text()", nodeName));
            if (node == null)
            {
                return string.Empty;
            }
            return node.Value;
        }

        public string SCVMMTag
        {
            get
            {
                return _tag;
            }
            set
            {
                _tag = value;
            }
        }

        /// <summary>
        /// Holds V2 memory and processor figures together with the per-NUMA-node and per-socket
        /// limits used to derive a socket count.
        /// </summary>
        private class NumaInfo
        {
            public ulong Processors { get; set; }
            public ulong MaxProcessorsPerNumaNode { get; set; }
            public ulong Memory { get; set; }
            public ulong MaxMemoryBlocksPerNumaNode { get; set; }
            public ulong MaxNumaNodesPerSocket { get; set; }

            public int CalculateSockets()
            {
                // With Memory 8192 and 4096 blocks per node, memory needs 2 nodes. With 6
                // processors and 4 per node, CPUs need 2. The larger value, 2, divided by 1 node
                // per socket and rounded up gives 2 sockets.
                var memorySockets = Math.Ceiling((double)Memory / MaxMemoryBlocksPerNumaNode);
                var cpuSockets = Math.Ceiling((double)Processors / MaxProcessorsPerNumaNode);

                return (int)Math.Ceiling(Math.Max(memorySockets, cpuSockets) / MaxNumaNodesPerSocket);
            }
        }

        public override void AddObjectWithProperties(DataCreator creator)
        {
            // LocalConfigState goes in through Add, while SCVM_Tag is set through the indexer, so
            // an existing tag entry is overwritten.
            _properties.Add(VIPropType.LocalConfigState, _localConfig ? "True" : "False");
            _properties[VIPropType.SCVM_Tag] = SCVMMTag;
            base.AddObjectWithProperties(creator);
            if (!string.IsNullOrEmpty(_ipv4Addresses))
            {
                int ni = 0;
                foreach (string ip in _ipv4Addresses.Split(';'))
                    creator.AddPropertyEx(Key, (ni++).ToString(), VIPropType.GuestIPV4Addr, ip);
            }
            // Null only when retrieve never ran, because retrieve always creates the list.
            if (_guestServices != null)
            {
                foreach (GuestService service in _guestServices)
                    service.AddObjectWithProperties(creator);
            }

            // add drives
            if (Drives != null)
            {
                try
                {
                    // Reading Drives here may call FillProperties when the list is still null.
                    foreach (VirtualDrive drive in Drives)
                    {
                        drive.AddObjectWithProperties(creator);
                        // Each drive is written first and then linked from the VM key to the drive
                        // key, with both object types.
                        creator.AddLinkProperty(Key, drive.Key, Type, drive.Type);
                    }
                }
                catch (Exception e)
                {
                    WMIHelper.ProcessException(string.Format("Failed to add drives for vm {0}", base.Name), e);
                }
            }
            if (Networks != null)
            {
                try
                {
                    // Reading Networks may call FillProperties when no network objects were found;
                    // each network is then written and linked the same way as the drives.
                    foreach (Cyleno.Retriever.HyperV.WMI.Inventory.Network.VMNetwork nw in Networks)
                    {
                        nw.AddObjectWithProperties(creator);
                        creator.AddLinkProperty(Key, nw.Key, Type, nw.Type);
                    }
                }
                catch (Exception e)
                {
                    WMIHelper.ProcessException(string.Format("Failed to add networks for vm {0}", base.Name), e);
                }
            }
        }
    }
}
