namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// vim25 data objects, enumerations and members that the VI data set creator (008) reads, in the form of
    /// VimTypes.cs beside this file: members in WSDL order up to the last one used (the ordered reader stops at the
    /// first element it does not know). A partial declaration without XmlType adds members to a type declared in
    /// the files beside this one (after the members it has there).
    [XmlType(Namespace="urn:vim25")]
    public partial class ClusterConfigInfo : DynamicData {
        
        /// <summary>
        /// Every element member of this type carries Order, as XmlSerializer requires once any
        /// member does. Members are matched in Order sequence, not by name alone.
        /// </summary>
        [XmlElement(Order=0)]
        public ClusterDasConfigInfo dasConfig { get; set; }
        
        /// <summary>
        /// Unwrapped list. Each entry is its own dasVmConfig element, with no container element.
        /// Zero entries and a missing list look the same in the XML.
        /// </summary>
        [XmlElement("dasVmConfig", Order=1)]
        public ClusterDasVmConfigInfo[] dasVmConfig { get; set; }
        
        [XmlElement(Order=2)]
        public ClusterDrsConfigInfo drsConfig { get; set; }
        
        [XmlElement("drsVmConfig", Order=3)]
        public ClusterDrsVmConfigInfo[] drsVmConfig { get; set; }
        
        /// <summary>
        /// Holds ClusterRuleInfo or a subclass, such as ClusterAffinityRuleSpec or
        /// ClusterAntiAffinityRuleSpec. Test the runtime type to reach the vm list.
        /// </summary>
        [XmlElement("rule", Order=4)]
        public ClusterRuleInfo[] rule { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DVPortSetting : DynamicData {
        
        /// <summary>
        /// Each setting is an InheritablePolicy subclass, so a missing element leaves the property
        /// null, not a default policy.
        /// </summary>
        [XmlElement(Order=0)]
        public BoolPolicy blocked { get; set; }
        
        [XmlElement(Order=1)]
        public BoolPolicy vmDirectPathGen2Allowed { get; set; }
        
        [XmlElement(Order=2)]
        public DVSTrafficShapingPolicy inShapingPolicy { get; set; }
        
        [XmlElement(Order=3)]
        public DVSTrafficShapingPolicy outShapingPolicy { get; set; }
        
        [XmlElement(Order=4)]
        public DVSVendorSpecificConfig vendorSpecificConfig { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DVPortStatus : DynamicData {
        
        /// <summary>
        /// No Specified flag. A missing element leaves false, and the value is always written back,
        /// even when it was never received.
        /// </summary>
        [XmlElement(Order=0)]
        public bool linkUp { get; set; }
        
        [XmlElement(Order=1)]
        public bool blocked { get; set; }
        
        /// <summary>
        /// Unwrapped list of NumericRange elements. No vlanIds element and an empty list look the
        /// same.
        /// </summary>
        [XmlElement("vlanIds", Order=2)]
        public NumericRange[] vlanIds { get; set; }
        
        [XmlElement(Order=3)]
        public bool trunkingMode { get; set; }
        
        /// <summary>
        /// XmlSerializer pairs this flag with trunkingMode by name. It is set true when the element
        /// is read, and trunkingMode is written only while it is true. Without the flag, a missing
        /// element and false would look the same.
        /// </summary>
        [XmlIgnore]
        public bool trunkingModeSpecified { get; set; }
        
        [XmlElement(Order=4)]
        public int mtu { get; set; }
        
        [XmlIgnore]
        public bool mtuSpecified { get; set; }
        
        [XmlElement(Order=5)]
        public string linkPeer { get; set; }
        
        [XmlElement(Order=6)]
        public string macAddress { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DVPortgroupConfigInfo : DynamicData {
        
        /// <summary>
        /// numPorts at Order 2 is a required int. All other members are references or strings, and
        /// null marks them missing.
        /// </summary>
        [XmlElement(Order=0)]
        public string key { get; set; }
        
        [XmlElement(Order=1)]
        public string name { get; set; }
        
        [XmlElement(Order=2)]
        public int numPorts { get; set; }
        
        [XmlElement(Order=3)]
        public ManagedObjectReference distributedVirtualSwitch { get; set; }
        
        /// <summary>
        /// Typed as DVPortSetting. An EvteToDVSPortSetting arrives through xsi:type and must be
        /// type-tested to reach vlan and the other extra settings.
        /// </summary>
        [XmlElement(Order=4)]
        public DVPortSetting defaultPortConfig { get; set; }
        
        [XmlElement(Order=5)]
        public string description { get; set; }
        
        [XmlElement(Order=6)]
        public string type { get; set; }
        
        [XmlElement(Order=7)]
        public string backingType { get; set; }
        
        /// <summary>
        /// Typed as DVPortgroupPolicy. EvteToDVSPortgroupPolicy adds three more flags after
        /// portConfigResetAtDisconnect.
        /// </summary>
        [XmlElement(Order=8)]
        public DVPortgroupPolicy policy { get; set; }
        
        [XmlElement(Order=9)]
        public string portNameFormat { get; set; }
        
        [XmlElement("scope", Order=10)]
        public ManagedObjectReference[] scope { get; set; }
        
        [XmlElement("vendorSpecificConfig", Order=11)]
        public DistributedVirtualSwitchKeyedOpaqueBlob[] vendorSpecificConfig { get; set; }
        
        [XmlElement(Order=12)]
        public string configVersion { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DVPortgroupPolicy : DynamicData {
        
        [XmlElement(Order=0)]
        public bool blockOverrideAllowed { get; set; }
        
        [XmlElement(Order=1)]
        public bool shapingOverrideAllowed { get; set; }
        
        [XmlElement(Order=2)]
        public bool vendorConfigOverrideAllowed { get; set; }
        
        [XmlElement(Order=3)]
        public bool livePortMovingAllowed { get; set; }
        
        [XmlElement(Order=4)]
        public bool portConfigResetAtDisconnect { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DVSConfigInfo : DynamicData {
        
        /// <summary>
        /// Members run in WSDL order up to createTime. numStandalonePorts, numPorts and maxPorts
        /// are required ints and read as 0 when missing.
        /// </summary>
        [XmlElement(Order=0)]
        public string uuid { get; set; }
        
        [XmlElement(Order=1)]
        public string name { get; set; }
        
        [XmlElement(Order=2)]
        public int numStandalonePorts { get; set; }
        
        [XmlElement(Order=3)]
        public int numPorts { get; set; }
        
        [XmlElement(Order=4)]
        public int maxPorts { get; set; }
        
        /// <summary>
        /// Typed as the memberless DVSUplinkPortPolicy. The uplink names are only kept when the
        /// runtime type is DVSNameArrayUplinkPortPolicy.
        /// </summary>
        [XmlElement(Order=5)]
        public DVSUplinkPortPolicy uplinkPortPolicy { get; set; }
        
        [XmlElement("uplinkPortgroup", Order=6)]
        public ManagedObjectReference[] uplinkPortgroup { get; set; }
        
        /// <summary>
        /// Same base-typed setting as DVPortgroupConfigInfo.defaultPortConfig. The concrete
        /// subclass comes from the element's xsi:type.
        /// </summary>
        [XmlElement(Order=7)]
        public DVPortSetting defaultPortConfig { get; set; }
        
        [XmlElement("host", Order=8)]
        public DistributedVirtualSwitchHostMember[] host { get; set; }
        
        [XmlElement(Order=9)]
        public DistributedVirtualSwitchProductSpec productInfo { get; set; }
        
        [XmlElement(Order=10)]
        public DistributedVirtualSwitchProductSpec targetInfo { get; set; }
        
        [XmlElement(Order=11)]
        public string extensionKey { get; set; }
        
        [XmlElement("vendorSpecificConfig", Order=12)]
        public DistributedVirtualSwitchKeyedOpaqueBlob[] vendorSpecificConfig { get; set; }
        
        [XmlElement(Order=13)]
        public DVSPolicy policy { get; set; }
        
        [XmlElement(Order=14)]
        public string description { get; set; }
        
        [XmlElement(Order=15)]
        public string configVersion { get; set; }
        
        [XmlElement(Order=16)]
        public DVSContactInfo contact { get; set; }
        
        [XmlElement(Order=17)]
        public string switchIpAddress { get; set; }
        
        /// <summary>
        /// No Specified flag. If the element is missing, the value stays default(DateTime), which
        /// is DateTime.MinValue, not null.
        /// </summary>
        [XmlElement(Order=18)]
        public System.DateTime createTime { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DistributedVirtualSwitchPortStatistics : DynamicData {
        
        /// <summary>
        /// All counters are signed 64-bit with no Specified flags. A missing counter reads as 0,
        /// and text above long.MaxValue fails the read.
        /// </summary>
        [XmlElement(Order=0)]
        public long packetsInMulticast { get; set; }
        
        [XmlElement(Order=1)]
        public long packetsOutMulticast { get; set; }
        
        [XmlElement(Order=2)]
        public long bytesInMulticast { get; set; }
        
        [XmlElement(Order=3)]
        public long bytesOutMulticast { get; set; }
        
        [XmlElement(Order=4)]
        public long packetsInUnicast { get; set; }
        
        [XmlElement(Order=5)]
        public long packetsOutUnicast { get; set; }
        
        [XmlElement(Order=6)]
        public long bytesInUnicast { get; set; }
        
        [XmlElement(Order=7)]
        public long bytesOutUnicast { get; set; }
        
        [XmlElement(Order=8)]
        public long packetsInBroadcast { get; set; }
        
        [XmlElement(Order=9)]
        public long packetsOutBroadcast { get; set; }
        
        [XmlElement(Order=10)]
        public long bytesInBroadcast { get; set; }
        
        [XmlElement(Order=11)]
        public long bytesOutBroadcast { get; set; }
        
        [XmlElement(Order=12)]
        public long packetsInDropped { get; set; }
        
        [XmlElement(Order=13)]
        public long packetsOutDropped { get; set; }
        
        [XmlElement(Order=14)]
        public long packetsInException { get; set; }
        
        [XmlElement(Order=15)]
        public long packetsOutException { get; set; }
    }
    
    /// <summary>
    /// Member names are the wire text and are matched case-sensitively. An XmlSerializer read
    /// throws on a value that is not listed, so every value the server can send needs a member
    /// here. The numeric values never reach the XML.
    /// </summary>
    [XmlType(Namespace="urn:vim25")]
    public enum DpmBehavior {
        
        /// <summary>
        /// First member, so a DpmBehavior property that was never read holds manual. Check the
        /// matching Specified flag before trusting it.
        /// </summary>
        manual,
        
        automated,
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostConfigInfo : DynamicData {
        
        /// <summary>
        /// Only host and product are declared. Children after product are not kept.
        /// </summary>
        [XmlElement(Order=0)]
        public ManagedObjectReference host { get; set; }
        
        [XmlElement(Order=1)]
        public AboutInfo product { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostTargetTransport : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostInternetScsiTargetTransport : HostTargetTransport {
        
        /// <summary>
        /// Order restarts at 0 here. HostTargetTransport adds no elements, so iScsiName is the
        /// first child read.
        /// </summary>
        [XmlElement(Order=0)]
        public string iScsiName { get; set; }
        
        [XmlElement(Order=1)]
        public string iScsiAlias { get; set; }
        
        [XmlElement("address", Order=2)]
        public string[] address { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostMultipathInfoLogicalUnit : DynamicData {
        
        [XmlElement(Order=0)]
        public string key { get; set; }
        
        [XmlElement(Order=1)]
        public string id { get; set; }
        
        /// <summary>
        /// A string here. HostScsiTopologyLun.lun is an int, so a value moved between the two needs
        /// parsing.
        /// </summary>
        [XmlElement(Order=2)]
        public string lun { get; set; }
        
        [XmlElement("path", Order=3)]
        public HostMultipathInfoPath[] path { get; set; }
        
        [XmlElement(Order=4)]
        public HostMultipathInfoLogicalUnitPolicy policy { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostMultipathInfoPath : DynamicData {
        
        [XmlElement(Order=0)]
        public string key { get; set; }
        
        [XmlElement(Order=1)]
        public string name { get; set; }
        
        [XmlElement(Order=2)]
        public string pathState { get; set; }
        
        [XmlElement(Order=3)]
        public string state { get; set; }
        
        [XmlElement(Order=4)]
        public bool isWorkingPath { get; set; }
        
        [XmlIgnore]
        public bool isWorkingPathSpecified { get; set; }
        
        [XmlElement(Order=5)]
        public string adapter { get; set; }
        
        [XmlElement(Order=6)]
        public string lun { get; set; }
        
        /// <summary>
        /// Typed as HostTargetTransport, which has no members. An iSCSI target comes back as
        /// HostInternetScsiTargetTransport, with name, alias and addresses. An object of the plain
        /// base type keeps no child values.
        /// </summary>
        [XmlElement(Order=7)]
        public HostTargetTransport transport { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostNetworkPolicy : DynamicData {
        
        [XmlElement(Order=0)]
        public HostNetworkSecurityPolicy security { get; set; }
        
        [XmlElement(Order=1)]
        public HostNicTeamingPolicy nicTeaming { get; set; }
        
        [XmlElement(Order=2)]
        public HostNetOffloadCapabilities offloadPolicy { get; set; }
        
        [XmlElement(Order=3)]
        public HostNetworkTrafficShapingPolicy shapingPolicy { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostOpaqueNetworkInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public string opaqueNetworkId { get; set; }
        
        [XmlElement(Order=1)]
        public string opaqueNetworkName { get; set; }
        
        [XmlElement(Order=2)]
        public string opaqueNetworkType { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostPlugStoreTopologyPlugin : DynamicData {
        
        [XmlElement(Order=0)]
        public string key { get; set; }
        
        [XmlElement(Order=1)]
        public string name { get; set; }
        
        [XmlElement("device", Order=2)]
        public string[] device { get; set; }
        
        [XmlElement("claimedPath", Order=3)]
        public string[] claimedPath { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostScsiTopologyInterface : DynamicData {
        
        [XmlElement(Order=0)]
        public string key { get; set; }
        
        [XmlElement(Order=1)]
        public string adapter { get; set; }
        
        [XmlElement("target", Order=2)]
        public HostScsiTopologyTarget[] target { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostScsiTopologyLun : DynamicData {
        
        [XmlElement(Order=0)]
        public string key { get; set; }
        
        /// <summary>
        /// Same name as the lun members of HostMultipathInfoLogicalUnit and HostMultipathInfoPath,
        /// but an int here. Those two are strings.
        /// </summary>
        [XmlElement(Order=1)]
        public int lun { get; set; }
        
        [XmlElement(Order=2)]
        public string scsiLun { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostScsiTopologyTarget : DynamicData {
        
        [XmlElement(Order=0)]
        public string key { get; set; }
        
        [XmlElement(Order=1)]
        public int target { get; set; }
        
        [XmlElement("lun", Order=2)]
        public HostScsiTopologyLun[] lun { get; set; }
        
        /// <summary>
        /// Same polymorphic base as HostMultipathInfoPath.transport. Type-test for
        /// HostInternetScsiTargetTransport to read the iSCSI details.
        /// </summary>
        [XmlElement(Order=3)]
        public HostTargetTransport transport { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostVirtualNic : DynamicData {
        
        [XmlElement(Order=0)]
        public string device { get; set; }
        
        [XmlElement(Order=1)]
        public string key { get; set; }
        
        [XmlElement(Order=2)]
        public string portgroup { get; set; }
        
        [XmlElement(Order=3)]
        public HostVirtualNicSpec spec { get; set; }
        
        [XmlElement(Order=4)]
        public string port { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class NumericRange : DynamicData {
        
        /// <summary>
        /// Both bounds are required ints. A missing bound reads as 0, so a range with neither bound
        /// reads as 0 to 0.
        /// </summary>
        [XmlElement(Order=0)]
        public int start { get; set; }
        
        [XmlElement(Order=1)]
        public int end { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ToolsConfigInfo : DynamicData {
        
        /// <summary>
        /// Check toolsVersionSpecified before use. An unread toolsVersion is 0.
        /// </summary>
        [XmlElement(Order=0)]
        public int toolsVersion { get; set; }
        
        [XmlIgnore]
        public bool toolsVersionSpecified { get; set; }
        
        [XmlElement(Order=1)]
        public string toolsInstallType { get; set; }
        
        [XmlElement(Order=2)]
        public bool afterPowerOn { get; set; }
        
        [XmlIgnore]
        public bool afterPowerOnSpecified { get; set; }
        
        [XmlElement(Order=3)]
        public bool afterResume { get; set; }
        
        [XmlIgnore]
        public bool afterResumeSpecified { get; set; }
        
        [XmlElement(Order=4)]
        public bool beforeGuestStandby { get; set; }
        
        [XmlIgnore]
        public bool beforeGuestStandbySpecified { get; set; }
        
        [XmlElement(Order=5)]
        public bool beforeGuestShutdown { get; set; }
        
        [XmlIgnore]
        public bool beforeGuestShutdownSpecified { get; set; }
        
        [XmlElement(Order=6)]
        public bool beforeGuestReboot { get; set; }
        
        [XmlIgnore]
        public bool beforeGuestRebootSpecified { get; set; }
        
        [XmlElement(Order=7)]
        public string toolsUpgradePolicy { get; set; }
        
        [XmlElement(Order=8)]
        public string pendingCustomization { get; set; }
        
        [XmlElement(Order=9)]
        public CryptoKeyId customizationKeyId { get; set; }
        
        [XmlElement(Order=10)]
        public bool syncTimeWithHostAllowed { get; set; }
        
        [XmlIgnore]
        public bool syncTimeWithHostAllowedSpecified { get; set; }
        
        [XmlElement(Order=11)]
        public bool syncTimeWithHost { get; set; }
        
        [XmlIgnore]
        public bool syncTimeWithHostSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VmConfigInfo : DynamicData {
        
        [XmlElement("product", Order=0)]
        public VAppProductInfo[] product { get; set; }
        
        [XmlElement("property", Order=1)]
        public VAppPropertyInfo[] property { get; set; }
        
        [XmlElement(Order=2)]
        public VAppIPAssignmentInfo ipAssignment { get; set; }
        
        [XmlElement("eula", Order=3)]
        public string[] eula { get; set; }
        
        [XmlElement("ovfSection", Order=4)]
        public VAppOvfSectionInfo[] ovfSection { get; set; }
        
        [XmlElement("ovfEnvironmentTransport", Order=5)]
        public string[] ovfEnvironmentTransport { get; set; }
        
        [XmlElement(Order=6)]
        public bool installBootRequired { get; set; }
        
        [XmlElement(Order=7)]
        public int installBootStopDelay { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VAppConfigInfo : VmConfigInfo {
        
        /// <summary>
        /// Order restarts at 0 in a subclass. XmlSerializer reads and writes base class members
        /// first, so entityConfig comes after installBootStopDelay, the last VmConfigInfo member,
        /// in the element sequence.
        /// </summary>
        [XmlElement("entityConfig", Order=0)]
        public VAppEntityConfigInfo[] entityConfig { get; set; }
        
        [XmlElement(Order=1)]
        public string annotation { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineBootOptions : DynamicData {
        
        /// <summary>
        /// Check bootDelaySpecified. An unread bootDelay is 0.
        /// </summary>
        [XmlElement(Order=0)]
        public long bootDelay { get; set; }
        
        [XmlIgnore]
        public bool bootDelaySpecified { get; set; }
        
        [XmlElement(Order=1)]
        public bool enterBIOSSetup { get; set; }
        
        [XmlIgnore]
        public bool enterBIOSSetupSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineCapability : DynamicData {
        
        /// <summary>
        /// Members without a Specified flag read as false when missing. Only the ones with a flag
        /// can tell missing from false.
        /// </summary>
        [XmlElement(Order=0)]
        public bool snapshotOperationsSupported { get; set; }
        
        [XmlElement(Order=1)]
        public bool multipleSnapshotsSupported { get; set; }
        
        [XmlElement(Order=2)]
        public bool snapshotConfigSupported { get; set; }
        
        [XmlElement(Order=3)]
        public bool poweredOffSnapshotsSupported { get; set; }
        
        [XmlElement(Order=4)]
        public bool memorySnapshotsSupported { get; set; }
        
        [XmlElement(Order=5)]
        public bool revertToSnapshotSupported { get; set; }
        
        [XmlElement(Order=6)]
        public bool quiescedSnapshotsSupported { get; set; }
        
        [XmlElement(Order=7)]
        public bool disableSnapshotsSupported { get; set; }
        
        [XmlElement(Order=8)]
        public bool lockSnapshotsSupported { get; set; }
        
        [XmlElement(Order=9)]
        public bool consolePreferencesSupported { get; set; }
        
        [XmlElement(Order=10)]
        public bool cpuFeatureMaskSupported { get; set; }
        
        [XmlElement(Order=11)]
        public bool s1AcpiManagementSupported { get; set; }
        
        [XmlElement(Order=12)]
        public bool settingScreenResolutionSupported { get; set; }
        
        [XmlElement(Order=13)]
        public bool toolsAutoUpdateSupported { get; set; }
        
        [XmlElement(Order=14)]
        public bool vmNpivWwnSupported { get; set; }
        
        [XmlElement(Order=15)]
        public bool npivWwnOnNonRdmVmSupported { get; set; }
        
        [XmlElement(Order=16)]
        public bool vmNpivWwnDisableSupported { get; set; }
        
        /// <summary>
        /// One of the few capability flags that can tell absent from false.
        /// vmNpivWwnDisableSupported itself is false when unread.
        /// </summary>
        [XmlIgnore]
        public bool vmNpivWwnDisableSupportedSpecified { get; set; }
        
        [XmlElement(Order=17)]
        public bool vmNpivWwnUpdateSupported { get; set; }
        
        [XmlIgnore]
        public bool vmNpivWwnUpdateSupportedSpecified { get; set; }
        
        [XmlElement(Order=18)]
        public bool swapPlacementSupported { get; set; }
        
        [XmlElement(Order=19)]
        public bool toolsSyncTimeSupported { get; set; }
        
        [XmlElement(Order=20)]
        public bool virtualMmuUsageSupported { get; set; }
        
        [XmlElement(Order=21)]
        public bool diskSharesSupported { get; set; }
        
        [XmlElement(Order=22)]
        public bool bootOptionsSupported { get; set; }
        
        [XmlElement(Order=23)]
        public bool bootRetryOptionsSupported { get; set; }
        
        [XmlIgnore]
        public bool bootRetryOptionsSupportedSpecified { get; set; }
        
        [XmlElement(Order=24)]
        public bool settingVideoRamSizeSupported { get; set; }
        
        [XmlElement(Order=25)]
        public bool settingDisplayTopologySupported { get; set; }
        
        [XmlIgnore]
        public bool settingDisplayTopologySupportedSpecified { get; set; }
        
        [XmlElement(Order=26)]
        public bool recordReplaySupported { get; set; }
        
        [XmlIgnore]
        public bool recordReplaySupportedSpecified { get; set; }
        
        [XmlElement(Order=27)]
        public bool changeTrackingSupported { get; set; }
        
        [XmlIgnore]
        public bool changeTrackingSupportedSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineConsolePreferences : DynamicData {
        
        [XmlElement(Order=0)]
        public bool powerOnWhenOpened { get; set; }
        
        [XmlIgnore]
        public bool powerOnWhenOpenedSpecified { get; set; }
        
        [XmlElement(Order=1)]
        public bool enterFullScreenOnPowerOn { get; set; }
        
        [XmlIgnore]
        public bool enterFullScreenOnPowerOnSpecified { get; set; }
        
        [XmlElement(Order=2)]
        public bool closeOnPowerOffOrSuspend { get; set; }
        
        [XmlIgnore]
        public bool closeOnPowerOffOrSuspendSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineDefaultPowerOpInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public string powerOffType { get; set; }
        
        [XmlElement(Order=1)]
        public string suspendType { get; set; }
        
        [XmlElement(Order=2)]
        public string resetType { get; set; }
        
        [XmlElement(Order=3)]
        public string defaultPowerOffType { get; set; }
        
        [XmlElement(Order=4)]
        public string defaultSuspendType { get; set; }
        
        [XmlElement(Order=5)]
        public string defaultResetType { get; set; }
        
        [XmlElement(Order=6)]
        public string standbyAction { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineFileLayout : DynamicData {
        
        [XmlElement("configFile", Order=0)]
        public string[] configFile { get; set; }
        
        [XmlElement("logFile", Order=1)]
        public string[] logFile { get; set; }
        
        [XmlElement("disk", Order=2)]
        public VirtualMachineFileLayoutDiskLayout[] disk { get; set; }
        
        /// <summary>
        /// Unwrapped lists. Each array keeps the order of its elements in the XML.
        /// </summary>
        [XmlElement("snapshot", Order=3)]
        public VirtualMachineFileLayoutSnapshotLayout[] snapshot { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineFlagInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public bool disableAcceleration { get; set; }
        
        [XmlIgnore]
        public bool disableAccelerationSpecified { get; set; }
        
        [XmlElement(Order=1)]
        public bool enableLogging { get; set; }
        
        [XmlIgnore]
        public bool enableLoggingSpecified { get; set; }
        
        [XmlElement(Order=2)]
        public bool useToe { get; set; }
        
        [XmlIgnore]
        public bool useToeSpecified { get; set; }
        
        [XmlElement(Order=3)]
        public bool runWithDebugInfo { get; set; }
        
        [XmlIgnore]
        public bool runWithDebugInfoSpecified { get; set; }
        
        [XmlElement(Order=4)]
        public string monitorType { get; set; }
        
        [XmlElement(Order=5)]
        public string htSharing { get; set; }
        
        [XmlElement(Order=6)]
        public bool snapshotDisabled { get; set; }
        
        [XmlIgnore]
        public bool snapshotDisabledSpecified { get; set; }
        
        [XmlElement(Order=7)]
        public bool snapshotLocked { get; set; }
        
        [XmlIgnore]
        public bool snapshotLockedSpecified { get; set; }
        
        [XmlElement(Order=8)]
        public bool diskUuidEnabled { get; set; }
        
        [XmlIgnore]
        public bool diskUuidEnabledSpecified { get; set; }
        
        [XmlElement(Order=9)]
        public string virtualMmuUsage { get; set; }
        
        [XmlElement(Order=10)]
        public string virtualExecUsage { get; set; }
        
        [XmlElement(Order=11)]
        public string snapshotPowerOffBehavior { get; set; }
        
        [XmlElement(Order=12)]
        public bool recordReplayEnabled { get; set; }
        
        [XmlIgnore]
        public bool recordReplayEnabledSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineNetworkShaperInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public bool enabled { get; set; }
        
        [XmlIgnore]
        public bool enabledSpecified { get; set; }
        
        /// <summary>
        /// Check peakBpsSpecified. averageBps and burstSize have flags of their own.
        /// </summary>
        [XmlElement(Order=1)]
        public long peakBps { get; set; }
        
        [XmlIgnore]
        public bool peakBpsSpecified { get; set; }
        
        [XmlElement(Order=2)]
        public long averageBps { get; set; }
        
        [XmlIgnore]
        public bool averageBpsSpecified { get; set; }
        
        [XmlElement(Order=3)]
        public long burstSize { get; set; }
        
        [XmlIgnore]
        public bool burstSizeSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineRuntimeInfo : DynamicData {
        
        [XmlElement("device", Order=0)]
        public VirtualMachineDeviceRuntimeInfo[] device { get; set; }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference host { get; set; }
        
        /// <summary>
        /// No Specified flag. A missing connectionState reads as the enum's first member, and an
        /// unlisted value fails the read.
        /// </summary>
        [XmlElement(Order=2)]
        public VirtualMachineConnectionState connectionState { get; set; }
        
        [XmlElement(Order=3)]
        public VirtualMachinePowerState powerState { get; set; }
        
        [XmlElement(Order=4)]
        public bool vmFailoverInProgress { get; set; }
        
        [XmlIgnore]
        public bool vmFailoverInProgressSpecified { get; set; }
        
        /// <summary>
        /// Check faultToleranceStateSpecified before use. An unread value is notConfigured, the
        /// enum default.
        /// </summary>
        [XmlElement(Order=5)]
        public VirtualMachineFaultToleranceState faultToleranceState { get; set; }
        
        [XmlIgnore]
        public bool faultToleranceStateSpecified { get; set; }
        
        [XmlElement(Order=6)]
        public VirtualMachineRuntimeInfoDasProtectionState dasVmProtection { get; set; }
        
        [XmlElement(Order=7)]
        public bool toolsInstallerMounted { get; set; }
        
        /// <summary>
        /// Check suspendTimeSpecified. An unread value is DateTime.MinValue, not the epoch.
        /// </summary>
        [XmlElement(Order=8)]
        public System.DateTime suspendTime { get; set; }
        
        [XmlIgnore]
        public bool suspendTimeSpecified { get; set; }
        
        [XmlElement(Order=9)]
        public System.DateTime bootTime { get; set; }
        
        [XmlIgnore]
        public bool bootTimeSpecified { get; set; }
        
        [XmlElement(Order=10)]
        public long suspendInterval { get; set; }
        
        [XmlIgnore]
        public bool suspendIntervalSpecified { get; set; }
        
        [XmlElement(Order=11)]
        public VirtualMachineQuestionInfo question { get; set; }
        
        [XmlElement(Order=12)]
        public long memoryOverhead { get; set; }
        
        [XmlIgnore]
        public bool memoryOverheadSpecified { get; set; }
        
        [XmlElement(Order=13)]
        public int maxCpuUsage { get; set; }
        
        [XmlIgnore]
        public bool maxCpuUsageSpecified { get; set; }
        
        [XmlElement(Order=14)]
        public int maxMemoryUsage { get; set; }
        
        [XmlIgnore]
        public bool maxMemoryUsageSpecified { get; set; }
        
        [XmlElement(Order=15)]
        public int numMksConnections { get; set; }
        
        [XmlElement(Order=16)]
        public VirtualMachineRecordReplayState recordReplayState { get; set; }
        
        [XmlIgnore]
        public bool recordReplayStateSpecified { get; set; }
        
        [XmlElement(Order=17)]
        public bool cleanPowerOff { get; set; }
        
        [XmlIgnore]
        public bool cleanPowerOffSpecified { get; set; }
        
        [XmlElement(Order=18)]
        public string needSecondaryReason { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineStorageInfo : DynamicData {
        
        [XmlElement("perDatastoreUsage", Order=0)]
        public VirtualMachineUsageOnDatastore[] perDatastoreUsage { get; set; }
        
        /// <summary>
        /// No Specified flag. A missing timestamp reads as DateTime.MinValue.
        /// </summary>
        [XmlElement(Order=1)]
        public System.DateTime timestamp { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineSummary : DynamicData {
        
        [XmlElement(Order=0)]
        public ManagedObjectReference vm { get; set; }
        
        [XmlElement(Order=1)]
        public VirtualMachineRuntimeInfo runtime { get; set; }
        
        [XmlElement(Order=2)]
        public VirtualMachineGuestSummary guest { get; set; }
        
        [XmlElement(Order=3)]
        public VirtualMachineConfigSummary config { get; set; }
        
        [XmlElement(Order=4)]
        public VirtualMachineStorageSummary storage { get; set; }
        
        [XmlElement(Order=5)]
        public VirtualMachineQuickStats quickStats { get; set; }
        
        /// <summary>
        /// No Specified flag. A missing overallStatus reads as the first member of
        /// ManagedEntityStatus.
        /// </summary>
        [XmlElement(Order=6)]
        public ManagedEntityStatus overallStatus { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class EvteToDVSConfigInfo : DVSConfigInfo {
        
        /// <summary>
        /// Order restarts at 0 here. These four elements follow createTime, the last DVSConfigInfo
        /// member, so each DVSConfigInfo member is read before vspanSession.
        /// </summary>
        [XmlElement("vspanSession", Order=0)]
        public EvteToVspanSession[] vspanSession { get; set; }
        
        [XmlElement("pvlanConfig", Order=1)]
        public EvteToDVSPvlanMapEntry[] pvlanConfig { get; set; }
        
        [XmlElement(Order=2)]
        public int maxMtu { get; set; }
        
        [XmlElement(Order=3)]
        public LinkDiscoveryProtocolConfig linkDiscoveryProtocolConfig { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class InheritablePolicy : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class EvteToDVSPortgroupPolicy : DVPortgroupPolicy {
        
        /// <summary>
        /// Order restarts at 0 here. These three flags follow portConfigResetAtDisconnect, the last
        /// DVPortgroupPolicy member, in the element sequence.
        /// </summary>
        [XmlElement(Order=0)]
        public bool vlanOverrideAllowed { get; set; }
        
        [XmlElement(Order=1)]
        public bool uplinkTeamingOverrideAllowed { get; set; }
        
        [XmlElement(Order=2)]
        public bool securityPolicyOverrideAllowed { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class EvteToDVSPortSetting : DVPortSetting {
        
        /// <summary>
        /// Order restarts at 0 here, so vlan follows vendorSpecificConfig, the last DVPortSetting
        /// member. The property is typed as the memberless base class. The element's xsi:type
        /// selects the subclass that holds the data: a single id, trunk ranges, or a pvlan id.
        /// </summary>
        [XmlElement(Order=0)]
        public EvtetoDistributedVirtualSwitchVlanSpec vlan { get; set; }
        
        [XmlElement(Order=1)]
        public IntPolicy qosTag { get; set; }
        
        [XmlElement(Order=2)]
        public EvtetoUplinkPortTeamingPolicy uplinkTeamingPolicy { get; set; }
        
        [XmlElement(Order=3)]
        public DVSSecurityPolicy securityPolicy { get; set; }
        
        [XmlElement(Order=4)]
        public BoolPolicy ipfixEnabled { get; set; }
        
        [XmlElement(Order=5)]
        public BoolPolicy txUplink { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class EvteToDVSPvlanMapEntry : DynamicData {
        
        /// <summary>
        /// Both VLAN ids are required ints. A missing one reads as 0.
        /// </summary>
        [XmlElement(Order=0)]
        public int primaryVlanId { get; set; }
        
        [XmlElement(Order=1)]
        public int secondaryVlanId { get; set; }
        
        [XmlElement(Order=2)]
        public string pvlanType { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class EvtetoDistributedVirtualSwitchVlanSpec : InheritablePolicy {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class EvtetoDistributedVirtualSwitchVlanIdSpec : EvtetoDistributedVirtualSwitchVlanSpec {
        
        /// <summary>
        /// A single int with no Specified flag, so a missing element reads as 0.
        /// </summary>
        [XmlElement(Order=0)]
        public int vlanId { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class EvtetoDistributedVirtualSwitchTrunkVlanSpec : EvtetoDistributedVirtualSwitchVlanSpec {
        
        /// <summary>
        /// Same element name as vlanId in EvtetoDistributedVirtualSwitchVlanIdSpec, but here it is
        /// a list of ranges. The xsi:type on the enclosing vlan element decides which of the two
        /// shapes is read.
        /// </summary>
        [XmlElement("vlanId", Order=0)]
        public NumericRange[] vlanId { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class EvtetoDistributedVirtualSwitchPvlanSpec : EvtetoDistributedVirtualSwitchVlanSpec {
        
        /// <summary>
        /// Required int with no Specified flag. A missing element reads as 0.
        /// </summary>
        [XmlElement(Order=0)]
        public int pvlanId { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DVSUplinkPortPolicy : InheritablePolicy {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DVSNameArrayUplinkPortPolicy : DVSUplinkPortPolicy {
        
        /// <summary>
        /// Order restarts at 0. The array keeps the order of the uplinkPortName elements.
        /// </summary>
        [XmlElement("uplinkPortName", Order=0)]
        public string[] uplinkPortName { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DVSSummary : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostVirtualSwitchBridge : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostVirtualSwitchBondBridge : HostVirtualSwitchBridge {
        
        /// <summary>
        /// Order restarts at 0. nicDevice entries are kept in XML order.
        /// </summary>
        [XmlElement("nicDevice", Order=0)]
        public string[] nicDevice { get; set; }
        
        [XmlElement(Order=1)]
        public HostVirtualSwitchBeaconConfig beacon { get; set; }
        
        [XmlElement(Order=2)]
        public LinkDiscoveryProtocolConfig linkDiscoveryProtocolConfig { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostHardwareInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public HostSystemInfo systemInfo { get; set; }
        
        [XmlElement(Order=1)]
        public HostCpuPowerManagementInfo cpuPowerManagementInfo { get; set; }
        
        [XmlElement(Order=2)]
        public HostCpuInfo cpuInfo { get; set; }
        
        [XmlElement("cpuPkg", Order=3)]
        public HostCpuPackage[] cpuPkg { get; set; }
        
        [XmlElement(Order=4)]
        public long memorySize { get; set; }
        
        [XmlElement(Order=5)]
        public HostNumaInfo numaInfo { get; set; }
        
        /// <summary>
        /// Check smcPresentSpecified. An unread smcPresent is false.
        /// </summary>
        [XmlElement(Order=6)]
        public bool smcPresent { get; set; }
        
        [XmlIgnore]
        public bool smcPresentSpecified { get; set; }
        
        [XmlElement("pciDevice", Order=7)]
        public HostPciDevice[] pciDevice { get; set; }
        
        [XmlElement("cpuFeature", Order=8)]
        public HostCpuIdInfo[] cpuFeature { get; set; }
        
        [XmlElement(Order=9)]
        public HostBIOSInfo biosInfo { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineFileLayoutSnapshotLayout : DynamicData {
        
        /// <summary>
        /// A managed object reference, not a string key. The snapshot files follow as an unwrapped
        /// list in XML order.
        /// </summary>
        [XmlElement(Order=0)]
        public ManagedObjectReference key { get; set; }
        
        [XmlElement("snapshotFile", Order=1)]
        public string[] snapshotFile { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualDiskRawDiskMappingVer1BackingInfo : VirtualDeviceFileBackingInfo {
        
        /// <summary>
        /// Order restarts at 0, so lunUuid follows the VirtualDeviceFileBackingInfo members.
        /// </summary>
        [XmlElement(Order=0)]
        public string lunUuid { get; set; }
        
        [XmlElement(Order=1)]
        public string deviceName { get; set; }
        
        [XmlElement(Order=2)]
        public string compatibilityMode { get; set; }
        
        [XmlElement(Order=3)]
        public string diskMode { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualFloppyImageBackingInfo : VirtualDeviceFileBackingInfo {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostFibreChannelHba : HostHostBusAdapter {
        
        /// <summary>
        /// Signed 64-bit value. A name with the top bit set only fits as a negative number. Cast to
        /// ulong before formatting it as hex: (ulong)(-1L) is 0xFFFFFFFFFFFFFFFF.
        /// </summary>
        [XmlElement(Order=0)]
        public long portWorldWideName { get; set; }
        
        [XmlElement(Order=1)]
        public long nodeWorldWideName { get; set; }
        
        /// <summary>
        /// Enum with no Specified flag. A missing element reads as fabric, and an unlisted value
        /// fails the read of the whole response.
        /// </summary>
        [XmlElement(Order=2)]
        public FibreChannelPortType portType { get; set; }
        
        [XmlElement(Order=3)]
        public long speed { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostParallelScsiHba : HostHostBusAdapter {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostBlockHba : HostHostBusAdapter {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualController : VirtualDevice {
        
        /// <summary>
        /// Order restarts at 0, so busNumber follows the VirtualDevice members. A missing busNumber
        /// reads as 0, which is also a valid-looking bus number.
        /// </summary>
        [XmlElement(Order=0)]
        public int busNumber { get; set; }
        
        /// <summary>
        /// Unwrapped list of ints. The array keeps the order of the device elements in the XML.
        /// </summary>
        [XmlElement("device", Order=1)]
        public int[] device { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualSCSIController : VirtualController {
        
        /// <summary>
        /// Order restarts at 0, so hotAddRemove follows device, the last VirtualController member.
        /// </summary>
        [XmlElement(Order=0)]
        public bool hotAddRemove { get; set; }
        
        [XmlIgnore]
        public bool hotAddRemoveSpecified { get; set; }
        
        /// <summary>
        /// Enum with no Specified flag. A missing element reads as noSharing, and an unlisted value
        /// fails the read.
        /// </summary>
        [XmlElement(Order=1)]
        public VirtualSCSISharing sharedBus { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualCdrom : VirtualDevice {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualFloppy : VirtualDevice {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualUSB : VirtualDevice {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ClusterAffinityRuleSpec : ClusterRuleInfo {
        
        /// <summary>
        /// Order restarts at 0, so vm follows the ClusterRuleInfo members. The affinity and
        /// anti-affinity rules have the same shape, so only the element's xsi:type tells them
        /// apart.
        /// </summary>
        [XmlElement("vm", Order=0)]
        public ManagedObjectReference[] vm { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ClusterAntiAffinityRuleSpec : ClusterRuleInfo {
        
        /// <summary>
        /// Same shape as ClusterAffinityRuleSpec.vm. The runtime type, not the content, carries the
        /// anti-affinity meaning.
        /// </summary>
        [XmlElement("vm", Order=0)]
        public ManagedObjectReference[] vm { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostVMotionInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public HostVMotionNetConfig netConfig { get; set; }
        
        [XmlElement(Order=1)]
        public HostIpConfig ipConfig { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostRuntimeInfo : DynamicData {
        
        /// <summary>
        /// connectionState and powerState are enums with no Specified flag. An unlisted value fails
        /// the read, and a missing one reads as the enum's first member.
        /// </summary>
        [XmlElement(Order=0)]
        public HostSystemConnectionState connectionState { get; set; }
        
        [XmlElement(Order=1)]
        public HostSystemPowerState powerState { get; set; }
        
        [XmlElement(Order=2)]
        public string standbyMode { get; set; }
        
        /// <summary>
        /// Required bool. A missing element reads as false, not unknown.
        /// </summary>
        [XmlElement(Order=3)]
        public bool inMaintenanceMode { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostListSummary : DynamicData {
        
        [XmlElement(Order=0)]
        public ManagedObjectReference host { get; set; }
        
        [XmlElement(Order=1)]
        public HostHardwareSummary hardware { get; set; }
        
        [XmlElement(Order=2)]
        public HostRuntimeInfo runtime { get; set; }
        
        [XmlElement(Order=3)]
        public HostConfigSummary config { get; set; }
        
        [XmlElement(Order=4)]
        public HostListSummaryQuickStats quickStats { get; set; }
        
        [XmlElement(Order=5)]
        public ManagedEntityStatus overallStatus { get; set; }
        
        /// <summary>
        /// Required bool. A missing element reads as false.
        /// </summary>
        [XmlElement(Order=6)]
        public bool rebootRequired { get; set; }
        
        [XmlElement("customValue", Order=7)]
        public CustomFieldValue[] customValue { get; set; }
        
        [XmlElement(Order=8)]
        public string managementServerIp { get; set; }
        
        [XmlElement(Order=9)]
        public string maxEVCModeKey { get; set; }
        
        [XmlElement(Order=10)]
        public string currentEVCModeKey { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostCpuPowerManagementInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public string currentPolicy { get; set; }
        
        [XmlElement(Order=1)]
        public string hardwareSupport { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostCpuPackage : DynamicData {
        
        /// <summary>
        /// Read as xs:short. Text outside -32768 to 32767 makes the read throw rather than wrap.
        /// </summary>
        [XmlElement(Order=0)]
        public short index { get; set; }
        
        [XmlElement(Order=1)]
        public string vendor { get; set; }
        
        [XmlElement(Order=2)]
        public long hz { get; set; }
        
        [XmlElement(Order=3)]
        public long busHz { get; set; }
        
        [XmlElement(Order=4)]
        public string description { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostBIOSInfo : DynamicData {
        
        /// <summary>
        /// Only biosVersion is declared. Later children of the element are not kept.
        /// </summary>
        [XmlElement(Order=0)]
        public string biosVersion { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ComputeResourceSummary : DynamicData {
        
        /// <summary>
        /// All members are required. Missing ones read as 0, or as the first ManagedEntityStatus
        /// member for overallStatus.
        /// </summary>
        [XmlElement(Order=0)]
        public int totalCpu { get; set; }
        
        [XmlElement(Order=1)]
        public long totalMemory { get; set; }
        
        /// <summary>
        /// Read as xs:short, so a count above 32767 fails the whole read. numCpuThreads has the
        /// same limit.
        /// </summary>
        [XmlElement(Order=2)]
        public short numCpuCores { get; set; }
        
        [XmlElement(Order=3)]
        public short numCpuThreads { get; set; }
        
        [XmlElement(Order=4)]
        public int effectiveCpu { get; set; }
        
        [XmlElement(Order=5)]
        public long effectiveMemory { get; set; }
        
        [XmlElement(Order=6)]
        public int numHosts { get; set; }
        
        [XmlElement(Order=7)]
        public int numEffectiveHosts { get; set; }
        
        [XmlElement(Order=8)]
        public ManagedEntityStatus overallStatus { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ClusterComputeResourceSummary : ComputeResourceSummary {
        
        /// <summary>
        /// Order restarts at 0, so these follow overallStatus, the last ComputeResourceSummary
        /// member.
        /// </summary>
        [XmlElement(Order=0)]
        public int currentFailoverLevel { get; set; }
        
        [XmlElement(Order=1)]
        public ClusterDasAdmissionControlInfo admissionControlInfo { get; set; }
        
        [XmlElement(Order=2)]
        public int numVmotions { get; set; }
        
        [XmlElement(Order=3)]
        public int targetBalance { get; set; }
        
        [XmlIgnore]
        public bool targetBalanceSpecified { get; set; }
        
        [XmlElement(Order=4)]
        public int currentBalance { get; set; }
        
        [XmlIgnore]
        public bool currentBalanceSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class PodStorageDrsEntry : DynamicData {
        
        [XmlElement(Order=0)]
        public StorageDrsConfigInfo storageDrsConfig { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class NetworkSummary : DynamicData {
        
        [XmlElement(Order=0)]
        public ManagedObjectReference network { get; set; }
        
        [XmlElement(Order=1)]
        public string name { get; set; }
        
        [XmlElement(Order=2)]
        public bool accessible { get; set; }
        
        [XmlElement(Order=3)]
        public string ipPoolName { get; set; }
        
        /// <summary>
        /// Check ipPoolIdSpecified. An unread id is 0.
        /// </summary>
        [XmlElement(Order=4)]
        public int ipPoolId { get; set; }
        
        [XmlIgnore]
        public bool ipPoolIdSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class OpaqueNetworkSummary : NetworkSummary {
        
        /// <summary>
        /// Order restarts at 0, so these follow ipPoolId, the last NetworkSummary member.
        /// </summary>
        [XmlElement(Order=0)]
        public string opaqueNetworkId { get; set; }
        
        [XmlElement(Order=1)]
        public string opaqueNetworkType { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VAppEntityConfigInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public ManagedObjectReference key { get; set; }
        
        [XmlElement(Order=1)]
        public string tag { get; set; }
        
        /// <summary>
        /// startOrder, startDelay, waitingForGuest and stopDelay each carry a flag. Unread values
        /// are 0 or false.
        /// </summary>
        [XmlElement(Order=2)]
        public int startOrder { get; set; }
        
        [XmlIgnore]
        public bool startOrderSpecified { get; set; }
        
        [XmlElement(Order=3)]
        public int startDelay { get; set; }
        
        [XmlIgnore]
        public bool startDelaySpecified { get; set; }
        
        [XmlElement(Order=4)]
        public bool waitingForGuest { get; set; }
        
        [XmlIgnore]
        public bool waitingForGuestSpecified { get; set; }
        
        [XmlElement(Order=5)]
        public string startAction { get; set; }
        
        [XmlElement(Order=6)]
        public int stopDelay { get; set; }
        
        [XmlIgnore]
        public bool stopDelaySpecified { get; set; }
        
        [XmlElement(Order=7)]
        public string stopAction { get; set; }
    }
    
    /// <summary>
    /// Wire text is matched case-sensitively to these names. Text that is not listed makes the
    /// whole read throw.
    /// </summary>
    [XmlType(Namespace="urn:vim25")]
    public enum FibreChannelPortType {
        
        /// <summary>
        /// First member. HostFibreChannelHba.portType has no Specified flag, so a missing element
        /// reads as fabric.
        /// </summary>
        fabric,
        
        loop,
        
        pointToPoint,
        
        unknown,
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VAppPropertyInfo : DynamicData {
        
        /// <summary>
        /// Required int. A missing key reads as 0.
        /// </summary>
        [XmlElement(Order=0)]
        public int key { get; set; }
        
        [XmlElement(Order=1)]
        public string classId { get; set; }
        
        [XmlElement(Order=2)]
        public string instanceId { get; set; }
        
        [XmlElement(Order=3)]
        public string id { get; set; }
        
        [XmlElement(Order=4)]
        public string category { get; set; }
        
        [XmlElement(Order=5)]
        public string label { get; set; }
        
        [XmlElement(Order=6)]
        public string type { get; set; }
        
        [XmlElement(Order=7)]
        public string typeReference { get; set; }
        
        [XmlElement(Order=8)]
        public bool userConfigurable { get; set; }
        
        [XmlIgnore]
        public bool userConfigurableSpecified { get; set; }
        
        [XmlElement(Order=9)]
        public string defaultValue { get; set; }
        
        [XmlElement(Order=10)]
        public string value { get; set; }
        
        [XmlElement(Order=11)]
        public string description { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VAppOvfSectionInfo : DynamicData {
        
        /// <summary>
        /// key is optional here, with keySpecified, unlike VAppPropertyInfo.key, which is required.
        /// </summary>
        [XmlElement(Order=0)]
        public int key { get; set; }
        
        [XmlIgnore]
        public bool keySpecified { get; set; }
        
        /// <summary>
        /// The @ prefix lets the C# keyword serve as the property name. The element name stays
        /// namespace, because the identifier has no @ in it.
        /// </summary>
        [XmlElement(Order=1)]
        public string @namespace { get; set; }
        
        [XmlElement(Order=2)]
        public string type { get; set; }
        
        [XmlElement(Order=3)]
        public bool atEnvelopeLevel { get; set; }
        
        [XmlIgnore]
        public bool atEnvelopeLevelSpecified { get; set; }
        
        [XmlElement(Order=4)]
        public string contents { get; set; }
    }
    
    /// <summary>
    /// Used by ClusterDasVmConfigInfo.restartPriority. ClusterDasVmSettings.restartPriority is a
    /// plain string, so text outside this list only fails on the enum-typed member.
    /// </summary>
    [XmlType(Namespace="urn:vim25")]
    public enum DasVmPriority {
        
        /// <summary>
        /// First member. When restartPrioritySpecified is false, restartPriority holds disabled,
        /// and this does not mean the server sent disabled.
        /// </summary>
        disabled,
        
        low,
        
        medium,
        
        high,
    }
    
    /// <summary>
    /// Used by ClusterDrsVmConfigInfo.behavior and ClusterDrsConfigInfo.defaultVmBehavior. Both
    /// carry Specified flags, so a missing element is not mistaken for manual.
    /// </summary>
    [XmlType(Namespace="urn:vim25")]
    public enum DrsBehavior {
        
        /// <summary>
        /// First member, so an unread DrsBehavior property holds manual.
        /// </summary>
        manual,
        
        partiallyAutomated,
        
        fullyAutomated,
    }
    
    /// <summary>
    /// Read into VirtualMachineRuntimeInfo.faultToleranceState. A value outside this list fails the
    /// read.
    /// </summary>
    [XmlType(Namespace="urn:vim25")]
    public enum VirtualMachineFaultToleranceState {
        
        /// <summary>
        /// First member. When faultToleranceStateSpecified is false, the property holds
        /// notConfigured without the server having said so.
        /// </summary>
        notConfigured,
        
        disabled,
        
        enabled,
        
        needSecondary,
        
        starting,
        
        running,
    }
    
    /// <summary>
    /// Read into VirtualMachineRuntimeInfo.recordReplayState, which has a Specified flag. An unread
    /// value holds recording.
    /// </summary>
    [XmlType(Namespace="urn:vim25")]
    public enum VirtualMachineRecordReplayState {
        
        /// <summary>
        /// First member. It is the value of an unread recordReplayState, so check
        /// recordReplayStateSpecified.
        /// </summary>
        recording,
        
        replaying,
        
        inactive,
    }
    
    /// <summary>
    /// Used by VirtualSCSIController.sharedBus, which has no Specified flag.
    /// </summary>
    [XmlType(Namespace="urn:vim25")]
    public enum VirtualSCSISharing {
        
        /// <summary>
        /// First member. A VirtualSCSIController whose sharedBus element is missing reads as
        /// noSharing.
        /// </summary>
        noSharing,
        
        virtualSharing,
        
        physicalSharing,
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ClusterDasVmSettings : DynamicData {
        
        /// <summary>
        /// A string, unlike ClusterDasVmConfigInfo.restartPriority, which is DasVmPriority. Any
        /// text reads here without error, and a missing element leaves null.
        /// </summary>
        [XmlElement(Order=0)]
        public string restartPriority { get; set; }
        
        /// <summary>
        /// Check restartPriorityTimeoutSpecified. An unread timeout is 0.
        /// </summary>
        [XmlElement(Order=1)]
        public int restartPriorityTimeout { get; set; }
        
        [XmlIgnore]
        public bool restartPriorityTimeoutSpecified { get; set; }
        
        [XmlElement(Order=2)]
        public string isolationResponse { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ComplianceFailure : DynamicData {
        
        [XmlElement(Order=0)]
        public string failureType { get; set; }
        
        [XmlElement(Order=1)]
        public LocalizableMessage message { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostPortGroupPort : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostProxySwitchSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class PhysicalNicSpec : DynamicData {
        
        [XmlElement(Order=0)]
        public HostIpConfig ip { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostNetworkSecurityPolicy : DynamicData {
        
        [XmlElement(Order=0)]
        public bool allowPromiscuous { get; set; }
        
        [XmlIgnore]
        public bool allowPromiscuousSpecified { get; set; }
        
        [XmlElement(Order=1)]
        public bool macChanges { get; set; }
        
        [XmlIgnore]
        public bool macChangesSpecified { get; set; }
        
        [XmlElement(Order=2)]
        public bool forgedTransmits { get; set; }
        
        [XmlIgnore]
        public bool forgedTransmitsSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostNicTeamingPolicy : DynamicData {
        
        [XmlElement(Order=0)]
        public string policy { get; set; }
        
        [XmlElement(Order=1)]
        public bool reversePolicy { get; set; }
        
        [XmlIgnore]
        public bool reversePolicySpecified { get; set; }
        
        [XmlElement(Order=2)]
        public bool notifySwitches { get; set; }
        
        [XmlIgnore]
        public bool notifySwitchesSpecified { get; set; }
        
        [XmlElement(Order=3)]
        public bool rollingOrder { get; set; }
        
        [XmlIgnore]
        public bool rollingOrderSpecified { get; set; }
        
        [XmlElement(Order=4)]
        public HostNicFailureCriteria failureCriteria { get; set; }
        
        [XmlElement(Order=5)]
        public HostNicOrderPolicy nicOrder { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostNetOffloadCapabilities : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostNetworkTrafficShapingPolicy : DynamicData {
        
        /// <summary>
        /// Plain values with Specified flags, unlike DVSTrafficShapingPolicy, which wraps each one
        /// in a policy object.
        /// </summary>
        [XmlElement(Order=0)]
        public bool enabled { get; set; }
        
        [XmlIgnore]
        public bool enabledSpecified { get; set; }
        
        [XmlElement(Order=1)]
        public long averageBandwidth { get; set; }
        
        [XmlIgnore]
        public bool averageBandwidthSpecified { get; set; }
        
        [XmlElement(Order=2)]
        public long peakBandwidth { get; set; }
        
        [XmlIgnore]
        public bool peakBandwidthSpecified { get; set; }
        
        [XmlElement(Order=3)]
        public long burstSize { get; set; }
        
        [XmlIgnore]
        public bool burstSizeSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostVMotionNetConfig : DynamicData {
        
        [XmlElement("candidateVnic", Order=0)]
        public HostVirtualNic[] candidateVnic { get; set; }
        
        [XmlElement(Order=1)]
        public string selectedVnic { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostSystemInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public string vendor { get; set; }
        
        [XmlElement(Order=1)]
        public string model { get; set; }
        
        [XmlElement(Order=2)]
        public string uuid { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostCpuInfo : DynamicData {
        
        /// <summary>
        /// All three counts are xs:short and fail the read above 32767. hz is a long.
        /// </summary>
        [XmlElement(Order=0)]
        public short numCpuPackages { get; set; }
        
        [XmlElement(Order=1)]
        public short numCpuCores { get; set; }
        
        [XmlElement(Order=2)]
        public short numCpuThreads { get; set; }
        
        [XmlElement(Order=3)]
        public long hz { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostNumaInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostPciDevice : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostCpuIdInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostHardwareSummary : DynamicData {
        
        [XmlElement(Order=0)]
        public string vendor { get; set; }
        
        [XmlElement(Order=1)]
        public string model { get; set; }
        
        [XmlElement(Order=2)]
        public string uuid { get; set; }
        
        [XmlElement("otherIdentifyingInfo", Order=3)]
        public HostSystemIdentificationInfo[] otherIdentifyingInfo { get; set; }
        
        [XmlElement(Order=4)]
        public long memorySize { get; set; }
        
        [XmlElement(Order=5)]
        public string cpuModel { get; set; }
        
        [XmlElement(Order=6)]
        public int cpuMhz { get; set; }
        
        /// <summary>
        /// The package, core and thread counts are shorts. cpuMhz is an int, so the two summaries
        /// of the same host use different ranges.
        /// </summary>
        [XmlElement(Order=7)]
        public short numCpuPkgs { get; set; }
        
        [XmlElement(Order=8)]
        public short numCpuCores { get; set; }
        
        [XmlElement(Order=9)]
        public short numCpuThreads { get; set; }
        
        [XmlElement(Order=10)]
        public int numNics { get; set; }
        
        [XmlElement(Order=11)]
        public int numHBAs { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostConfigSummary : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostListSummaryQuickStats : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineGuestSummary : DynamicData {
        
        [XmlElement(Order=0)]
        public string guestId { get; set; }
        
        [XmlElement(Order=1)]
        public string guestFullName { get; set; }
        
        /// <summary>
        /// Check toolsStatusSpecified. An unread toolsStatus holds the enum's first member.
        /// </summary>
        [XmlElement(Order=2)]
        public VirtualMachineToolsStatus toolsStatus { get; set; }
        
        [XmlIgnore]
        public bool toolsStatusSpecified { get; set; }
        
        [XmlElement(Order=3)]
        public string toolsVersionStatus { get; set; }
        
        /// <summary>
        /// A second status string beside toolsVersionStatus. Both are kept as received, and null
        /// marks a missing element.
        /// </summary>
        [XmlElement(Order=4)]
        public string toolsVersionStatus2 { get; set; }
        
        [XmlElement(Order=5)]
        public string toolsRunningStatus { get; set; }
        
        [XmlElement(Order=6)]
        public string hostName { get; set; }
        
        [XmlElement(Order=7)]
        public string ipAddress { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineConfigSummary : DynamicData {
        
        [XmlElement(Order=0)]
        public string name { get; set; }
        
        [XmlElement(Order=1)]
        public bool template { get; set; }
        
        [XmlElement(Order=2)]
        public string vmPathName { get; set; }
        
        /// <summary>
        /// Check memorySizeMBSpecified. An unread size reads as 0.
        /// </summary>
        [XmlElement(Order=3)]
        public int memorySizeMB { get; set; }
        
        [XmlIgnore]
        public bool memorySizeMBSpecified { get; set; }
        
        [XmlElement(Order=4)]
        public int cpuReservation { get; set; }
        
        [XmlIgnore]
        public bool cpuReservationSpecified { get; set; }
        
        [XmlElement(Order=5)]
        public int memoryReservation { get; set; }
        
        [XmlIgnore]
        public bool memoryReservationSpecified { get; set; }
        
        [XmlElement(Order=6)]
        public int numCpu { get; set; }
        
        [XmlIgnore]
        public bool numCpuSpecified { get; set; }
        
        [XmlElement(Order=7)]
        public int numEthernetCards { get; set; }
        
        [XmlIgnore]
        public bool numEthernetCardsSpecified { get; set; }
        
        [XmlElement(Order=8)]
        public int numVirtualDisks { get; set; }
        
        [XmlIgnore]
        public bool numVirtualDisksSpecified { get; set; }
        
        [XmlElement(Order=9)]
        public string uuid { get; set; }
        
        [XmlElement(Order=10)]
        public string instanceUuid { get; set; }
        
        [XmlElement(Order=11)]
        public string guestId { get; set; }
        
        [XmlElement(Order=12)]
        public string guestFullName { get; set; }
        
        [XmlElement(Order=13)]
        public string annotation { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineStorageSummary : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineQuickStats : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineDeviceRuntimeInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineQuestionInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class StorageDrsConfigInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public StorageDrsPodConfigInfo podConfig { get; set; }
        
        [XmlElement("vmConfig", Order=1)]
        public StorageDrsVmConfigInfo[] vmConfig { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class StorageDrsVmConfigInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DistributedVirtualSwitchKeyedOpaqueBlob : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DistributedVirtualSwitchHostMember : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineFileLayoutDiskLayout : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VAppIPAssignmentInfo : DynamicData {
        
        [XmlElement("supportedAllocationScheme", Order=0)]
        public string[] supportedAllocationScheme { get; set; }
        
        [XmlElement(Order=1)]
        public string ipAllocationPolicy { get; set; }
        
        [XmlElement("supportedIpProtocol", Order=2)]
        public string[] supportedIpProtocol { get; set; }
        
        [XmlElement(Order=3)]
        public string ipProtocol { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostRdmaDevice : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostIpRouteTableInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostDhcpService : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostNatService : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostNetStackInstance : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostOpaqueSwitch : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineVcpuConfig : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class LatencySensitivity : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineAffinityInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ReplicationConfigSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class BoolPolicy : InheritablePolicy {
        
        /// <summary>
        /// valueSpecified false means the policy element carried no value. value is then false
        /// without that being received.
        /// </summary>
        [XmlElement(Order=0)]
        public bool value { get; set; }
        
        [XmlIgnore]
        public bool valueSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class IntPolicy : InheritablePolicy {
        
        /// <summary>
        /// Check valueSpecified. An unread value is 0.
        /// </summary>
        [XmlElement(Order=0)]
        public int value { get; set; }
        
        [XmlIgnore]
        public bool valueSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class LongPolicy : InheritablePolicy {
        
        /// <summary>
        /// Check valueSpecified. An unread value is 0.
        /// </summary>
        [XmlElement(Order=0)]
        public long value { get; set; }
        
        [XmlIgnore]
        public bool valueSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class StringPolicy : InheritablePolicy {
        
        /// <summary>
        /// No Specified flag is needed, because null already marks a missing value.
        /// </summary>
        [XmlElement(Order=0)]
        public string value { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DVSTrafficShapingPolicy : InheritablePolicy {
        
        /// <summary>
        /// Each field is its own policy object with its own valueSpecified.
        /// HostNetworkTrafficShapingPolicy holds the same settings as plain values with flags on
        /// the class itself.
        /// </summary>
        [XmlElement(Order=0)]
        public BoolPolicy enabled { get; set; }
        
        [XmlElement(Order=1)]
        public LongPolicy averageBandwidth { get; set; }
        
        [XmlElement(Order=2)]
        public LongPolicy peakBandwidth { get; set; }
        
        [XmlElement(Order=3)]
        public LongPolicy burstSize { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DVSVendorSpecificConfig : InheritablePolicy {
        
        [XmlElement("keyValue", Order=0)]
        public DistributedVirtualSwitchKeyedOpaqueBlob[] keyValue { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DVSSecurityPolicy : InheritablePolicy {
        
        [XmlElement(Order=0)]
        public BoolPolicy allowPromiscuous { get; set; }
        
        [XmlElement(Order=1)]
        public BoolPolicy macChanges { get; set; }
        
        [XmlElement(Order=2)]
        public BoolPolicy forgedTransmits { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class EvtetoUplinkPortTeamingPolicy : InheritablePolicy {
        
        /// <summary>
        /// A StringPolicy, so a missing policy element leaves null, and a present element without a
        /// value leaves value null.
        /// </summary>
        [XmlElement(Order=0)]
        public StringPolicy policy { get; set; }
        
        [XmlElement(Order=1)]
        public BoolPolicy reversePolicy { get; set; }
        
        [XmlElement(Order=2)]
        public BoolPolicy notifySwitches { get; set; }
        
        [XmlElement(Order=3)]
        public BoolPolicy rollingOrder { get; set; }
        
        [XmlElement(Order=4)]
        public DVSFailureCriteria failureCriteria { get; set; }
        
        [XmlElement(Order=5)]
        public EvteToUplinkPortOrderPolicy uplinkPortOrder { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DVSPolicy : DynamicData {
        
        /// <summary>
        /// Each of the three flags has its own Specified companion. Unread values are false.
        /// </summary>
        [XmlElement(Order=0)]
        public bool autoPreInstallAllowed { get; set; }
        
        [XmlIgnore]
        public bool autoPreInstallAllowedSpecified { get; set; }
        
        [XmlElement(Order=1)]
        public bool autoUpgradeAllowed { get; set; }
        
        [XmlIgnore]
        public bool autoUpgradeAllowedSpecified { get; set; }
        
        [XmlElement(Order=2)]
        public bool partialUpgradeAllowed { get; set; }
        
        [XmlIgnore]
        public bool partialUpgradeAllowedSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DVSContactInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public string name { get; set; }
        
        [XmlElement(Order=1)]
        public string contact { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class EvteToVspanSession : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class LinkDiscoveryProtocolConfig : DynamicData {
        
        [XmlElement(Order=0)]
        public string protocol { get; set; }
        
        [XmlElement(Order=1)]
        public string operation { get; set; }
    }
    
    public partial class ClusterDasVmConfigInfo {
        
        [XmlElement(Order=0)]
        public ManagedObjectReference key { get; set; }
        
        /// <summary>
        /// When restartPrioritySpecified is false, this holds disabled, the enum default. Read the
        /// flag first.
        /// </summary>
        [XmlElement(Order=1)]
        public DasVmPriority restartPriority { get; set; }
        
        [XmlIgnore]
        public bool restartPrioritySpecified { get; set; }
        
        /// <summary>
        /// Check powerOffOnIsolationSpecified. An unread value is false.
        /// </summary>
        [XmlElement(Order=2)]
        public bool powerOffOnIsolation { get; set; }
        
        [XmlIgnore]
        public bool powerOffOnIsolationSpecified { get; set; }
        
        [XmlElement(Order=3)]
        public ClusterDasVmSettings dasSettings { get; set; }
    }
    
    public partial class ClusterDrsVmConfigInfo {
        
        [XmlElement(Order=0)]
        public ManagedObjectReference key { get; set; }
        
        [XmlElement(Order=1)]
        public bool enabled { get; set; }
        
        [XmlIgnore]
        public bool enabledSpecified { get; set; }
        
        /// <summary>
        /// When behaviorSpecified is false, behavior holds manual, the enum default. That value
        /// says nothing about the server.
        /// </summary>
        [XmlElement(Order=2)]
        public DrsBehavior behavior { get; set; }
        
        [XmlIgnore]
        public bool behaviorSpecified { get; set; }
    }
    
    public partial class ClusterDpmConfigInfo {
        
        /// <summary>
        /// Check enabledSpecified. hostPowerActionRate reads as 0 when hostPowerActionRateSpecified
        /// is false.
        /// </summary>
        [XmlElement(Order=0)]
        public bool enabled { get; set; }
        
        [XmlIgnore]
        public bool enabledSpecified { get; set; }
        
        /// <summary>
        /// When defaultDpmBehaviorSpecified is false, this holds manual, the first DpmBehavior
        /// member.
        /// </summary>
        [XmlElement(Order=1)]
        public DpmBehavior defaultDpmBehavior { get; set; }
        
        [XmlIgnore]
        public bool defaultDpmBehaviorSpecified { get; set; }
        
        [XmlElement(Order=2)]
        public int hostPowerActionRate { get; set; }
        
        [XmlIgnore]
        public bool hostPowerActionRateSpecified { get; set; }
    }
    
    public partial class ClusterDpmHostConfigInfo {
        
        [XmlElement(Order=0)]
        public ManagedObjectReference key { get; set; }
        
        /// <summary>
        /// Check enabledSpecified. behavior holds manual when behaviorSpecified is false.
        /// </summary>
        [XmlElement(Order=1)]
        public bool enabled { get; set; }
        
        [XmlIgnore]
        public bool enabledSpecified { get; set; }
        
        [XmlElement(Order=2)]
        public DpmBehavior behavior { get; set; }
        
        [XmlIgnore]
        public bool behaviorSpecified { get; set; }
    }
    
    public partial class ComplianceResult {
        
        [XmlElement(Order=0)]
        public ManagedObjectReference profile { get; set; }
        
        [XmlElement(Order=1)]
        public string complianceStatus { get; set; }
        
        [XmlElement(Order=2)]
        public ManagedObjectReference entity { get; set; }
        
        /// <summary>
        /// Check checkTimeSpecified before use. An unread value is DateTime.MinValue.
        /// </summary>
        [XmlElement(Order=3)]
        public System.DateTime checkTime { get; set; }
        
        [XmlIgnore]
        public bool checkTimeSpecified { get; set; }
        
        [XmlElement("failure", Order=4)]
        public ComplianceFailure[] failure { get; set; }
    }
    
    public partial class DVPortConfigInfo {
        
        [XmlElement(Order=0)]
        public string name { get; set; }
        
        [XmlElement("scope", Order=1)]
        public ManagedObjectReference[] scope { get; set; }
        
        [XmlElement(Order=2)]
        public string description { get; set; }
        
        [XmlElement(Order=3)]
        public DVPortSetting setting { get; set; }
        
        [XmlElement(Order=4)]
        public string configVersion { get; set; }
    }
    
    public partial class DVPortState {
        
        [XmlElement(Order=0)]
        public DVPortStatus runtimeInfo { get; set; }
        
        [XmlElement(Order=1)]
        public DistributedVirtualSwitchPortStatistics stats { get; set; }
        
        [XmlElement("vendorSpecificState", Order=2)]
        public DistributedVirtualSwitchKeyedOpaqueBlob[] vendorSpecificState { get; set; }
    }
    
    public partial class FileInfo {
        
        /// <summary>
        /// Order starts at 3 because the type's lower Order values are already taken. Both members
        /// here follow those in the element sequence. A new member of FileInfo needs a unique Order
        /// above 4.
        /// </summary>
        [XmlElement(Order=3)]
        public System.DateTime modification { get; set; }
        
        [XmlIgnore]
        public bool modificationSpecified { get; set; }
        
        [XmlElement(Order=4)]
        public string owner { get; set; }
    }
    
    public partial class HostInternetScsiHba {
        
        /// <summary>
        /// Order starts at 14 and continues the type's sequence. A member added to
        /// HostInternetScsiHba needs an Order above 18 that no other member uses.
        /// </summary>
        [XmlElement(Order=14)]
        public string iScsiAlias { get; set; }
        
        [XmlElement("configuredSendTarget", Order=15)]
        public HostInternetScsiHbaSendTarget[] configuredSendTarget { get; set; }
        
        [XmlElement("configuredStaticTarget", Order=16)]
        public HostInternetScsiHbaStaticTarget[] configuredStaticTarget { get; set; }
        
        [XmlElement(Order=17)]
        public int maxSpeedMb { get; set; }
        
        [XmlIgnore]
        public bool maxSpeedMbSpecified { get; set; }
        
        [XmlElement(Order=18)]
        public int currentSpeedMb { get; set; }
        
        [XmlIgnore]
        public bool currentSpeedMbSpecified { get; set; }
    }
    
    public partial class HostInternetScsiHbaAuthenticationCapabilities {
        
        /// <summary>
        /// All four flags are required bools. Missing ones read as false.
        /// </summary>
        [XmlElement(Order=0)]
        public bool chapAuthSettable { get; set; }
        
        [XmlElement(Order=1)]
        public bool krb5AuthSettable { get; set; }
        
        [XmlElement(Order=2)]
        public bool srpAuthSettable { get; set; }
        
        [XmlElement(Order=3)]
        public bool spkmAuthSettable { get; set; }
    }
    
    public partial class HostInternetScsiHbaAuthenticationProperties {
        
        /// <summary>
        /// Required bool. A missing element reads as false.
        /// </summary>
        [XmlElement(Order=0)]
        public bool chapAuthEnabled { get; set; }
        
        [XmlElement(Order=1)]
        public string chapName { get; set; }
        
        [XmlElement(Order=2)]
        public string chapSecret { get; set; }
    }
    
    public partial class HostInternetScsiHbaDiscoveryCapabilities {
        
        /// <summary>
        /// Required bools. Missing ones read as false.
        /// </summary>
        [XmlElement(Order=0)]
        public bool iSnsDiscoverySettable { get; set; }
        
        [XmlElement(Order=1)]
        public bool slpDiscoverySettable { get; set; }
        
        [XmlElement(Order=2)]
        public bool staticTargetDiscoverySettable { get; set; }
        
        [XmlElement(Order=3)]
        public bool sendTargetsDiscoverySettable { get; set; }
    }
    
    public partial class HostInternetScsiHbaDiscoveryProperties {
        
        [XmlElement(Order=0)]
        public bool iSnsDiscoveryEnabled { get; set; }
        
        [XmlElement(Order=1)]
        public string iSnsDiscoveryMethod { get; set; }
        
        [XmlElement(Order=2)]
        public string iSnsHost { get; set; }
        
        [XmlElement(Order=3)]
        public bool slpDiscoveryEnabled { get; set; }
        
        [XmlElement(Order=4)]
        public string slpDiscoveryMethod { get; set; }
        
        [XmlElement(Order=5)]
        public string slpHost { get; set; }
        
        [XmlElement(Order=6)]
        public bool staticTargetDiscoveryEnabled { get; set; }
        
        [XmlElement(Order=7)]
        public bool sendTargetsDiscoveryEnabled { get; set; }
    }
    
    public partial class HostInternetScsiHbaIPCapabilities {
        
        /// <summary>
        /// Required bools. Missing ones read as false.
        /// </summary>
        [XmlElement(Order=0)]
        public bool addressSettable { get; set; }
        
        [XmlElement(Order=1)]
        public bool ipConfigurationMethodSettable { get; set; }
        
        [XmlElement(Order=2)]
        public bool subnetMaskSettable { get; set; }
        
        [XmlElement(Order=3)]
        public bool defaultGatewaySettable { get; set; }
        
        [XmlElement(Order=4)]
        public bool primaryDnsServerAddressSettable { get; set; }
        
        [XmlElement(Order=5)]
        public bool alternateDnsServerAddressSettable { get; set; }
    }
    
    public partial class HostInternetScsiHbaIPProperties {
        
        [XmlElement(Order=0)]
        public string mac { get; set; }
        
        [XmlElement(Order=1)]
        public string address { get; set; }
        
        /// <summary>
        /// Required bool. The address strings read as null when missing.
        /// </summary>
        [XmlElement(Order=2)]
        public bool dhcpConfigurationEnabled { get; set; }
        
        [XmlElement(Order=3)]
        public string subnetMask { get; set; }
        
        [XmlElement(Order=4)]
        public string defaultGateway { get; set; }
        
        [XmlElement(Order=5)]
        public string primaryDnsServerAddress { get; set; }
        
        [XmlElement(Order=6)]
        public string alternateDnsServerAddress { get; set; }
    }
    
    public partial class HostMultipathInfo {
        
        [XmlElement("lun", Order=0)]
        public HostMultipathInfoLogicalUnit[] lun { get; set; }
    }
    
    public partial class HostNasVolume {
        
        [XmlElement(Order=0)]
        public string remoteHost { get; set; }
        
        [XmlElement(Order=1)]
        public string remotePath { get; set; }
    }
    
    public partial class HostNetworkInfo {
        
        /// <summary>
        /// Order starts at 4 and continues the type's lower-numbered members. XmlSerializer
        /// requires Order on every element member of a type once any member has it, so a new member
        /// here needs one too.
        /// </summary>
        [XmlElement("rdmaDevice", Order=4)]
        public HostRdmaDevice[] rdmaDevice { get; set; }
        
        [XmlElement("vnic", Order=5)]
        public HostVirtualNic[] vnic { get; set; }
        
        [XmlElement("consoleVnic", Order=6)]
        public HostVirtualNic[] consoleVnic { get; set; }
        
        [XmlElement(Order=7)]
        public HostDnsConfig dnsConfig { get; set; }
        
        [XmlElement(Order=8)]
        public HostIpRouteConfig ipRouteConfig { get; set; }
        
        [XmlElement(Order=9)]
        public HostIpRouteConfig consoleIpRouteConfig { get; set; }
        
        [XmlElement(Order=10)]
        public HostIpRouteTableInfo routeTableInfo { get; set; }
        
        [XmlElement("dhcp", Order=11)]
        public HostDhcpService[] dhcp { get; set; }
        
        [XmlElement("nat", Order=12)]
        public HostNatService[] nat { get; set; }
        
        /// <summary>
        /// Check ipV6EnabledSpecified. atBootIpV6Enabled has its own flag.
        /// </summary>
        [XmlElement(Order=13)]
        public bool ipV6Enabled { get; set; }
        
        [XmlIgnore]
        public bool ipV6EnabledSpecified { get; set; }
        
        [XmlElement(Order=14)]
        public bool atBootIpV6Enabled { get; set; }
        
        [XmlIgnore]
        public bool atBootIpV6EnabledSpecified { get; set; }
        
        [XmlElement("netStackInstance", Order=15)]
        public HostNetStackInstance[] netStackInstance { get; set; }
        
        [XmlElement("opaqueSwitch", Order=16)]
        public HostOpaqueSwitch[] opaqueSwitch { get; set; }
        
        [XmlElement("opaqueNetwork", Order=17)]
        public HostOpaqueNetworkInfo[] opaqueNetwork { get; set; }
    }
    
    public partial class HostPlugStoreTopology {
        
        /// <summary>
        /// Order 4 continues the type's sequence. plugin is read after the type's members at Order
        /// 0 to 3.
        /// </summary>
        [XmlElement("plugin", Order=4)]
        public HostPlugStoreTopologyPlugin[] plugin { get; set; }
    }
    
    public partial class HostPlugStoreTopologyTarget {
        
        [XmlElement(Order=0)]
        public string key { get; set; }
        
        /// <summary>
        /// Polymorphic base type. The element's xsi:type decides which subclass, if any, carries
        /// the transport details.
        /// </summary>
        [XmlElement(Order=1)]
        public HostTargetTransport transport { get; set; }
    }
    
    public partial class HostPortGroup {
        
        /// <summary>
        /// Order starts at 1. Order 0 belongs to another member of HostPortGroup, which is read
        /// before port.
        /// </summary>
        [XmlElement("port", Order=1)]
        public HostPortGroupPort[] port { get; set; }
        
        [XmlElement(Order=2)]
        public string vswitch { get; set; }
        
        [XmlElement(Order=3)]
        public HostNetworkPolicy computedPolicy { get; set; }
        
        [XmlElement(Order=4)]
        public HostPortGroupSpec spec { get; set; }
    }
    
    public partial class HostProxySwitch {
        
        [XmlElement(Order=0)]
        public string dvsUuid { get; set; }
        
        [XmlElement(Order=1)]
        public string dvsName { get; set; }
        
        [XmlElement(Order=2)]
        public string key { get; set; }
        
        /// <summary>
        /// numPorts is required, while configNumPorts is optional. An unread configNumPorts is 0
        /// with configNumPortsSpecified false.
        /// </summary>
        [XmlElement(Order=3)]
        public int numPorts { get; set; }
        
        [XmlElement(Order=4)]
        public int configNumPorts { get; set; }
        
        [XmlIgnore]
        public bool configNumPortsSpecified { get; set; }
        
        [XmlElement(Order=5)]
        public int numPortsAvailable { get; set; }
        
        [XmlElement("uplinkPort", Order=6)]
        public KeyValue[] uplinkPort { get; set; }
        
        [XmlElement(Order=7)]
        public int mtu { get; set; }
        
        [XmlIgnore]
        public bool mtuSpecified { get; set; }
        
        [XmlElement("pnic", Order=8)]
        public string[] pnic { get; set; }
    }
    
    public partial class HostScsiTopology {
        
        [XmlElement("adapter", Order=0)]
        public HostScsiTopologyInterface[] adapter { get; set; }
    }
    
    public partial class HostVirtualSwitch {
        
        [XmlElement(Order=0)]
        public string name { get; set; }
        
        [XmlElement(Order=1)]
        public string key { get; set; }
        
        [XmlElement(Order=2)]
        public int numPorts { get; set; }
        
        [XmlElement(Order=3)]
        public int numPortsAvailable { get; set; }
        
        [XmlElement(Order=4)]
        public int mtu { get; set; }
        
        [XmlIgnore]
        public bool mtuSpecified { get; set; }
        
        [XmlElement("portgroup", Order=5)]
        public string[] portgroup { get; set; }
        
        [XmlElement("pnic", Order=6)]
        public string[] pnic { get; set; }
        
        [XmlElement(Order=7)]
        public HostVirtualSwitchSpec spec { get; set; }
    }
    
    public partial class NasDatastoreInfo {
        
        [XmlElement(Order=0)]
        public HostNasVolume nas { get; set; }
    }
    
    public partial class PhysicalNic {
        
        /// <summary>
        /// Order 7 continues the type's sequence. validLinkSpecification and spec are read after
        /// the lower-numbered PhysicalNic members.
        /// </summary>
        [XmlElement("validLinkSpecification", Order=7)]
        public PhysicalNicLinkInfo[] validLinkSpecification { get; set; }
        
        [XmlElement(Order=8)]
        public PhysicalNicSpec spec { get; set; }
    }
    
    public partial class ProfileConfigInfo {
        
        [XmlElement(Order=0)]
        public string name { get; set; }
        
        [XmlElement(Order=1)]
        public string annotation { get; set; }
        
        [XmlElement(Order=2)]
        public bool enabled { get; set; }
    }
    
    public partial class ResourcePoolRuntimeInfo {
        
        [XmlElement(Order=0)]
        public ResourcePoolResourceUsage memory { get; set; }
        
        [XmlElement(Order=1)]
        public ResourcePoolResourceUsage cpu { get; set; }
        
        [XmlElement(Order=2)]
        public ManagedEntityStatus overallStatus { get; set; }
    }
    
    public partial class VAppProductInfo {
        
        /// <summary>
        /// Order starts at 6, after the type's lower-numbered members. The URL strings are kept as
        /// received.
        /// </summary>
        [XmlElement(Order=6)]
        public string fullVersion { get; set; }
        
        [XmlElement(Order=7)]
        public string vendorUrl { get; set; }
        
        [XmlElement(Order=8)]
        public string productUrl { get; set; }
        
        [XmlElement(Order=9)]
        public string appUrl { get; set; }
    }
    
    public partial class VirtualAppSummary {
        
        /// <summary>
        /// Order 2 continues the type's sequence. installBootRequired is read after the members at
        /// Order 0 and 1.
        /// </summary>
        [XmlElement(Order=2)]
        public bool installBootRequired { get; set; }
        
        [XmlIgnore]
        public bool installBootRequiredSpecified { get; set; }
    }
    
    public partial class VirtualMachineConfigInfo {
        
        [XmlElement(Order=0)]
        public string changeVersion { get; set; }
        
        /// <summary>
        /// Unlike createDate, this has no Specified flag. A missing element leaves
        /// DateTime.MinValue.
        /// </summary>
        [XmlElement(Order=1)]
        public System.DateTime modified { get; set; }
        
        [XmlElement(Order=2)]
        public string name { get; set; }
        
        [XmlElement(Order=3)]
        public string guestFullName { get; set; }
        
        [XmlElement(Order=4)]
        public string version { get; set; }
        
        [XmlElement(Order=5)]
        public string uuid { get; set; }
        
        /// <summary>
        /// Check createDateSpecified. An unread createDate is DateTime.MinValue.
        /// </summary>
        [XmlElement(Order=6)]
        public System.DateTime createDate { get; set; }
        
        [XmlIgnore]
        public bool createDateSpecified { get; set; }
        
        [XmlElement(Order=7)]
        public string instanceUuid { get; set; }
        
        /// <summary>
        /// Signed longs, one element per name, kept in XML order. The sign caveat on
        /// HostFibreChannelHba.portWorldWideName applies here too.
        /// </summary>
        [XmlElement("npivNodeWorldWideName", Order=8)]
        public long[] npivNodeWorldWideName { get; set; }
        
        [XmlElement("npivPortWorldWideName", Order=9)]
        public long[] npivPortWorldWideName { get; set; }
        
        [XmlElement(Order=10)]
        public string npivWorldWideNameType { get; set; }
        
        /// <summary>
        /// xs:short with a Specified flag. An unread value is 0 with npivDesiredNodeWwnsSpecified
        /// false.
        /// </summary>
        [XmlElement(Order=11)]
        public short npivDesiredNodeWwns { get; set; }
        
        [XmlIgnore]
        public bool npivDesiredNodeWwnsSpecified { get; set; }
        
        [XmlElement(Order=12)]
        public short npivDesiredPortWwns { get; set; }
        
        [XmlIgnore]
        public bool npivDesiredPortWwnsSpecified { get; set; }
        
        [XmlElement(Order=13)]
        public bool npivTemporaryDisabled { get; set; }
        
        [XmlIgnore]
        public bool npivTemporaryDisabledSpecified { get; set; }
        
        [XmlElement(Order=14)]
        public bool npivOnNonRdmDisks { get; set; }
        
        [XmlIgnore]
        public bool npivOnNonRdmDisksSpecified { get; set; }
        
        [XmlElement(Order=15)]
        public string locationId { get; set; }
        
        [XmlElement(Order=16)]
        public bool template { get; set; }
        
        [XmlElement(Order=17)]
        public string guestId { get; set; }
        
        [XmlElement(Order=18)]
        public string alternateGuestName { get; set; }
        
        [XmlElement(Order=19)]
        public string annotation { get; set; }
        
        [XmlElement(Order=20)]
        public VirtualMachineFileInfo files { get; set; }
        
        [XmlElement(Order=21)]
        public ToolsConfigInfo tools { get; set; }
        
        [XmlElement(Order=22)]
        public VirtualMachineFlagInfo flags { get; set; }
        
        [XmlElement(Order=23)]
        public VirtualMachineConsolePreferences consolePreferences { get; set; }
        
        [XmlElement(Order=24)]
        public VirtualMachineDefaultPowerOpInfo defaultPowerOps { get; set; }
        
        [XmlElement(Order=25)]
        public bool rebootPowerOff { get; set; }
        
        [XmlIgnore]
        public bool rebootPowerOffSpecified { get; set; }
        
        [XmlElement(Order=26)]
        public VirtualHardware hardware { get; set; }
        
        [XmlElement("vcpuConfig", Order=27)]
        public VirtualMachineVcpuConfig[] vcpuConfig { get; set; }
        
        [XmlElement(Order=28)]
        public ResourceAllocationInfo cpuAllocation { get; set; }
        
        [XmlElement(Order=29)]
        public ResourceAllocationInfo memoryAllocation { get; set; }
        
        [XmlElement(Order=30)]
        public LatencySensitivity latencySensitivity { get; set; }
        
        [XmlElement(Order=31)]
        public bool memoryHotAddEnabled { get; set; }
        
        [XmlIgnore]
        public bool memoryHotAddEnabledSpecified { get; set; }
        
        [XmlElement(Order=32)]
        public bool cpuHotAddEnabled { get; set; }
        
        [XmlIgnore]
        public bool cpuHotAddEnabledSpecified { get; set; }
        
        [XmlElement(Order=33)]
        public bool cpuHotRemoveEnabled { get; set; }
        
        [XmlIgnore]
        public bool cpuHotRemoveEnabledSpecified { get; set; }
        
        [XmlElement(Order=34)]
        public long hotPlugMemoryLimit { get; set; }
        
        [XmlIgnore]
        public bool hotPlugMemoryLimitSpecified { get; set; }
        
        [XmlElement(Order=35)]
        public long hotPlugMemoryIncrementSize { get; set; }
        
        [XmlIgnore]
        public bool hotPlugMemoryIncrementSizeSpecified { get; set; }
        
        [XmlElement(Order=36)]
        public VirtualMachineAffinityInfo cpuAffinity { get; set; }
        
        [XmlElement(Order=37)]
        public VirtualMachineAffinityInfo memoryAffinity { get; set; }
        
        [XmlElement(Order=38)]
        public VirtualMachineNetworkShaperInfo networkShaper { get; set; }
        
        [XmlElement("extraConfig", Order=39)]
        public OptionValue[] extraConfig { get; set; }
        
        [XmlElement("cpuFeatureMask", Order=40)]
        public HostCpuIdInfo[] cpuFeatureMask { get; set; }
        
        [XmlElement("datastoreUrl", Order=41)]
        public VirtualMachineConfigInfoDatastoreUrlPair[] datastoreUrl { get; set; }
        
        [XmlElement(Order=42)]
        public string swapPlacement { get; set; }
        
        [XmlElement(Order=43)]
        public VirtualMachineBootOptions bootOptions { get; set; }
        
        [XmlElement(Order=44)]
        public FaultToleranceConfigInfo ftInfo { get; set; }
        
        [XmlElement(Order=45)]
        public ReplicationConfigSpec repConfig { get; set; }
        
        /// <summary>
        /// Typed as the base class. When the element names VAppConfigInfo through xsi:type, the
        /// object is that subclass, and callers must type-test it to reach entityConfig and
        /// annotation.
        /// </summary>
        [XmlElement(Order=46)]
        public VmConfigInfo vAppConfig { get; set; }
        
        [XmlElement(Order=47)]
        public bool vAssertsEnabled { get; set; }
        
        [XmlIgnore]
        public bool vAssertsEnabledSpecified { get; set; }
        
        [XmlElement(Order=48)]
        public bool changeTrackingEnabled { get; set; }
        
        [XmlIgnore]
        public bool changeTrackingEnabledSpecified { get; set; }
        
        [XmlElement(Order=49)]
        public string firmware { get; set; }
        
        /// <summary>
        /// Check maxMksConnectionsSpecified. An unread value is 0.
        /// </summary>
        [XmlElement(Order=50)]
        public int maxMksConnections { get; set; }
        
        [XmlIgnore]
        public bool maxMksConnectionsSpecified { get; set; }
        
        [XmlElement(Order=51)]
        public bool guestAutoLockEnabled { get; set; }
        
        [XmlIgnore]
        public bool guestAutoLockEnabledSpecified { get; set; }
        
        [XmlElement(Order=52)]
        public ManagedByInfo managedBy { get; set; }
    }
    
    public partial class VirtualMachineFileInfo {
        
        /// <summary>
        /// Order starts at 2 and continues the type's sequence. Both directories are read after the
        /// members at Order 0 and 1.
        /// </summary>
        [XmlElement(Order=2)]
        public string suspendDirectory { get; set; }
        
        [XmlElement(Order=3)]
        public string logDirectory { get; set; }
    }
    
    public partial class VirtualMachineSnapshotTree {
        
        /// <summary>
        /// Order 10 continues the type's sequence. replaySupported is read after the members at
        /// Order 0 to 9.
        /// </summary>
        [XmlElement(Order=10)]
        public bool replaySupported { get; set; }
        
        [XmlIgnore]
        public bool replaySupportedSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineRuntimeInfoDasProtectionState : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ClusterDasAdmissionControlPolicy : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostSystemIdentificationInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DVSFailureCriteria : InheritablePolicy {
        
        /// <summary>
        /// Each criterion is a wrapped policy, so null means the element was missing.
        /// HostNicFailureCriteria holds the same criteria as plain values with Specified flags.
        /// </summary>
        [XmlElement(Order=0)]
        public StringPolicy checkSpeed { get; set; }
        
        [XmlElement(Order=1)]
        public IntPolicy speed { get; set; }
        
        [XmlElement(Order=2)]
        public BoolPolicy checkDuplex { get; set; }
        
        [XmlElement(Order=3)]
        public BoolPolicy fullDuplex { get; set; }
        
        [XmlElement(Order=4)]
        public BoolPolicy checkErrorPercent { get; set; }
        
        [XmlElement(Order=5)]
        public IntPolicy percentage { get; set; }
        
        [XmlElement(Order=6)]
        public BoolPolicy checkBeacon { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class EvteToUplinkPortOrderPolicy : InheritablePolicy {
        
        /// <summary>
        /// The arrays keep element order. Only the shape is shared with
        /// HostNicOrderPolicy.activeNic and standbyNic, not the element names.
        /// </summary>
        [XmlElement("activeUplinkPort", Order=0)]
        public string[] activeUplinkPort { get; set; }
        
        [XmlElement("standbyUplinkPort", Order=1)]
        public string[] standbyUplinkPort { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostNicFailureCriteria : DynamicData {
        
        /// <summary>
        /// checkSpeed is a string, and null marks it missing. The other criteria carry Specified
        /// flags.
        /// </summary>
        [XmlElement(Order=0)]
        public string checkSpeed { get; set; }
        
        [XmlElement(Order=1)]
        public int speed { get; set; }
        
        [XmlIgnore]
        public bool speedSpecified { get; set; }
        
        [XmlElement(Order=2)]
        public bool checkDuplex { get; set; }
        
        [XmlIgnore]
        public bool checkDuplexSpecified { get; set; }
        
        [XmlElement(Order=3)]
        public bool fullDuplex { get; set; }
        
        [XmlIgnore]
        public bool fullDuplexSpecified { get; set; }
        
        [XmlElement(Order=4)]
        public bool checkErrorPercent { get; set; }
        
        [XmlIgnore]
        public bool checkErrorPercentSpecified { get; set; }
        
        [XmlElement(Order=5)]
        public int percentage { get; set; }
        
        [XmlIgnore]
        public bool percentageSpecified { get; set; }
        
        [XmlElement(Order=6)]
        public bool checkBeacon { get; set; }
        
        [XmlIgnore]
        public bool checkBeaconSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostNicOrderPolicy : DynamicData {
        
        /// <summary>
        /// The arrays keep the order of the activeNic and standbyNic elements as received.
        /// </summary>
        [XmlElement("activeNic", Order=0)]
        public string[] activeNic { get; set; }
        
        [XmlElement("standbyNic", Order=1)]
        public string[] standbyNic { get; set; }
    }
    
    public partial class ClusterDasConfigInfo {
        
        /// <summary>
        /// Check enabledSpecified. The other value-type members, failoverLevel and
        /// admissionControlEnabled, also carry flags.
        /// </summary>
        [XmlElement(Order=0)]
        public bool enabled { get; set; }
        
        [XmlIgnore]
        public bool enabledSpecified { get; set; }
        
        [XmlElement(Order=1)]
        public string vmMonitoring { get; set; }
        
        [XmlElement(Order=2)]
        public string hostMonitoring { get; set; }
        
        [XmlElement(Order=3)]
        public string vmComponentProtecting { get; set; }
        
        [XmlElement(Order=4)]
        public int failoverLevel { get; set; }
        
        [XmlIgnore]
        public bool failoverLevelSpecified { get; set; }
        
        [XmlElement(Order=5)]
        public ClusterDasAdmissionControlPolicy admissionControlPolicy { get; set; }
        
        [XmlElement(Order=6)]
        public bool admissionControlEnabled { get; set; }
        
        [XmlIgnore]
        public bool admissionControlEnabledSpecified { get; set; }
        
        [XmlElement(Order=7)]
        public ClusterDasVmSettings defaultVmSettings { get; set; }
    }
    
    public partial class ClusterDrsConfigInfo {
        
        /// <summary>
        /// Check enabledSpecified before use. An unread enabled is false.
        /// </summary>
        [XmlElement(Order=0)]
        public bool enabled { get; set; }
        
        [XmlIgnore]
        public bool enabledSpecified { get; set; }
        
        [XmlElement(Order=1)]
        public bool enableVmBehaviorOverrides { get; set; }
        
        [XmlIgnore]
        public bool enableVmBehaviorOverridesSpecified { get; set; }
        
        /// <summary>
        /// When defaultVmBehaviorSpecified is false, this holds manual, which is the default and
        /// not a received value.
        /// </summary>
        [XmlElement(Order=2)]
        public DrsBehavior defaultVmBehavior { get; set; }
        
        [XmlIgnore]
        public bool defaultVmBehaviorSpecified { get; set; }
        
        [XmlElement(Order=3)]
        public int vmotionRate { get; set; }
        
        [XmlIgnore]
        public bool vmotionRateSpecified { get; set; }
    }
    
    public partial class DistributedVirtualSwitchProductSpec {
        
        [XmlElement(Order=0)]
        public string name { get; set; }
        
        [XmlElement(Order=1)]
        public string vendor { get; set; }
        
        [XmlElement(Order=2)]
        public string version { get; set; }
        
        [XmlElement(Order=3)]
        public string build { get; set; }
        
        [XmlElement(Order=4)]
        public string forwardingClass { get; set; }
        
        [XmlElement(Order=5)]
        public string bundleId { get; set; }
        
        [XmlElement(Order=6)]
        public string bundleUrl { get; set; }
    }
    
    public partial class HostInternetScsiHbaSendTarget {
        
        [XmlElement(Order=0)]
        public string address { get; set; }
        
        /// <summary>
        /// Check portSpecified. An unread port is 0.
        /// </summary>
        [XmlElement(Order=1)]
        public int port { get; set; }
        
        [XmlIgnore]
        public bool portSpecified { get; set; }
    }
    
    public partial class HostMultipathInfoLogicalUnitPolicy {
        
        [XmlElement(Order=0)]
        public string policy { get; set; }
    }
    
    public partial class HostPortGroupSpec {
        
        [XmlElement(Order=0)]
        public string name { get; set; }
        
        /// <summary>
        /// Required int with no Specified flag. A missing vlanId reads as 0.
        /// </summary>
        [XmlElement(Order=1)]
        public int vlanId { get; set; }
        
        [XmlElement(Order=2)]
        public string vswitchName { get; set; }
        
        [XmlElement(Order=3)]
        public HostNetworkPolicy policy { get; set; }
    }
    
    public partial class HostVirtualSwitchSpec {
        
        /// <summary>
        /// Required int. A missing numPorts reads as 0.
        /// </summary>
        [XmlElement(Order=0)]
        public int numPorts { get; set; }
        
        /// <summary>
        /// Typed as the memberless HostVirtualSwitchBridge. Only a HostVirtualSwitchBondBridge
        /// keeps nicDevice, beacon and linkDiscoveryProtocolConfig.
        /// </summary>
        [XmlElement(Order=1)]
        public HostVirtualSwitchBridge bridge { get; set; }
        
        [XmlElement(Order=2)]
        public HostNetworkPolicy policy { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostVirtualSwitchBeaconConfig : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ClusterDasAdmissionControlInfo : DynamicData {
    }
}
