/*
 * HostSystem turns the retrieved property content of one host into a fixed snapshot. The
 * constructor reads each property path once through ObjectContentAccessor.Find and stores the
 * values in fields, so every getter returns what was seen at construction and none of them goes
 * back to the server. The static path lists and CreatePropertySpec say which paths to request so
 * that those Find calls have data; the list changes with the API version. Connection and power
 * states are mapped into the library's own enums, VMFS volumes are flattened into one record per
 * extent, and VM references are wrapped as MoRef. ManagedObject, at the end, pairs a SOAP
 * connection with an object reference and replaces its ObjectContent array each time a Reload
 * overload runs.
 */
using System;
using System.Collections.Generic;

using Utilities;

using _PerfHelperAPI;

using Evteto.Calderex.Vim;

namespace Cyleno.Visoap
{
    public class HostSystem : MoRef, IHostSystem
    {
        /// <summary>
        /// Server type name of a host: CreatePropertySpec puts it in the spec's type field, and
        /// IsThisType compares against it with a case-sensitive ordinal match.
        /// </summary>
        public const string Type = "HostSystem";

        /// <summary>
        /// Property paths below are sent to the server verbatim, so their spelling and case must
        /// match the caldeRex data model exactly.
        /// </summary>
        internal const string prop_datastoreBrowser = "datastoreBrowser";
        internal const string prop_datastore = "datastore";
        internal const string prop_summary = "summary";
        internal const string prop_sum_hw_cpuMhz = "summary.hardware.cpuMhz";
        internal const string prop_sum_hw_cpuModel = "summary.hardware.cpuModel";
        internal const string prop_sum_hw_numNics = "summary.hardware.numNics";
        internal const string prop_sum_hw_numHba = "summary.hardware.numHBAs";
        internal const string prop_sum_cfg_vmotion = "summary.config.vmotionEnabled";
        internal const string prop_sum_rt_maintmode = "summary.runtime.inMaintenanceMode";
        internal const string prop_sum_qs_cpu = "summary.quickStats.overallCpuUsage";
        internal const string prop_sum_qs_mem = "summary.quickStats.overallMemoryUsage";
        internal const string prop_hardware = "hardware";
        internal const string prop_hw_si_uuid = "hardware.systemInfo.uuid";
        internal const string prop_hw_numCpuCore = "hardware.cpuInfo.numCpuCores";
        internal const string prop_hw_numberOfCpus = "hardware.cpuInfo.numCpuPackages";
        internal const string prop_hw_memSize = "hardware.memorySize";
        internal const string prop_hw_vendor = "hardware.systemInfo.vendor";
        internal const string prop_hw_model = "hardware.systemInfo.model";
        internal const string prop_hw_cpuPkg = "hardware.cpuPkg";
        /// <summary>
        /// Requested only when the API version is 2.5-compatible; the constructor does not read it.
        /// </summary>
        internal const string prop_hw_biosInfo = "hardware.biosInfo";
        /// <summary>
        /// Requested only for 4.0-compatible versions, together with the proxySwitch path below.
        /// </summary>
        internal const string prop_hw_cpuPowerManagementInfo = "hardware.cpuPowerManagementInfo";
        internal const string prop_runtime = "runtime";
        /// <summary>
        /// Requested only for 2.5-compatible versions; when the version is 2.0 the constructor
        /// skips this path and reports PoweredOn instead.
        /// </summary>
        internal const string prop_rt_powerState = "runtime.powerState";
        internal const string prop_rt_bootTime = "runtime.bootTime";
        internal const string prop_rt_connState = "runtime.connectionState";
        /// <summary>
        /// Path of the health runtime that fills m_Health for GetSensors; it is added to the
        /// request only for 2.5-compatible versions.
        /// </summary>
        internal const string prop_cfgmgr_health = "runtime.healthSystemRuntime";
        internal const string prop_config = "config";
        internal const string prop_cfg_version = "config.product.version";
        internal const string prop_cfg_fullName = "config.product.fullName";
        internal const string prop_cfg_HyperThreadAvail = "config.hyperThread.available";
        internal const string prop_cfg_storage = "config.fileSystemVolume.mountInfo";
        internal const string prop_cfg_multipathInfo = "config.storageDevice.multipathInfo";
        internal const string prop_cfg_network = "config.network";
        internal const string prop_cfg_network_pg = "config.network.portgroup";
        internal const string prop_cfg_network_pnic = "config.network.pnic";
        internal const string prop_cfg_network_vswitch = "config.network.vswitch";
        internal const string prop_cfg_network_proxySwitch = "config.network.proxySwitch";
        internal const string prop_cfg_network_consoleVnic = "config.network.consoleVnic";
        internal const string prop_cfg_network_vnic = "config.network.vnic";
        internal const string prop_cfg_network_vmotion = "config.vmotion";
        internal const string prop_configManager = "configManager";
        internal const string prop_vm = "vm";
        internal const string prop_network = "network";

        /// <summary>
        /// None of the fields below is reassigned after the constructor anywhere in this class, so
        /// every getter reflects the state at construction time.
        /// </summary>
        protected string m_Name;
        protected HsConnectionStates m_ConnectionState;
        protected HsPowerStates m_PowerState;
        protected ManagedObjectReference m_datastoreBrowser;
        protected int m_MemUsage;
        protected int m_CpuUsage;
        protected bool m_IsMaintenanceMode;
        protected bool m_IsVmotionEnabled;
        protected int m_HbaCount;
        protected int m_NicCount;
        protected long m_MemSize;
        protected string m_CpuModel;
        protected int m_CpuPackagesCount;
        protected int m_CpuCoresCount;
        protected int m_CpuMhz;
        protected string m_Vendor;
        protected string m_Model;
        protected string m_Version;
        protected string m_Uuid;
        /// <summary>
        /// Nullable, so a missing boot time stays distinct; the BootTime getter turns null into
        /// DateTime.MinValue.
        /// </summary>
        protected DateTime? m_BootTime;
        protected HealthSystemRuntime m_Health;
        protected HostConfigManager _configManager;
        protected HostNetworkInfo _networkInfo;
        protected HostFileSystemMountInfo[] _fileSystemMountInfo;
        /// <summary>
        /// Never null after construction: it is empty when no mount info was retrieved, otherwise
        /// it holds one entry per VMFS extent.
        /// </summary>
        protected IHsVmfsMountInfo[] m_HostVmfsMountInfo;
        // List of the host's virtual machines.
        private List<IMoRef> _virtualMachines = new List<IMoRef>();
        /// <summary>
        /// Kept for GetSensors, which returns null for 2.0 connections.
        /// </summary>
        protected CApiVersion _apiVersion;
        /// <summary>
        /// Builds the snapshot from content that was already retrieved, so the spec used to fetch
        /// it must include the paths read here (see GetVIPropertyNames). The base constructor also
        /// reads the object reference and the parent from the same content.
        /// </summary>
        internal HostSystem(ObjectContentAccessor i_Content, CApiVersion apiVersion)
            : base(i_Content)
        {
            _apiVersion = apiVersion;
            // Maps the server enum to HsConnectionStates; any value outside the three known cases
            // becomes Unknown.
            HostSystemConnectionState connState = i_Content.Find< HostSystemConnectionState >( prop_rt_connState );
            switch ( connState )
            {
            case HostSystemConnectionState.connected:
                m_ConnectionState = HsConnectionStates.Connected;
                break;
            case HostSystemConnectionState.disconnected:
                m_ConnectionState = HsConnectionStates.Disconnected;
                break;
            case HostSystemConnectionState.notResponding:
                m_ConnectionState = HsConnectionStates.NotResponding;
                break;
            default:
                m_ConnectionState = HsConnectionStates.Unknown;
                break;
            }

            // With 2.0, power state is not read at all and the host is reported as PoweredOn.
            if ( apiVersion.Is20() )
            {
                m_PowerState = HsPowerStates.PoweredOn;
            }
            else
            {
                HostSystemPowerState powerState = i_Content.Find< HostSystemPowerState >( prop_rt_powerState );
                // poweredOff, poweredOn and standBy translate one to one; anything else becomes
                // Unknown.
                switch ( powerState )
                {
                case HostSystemPowerState.poweredOff:
                    m_PowerState = HsPowerStates.PoweredOff;
                    break;
                case HostSystemPowerState.poweredOn:
                    m_PowerState = HsPowerStates.PoweredOn;
                    break;
                case HostSystemPowerState.standBy:
                    m_PowerState = HsPowerStates.StandBy;
                    break;
                default:
                    m_PowerState = HsPowerStates.Unknown;
                    break;
                }
            }

            m_datastoreBrowser = i_Content.Find< ManagedObjectReference >( prop_datastoreBrowser );

            // prop_name is MoRef's constant, inherited by this class.
            m_Name = i_Content.Find< string >( prop_name );
            m_Vendor = i_Content.Find< string >( prop_hw_vendor );
            m_Model = i_Content.Find< string >( prop_hw_model );
            // Core and package counts are read as short and widened into int fields.
            m_CpuCoresCount = i_Content.Find< short >( prop_hw_numCpuCore );
            m_CpuMhz = i_Content.Find<int>( prop_sum_hw_cpuMhz );
            m_CpuPackagesCount = i_Content.Find<short>( prop_hw_numberOfCpus );
            m_CpuModel = i_Content.Find< string >( prop_sum_hw_cpuModel );
            m_MemSize = i_Content.Find< long >( prop_hw_memSize );
            m_NicCount = i_Content.Find< int >( prop_sum_hw_numNics );
            m_HbaCount = i_Content.Find< int >( prop_sum_hw_numHba );
            m_IsVmotionEnabled = i_Content.Find< bool >( prop_sum_cfg_vmotion );
            m_IsMaintenanceMode = i_Content.Find< bool >( prop_sum_rt_maintmode );
            m_CpuUsage = i_Content.Find< int >( prop_sum_qs_cpu );
            m_MemUsage = i_Content.Find< int >( prop_sum_qs_mem );
            m_Version = i_Content.Find<string>( prop_cfg_version );
            m_BootTime = i_Content.Find<DateTime?>( prop_rt_bootTime );
            // The health runtime is kept whole; GetSensors unpacks it on each call.
            m_Health = i_Content.Find< HealthSystemRuntime >( prop_cfgmgr_health );
            this._configManager = i_Content.Find< HostConfigManager >( prop_configManager );

            this._fileSystemMountInfo = i_Content.Find< HostFileSystemMountInfo[] >( prop_cfg_storage );
            this._networkInfo = i_Content.Find< HostNetworkInfo >( prop_cfg_network );

            // A null mount list gives an empty array, so callers of GetVmfsMountInfo never see
            // null.
            if (this._fileSystemMountInfo != null)
            {
                // The capacity is only a starting size: a volume with several extents adds several
                // entries, and a non-VMFS mount adds none.
                List<IHsVmfsMountInfo> mountInfo = new List< IHsVmfsMountInfo >( this._fileSystemMountInfo.Length );
                foreach (HostFileSystemMountInfo info in this._fileSystemMountInfo)
                {
                    // HostVmfsVolume is a subclass of HostFileSystemVolume.
                    HostVmfsVolume vmfsVolume = info.volume as HostVmfsVolume;
                    // Only VMFS volumes produce entries; other volume types fail the cast and are
                    // skipped.
                    if ( vmfsVolume != null )
                    {
                        // One record per extent, all sharing the volume's name and uuid. For
                        // example, a volume ds1 spanning disks d1 and d2 yields (d1, ds1, uuid)
                        // and (d2, ds1, uuid).
                        foreach ( HostScsiDiskPartition extent in vmfsVolume.extent )
                        {
                            mountInfo.Add( new HostVmfsMountInfo( extent.diskName, vmfsVolume.name, vmfsVolume.uuid ) );
                        }
                    }
                }

                this.m_HostVmfsMountInfo = mountInfo.ToArray();
            }
            else
            {
                this.m_HostVmfsMountInfo = new IHsVmfsMountInfo[0];
            }

            m_Uuid = i_Content.Find< string >( prop_hw_si_uuid );

            // Virtual machines.
            ManagedObjectReference[] vmList = i_Content.Find< ManagedObjectReference[] >( prop_vm );
            // A null VM list leaves the collection empty rather than null.
            if ( vmList != null )
            {
                foreach ( ManagedObjectReference vm in vmList )
                {
                    // Each VM is wrapped with the reference-only MoRef constructor, so only its
                    // type and value are kept and its Parent is null.
                    this._virtualMachines.Add(new MoRef( vm ));
                }
            }
        }

        /// <summary>
        /// Builds a spec that asks only for the version-dependent path list. Setting allSpecified
        /// to true makes the all = false value be serialized, so the server returns just pathSet
        /// rather than every property.
        /// </summary>
        public static PropertySpec CreatePropertySpec( CApiVersion apiVersion )
        {
            return new PropertySpec {
                                        type = Type ,
                                        all = false ,
                                        allSpecified = true ,
                                        pathSet = HostSystem.GetVIPropertyNames( apiVersion )
                                    };
        }

        /// <summary>
        /// Host-specific paths, built fresh on each call. This static property hides MoRef's field
        /// of the same name, which is why code here reaches the base list with an explicit MoRef.
        /// prefix.
        /// </summary>
        protected static string[] UniquePropertyNames
        {
            get
            {
                return new string[]{
                                        prop_datastoreBrowser ,
                                        prop_datastore ,
                                        prop_summary ,
                                        prop_sum_hw_cpuMhz,
                                        prop_sum_hw_cpuModel ,
                                        prop_sum_hw_numNics ,
                                        prop_sum_hw_numHba ,
                                        prop_sum_cfg_vmotion ,
                                        prop_sum_rt_maintmode ,
                                        prop_sum_qs_cpu ,
                                        prop_sum_qs_mem ,
                                        prop_hardware ,
                                        prop_hw_si_uuid ,
                                        prop_hw_numCpuCore ,
                                        prop_hw_numberOfCpus ,
                                        prop_hw_memSize,
                                        prop_hw_vendor,
                                        prop_hw_model,
                                        prop_hw_cpuPkg,

                                        prop_runtime,
                                        prop_rt_bootTime,
                                        prop_rt_connState,
                                        prop_configManager,
                                        prop_config,
                                        prop_cfg_version,
                                        prop_cfg_fullName,
                                        prop_cfg_HyperThreadAvail,
                                        prop_cfg_storage,
                                        prop_cfg_multipathInfo,

                                        prop_cfg_network,
                                        prop_cfg_network_pg,
                                        prop_cfg_network_pnic,
                                        prop_cfg_network_vswitch,

                                        prop_cfg_network_consoleVnic,
                                        prop_cfg_network_vnic,
                                        prop_cfg_network_vmotion,
                                        prop_vm,
                                        prop_network };
            }
        }

        // Customized list for HostSystem property spec.
        public static string[] GetVIPropertyNames( CApiVersion version )
        {
            // Merges MoRef's base paths with the host list through
            // ListHelper.ConcatenateArraysWithDeduplication, then appends version-dependent paths.
            // None of the appended paths appears in either list, so the appends add no duplicates.
            List<string> lstParents = new List<string>( ListHelper.ConcatenateArraysWithDeduplication( MoRef.UniquePropertyNames, UniquePropertyNames ) );
            // The two checks are independent: a version passing both gets all five extra paths,
            // and one passing neither gets only the merged base set.
            if ( version.Is25Compatible() )
            {
                lstParents.Add(prop_rt_powerState);
                lstParents.Add(prop_cfgmgr_health);
                lstParents.Add(prop_hw_biosInfo);
            }
            if ( version.Is40Compatible() )
            {
                lstParents.Add( prop_hw_cpuPowerManagementInfo );
                lstParents.Add( prop_cfg_network_proxySwitch );
            }
            return lstParents.ToArray();
        }

        /// <summary>
        /// Unlike CreatePropertySpec, this uses VIPropertyNames, which has none of the
        /// version-dependent paths. As a result, runtime.powerState, the health runtime, biosInfo,
        /// cpuPowerManagementInfo and proxySwitch are not requested.
        /// </summary>
        public static PropertySpec PropertySpec
        {
            get
            {
                return MoRef.CreatePropertySpec( HostSystem.Type , HostSystem.VIPropertyNames );
            }
        }

        /// <summary>
        /// Base plus host paths, with no version-dependent additions.
        /// </summary>
        public static string [] VIPropertyNames
        {
            get
            {
                return ListHelper.ConcatenateArraysWithDeduplication( MoRef.UniquePropertyNames , UniquePropertyNames );
            }
        }

        public static bool IsThisType( string moRefType )
        {
            return Type == moRefType;
        }

        public string Name
        {
            get
            {
                return m_Name;
            }
        }

        public HsPowerStates PowerState
        {
            get
            {
                return m_PowerState;
            }
        }

        public HsConnectionStates ConnectionState
        {
            get
            {
                return m_ConnectionState;
            }
        }

        /// <summary>
        /// True only for Connected; NotResponding, Disconnected and Unknown all count as not alive,
        /// and power state is not consulted.
        /// </summary>
        public bool IsAlive
        {
            get
            {
                return m_ConnectionState == HsConnectionStates.Connected;
            }
        }

        /// <summary>
        /// The quick-stats value as received; no unit conversion happens here.
        /// </summary>
        public int MemoryUsage
        {
            get
            {
                return m_MemUsage;
            }
        }

        public int CpuUsage
        {
            get
            {
                return m_CpuUsage;
            }
        }

        public bool IsMaintenanceMode
        {
            get
            {
                return m_IsMaintenanceMode;
            }
        }

        public bool IsVmotionEnabled
        {
            get
            {
                return m_IsVmotionEnabled;
            }
        }

        /// <summary>
        /// DateTime.MinValue is returned when no boot time was retrieved, so callers should compare
        /// against it rather than expect null.
        /// </summary>
        public DateTime BootTime
        {
            get
            {
                if ( !m_BootTime.HasValue )
                {
                    return DateTime.MinValue;
                }

                return m_BootTime.Value;
            }
        }

        public int HbaCount
        {
            get
            {
                return m_HbaCount;
            }
        }

        public int NicCount
        {
            get
            {
                return m_NicCount;
            }
        }

        public long MemorySize
        {
            get
            {
                return m_MemSize;
            }
        }

        public string CpuModel
        {
            get
            {
                return m_CpuModel;
            }
        }

        public int CpuPackagesCount
        {
            get
            {
                return m_CpuPackagesCount;
            }
        }

        public int CpuCoresCount
        {
            get
            {
                return m_CpuCoresCount;
            }
        }

        public int CpuMhz
        {
            get
            {
                return m_CpuMhz;
            }
        }

        public string Vendor
        {
            get
            {
                return m_Vendor;
            }
        }

        public string Model
        {
            get
            {
                return m_Model;
            }
        }

        public string Version
        {
            get
            {
                return m_Version;
            }
        }

        /// <summary>
        /// Returns null for 2.0 connections but an empty array when no health data was retrieved,
        /// so callers must handle both. Order is processor, memory and storage elements, then
        /// numeric sensors. For example, 2 CPU elements, 4 memory elements, no storage list and 10
        /// numeric sensors give 16 entries, the first two typed Processors.
        /// </summary>
        public IHsHardwareSensor[] GetSensors()
        {
            if ( _apiVersion.Is20() )
            {
                return null;
            }

            List< IHsHardwareSensor > sensors = new List< IHsHardwareSensor >();
            if ( m_Health == null )
            {
                return sensors.ToArray();
            }

            // Hardware status and numeric sensor data can each be missing on their own, so each
            // part is null-checked separately.
            if ( m_Health.hardwareStatusInfo != null )
            {
                this.appendHdwElementInfo( sensors , m_Health.hardwareStatusInfo.cpuStatusInfo , "Processors" );
                this.appendHdwElementInfo( sensors , m_Health.hardwareStatusInfo.memoryStatusInfo , "Memory" );
                this.appendHdwElementInfo( sensors , m_Health.hardwareStatusInfo.storageStatusInfo , "Storage" );
            }

            if ( m_Health.systemHealthInfo != null && m_Health.systemHealthInfo.numericSensorInfo != null )
            {
                foreach ( HostNumericSensorInfo sensor in m_Health.systemHealthInfo.numericSensorInfo )
                {
                    sensors.Add( new HardwareSensor( sensor ) );
                }
            }

            return sensors.ToArray();
        }

        /// <summary>
        /// Adds to io_Sensors in place, one sensor per element, labelled with i_Type and carrying
        /// the element's name and status key; a null array adds nothing.
        /// </summary>
        protected void appendHdwElementInfo( List< IHsHardwareSensor > io_Sensors , HostHardwareElementInfo[] i_Elements , string i_Type )
        {
            if ( i_Elements == null )
            {
                return;
            }

            foreach ( HostHardwareElementInfo element in i_Elements )
            {
                io_Sensors.Add( new HardwareSensor( i_Type , element.name , element.status.key ) );
            }
        }

        /// <summary>
        /// Returns the field itself, not a copy, so writes into its elements show up in later
        /// calls; the array is never null.
        /// </summary>
        public IHsVmfsMountInfo[] GetVmfsMountInfo()
        {
            return m_HostVmfsMountInfo;
        }

        /// <summary>
        /// The hardware system UUID, not to be confused with the volume uuids in the VMFS mount
        /// records.
        /// </summary>
        public string Uuid
        {
            get
            {
                return m_Uuid;
            }
        }

        public HostConfigManager ConfigManager
        {
            get
            {
                return this._configManager;
            }
        }

        public Evteto.Calderex.Vim.HostNetworkInfo NetworkInfo
        {
            get
            {
                return this._networkInfo;
            }
        }

        /// <summary>
        /// Returns the live list, so adding or removing items changes this host's collection for
        /// every later reader.
        /// </summary>
        public List< IMoRef > VirtualMachines
        {
            get
            {
                return this._virtualMachines;
            }
        }

        /// <summary>
        /// Immutable record of one VMFS extent. DeviceName is the extent's disk name, while
        /// DatastoreName and Uuid belong to the volume, so several records can share the last two.
        /// </summary>
        protected class HostVmfsMountInfo : IHsVmfsMountInfo
        {
            protected string m_DeviceName;
            protected string m_DatastoreName;
            protected string m_Uuid;

            public HostVmfsMountInfo( string i_DeviceName , string i_DatastoreName , string i_Uuid )
            {
                this.m_DeviceName = i_DeviceName;
                this.m_DatastoreName = i_DatastoreName;
                this.m_Uuid = i_Uuid;
            }

            public string DeviceName
            {
                get
                {
                    return this.m_DeviceName;
                }
            }

            public string DatastoreName
            {
                get
                {
                    return this.m_DatastoreName;
                }
            }

            public string Uuid
            {
                get
                {
                    return this.m_Uuid;
                }
            }
        }
    }

    /// <summary>
    /// Holds a connection and an object reference and fetches content on request; Contents and
    /// Content stay null until a Reload overload has run.
    /// </summary>
    internal class ManagedObject
    {
        protected CSoapConnection _soapConn;
        protected ManagedObjectReference m_VimObject;

        protected ObjectContent[] m_VimContent;

        internal ManagedObject( CSoapConnection soapConn, ManagedObjectReference i_VimObject )
        {
            this._soapConn = soapConn;
            m_VimObject = i_VimObject;
        }

        /// <summary>
        /// Fetches through the connection's Retriever, while the path overloads call the connection
        /// directly; either way, the previous content is replaced.
        /// </summary>
        public void Reload()
        {
            m_VimContent = this._soapConn.Retriever.RetrieveContentForObject( m_VimObject , string.Empty );
        }

        /// <summary>
        /// Wraps the single path into a one-element set.
        /// </summary>
        public void Reload( string i_Path )
        {
            Reload( new string[] { i_Path } );
        }

        public void Reload( string[] i_PathSet )
        {
            m_VimContent = this._soapConn.RetrieveContentForObject( m_VimObject , i_PathSet );
        }

        public ObjectContent[] Contents
        {
            get
            {
                return m_VimContent;
            }
        }

        /// <summary>
        /// The first element, or null when nothing has been loaded or the result was empty; any
        /// further elements are reachable only through Contents.
        /// </summary>
        public ObjectContent Content
        {
            get
            {
                if ( m_VimContent == null || m_VimContent.Length == 0 )
                {
                    return null;
                }

                return m_VimContent[ 0 ];
            }
        }
    }
}
