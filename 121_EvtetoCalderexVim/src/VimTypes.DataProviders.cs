namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// vim25 data objects, enumerations and members that the vSphere data provider (062) reads, in the form of
    /// VimTypes.cs beside this file: members in WSDL order up to the last one used (the ordered reader stops at the
    /// first element it does not know). A partial declaration without XmlType adds members to a type declared in
    /// the files beside this one (after the members it has there).
    [XmlType(Namespace="urn:vim25")]
    public partial class AlarmExpression : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class AlarmInfo : AlarmSpec {
        
        /// <summary>
        /// AlarmInfo derives from AlarmSpec, so AlarmSpec's members (name through expression) are
        /// read first. This Order=0 counts from there: key follows expression on the wire, not
        /// name.
        /// </summary>
        [XmlElement(Order=0)]
        public string key { get; set; }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference alarm { get; set; }
        
        [XmlElement(Order=2)]
        public ManagedObjectReference entity { get; set; }
        
        /// <summary>
        /// A DateTime has no Specified flag here. An absent element leaves DateTime.MinValue, which
        /// can't be told apart from a value that was sent.
        /// </summary>
        [XmlElement(Order=3)]
        public System.DateTime lastModifiedTime { get; set; }
        
        [XmlElement(Order=4)]
        public string lastModifiedUser { get; set; }
        
        /// <summary>
        /// With no Specified flag, an absent creationEventId reads as 0, the same as a sent 0.
        /// </summary>
        [XmlElement(Order=5)]
        public int creationEventId { get; set; }
    }
    
    public partial class AlarmSpec {
        
        /// <summary>
        /// Once any member of a type carries an Order, the serializer requires Order on every
        /// element member of that type, partial declarations included. A member added here without
        /// one makes building the serializer throw.
        /// </summary>
        [XmlElement(Order=0)]
        public string name { get; set; }
        
        [XmlElement(Order=1)]
        public string systemName { get; set; }
        
        [XmlElement(Order=2)]
        public string description { get; set; }
        
        [XmlElement(Order=3)]
        public bool enabled { get; set; }
        
        /// <summary>
        /// The concrete class is chosen by the element's xsi:type, so this base-typed member can
        /// hold an AndAlarmExpression, OrAlarmExpression or EventAlarmExpression.
        /// </summary>
        [XmlElement(Order=4)]
        public AlarmExpression expression { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class AndAlarmExpression : AlarmExpression {
        
        /// <summary>
        /// An array with an element name is read flat: each &lt;expression&gt; child is one item,
        /// with no wrapper element. And and Or expressions nest through this member, so a tree of
        /// any depth can arrive.
        /// </summary>
        [XmlElement("expression", Order=0)]
        public AlarmExpression[] expression { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ClusterConfigInfoEx : ComputeResourceConfigInfo {
        
        /// <summary>
        /// Base class members come first: the four ComputeResourceConfigInfo elements precede
        /// systemVMsConfig, and Order restarts at 0 for this class.
        /// </summary>
        [XmlElement(Order=0)]
        public ClusterSystemVMsConfigInfo systemVMsConfig { get; set; }
        
        [XmlElement(Order=1)]
        public ClusterDasConfigInfo dasConfig { get; set; }
        
        [XmlElement("dasVmConfig", Order=2)]
        public ClusterDasVmConfigInfo[] dasVmConfig { get; set; }
        
        [XmlElement(Order=3)]
        public ClusterDrsConfigInfo drsConfig { get; set; }
        
        [XmlElement("drsVmConfig", Order=4)]
        public ClusterDrsVmConfigInfo[] drsVmConfig { get; set; }
        
        [XmlElement("rule", Order=5)]
        public ClusterRuleInfo[] rule { get; set; }
        
        [XmlElement(Order=6)]
        public ClusterOrchestrationInfo orchestration { get; set; }
        
        [XmlElement("vmOrchestration", Order=7)]
        public ClusterVmOrchestrationInfo[] vmOrchestration { get; set; }
        
        [XmlElement(Order=8)]
        public ClusterDpmConfigInfo dpmConfigInfo { get; set; }
        
        [XmlElement("dpmHostConfig", Order=9)]
        public ClusterDpmHostConfigInfo[] dpmHostConfig { get; set; }
        
        [XmlElement(Order=10)]
        public VsanClusterConfigInfo vsanConfigInfo { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ClusterDasConfigInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ClusterDasVmConfigInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ClusterDpmConfigInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ClusterDpmHostConfigInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ClusterDrsConfigInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ClusterDrsVmConfigInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ClusterOrchestrationInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ClusterSystemVMsConfigInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ClusterVmOrchestrationInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ComputeResourceConfigInfo : DynamicData {
        
        /// <summary>
        /// vmSwapPlacement is a string rather than an enum, so a value not listed anywhere in this
        /// code is still read without error.
        /// </summary>
        [XmlElement(Order=0)]
        public string vmSwapPlacement { get; set; }
        
        /// <summary>
        /// spbmEnabled is optional. The serializer sets spbmEnabledSpecified to true only when the
        /// element is present, and on write emits spbmEnabled only while that flag is true.
        /// </summary>
        [XmlElement(Order=1)]
        public bool spbmEnabled { get; set; }
        
        [XmlIgnore]
        public bool spbmEnabledSpecified { get; set; }
        
        [XmlElement(Order=2)]
        public string defaultHardwareVersionKey { get; set; }
        
        [XmlElement(Order=3)]
        public string maximumHardwareVersionKey { get; set; }
    }
    
    public partial class DVSManagerDvsConfigTarget {
        
        [XmlElement("distributedVirtualPortgroup", Order=0)]
        public DistributedVirtualPortgroupInfo[] distributedVirtualPortgroup { get; set; }
    }
    
    public partial class DatastoreSummary {
        
        /// <summary>
        /// Order=9 puts maintenanceMode after the DatastoreSummary members numbered 0 to 8. Order
        /// values are positions within this one type, so a new member must take a number that
        /// matches its place in the wire order.
        /// </summary>
        [XmlElement(Order=9)]
        public string maintenanceMode { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DistributedVirtualPortgroupInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public string switchName { get; set; }
        
        [XmlElement(Order=1)]
        public string switchUuid { get; set; }
        
        [XmlElement(Order=2)]
        public string portgroupName { get; set; }
        
        [XmlElement(Order=3)]
        public string portgroupKey { get; set; }
        
        [XmlElement(Order=4)]
        public string portgroupType { get; set; }
        
        /// <summary>
        /// uplinkPortgroup has no Specified flag, so an absent element reads as false.
        /// </summary>
        [XmlElement(Order=5)]
        public bool uplinkPortgroup { get; set; }
        
        [XmlElement(Order=6)]
        public ManagedObjectReference portgroup { get; set; }
        
        /// <summary>
        /// A false networkReservationSupportedSpecified means the element was not sent, not that
        /// reservation is unsupported.
        /// </summary>
        [XmlElement(Order=7)]
        public bool networkReservationSupported { get; set; }
        
        [XmlIgnore]
        public bool networkReservationSupportedSpecified { get; set; }
        
        [XmlElement(Order=8)]
        public string backingType { get; set; }
        
        [XmlElement(Order=9)]
        public string logicalSwitchUuid { get; set; }
        
        [XmlElement(Order=10)]
        public string segmentId { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class EventAlarmExpression : AlarmExpression {
        
        [XmlElement("comparisons", Order=0)]
        public EventAlarmExpressionComparison[] comparisons { get; set; }
        
        [XmlElement(Order=1)]
        public string eventType { get; set; }
        
        [XmlElement(Order=2)]
        public string eventTypeId { get; set; }
        
        [XmlElement(Order=3)]
        public string objectType { get; set; }
        
        /// <summary>
        /// While statusSpecified is false, status holds ManagedEntityStatus value 0, which is not a
        /// value the server sent.
        /// </summary>
        [XmlElement(Order=4)]
        public ManagedEntityStatus status { get; set; }
        
        [XmlIgnore]
        public bool statusSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class EventAlarmExpressionComparison : DynamicData {
        
        [XmlElement(Order=0)]
        public string attributeName { get; set; }
        
        /// <summary>
        /// The element names operator and value are given explicitly. The @ only escapes the C#
        /// identifier and is not part of the element name.
        /// </summary>
        [XmlElement("operator", Order=1)]
        public string @operator { get; set; }
        
        [XmlElement("value", Order=2)]
        public string @value { get; set; }
    }
    
    /// <summary>
    /// Enum member names are matched against the element text exactly, case included. Text that
    /// matches no member makes deserialization throw, so renaming or removing a member breaks
    /// reading any document that uses it. Declaration order only fixes the numeric values, which
    /// never appear on the wire.
    /// </summary>
    [XmlType(Namespace="urn:vim25")]
    public enum EventCategory {
        
        info,
        
        warning,
        
        error,
        
        user,
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class EventDescriptionEventDetail : DynamicData {
        
        [XmlElement(Order=0)]
        public string key { get; set; }
        
        [XmlElement(Order=1)]
        public string description { get; set; }
        
        /// <summary>
        /// category is read as a string, not as EventCategory, so category text outside that enum
        /// is kept rather than failing the read.
        /// </summary>
        [XmlElement(Order=2)]
        public string category { get; set; }
        
        [XmlElement(Order=3)]
        public string formatOnDatacenter { get; set; }
        
        [XmlElement(Order=4)]
        public string formatOnComputeResource { get; set; }
        
        [XmlElement(Order=5)]
        public string formatOnHost { get; set; }
        
        [XmlElement(Order=6)]
        public string formatOnVm { get; set; }
        
        [XmlElement(Order=7)]
        public string fullFormat { get; set; }
        
        [XmlElement(Order=8)]
        public string longDescription { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class EventEx : Event {
        
        /// <summary>
        /// eventTypeId is Order 0 of this class but is read after all members of Event.
        /// </summary>
        [XmlElement(Order=0)]
        public string eventTypeId { get; set; }
        
        [XmlElement(Order=1)]
        public string severity { get; set; }
        
        [XmlElement(Order=2)]
        public string message { get; set; }
        
        [XmlElement("arguments", Order=3)]
        public KeyAnyValue[] arguments { get; set; }
        
        [XmlElement(Order=4)]
        public string objectId { get; set; }
        
        [XmlElement(Order=5)]
        public string objectType { get; set; }
        
        [XmlElement(Order=6)]
        public string objectName { get; set; }
        
        [XmlElement(Order=7)]
        public LocalizedMethodFault fault { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ExtendedEvent : GeneralEvent {
        
        /// <summary>
        /// ExtendedEvent derives from GeneralEvent, so Event's members and then GeneralEvent's
        /// message come before eventTypeId.
        /// </summary>
        [XmlElement(Order=0)]
        public string eventTypeId { get; set; }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference managedObject { get; set; }
        
        [XmlElement("data", Order=2)]
        public ExtendedEventPair[] data { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ExtendedEventPair : DynamicData {
        
        [XmlElement(Order=0)]
        public string key { get; set; }
        
        [XmlElement("value", Order=1)]
        public string @value { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class FaultToleranceConfigInfo : DynamicData {
        
        /// <summary>
        /// role is an int with no Specified flag, so an absent element reads as 0.
        /// </summary>
        [XmlElement(Order=0)]
        public int role { get; set; }
        
        [XmlElement("instanceUuids", Order=1)]
        public string[] instanceUuids { get; set; }
        
        [XmlElement("configPaths", Order=2)]
        public string[] configPaths { get; set; }
        
        [XmlElement(Order=3)]
        public bool orphaned { get; set; }
        
        [XmlIgnore]
        public bool orphanedSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class FaultTolerancePrimaryConfigInfo : FaultToleranceConfigInfo {
        
        /// <summary>
        /// secondaries comes after the base's role, instanceUuids, configPaths and orphaned.
        /// </summary>
        [XmlElement("secondaries", Order=0)]
        public ManagedObjectReference[] secondaries { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class FaultToleranceSecondaryConfigInfo : FaultToleranceConfigInfo {
        
        [XmlElement(Order=0)]
        public ManagedObjectReference primaryVM { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class FloppyImageFileInfo : FileInfo {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class GeneralEvent : Event {
        
        [XmlElement(Order=0)]
        public string message { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class GuestDiskInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public string diskPath { get; set; }
        
        /// <summary>
        /// Check capacitySpecified and freeSpaceSpecified before using these values, since 0 is
        /// also what an absent element leaves. With both absent, a ratio freeSpace / capacity is 0
        /// / 0.
        /// </summary>
        [XmlElement(Order=1)]
        public long capacity { get; set; }
        
        [XmlIgnore]
        public bool capacitySpecified { get; set; }
        
        [XmlElement(Order=2)]
        public long freeSpace { get; set; }
        
        [XmlIgnore]
        public bool freeSpaceSpecified { get; set; }
        
        [XmlElement(Order=3)]
        public string filesystemType { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class GuestInfo : DynamicData {
        
        /// <summary>
        /// toolsStatus is an enum, so unknown text in it fails the read. The other tools fields are
        /// strings and take any text. toolsStatusSpecified tells a sent value from the default.
        /// </summary>
        [XmlElement(Order=0)]
        public VirtualMachineToolsStatus toolsStatus { get; set; }
        
        [XmlIgnore]
        public bool toolsStatusSpecified { get; set; }
        
        [XmlElement(Order=1)]
        public string toolsVersionStatus { get; set; }
        
        [XmlElement(Order=2)]
        public string toolsVersionStatus2 { get; set; }
        
        [XmlElement(Order=3)]
        public string toolsRunningStatus { get; set; }
        
        [XmlElement(Order=4)]
        public string toolsVersion { get; set; }
        
        [XmlElement(Order=5)]
        public string toolsInstallType { get; set; }
        
        [XmlElement(Order=6)]
        public GuestInfoCustomizationInfo customizationInfo { get; set; }
        
        [XmlElement(Order=7)]
        public string guestId { get; set; }
        
        [XmlElement(Order=8)]
        public string guestFamily { get; set; }
        
        [XmlElement(Order=9)]
        public string guestFullName { get; set; }
        
        [XmlElement(Order=10)]
        public string guestDetailedData { get; set; }
        
        [XmlElement(Order=11)]
        public string hostName { get; set; }
        
        [XmlElement(Order=12)]
        public string ipAddress { get; set; }
        
        /// <summary>
        /// net, ipStack and disk are read flat from repeated elements. An element name cannot be
        /// omitted here without changing how the array is read.
        /// </summary>
        [XmlElement("net", Order=13)]
        public GuestNicInfo[] net { get; set; }
        
        [XmlElement("ipStack", Order=14)]
        public GuestStackInfo[] ipStack { get; set; }
        
        [XmlElement("disk", Order=15)]
        public GuestDiskInfo[] disk { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class GuestInfoCustomizationInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class GuestNicInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public string network { get; set; }
        
        /// <summary>
        /// Here each &lt;ipAddress&gt; child is a plain string. Under NetIpConfigInfo the same
        /// element name carries NetIpConfigInfoIpAddress objects; the declaring class decides
        /// which.
        /// </summary>
        [XmlElement("ipAddress", Order=1)]
        public string[] ipAddress { get; set; }
        
        [XmlElement(Order=2)]
        public string macAddress { get; set; }
        
        /// <summary>
        /// connected and deviceConfigId have no Specified flags, so absent elements read as false
        /// and 0.
        /// </summary>
        [XmlElement(Order=3)]
        public bool connected { get; set; }
        
        [XmlElement(Order=4)]
        public int deviceConfigId { get; set; }
        
        [XmlElement(Order=5)]
        public NetDnsConfigInfo dnsConfig { get; set; }
        
        [XmlElement(Order=6)]
        public NetIpConfigInfo ipConfig { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class GuestStackInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostFileSystemVolumeInfo : DynamicData {
        
        [XmlElement("volumeTypeList", Order=0)]
        public string[] volumeTypeList { get; set; }
        
        [XmlElement("mountInfo", Order=1)]
        public HostFileSystemMountInfo[] mountInfo { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostHostBusAdapter : DynamicData {
        
        [XmlElement(Order=0)]
        public string key { get; set; }
        
        [XmlElement(Order=1)]
        public string device { get; set; }
        
        [XmlElement(Order=2)]
        public int bus { get; set; }
        
        [XmlElement(Order=3)]
        public string status { get; set; }
        
        [XmlElement(Order=4)]
        public string model { get; set; }
        
        [XmlElement(Order=5)]
        public string driver { get; set; }
        
        [XmlElement(Order=6)]
        public string pci { get; set; }
        
        [XmlElement(Order=7)]
        public string storageProtocol { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostInternetScsiHba : HostHostBusAdapter {
        
        /// <summary>
        /// HostInternetScsiHba derives from HostHostBusAdapter. The eight adapter members, key
        /// through storageProtocol, are read first, and Order restarts at 0 here.
        /// </summary>
        [XmlElement(Order=0)]
        public bool isSoftwareBased { get; set; }
        
        [XmlElement(Order=1)]
        public bool canBeDisabled { get; set; }
        
        [XmlIgnore]
        public bool canBeDisabledSpecified { get; set; }
        
        [XmlElement(Order=2)]
        public string networkBindingSupport { get; set; }
        
        [XmlElement(Order=3)]
        public HostInternetScsiHbaDiscoveryCapabilities discoveryCapabilities { get; set; }
        
        [XmlElement(Order=4)]
        public HostInternetScsiHbaDiscoveryProperties discoveryProperties { get; set; }
        
        [XmlElement(Order=5)]
        public HostInternetScsiHbaAuthenticationCapabilities authenticationCapabilities { get; set; }
        
        [XmlElement(Order=6)]
        public HostInternetScsiHbaAuthenticationProperties authenticationProperties { get; set; }
        
        [XmlElement(Order=7)]
        public HostInternetScsiHbaDigestCapabilities digestCapabilities { get; set; }
        
        [XmlElement(Order=8)]
        public HostInternetScsiHbaDigestProperties digestProperties { get; set; }
        
        [XmlElement(Order=9)]
        public HostInternetScsiHbaIPCapabilities ipCapabilities { get; set; }
        
        [XmlElement(Order=10)]
        public HostInternetScsiHbaIPProperties ipProperties { get; set; }
        
        [XmlElement("supportedAdvancedOptions", Order=11)]
        public OptionDef[] supportedAdvancedOptions { get; set; }
        
        [XmlElement("advancedOptions", Order=12)]
        public HostInternetScsiHbaParamValue[] advancedOptions { get; set; }
        
        [XmlElement(Order=13)]
        public string iScsiName { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostInternetScsiHbaAuthenticationCapabilities : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostInternetScsiHbaDigestCapabilities : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostInternetScsiHbaDiscoveryCapabilities : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostInternetScsiHbaIPCapabilities : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostMultipathInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostNasVolume : HostFileSystemVolume {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostNvmeTopology : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostPlugStoreTopology : DynamicData {
        
        [XmlElement("adapter", Order=0)]
        public HostPlugStoreTopologyAdapter[] adapter { get; set; }
        
        [XmlElement("path", Order=1)]
        public HostPlugStoreTopologyPath[] path { get; set; }
        
        [XmlElement("target", Order=2)]
        public HostPlugStoreTopologyTarget[] target { get; set; }
        
        [XmlElement("device", Order=3)]
        public HostPlugStoreTopologyDevice[] device { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostPlugStoreTopologyAdapter : DynamicData {
        
        [XmlElement(Order=0)]
        public string key { get; set; }
        
        [XmlElement(Order=1)]
        public string adapter { get; set; }
        
        /// <summary>
        /// Here path holds strings. Under HostPlugStoreTopology the same element name holds
        /// HostPlugStoreTopologyPath objects.
        /// </summary>
        [XmlElement("path", Order=2)]
        public string[] path { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostPlugStoreTopologyDevice : DynamicData {
        
        [XmlElement(Order=0)]
        public string key { get; set; }
        
        [XmlElement(Order=1)]
        public string lun { get; set; }
        
        [XmlElement("path", Order=2)]
        public string[] path { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostPlugStoreTopologyPath : DynamicData {
        
        [XmlElement(Order=0)]
        public string key { get; set; }
        
        [XmlElement(Order=1)]
        public string name { get; set; }
        
        /// <summary>
        /// 0 is a number these elements can carry, so the Specified flags are the only way to tell
        /// a sent 0 from an absent element.
        /// </summary>
        [XmlElement(Order=2)]
        public int channelNumber { get; set; }
        
        [XmlIgnore]
        public bool channelNumberSpecified { get; set; }
        
        [XmlElement(Order=3)]
        public int targetNumber { get; set; }
        
        [XmlIgnore]
        public bool targetNumberSpecified { get; set; }
        
        [XmlElement(Order=4)]
        public int lunNumber { get; set; }
        
        [XmlIgnore]
        public bool lunNumberSpecified { get; set; }
        
        [XmlElement(Order=5)]
        public string adapter { get; set; }
        
        [XmlElement(Order=6)]
        public string target { get; set; }
        
        [XmlElement(Order=7)]
        public string device { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostPlugStoreTopologyTarget : DynamicData {
    }
    
    public partial class HostPortGroup {
        
        [XmlElement(Order=0)]
        public string key { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostScsiTopology : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostStorageDeviceInfo : DynamicData {
        
        /// <summary>
        /// Each &lt;hostBusAdapter&gt; element's xsi:type picks the subclass, for example
        /// HostInternetScsiHba.
        /// </summary>
        [XmlElement("hostBusAdapter", Order=0)]
        public HostHostBusAdapter[] hostBusAdapter { get; set; }
        
        [XmlElement("scsiLun", Order=1)]
        public ScsiLun[] scsiLun { get; set; }
        
        [XmlElement(Order=2)]
        public HostScsiTopology scsiTopology { get; set; }
        
        [XmlElement(Order=3)]
        public HostNvmeTopology nvmeTopology { get; set; }
        
        [XmlElement(Order=4)]
        public HostMultipathInfo multipathInfo { get; set; }
        
        [XmlElement(Order=5)]
        public HostPlugStoreTopology plugStoreTopology { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostVvolVolume : HostFileSystemVolume {
        
        [XmlElement(Order=0)]
        public string scId { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class IsoImageFileInfo : FileInfo {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class LicenseDiagnostics : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ManagedByInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public string extensionKey { get; set; }
        
        [XmlElement(Order=1)]
        public string type { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class NetDnsConfigInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class NetIpConfigInfo : DynamicData {
        
        [XmlElement("ipAddress", Order=0)]
        public NetIpConfigInfoIpAddress[] ipAddress { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class NetIpConfigInfoIpAddress : DynamicData {
        
        [XmlElement(Order=0)]
        public string ipAddress { get; set; }
        
        [XmlElement(Order=1)]
        public int prefixLength { get; set; }
        
        [XmlElement(Order=2)]
        public string origin { get; set; }
        
        [XmlElement(Order=3)]
        public string state { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class OptionDef : ElementDescription {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class OrAlarmExpression : AlarmExpression {
        
        [XmlElement("expression", Order=0)]
        public AlarmExpression[] expression { get; set; }
    }
    
    public partial class PhysicalNic {
        
        /// <summary>
        /// Order=2 puts pci after the PhysicalNic members numbered 0 and 1.
        /// </summary>
        [XmlElement(Order=2)]
        public string pci { get; set; }
        
        [XmlElement(Order=3)]
        public string driver { get; set; }
        
        [XmlElement(Order=4)]
        public string driverVersion { get; set; }
        
        [XmlElement(Order=5)]
        public string firmwareVersion { get; set; }
        
        [XmlElement(Order=6)]
        public PhysicalNicLinkInfo linkSpeed { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class SSPIChallenge : VimFault {
        
        /// <summary>
        /// base64Token is kept as sent, still base64-encoded; nothing in this type decodes it.
        /// </summary>
        [XmlElement(Order=0)]
        public string base64Token { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class StorageDrsIoLoadBalanceConfig : DynamicData {
        
        /// <summary>
        /// Each threshold is optional and meaningful only while its Specified flag is true.
        /// reservableThresholdMode is a plain string.
        /// </summary>
        [XmlElement(Order=0)]
        public int reservablePercentThreshold { get; set; }
        
        [XmlIgnore]
        public bool reservablePercentThresholdSpecified { get; set; }
        
        [XmlElement(Order=1)]
        public int reservableIopsThreshold { get; set; }
        
        [XmlIgnore]
        public bool reservableIopsThresholdSpecified { get; set; }
        
        [XmlElement(Order=2)]
        public string reservableThresholdMode { get; set; }
        
        [XmlElement(Order=3)]
        public int ioLatencyThreshold { get; set; }
        
        [XmlIgnore]
        public bool ioLatencyThresholdSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class StorageDrsPodConfigInfo : DynamicData {
        
        /// <summary>
        /// enabled and ioLoadBalanceEnabled have no Specified flags, so absent elements read as
        /// false.
        /// </summary>
        [XmlElement(Order=0)]
        public bool enabled { get; set; }
        
        [XmlElement(Order=1)]
        public bool ioLoadBalanceEnabled { get; set; }
        
        [XmlElement(Order=2)]
        public string defaultVmBehavior { get; set; }
        
        [XmlElement(Order=3)]
        public int loadBalanceInterval { get; set; }
        
        [XmlIgnore]
        public bool loadBalanceIntervalSpecified { get; set; }
        
        [XmlElement(Order=4)]
        public bool defaultIntraVmAffinity { get; set; }
        
        [XmlIgnore]
        public bool defaultIntraVmAffinitySpecified { get; set; }
        
        [XmlElement(Order=5)]
        public StorageDrsSpaceLoadBalanceConfig spaceLoadBalanceConfig { get; set; }
        
        [XmlElement(Order=6)]
        public StorageDrsIoLoadBalanceConfig ioLoadBalanceConfig { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class StorageDrsSpaceLoadBalanceConfig : DynamicData {
        
        [XmlElement(Order=0)]
        public string spaceThresholdMode { get; set; }
        
        [XmlElement(Order=1)]
        public int spaceUtilizationThreshold { get; set; }
        
        [XmlIgnore]
        public bool spaceUtilizationThresholdSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class StoragePodSummary : DynamicData {
        
        [XmlElement(Order=0)]
        public string name { get; set; }
        
        /// <summary>
        /// Unlike GuestDiskInfo, capacity and freeSpace here have no Specified flags, so absent
        /// elements read as 0.
        /// </summary>
        [XmlElement(Order=1)]
        public long capacity { get; set; }
        
        [XmlElement(Order=2)]
        public long freeSpace { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class TaskEvent : Event {
        
        [XmlElement(Order=0)]
        public TaskInfo info { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualDeviceConfigSpec : DynamicData {
        
        /// <summary>
        /// The serializer writes operation only while operationSpecified is true. Setting operation
        /// to remove without also setting the flag sends no operation element at all. On read, a
        /// false flag leaves operation at add, member 0, which the server did not send.
        /// </summary>
        [XmlElement(Order=0)]
        public VirtualDeviceConfigSpecOperation operation { get; set; }
        
        [XmlIgnore]
        public bool operationSpecified { get; set; }
        
        /// <summary>
        /// The same rule holds for fileOperation. Its default is create, member 0, so
        /// fileOperationSpecified is the only sign that a file action was actually sent.
        /// </summary>
        [XmlElement(Order=1)]
        public VirtualDeviceConfigSpecFileOperation fileOperation { get; set; }
        
        [XmlIgnore]
        public bool fileOperationSpecified { get; set; }
        
        [XmlElement(Order=2)]
        public VirtualDevice device { get; set; }
    }
    
    /// <summary>
    /// create is declared first, so it is value 0 and the default while fileOperationSpecified is
    /// false.
    /// </summary>
    [XmlType(Namespace="urn:vim25")]
    public enum VirtualDeviceConfigSpecFileOperation {
        
        create,
        
        destroy,
        
        replace,
    }
    
    [XmlType(Namespace="urn:vim25")]
    public enum VirtualDeviceConfigSpecOperation {
        
        add,
        
        remove,
        
        edit,
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualDeviceDeviceBackingInfo : VirtualDeviceBackingInfo {
        
        [XmlElement(Order=0)]
        public string deviceName { get; set; }
        
        [XmlElement(Order=1)]
        public bool useAutoDetect { get; set; }
        
        [XmlIgnore]
        public bool useAutoDetectSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualEthernetCard : VirtualDevice {
        
        [XmlElement(Order=0)]
        public string addressType { get; set; }
        
        [XmlElement(Order=1)]
        public string macAddress { get; set; }
        
        [XmlElement(Order=2)]
        public bool wakeOnLanEnabled { get; set; }
        
        [XmlIgnore]
        public bool wakeOnLanEnabledSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualEthernetCardNetworkBackingInfo : VirtualDeviceDeviceBackingInfo {
        
        /// <summary>
        /// network follows deviceName and useAutoDetect from VirtualDeviceDeviceBackingInfo.
        /// </summary>
        [XmlElement(Order=0)]
        public ManagedObjectReference network { get; set; }
        
        [XmlElement(Order=1)]
        public bool inPassthroughMode { get; set; }
        
        [XmlIgnore]
        public bool inPassthroughModeSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualHardware : DynamicData {
        
        /// <summary>
        /// numCPU and memoryMB have no Specified flags, while numCoresPerSocket does. numCPU 8 with
        /// numCoresPerSocket 4 gives 2 sockets. When numCoresPerSocketSpecified is false, no
        /// per-socket count was sent.
        /// </summary>
        [XmlElement(Order=0)]
        public int numCPU { get; set; }
        
        [XmlElement(Order=1)]
        public int numCoresPerSocket { get; set; }
        
        [XmlIgnore]
        public bool numCoresPerSocketSpecified { get; set; }
        
        [XmlElement(Order=2)]
        public bool autoCoresPerSocket { get; set; }
        
        [XmlIgnore]
        public bool autoCoresPerSocketSpecified { get; set; }
        
        [XmlElement(Order=3)]
        public int memoryMB { get; set; }
        
        [XmlElement(Order=4)]
        public bool virtualICH7MPresent { get; set; }
        
        [XmlIgnore]
        public bool virtualICH7MPresentSpecified { get; set; }
        
        [XmlElement(Order=5)]
        public bool virtualSMCPresent { get; set; }
        
        [XmlIgnore]
        public bool virtualSMCPresentSpecified { get; set; }
        
        /// <summary>
        /// Each &lt;device&gt; element's xsi:type picks the VirtualDevice subclass, for example
        /// VirtualEthernetCard.
        /// </summary>
        [XmlElement("device", Order=6)]
        public VirtualDevice[] device { get; set; }
    }
    
    public partial class VirtualMachineConfigSpec {
        
        /// <summary>
        /// Each VirtualDeviceConfigSpec is written as one &lt;deviceChange&gt; element, in array
        /// order.
        /// </summary>
        [XmlElement("deviceChange", Order=0)]
        public VirtualDeviceConfigSpec[] deviceChange { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineFileInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public string vmPathName { get; set; }
        
        [XmlElement(Order=1)]
        public string snapshotDirectory { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineFileLayoutEx : DynamicData {
        
        [XmlElement("file", Order=0)]
        public VirtualMachineFileLayoutExFileInfo[] file { get; set; }
        
        [XmlElement("disk", Order=1)]
        public VirtualMachineFileLayoutExDiskLayout[] disk { get; set; }
        
        [XmlElement("snapshot", Order=2)]
        public VirtualMachineFileLayoutExSnapshotLayout[] snapshot { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineFileLayoutExDiskLayout : DynamicData {
        
        [XmlElement(Order=0)]
        public int key { get; set; }
        
        [XmlElement("chain", Order=1)]
        public VirtualMachineFileLayoutExDiskUnit[] chain { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineFileLayoutExDiskUnit : DynamicData {
        
        /// <summary>
        /// fileKey is read flat: each &lt;fileKey&gt; child is one int.
        /// </summary>
        [XmlElement("fileKey", Order=0)]
        public int[] fileKey { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineFileLayoutExFileInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public int key { get; set; }
        
        [XmlElement(Order=1)]
        public string name { get; set; }
        
        [XmlElement(Order=2)]
        public string type { get; set; }
        
        [XmlElement(Order=3)]
        public long size { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineFileLayoutExSnapshotLayout : DynamicData {
        
        [XmlElement(Order=0)]
        public ManagedObjectReference key { get; set; }
        
        [XmlElement(Order=1)]
        public int dataKey { get; set; }
        
        /// <summary>
        /// memoryKey is optional while dataKey is not. Read memoryKey only while memoryKeySpecified
        /// is true.
        /// </summary>
        [XmlElement(Order=2)]
        public int memoryKey { get; set; }
        
        [XmlIgnore]
        public bool memoryKeySpecified { get; set; }
        
        [XmlElement("disk", Order=3)]
        public VirtualMachineFileLayoutExDiskLayout[] disk { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineSnapshotInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public ManagedObjectReference currentSnapshot { get; set; }
        
        /// <summary>
        /// rootSnapshotList and childSnapshotList make the snapshot tree recursive. Its depth is
        /// whatever the document holds, so a recursive walk goes that deep.
        /// </summary>
        [XmlElement("rootSnapshotList", Order=1)]
        public VirtualMachineSnapshotTree[] rootSnapshotList { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineSnapshotTree : DynamicData {
        
        [XmlElement(Order=0)]
        public ManagedObjectReference snapshot { get; set; }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference vm { get; set; }
        
        [XmlElement(Order=2)]
        public string name { get; set; }
        
        [XmlElement(Order=3)]
        public string description { get; set; }
        
        /// <summary>
        /// id is optional and meaningful only while idSpecified is true. createTime, state and
        /// quiesced have no flags and take defaults when absent.
        /// </summary>
        [XmlElement(Order=4)]
        public int id { get; set; }
        
        [XmlIgnore]
        public bool idSpecified { get; set; }
        
        [XmlElement(Order=5)]
        public System.DateTime createTime { get; set; }
        
        /// <summary>
        /// state is an enum with no Specified flag. Unknown text throws, and an absent element
        /// leaves member 0 in place.
        /// </summary>
        [XmlElement(Order=6)]
        public VirtualMachinePowerState state { get; set; }
        
        [XmlElement(Order=7)]
        public bool quiesced { get; set; }
        
        [XmlElement(Order=8)]
        public string backupManifest { get; set; }
        
        [XmlElement("childSnapshotList", Order=9)]
        public VirtualMachineSnapshotTree[] childSnapshotList { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineUsageOnDatastore : DynamicData {
        
        [XmlElement(Order=0)]
        public ManagedObjectReference datastore { get; set; }
        
        /// <summary>
        /// committed, uncommitted and unshared have no Specified flags, so an absent element reads
        /// as 0.
        /// </summary>
        [XmlElement(Order=1)]
        public long committed { get; set; }
        
        [XmlElement(Order=2)]
        public long uncommitted { get; set; }
        
        [XmlElement(Order=3)]
        public long unshared { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VmConfigFileInfo : FileInfo {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VmLogFileInfo : FileInfo {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VmNvramFileInfo : FileInfo {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VmSnapshotFileInfo : FileInfo {
    }
}
