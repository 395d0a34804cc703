/*
 * Gathers a Hyper-V host's inventory over WMI and writes it, with its child objects, into a
 * DataCreator. retrieve() reads OS, memory, CPU, page file, disk, empty-controller, virtual
 * switch, host port and storage allocation data from cached WMI queries. Each section has its own
 * try block, so one failing section does not stop the rest. The Storages, Networks and
 * NetworkAdapters getters call FillProperties while their list is null, and VirtualMachines is
 * filled separately by retrieveVirtualMachines. Reading VersionHyperV needs retrieve to have
 * recorded the OS name and system directory first. VirtualizationInvoker depends on that version
 * to pick the v2 or v1 virtualization namespace.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Text;
using Cyleno.Retriever.HyperV.WMI.Inventory.Network;
using MelneRio.KeyGenerator;
using Cyleno.Retriever.WMI;
using Utilities;

namespace Cyleno.Retriever.HyperV.WMI.Inventory
{
    using System.Linq;
    using DataSets;
    using Retriever = Cyleno.Retriever.WMI.PropertiesRetriever;

    public class Host : Retriever
    {
        #region Fields
        /// <summary>
        /// Disks from Win32_DiskDrive; built by retrieve, which also marks disks that match cluster
        /// disk signatures.
        /// </summary>
        private List<Storage> _storages;
        /// <summary>
        /// SCSI controllers with no related PnP entity shared with a disk drive; set only by
        /// retrieve, and left null when that scan is skipped.
        /// </summary>
        private List<EmptyStorage> _emptyStorages;
        private List<HostNetwork> _networks;
        private List<HostNetworkAdapter> _networkAdapters;
        /// <summary>
        /// Built lazily by retrieveVirtualMachines; after the first attempt it is never null, even
        /// if that attempt failed.
        /// </summary>
        private List<VM> _virtualMachines;

        private string _domainName;
        private string _name;
        private string _parentKey;
        private string _versionHyperV;
        /// <summary>
        /// Set from Win32_OperatingSystem in retrieve; getVersionHyperV needs it to find vmms.exe.
        /// </summary>
        private string _systemDirectory;
        /// <summary>
        /// A negative value means no cluster state was supplied, so retrieve takes Status from
        /// Win32_ComputerSystem instead of getHostStatus.
        /// </summary>
        private int _hostStateFromCluster = -1;
        private string _guid;
        /// <summary>
        /// Cached Win32_NetworkAdapter instances; stays null after a failed query, so the next read
        /// tries again.
        /// </summary>
        private IEnumerable<ManagementObject> _hostNetworkAdapters;
        private PercentCounter _percentCounter;
        #endregion

        /// <summary>
        /// The base receives no object, and the WMI invokers are created lazily from FullName. The
        /// cluster state and GUID given here change the Status property and the key.
        /// </summary>
        public Host(string name, string domainName, string parentKey, string guid, int hostStateFromCluster, WMIHelper helper, PercentCounter pc)
            : base(null, helper)
        {
            _parentKey = parentKey;
            _name = name;
            _domainName = domainName;
            _objectType = VIObjectType.HV_Host;
            _hostStateFromCluster = hostStateFromCluster;
            _guid = guid;
            _percentCounter = pc;
        }

        #region Properties
        public string FullName
        {
            get
            {
                return CreateFullName(_name, _domainName);
            }
        }
        /// <summary>
        /// Joins name and domain with a dot, for example "hv01" and "lab.local" give
        /// "hv01.lab.local"; a null or empty domain returns the name unchanged.
        /// </summary>
        public static string CreateFullName(string name, string domainName = null)
        {
            if (!string.IsNullOrEmpty(domainName))
                return string.Format("{0}.{1}", name, domainName);

            return name;
        }
        public string ParentKey
        {
            get
            {
                return _parentKey;
            }
        }
        public Cluster ParentCluster { get; set; }

        public IEnumerable<ManagementObject> HostNetworkAdapters
        {
            get
            {
                if (_hostNetworkAdapters == null)
                {
                    try
                    {
                        // Any exception is swallowed, leaving the field null.
                        _hostNetworkAdapters = Helper.Cache.CacheGetInstances(Invoker, "Win32_NetworkAdapter");
                    }
                    catch (Exception e)
                    {
                    }
                }
                return _hostNetworkAdapters;
            }
        }

        public List<VM> VirtualMachines
        {
            get
            {
                // retrieveVirtualMachines assigns a new list before it queries anything, so this
                // runs at most once per Host.
                if (_virtualMachines == null)
                    retrieveVirtualMachines();

                return _virtualMachines;
            }
        }
        public List<Storage> Storages
        {
            get
            {
                if (_storages == null)
                    FillProperties();

                return _storages;
            }
        }
        public List<HostNetwork> Networks
        {
            get
            {
                if (_networks == null)
                    FillProperties();

                return _networks;
            }
        }

        /// <summary>
        /// Finds the virtual switch that owns a switch port path; Networks may run FillProperties
        /// first. On the v2 namespace the port path is matched against the switch's own WMI path.
        /// On v1 it is matched against the switch's list of port paths. Both comparisons ignore
        /// case. Returns the first match, or null when there is none.
        /// </summary>
        public HostNetwork GetNetworkByPortWmiPath(string portWmiPath)
        {
            if (Networks == null)
            {
                return null;
            }

            foreach (var network in Networks)
            {
                // IsV2 is read for each switch, so the invoker is resolved the first time through
                // the loop if it has not been already.
                if (VirtualizationInvoker.IsV2)
                {
                    if (!network.WMIPath.Equals(portWmiPath, StringComparison.CurrentCultureIgnoreCase))
                    {
                        continue;
                    }

                    return network;
                }

                // Find returns null when no entry matches, which IsNullOrEmpty treats as no match.
                if (!string.IsNullOrEmpty(network.PortWmiPathes.Find(h => String.Compare(h, portWmiPath, true) == 0)))
                {
                    return network;
                }
            }

            return null;
        }

        public List<HostNetworkAdapter> NetworkAdapters
        {
            get
            {
                if (_networkAdapters == null)
                    FillProperties();

                return _networkAdapters;
            }
        }
        public string VersionHyperV
        {
            get
            {
                // A null or empty result is not stored as final, so every read retries the lookup
                // until a version is found.
                if (String.IsNullOrEmpty(_versionHyperV))
                {
                    getVersionHyperV();
                }
                return _versionHyperV;
            }
        }
        #endregion

        #region overridden methods
        /// <summary>
        /// Assigned only by retrieve, and only when the virtualization namespace is v2; otherwise
        /// it stays null.
        /// </summary>
        public List<StorageAllocation> StorageAllocations { get; private set; }

        public override void CheckConnection()
        {
            // The base check runs first, and only then is the virtualization namespace resolved.
            base.CheckConnection();

            checkVirtualization();
        }
        #endregion

        #region implementation
        /// <summary>
        /// Reading VirtualizationInvoker is the whole check: resolving the version and opening a
        /// namespace may throw. Any failure is logged and rethrown as an ApplicationException
        /// saying the server is not a Hyper-V host.
        /// </summary>
        void checkVirtualization()
        {
            try
            {
                BaseLog.WriteInfo("Checking virtualization on host {0}", FullName);

                var invoker = VirtualizationInvoker;

                BaseLog.WriteInfo("Checking virtualization on host {0} has been completed successfully.", FullName);
            }
            catch (Exception e)
            {
                BaseLog.WriteError(String.Format("Failed to check virtualization on host {0}", FullName), e);
                throw new ApplicationException("Specified server is not a Hyper-V host");
            }
        }

        /// <summary>
        /// Any row returned for the Hyper-V feature returns at once. An empty result throws, and
        /// the catch turns that, or any query error, into an ApplicationException with the
        /// role-not-enabled message.
        /// </summary>
        void checkHyperVRole()
        {
            try
            {
                BaseLog.WriteInfo("Checking Hyper-V on host {0}", FullName);

                var features = Invoker.Invoke("select * from Win32_ServerFeature where Name = 'Hyper-V'");
                foreach (ManagementObject f in features)
                {
                    return;
                }

                throw new Exception();
            }
            catch (Exception e)
            {
                var message = string.Format("Hyper-V role is not enabled on the server specified.");
                BaseLog.WriteError(message, e);
                throw new ApplicationException(message);
            }
        }

        public override WMIInvoker Invoker
        {
            // Created once against root\cimv2 on FullName and kept in the base's _invoker field.
            get { return _invoker ?? (_invoker = Helper.GetInvoker(FullName, "root\\cimv2")); }
        }

        /// <summary>
        /// Compares against version 6.3: "6.3.9600" and "10.0.14393" give true, "6.2.9200" gives
        /// false. A null VersionHyperV makes the Version constructor throw ArgumentNullException,
        /// and an empty one throws ArgumentException.
        /// </summary>
        public bool IsWin2012R2OrHigher
        {
            get
            {
                var versionHyperV = new Version(VersionHyperV);
                return (versionHyperV.Major == 6 && versionHyperV.Minor >= 3) || versionHyperV.Major > 6;
            }
        }

        /// <summary>
        /// Same test with the minor threshold at 2, so "6.2.9200" gives true and "6.1.7601" gives
        /// false.
        /// </summary>
        public bool IsWin2012OrHigher
        {
            get
            {
                var versionHyperV = new Version(VersionHyperV);
                return (versionHyperV.Major == 6 && versionHyperV.Minor >= 2) || versionHyperV.Major > 6;
            }
        }

        private WMIInvoker _virtualizationInvoker;
        /// <summary>
        /// Resolved once and kept. The v2 namespace is used only when the version is 6.2 or higher
        /// and the namespace exists on the host; otherwise root\virtualization is used. The version
        /// test runs first, so the existence check is skipped for older hosts. Version parsing can
        /// throw here, so callers wrap this getter.
        /// </summary>
        public WMIInvoker VirtualizationInvoker
        {
            get
            {
                if (_virtualizationInvoker == null)
                {
                    if (IsWin2012OrHigher && Helper.IsNamespaceExist(FullName, "root\\virtualization\\v2"))
                    {
                        _virtualizationInvoker = Helper.GetInvoker(FullName, "root\\virtualization\\v2");
                    }
                    else
                    {
                        _virtualizationInvoker = Helper.GetInvoker(FullName, "root\\virtualization");
                    }
                }

                return _virtualizationInvoker;
            }
        }

        /// <summary>
        /// A non-empty GUID alone identifies the host, with no parent key. Without one, the key
        /// comes from FullName combined with the parent key.
        /// </summary>
        protected override string getKey()
        {
            if (!String.IsNullOrEmpty(_guid))
            {
                return ObjectKeyGenerator.GenerateHVHostKey(_guid, null);
            }
            return ObjectKeyGenerator.GenerateHVHostKey(FullName, _parentKey);
        }

        protected override string getName()
        {
            return _name;
        }

        /// <summary>
        /// Lists every Msvm_ComputerSystem whose Name is a GUID and wraps each one as a VM. All VMs
        /// share the same cached KVP exchange collection. On the v2 namespace they also share the
        /// guest network adapter configuration collection; on v1 it is null. A failure is passed to
        /// ProcessException and can leave the list empty or partly filled, with no retry.
        /// </summary>
        void retrieveVirtualMachines()
        {
            _virtualMachines = new List<VM>();

            try
            {
                if (VirtualizationInvoker == null) return;

                BaseLog.WriteInfo(String.Format("Retrieving virtual machines from host {0}", _name));

                var collection =
                    Helper.Cache.CacheGetInstances(VirtualizationInvoker, "Msvm_ComputerSystem");
                var kvps =
                    Helper.Cache.CacheGetInstances(VirtualizationInvoker, "Msvm_KvpExchangeComponent");
                IEnumerable<ManagementObject> vmNetworkAdapterConfigurations = null;
                if (VirtualizationInvoker.IsV2 == true)
                {
                    vmNetworkAdapterConfigurations =
                        Helper.Cache.CacheGetInstances(VirtualizationInvoker, "Msvm_GuestNetworkAdapterConfiguration");
                }
                foreach (ManagementObject computerSystem in collection)
                {
                    // Instances whose Name is not a GUID are skipped.
                    if (HyperVHelper.IsGuid(computerSystem.GetStringValue("Name")))
                    {
                        VM virtualMachine = new VM(computerSystem, this);
                        virtualMachine.Kvps = kvps;
                        virtualMachine.NetworkAdapterConfigs = vmNetworkAdapterConfigurations;
                        _virtualMachines.Add(virtualMachine);
                    }                   
                }

                BaseLog.WriteInfo(String.Format("{0} virtual machines has been retrieved from host {1}", _virtualMachines.Count, _name));
            }
            catch (Exception e)
            {
                WMIHelper.ProcessException(String.Format("Failed to retrieve virtual machines from host {0}", _name), e);
            }

        }

        /// <summary>
        /// Maps the cluster-supplied node state to text, for example 2 gives "Paused". Any value
        /// outside 0 to 3 gives "Unknown".
        /// </summary>
        private string getHostStatus()
        {
            switch (_hostStateFromCluster)
            {
                case 0:
                    return "Up";
                case 1:
                    return "Down";
                case 2:
                    return "Paused";
                case 3:
                    return "Joining";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Reads the file version of vmms.exe in the system directory through CIM_DataFile. It runs
        /// only when retrieve has already stored OsName and _systemDirectory. If several rows come
        /// back, the last one's Version wins. No row, or a failed query, leaves _versionHyperV
        /// unchanged.
        /// </summary>
        void getVersionHyperV()
        {
            try
            {
                BaseLog.WriteInfo("Retrieving Hyper-V version");
                if (Properties.ContainsKey(VIPropType.OsName) && !String.IsNullOrEmpty(_systemDirectory))
                {
                    // The directory is escaped for a WQL string: backslashes are doubled and
                    // quotes are escaped. "C:\Windows\system32" becomes
                    // C:\\Windows\\system32\\vmms.exe inside the query.
                    using (var hyperVServiceManagerImagePath = Invoker.Invoke(
                        String.Format("select * from CIM_DataFile where Name = \"{0}\\\\vmms.exe\"",
                            _systemDirectory.Replace("\\", "\\\\").Replace("\"", "\\\""))))
                    {
                        foreach (ManagementObject version in hyperVServiceManagerImagePath)
                        {
                            _versionHyperV = version.GetStringValue("Version");
                        }
                    }

                    BaseLog.WriteInfo("Hyper-V version is {0}", _versionHyperV);
                }
                else
                {
                    BaseLog.WriteInfo("Could not retrieve Hyper-V version because system directory is unknown");
                }
            }
            catch (Exception e)
            {
                WMIHelper.ProcessException("Failed to retrieve Hyper-V version", e);
            }
        }
        /// <summary>
        /// Fills the host's properties and child lists in a fixed order. OS data comes first,
        /// because the later storage, network and allocation sections reach VirtualizationInvoker,
        /// whose version lookup needs OsName and _systemDirectory. Only ServerName is recorded when
        /// the cimv2 invoker is null.
        /// </summary>
        protected override void retrieve()
        {
            var cache = Helper.Cache;
            _properties.Add(VIPropType.ServerName, _name);
            BaseLog.WriteInfo("Retrieving properties for host {0}", _name);                
            if (Invoker == null) return;

            var isHyperVFree = false;
            try
            {
                ManagementObject operationSystem = Invoker.InvokeFirst("select SystemDirectory, Caption, Version, OperatingSystemSKU from Win32_OperatingSystem");
                var caption = operationSystem.Properties["Caption"];
                var version = operationSystem.Properties["Version"];
                var systemDirectory = operationSystem.Properties["SystemDirectory"];
                // The flag is true only when OperatingSystemSKU is present and boxed as a uint
                // equal to 42. A missing property yields null, which gives false. The flag skips
                // the empty-controller scan and is passed to each Storage.
                isHyperVFree = ((uint)42).Equals(operationSystem.Properties["OperatingSystemSKU"]?.Value);
                BaseLog.WriteInfo("Is Hyper-V Free: " + isHyperVFree);

                if (caption != null)
                {
                    _properties.Add(VIPropType.OsName, caption.Value as string);
                }
                if (version != null)
                {
                    _properties.Add(VIPropType.HVOperatingSystemVersion, version.Value as string);
                }
                if (systemDirectory != null)
                {
                    _systemDirectory = systemDirectory.Value as string;
                }
            }
            catch (Exception e)
            {
                WMIHelper.ProcessException(String.Format("Failed to retrieve operation system for host {0}", Name), e);
            }
            try
            {
                foreach (ManagementObject computerSystem in cache.CacheGetInstances(Invoker, "Win32_ComputerSystem"))
                {
                    object totalPhysicalMemory = computerSystem.GetValue("TotalPhysicalMemory");
                    // Bytes converted to GiB: 17179869184 / 1024 / 1024 / 1024 = 16, stored as
                    // "16.00". The invariant culture keeps the decimal separator a dot.
                    var totalGbMemory = Convert.ToDouble(totalPhysicalMemory) / 1024 / 1024 / 1024;
                    _properties.Add(VIPropType.HwMemoryTotal, totalPhysicalMemory);
                    _properties.Add(VIPropType.HwMemoryTotalGB, totalGbMemory.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
                    _properties.Add(VIPropType.HwCpuThreadCount, computerSystem.GetValue("NumberOfProcessors"));
                    _properties.Add(VIPropType.HwVendor, computerSystem.GetValue("Manufacturer"));
                    _properties.Add(VIPropType.HwModel, computerSystem.GetValue("Model"));
                    // A cluster-supplied state overrides the machine's own WMI Status.
                    if (_hostStateFromCluster >= 0)
                    {
                        _properties.Add(VIPropType.Status, getHostStatus());
                    }
                    else
                    {
                        _properties.Add(VIPropType.Status, computerSystem.GetValue("Status"));
                    }
                }
            }
            catch (Exception e)
            {
                var message = String.Format("Failed to retrieve CPU, memory and status for host {0}", Name);
                WMIHelper.ProcessException(message, e);
                warning(message);
            }
            try
            {
                long totalPagefileAllocation = 0;
                foreach (ManagementObject pageFile in cache.CacheGetInstances(Invoker, "Win32_PageFileUsage"))
                {
                    // AllocatedBaseSize is treated as megabytes and summed across all page files:
                    // page files of 2048 and 1024 give 3221225472 bytes. With no page files, 0 is
                    // stored.
                    totalPagefileAllocation += (Convert.ToInt64(pageFile.GetStringValue("AllocatedBaseSize")) * 1024 * 1024);
                }

                _properties.Add(VIPropType.HVTotalPagefileSizeAllocated, totalPagefileAllocation);
            }
            catch (Exception e)
            {
                WMIHelper.ProcessException(String.Format("Failed to retrieve total paging file size for host {0}", Name), e);
            }
            try
            {
                // Cores are summed over all processor instances, so two 8-core sockets give 16.
                uint totalCores = 0;
                uint CpuMhz = 0;
                List<string> sockets = new List<string>();
                foreach (ManagementObject processor in cache.CacheGetInstances(Invoker, "Win32_Processor"))
                {
                    totalCores += Convert.ToUInt32(processor.GetValue("NumberOfCores"));
                    // The clock speed comes from the first processor that reports a non-zero
                    // MaxClockSpeed.
                    if (CpuMhz == 0)
                    {
                        CpuMhz = Convert.ToUInt32(processor.GetValue("MaxClockSpeed"));
                    }

                    // Distinct SocketDesignation strings are counted as the connection count:
                    // "CPU0" and "CPU1" give 2, and repeats count once. The comparison is
                    // case-sensitive.
                    if (processor.GetValue("SocketDesignation") != null)
                    {
                        string socket = processor.GetStringValue("SocketDesignation");
                        if (!sockets.Contains(socket))
                        {
                            sockets.Add(socket);
                        }
                    }
                }

                _properties.Add(VIPropType.HwNumCoresTotal, totalCores);
                _properties.Add(VIPropType.HwSingleCoreMhz, CpuMhz);
                _properties.Add(VIPropType.HwConnectionCount, sockets.Count );
            }
            catch (Exception e)
            {
                var message = String.Format("Failed to retrieve additional processor info for host {0}", Name);
                WMIHelper.ProcessException(message, e);
                warning(message);
            }

            ulong hostDrivesSize = 0, freeSize = 0;
            try
            {
                BaseLog.WriteInfo("Retrieving empty storage controller list for host {0}", _name);

                // A registry setting or the flag from the SKU check skips this scan, which leaves
                // _emptyStorages null.
                if (global::Utilities.ReporterRegistrySettings.SkipRetrievingEmptyStorageControllerList || isHyperVFree)
                {
                    BaseLog.WriteWarn("Skipped.");
                }
                else
                {
                    BaseLog.WriteInfo("Processing Win32_DiskDrive...");

                    // Every PnP entity that depends on a disk drive is collected first, so each
                    // controller can then be tested against this one list.
                    List<ManagementObject> usedPnpEntities = new List<ManagementObject>();
                    foreach (ManagementObject diskDrive in cache.CacheGetInstances(Invoker, "Win32_DiskDrive"))
                    {
                        foreach (ManagementObject pnpEntity in cache.CacheGetRelated(Invoker, diskDrive,
                                     WmiCache.LookupType.Lookup_Dependent, "Win32_PnPEntity", "Win32_PnpDevice"))
                        {
                            usedPnpEntities.Add(pnpEntity);
                        }

                    }

                    BaseLog.WriteInfo("Processing Win32_SCSIController...");

                    _emptyStorages = new List<EmptyStorage>();
                    // Counts only empty controllers, so they get indices 0, 1, 2 in the order WMI
                    // returns them.
                    int i = 0;
                    foreach (ManagementObject scsiController in cache.CacheGetInstances(Invoker, "Win32_SCSIController"))
                    {
                        // A controller with no related PnP entities at all also counts as empty.
                        bool isEmpty = true;
                        foreach (ManagementObject pnpEntity in cache.CacheGetRelated(Invoker, scsiController,
                                     WmiCache.LookupType.Lookup_Dependent, "Win32_PnPEntity", "Win32_PnpDevice", "Win32_SCSIControllerDevice"))
                        {
                            // Entities are matched by WMI object comparison with case ignored. One
                            // shared entity marks the controller as in use.
                            if (usedPnpEntities.Exists(delegate (ManagementObject x)
                                {
                                    return x.CompareTo(pnpEntity, ComparisonSettings.IgnoreCase);
                                }))
                            {
                                isEmpty = false;
                                break;
                            }
                        }

                        if (isEmpty)
                        {
                            _emptyStorages.Add(new EmptyStorage(scsiController, this, i++));
                        }
                    }

                    BaseLog.WriteInfo("Retrieving empty storage controller list for host {0} was successful.", _name);
                }
            }
            catch (ManagementException e)
            {
                // Each ErrorInformation property is logged on its own "Name: Value;" line, then
                // the error code, before the usual handling that the catch below also does.
                StringBuilder builder = new StringBuilder();
                if (e.ErrorInformation != null)
                {
                    PropertyDataCollection infoParts = e.ErrorInformation.Properties;
                    if (infoParts != null)
                    {
                        foreach (PropertyData pData in infoParts)
                        {
                            string message = String.Format("{0}: {1};", pData.Name, pData.Value);
                            builder.AppendLine(message);
                        }
                    }
                }

                builder.AppendFormat("Error code: {0};", e.ErrorCode);
                BaseLog.WriteError(builder.ToString());

                var message3 = String.Format("Failed to retrieve empty storage controller list for host {0}", Name);
                WMIHelper.ProcessException(message3, e);
                warning(message3);
            }
            catch (Exception e)
            {
                var message2 = String.Format("Failed to retrieve empty storage controller list for host {0}", Name);
                WMIHelper.ProcessException(message2, e);
                warning(message2);
            }
            BaseLog.WriteInfo("Retrieving properties for host {0} completed", _name);
            try
            {
                BaseLog.WriteInfo("Retrieving storage list for host {0}", _name);

                _storages = new List<Storage>();
                // Maps cluster disk signatures to their IsClusterSharedVolume text. The map is
                // empty when the host has no cluster namespace.
                var signatures = getClusterDiskSignatures();
                foreach (ManagementObject diskDrive in cache.CacheGetInstances(Invoker, "Win32_DiskDrive"))
                {
                    Storage storage = new Storage(diskDrive, this, isHyperVFree);
                    var signature = diskDrive.GetStringValue("Signature");
                    // A disk whose Signature matches a cluster physical disk is marked as cluster
                    // storage and given that resource's shared-volume value.
                    if (!string.IsNullOrEmpty(signature) && signatures.ContainsKey(signature))
                    {
                        storage.IsFromCluster = true;
                        storage.MultipleHostAccess = signatures[signature];
                    }

                    _storages.Add(storage);
                    // Free space and capacity are added only for disks that report them. For
                    // example, capacities of 500 and 1000 with free space of 100 and 400 give
                    // allocated 1500, free 500 and used 1000.
                    if (storage.Properties.TryGetValue(VIPropType.DsFreeSpace, out var size))
                    {
                        freeSize += Convert.ToUInt64(size);
                    }
                    if (storage.Properties.TryGetValue(VIPropType.DsCapacity, out var size2))
                    {
                        hostDrivesSize += Convert.ToUInt64(size2);
                    }                                                
                }
                // These totals are written only if the whole disk loop succeeds. An exception
                // part-way keeps the partial _storages list but records no sizes.
                _properties.Add(VIPropType.HVSizeAllocated, hostDrivesSize);
                _properties.Add(VIPropType.HVSizeFree, freeSize);
                _properties.Add(VIPropType.HVSizeUsed, hostDrivesSize - freeSize);

                BaseLog.WriteInfo("Retrieving storage list for host {0} was successful.", _name);
            }
            catch (Exception e)
            {
                var message = String.Format("Failed to retrieve storage list for host {0}", Name);
                WMIHelper.ProcessException(message, e);
                warning(message);
            }
            try
            {
                BaseLog.WriteInfo("Retrieving networks for host {0}", _name);

                _networks = new List<HostNetwork>();
                var className = "Msvm_VirtualSwitch";
                // v1 exposes switches as Msvm_VirtualSwitch and v2 as Msvm_VirtualEthernetSwitch.
                if (VirtualizationInvoker.IsV2 == true)
                {
                    className = "Msvm_VirtualEthernetSwitch";
                }

                foreach (ManagementObject virtualSwitch in cache.CacheGetInstances(VirtualizationInvoker, className))
                {
                    _networks.Add(new HostNetwork(virtualSwitch, this));
                }
                BaseLog.WriteInfo("Retrieving networks for host {0} was successful.", _name);
            }
            catch (Exception e)
            {
                var message = String.Format("Failed to retrieve networks for host {0}", Name);
                WMIHelper.ProcessException(message, e);
                warning(message);
            }
            try
            {
                BaseLog.WriteInfo("Retrieving network adapters for host {0}", _name);

                _networkAdapters = new List<HostNetworkAdapter>();
                // External ports are added first and internal ports after them, so the list keeps
                // that order.
                foreach (ManagementObject ethernetPort in cache.CacheGetInstances(VirtualizationInvoker, "Msvm_ExternalEthernetPort"))
                {
                    _networkAdapters.Add(new HostNetworkAdapter(ethernetPort, this));
                }
                foreach (ManagementObject ethernetPort in cache.CacheGetInstances(VirtualizationInvoker, "Msvm_InternalEthernetPort"))
                {
                    _networkAdapters.Add(new HostNetworkAdapter(ethernetPort, this));
                }

                BaseLog.WriteInfo("Retrieving network adapters for host {0} was successful.", _name);
            }
            catch (Exception e)
            {
                var message = String.Format("Failed to retrieve network adapters for host {0}", Name);
                WMIHelper.ProcessException(message, e);
                warning(message);
            }

            // Storage allocation settings are read only on the v2 namespace. A failure to resolve
            // the namespace counts as not v2.
            if (isVirtualizationV2())
            {
                try
                {
                    BaseLog.WriteInfo("Retrieving storage allocations for host {0}", _name);

                    StorageAllocations = new List<StorageAllocation>();
                    foreach (ManagementObject allocation in cache.CacheGetInstances(VirtualizationInvoker, "Msvm_StorageAllocationSettingData"))
                    {
                        StorageAllocations.Add(new StorageAllocation(allocation, this));
                    }

                    BaseLog.WriteInfo("Retrieving storage allocations for host {0} was successful.", _name);
                }
                catch (Exception e)
                {
                    var message = String.Format("Failed to retrieve storage allocations for host {0}", Name);
                    WMIHelper.ProcessException(message, e);
                    warning(message);
                }
            }
        }

        /// <summary>
        /// Returns false when the invoker is null and when resolving it throws. Any such error is
        /// only logged, so retrieve can go on.
        /// </summary>
        private bool isVirtualizationV2()
        {
            try
            {
                return VirtualizationInvoker?.IsV2 == true;
            }
            catch (Exception e)
            {
                BaseLog.WriteError(String.Format("Failed to resolve virtualization namespace for host {0}", FullName), e);
                return false;
            }
        }

        /// <summary>
        /// Collects disk signatures of "Physical Disk" resources from root\mscluster, each mapped
        /// to its IsClusterSharedVolume text. Resources with no PrivateProperties or an empty
        /// signature are ignored. A repeated signature makes Add throw; the catch then returns the
        /// entries gathered so far, as it does for any other failure.
        /// </summary>
        private Dictionary<string, string> getClusterDiskSignatures()
        {
            Dictionary<string, string> signatures = new Dictionary<string, string>();

            try
            {
                if (Helper.IsNamespaceExist(FullName, "root\\mscluster"))
                {
                    var mscluserInvoker = Helper.GetInvoker(FullName, "root\\mscluster");
                    if (mscluserInvoker != null)
                    {
                        var resources = Helper.Cache.CacheGetInstances(mscluserInvoker, "MSCluster_Resource");
                        foreach (var resource in resources)
                        {
                            if (resource.GetStringValue("Type") == "Physical Disk" &&
                                resource.GetValue("PrivateProperties") != null)
                            {
                                var signature = resource.GetValue("PrivateProperties").GetStringValue("DiskSignature");
                                if (!String.IsNullOrEmpty(signature))
                                {
                                    signatures.Add(signature, resource.GetStringValue("IsClusterSharedVolume"));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                WMIHelper.ProcessException(null, e);
            }

            return signatures;
        }

        /// <summary>
        /// Reports a message with value 0 to the counter and ignores the cancel flag. Nothing
        /// happens when no counter was given.
        /// </summary>
        private void progress(String message)
        {
            if (_percentCounter != null)
            {
                bool userCanceled;
                _percentCounter.Progress(message, 0, out userCanceled);
            }
        }

        /// <summary>
        /// Writes the host, then its storages, empty controllers, switches and host ports, linking
        /// each one to the host. Finally it links each switch to every host port whose DeviceID
        /// matches the switch's AdapterDeviceID, ignoring case. The Storages, Networks and
        /// NetworkAdapters getters can trigger FillProperties here. Nothing is written when the
        /// cimv2 invoker is null.
        /// </summary>
        public override void AddObjectWithProperties(DataSets.DataCreator creator)
        {
            if (Invoker == null) return;

            base.AddObjectWithProperties(creator);
            progress(String.Format("Retrieving storages for host {0}", FullName));
            if (Storages != null)
            {
                foreach (var storage in Storages)
                {
                    // Disks with no labels are left out entirely, with no object and no link.
                    if (string.IsNullOrEmpty(storage.Labels))
                    {
                        continue;
                    }
                    storage.AddObjectWithProperties(creator);
                    creator.AddLinkProperty(Key, storage.Key, Type, storage.Type);
                }
            }
            progress(String.Format("Retrieving empty storage controllers for host {0}", FullName));
            // Read from the field, so this never triggers a fill; the list stays null when the
            // scan was skipped or failed.
            if (_emptyStorages != null)
            {
                foreach (var storage in _emptyStorages)
                {
                    storage.AddObjectWithProperties(creator);
                    creator.AddLinkProperty(Key, storage.Key, Type, storage.Type);
                }
            }
            progress(String.Format("Retrieving networks for host {0}", FullName));
            if (Networks != null)
            {
                foreach (HostNetwork network in Networks)
                {
                    network.AddObjectWithProperties(creator);
                    creator.AddLinkProperty(Key, network.Key, Type, network.Type);
                }
            }
            progress(String.Format("Retrieving network adapters for host {0}", FullName));
            if (NetworkAdapters != null)
            {
                foreach (HostNetworkAdapter adapter in NetworkAdapters)
                {
                    adapter.AddObjectWithProperties(creator);
                    creator.AddLinkProperty(Key, adapter.Key, Type, adapter.Type);
                }
            }
            progress(String.Format("Linking host network to host adapters for host {0}", FullName));
            if (Networks != null && NetworkAdapters != null)
            {
                foreach (HostNetwork hostNetwork in Networks)
                {
                    // A switch with no adapter device ID gets no adapter links; one that matches
                    // several ports gets a link to each.
                    if (string.IsNullOrEmpty(hostNetwork.AdapterDeviceID))
                    {
                        continue;
                    }

                    foreach (HostNetworkAdapter hostAdapter in NetworkAdapters)
                    {
                        if (String.Compare(hostNetwork.AdapterDeviceID, hostAdapter.DeviceID, true) == 0)
                        {
                            creator.AddLinkProperty(hostNetwork.Key, hostAdapter.Key, hostNetwork.Type, hostAdapter.Type);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
