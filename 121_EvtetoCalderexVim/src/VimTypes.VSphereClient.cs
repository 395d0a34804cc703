namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// vim25 data objects and members that the vSphere client library (119) reads, in the form of
    /// VimTypes.cs beside this file: members in WSDL order up to the last one used (the ordered
    /// reader stops at the first element it does not know).
    [XmlType(Namespace="urn:vim25")]
    public partial class DatastoreSummary : DynamicData {
        
        /// <summary>
        /// DynamicData's dynamicType and dynamicProperty are read and written before these members.
        /// Order starts again at 0 in every class and only ranks members within that class, so
        /// datastore is the third element of a DatastoreSummary.
        /// </summary>
        [XmlElement(Order=0)]
        public ManagedObjectReference datastore { get; set; }
        
        [XmlElement(Order=1)]
        public string name { get; set; }
        
        [XmlElement(Order=2)]
        public string url { get; set; }
        
        [XmlElement(Order=3)]
        public long capacity { get; set; }
        
        [XmlElement(Order=4)]
        public long freeSpace { get; set; }
        
        /// <summary>
        /// If the server leaves this element out, uncommitted stays 0 and uncommittedSpecified
        /// stays false, so test the flag before reading 0 as a real amount. When sending, the
        /// element is written only if the flag is set true.
        /// </summary>
        [XmlElement(Order=5)]
        public long uncommitted { get; set; }
        
        [XmlIgnore]
        public bool uncommittedSpecified { get; set; }
        
        /// <summary>
        /// There is no Specified companion, so the element is always written. A missing element
        /// reads as false, the same as a datastore reported as not accessible.
        /// </summary>
        [XmlElement(Order=6)]
        public bool accessible { get; set; }
        
        /// <summary>
        /// multipleHostAccess is false both when sent as false and when not sent at all. Only
        /// multipleHostAccessSpecified tells the two apart.
        /// </summary>
        [XmlElement(Order=7)]
        public bool multipleHostAccess { get; set; }
        
        [XmlIgnore]
        public bool multipleHostAccessSpecified { get; set; }
        
        [XmlElement(Order=8)]
        public string type { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DatastoreInfo : DynamicData {
        
        /// <summary>
        /// Every subclass element carries these four members first, right after the DynamicData
        /// pair.
        /// </summary>
        [XmlElement(Order=0)]
        public string name { get; set; }
        
        [XmlElement(Order=1)]
        public string url { get; set; }
        
        [XmlElement(Order=2)]
        public long freeSpace { get; set; }
        
        [XmlElement(Order=3)]
        public long maxFileSize { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VmfsDatastoreInfo : DatastoreInfo {
        
        /// <summary>
        /// These follow maxFileSize from DatastoreInfo. The full VMFS order is dynamicType,
        /// dynamicProperty, name, url, freeSpace, maxFileSize, then the two RDM limits, then vmfs.
        /// </summary>
        [XmlElement(Order=0)]
        public long maxPhysicalRDMFileSize { get; set; }
        
        [XmlIgnore]
        public bool maxPhysicalRDMFileSizeSpecified { get; set; }
        
        [XmlElement(Order=1)]
        public long maxVirtualRDMFileSize { get; set; }
        
        [XmlIgnore]
        public bool maxVirtualRDMFileSizeSpecified { get; set; }
        
        /// <summary>
        /// This is null when absent. HostVmfsVolume writes the HostFileSystemVolume members type,
        /// name and capacity ahead of its own.
        /// </summary>
        [XmlElement(Order=2)]
        public HostVmfsVolume vmfs { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DatastoreHostMount : DynamicData {
        
        /// <summary>
        /// key is a ManagedObjectReference, not a string. Its type travels as an XML attribute and
        /// its identifier as the element text.
        /// </summary>
        [XmlElement(Order=0)]
        public ManagedObjectReference key { get; set; }
        
        [XmlElement(Order=1)]
        public HostMountInfo mountInfo { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class NasDatastoreInfo : DatastoreInfo {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostNumericSensorInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public string name { get; set; }
        
        /// <summary>
        /// The wire order of healthState is label, summary, then key, all after the DynamicData
        /// pair.
        /// </summary>
        [XmlElement(Order=1)]
        public ElementDescription healthState { get; set; }
        
        /// <summary>
        /// currentReading and unitModifier have no Specified flags. A missing element reads as 0
        /// and cannot be told apart from a reading of 0.
        /// </summary>
        [XmlElement(Order=2)]
        public long currentReading { get; set; }
        
        [XmlElement(Order=3)]
        public int unitModifier { get; set; }
        
        [XmlElement(Order=4)]
        public string baseUnits { get; set; }
        
        [XmlElement(Order=5)]
        public string rateUnits { get; set; }
        
        [XmlElement(Order=6)]
        public string sensorType { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostSystemHealthInfo : DynamicData {
        
        /// <summary>
        /// These are repeated numericSensorInfo elements with no wrapper element. When none are
        /// sent the array is null, not empty, so check for null before iterating.
        /// </summary>
        [XmlElement("numericSensorInfo", Order=0)]
        public HostNumericSensorInfo[] numericSensorInfo { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostHardwareElementInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public string name { get; set; }
        
        [XmlElement(Order=1)]
        public ElementDescription status { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostStorageElementInfo : HostHardwareElementInfo {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostHardwareStatusInfo : DynamicData {
        
        /// <summary>
        /// Each of the three status lists is null when its elements are absent. An empty array
        /// writes nothing.
        /// </summary>
        [XmlElement("memoryStatusInfo", Order=0)]
        public HostHardwareElementInfo[] memoryStatusInfo { get; set; }
        
        [XmlElement("cpuStatusInfo", Order=1)]
        public HostHardwareElementInfo[] cpuStatusInfo { get; set; }
        
        /// <summary>
        /// Entries are typed HostStorageElementInfo, which adds no members, so each holds only name
        /// and status like the memory and CPU entries.
        /// </summary>
        [XmlElement("storageStatusInfo", Order=2)]
        public HostStorageElementInfo[] storageStatusInfo { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HealthSystemRuntime : DynamicData {
        
        /// <summary>
        /// Either part is null when its element is absent.
        /// </summary>
        [XmlElement(Order=0)]
        public HostSystemHealthInfo systemHealthInfo { get; set; }
        
        [XmlElement(Order=1)]
        public HostHardwareStatusInfo hardwareStatusInfo { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostConfigManager : DynamicData {
        
        /// <summary>
        /// Every member here is a managed object reference. A null member is not written, and an
        /// absent one reads as null.
        /// </summary>
        [XmlElement(Order=0)]
        public ManagedObjectReference cpuScheduler { get; set; }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference datastoreSystem { get; set; }
        
        [XmlElement(Order=2)]
        public ManagedObjectReference memoryManager { get; set; }
        
        [XmlElement(Order=3)]
        public ManagedObjectReference storageSystem { get; set; }
        
        [XmlElement(Order=4)]
        public ManagedObjectReference networkSystem { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostVirtualSwitch : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostProxySwitch : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostPortGroup : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class PhysicalNic : DynamicData {
        
        [XmlElement(Order=0)]
        public string key { get; set; }
        
        [XmlElement(Order=1)]
        public string device { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostNetworkInfo : DynamicData {
        
        /// <summary>
        /// The vswitch, proxySwitch and portgroup types declare no members of their own, so their
        /// entries hold only the DynamicData pair. They stay declared so the ordered reader can
        /// pass them and reach pnic.
        /// </summary>
        [XmlElement("vswitch", Order=0)]
        public HostVirtualSwitch[] vswitch { get; set; }
        
        [XmlElement("proxySwitch", Order=1)]
        public HostProxySwitch[] proxySwitch { get; set; }
        
        [XmlElement("portgroup", Order=2)]
        public HostPortGroup[] portgroup { get; set; }
        
        [XmlElement("pnic", Order=3)]
        public PhysicalNic[] pnic { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostFileSystemMountInfo : DynamicData {
        
        /// <summary>
        /// volume is typed as HostFileSystemVolume, the base of HostVmfsVolume and HostVffsVolume.
        /// A subtype is named by the xsi:type on the element.
        /// </summary>
        [XmlElement(Order=0)]
        public HostMountInfo mountInfo { get; set; }
        
        [XmlElement(Order=1)]
        public HostFileSystemVolume volume { get; set; }
    }
    
    public partial class PerfEntityMetricBase {
        
        /// <summary>
        /// This part of PerfEntityMetricBase has no attributes of its own. The urn:vim25 XmlType
        /// and the DynamicData base come from its declaration in VimTypes.cs, so entity follows
        /// dynamicType and dynamicProperty.
        /// </summary>
        [XmlElement(Order=0)]
        public ManagedObjectReference entity { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class PerfSampleInfo : DynamicData {
        
        /// <summary>
        /// timestamp has no Specified flag. It is always written and reads as DateTime.MinValue
        /// when absent.
        /// </summary>
        [XmlElement(Order=0)]
        public System.DateTime timestamp { get; set; }
        
        [XmlElement(Order=1)]
        public int interval { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class PerfEntityMetric : PerfEntityMetricBase {
        
        /// <summary>
        /// sampleInfo and value are separate repeated lists, and each is null when it has no
        /// elements. Integer series are the PerfMetricIntSeries subclass of the declared
        /// PerfMetricSeries.
        /// </summary>
        [XmlElement("sampleInfo", Order=0)]
        public PerfSampleInfo[] sampleInfo { get; set; }
        
        [XmlElement("value", Order=1)]
        public PerfMetricSeries[] value { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class PerfEntityMetricCSV : PerfEntityMetricBase {
        
        /// <summary>
        /// sampleInfoCSV is kept as one string, and nothing in these types splits it.
        /// </summary>
        [XmlElement(Order=0)]
        public string sampleInfoCSV { get; set; }
        
        /// <summary>
        /// These entries are PerfMetricSeriesCSV, which carry a single string value instead of a
        /// numeric array.
        /// </summary>
        [XmlElement("value", Order=1)]
        public PerfMetricSeriesCSV[] value { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class PerfMetricSeries : DynamicData {
        
        [XmlElement(Order=0)]
        public PerfMetricId id { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class PerfMetricIntSeries : PerfMetricSeries {
        
        /// <summary>
        /// There is one value element per sample. The name matches PerfEntityMetric.value, but the
        /// two sit under different parent elements and do not clash.
        /// </summary>
        [XmlElement("value", Order=0)]
        public long[] value { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class PerfMetricSeriesCSV : PerfMetricSeries {
        
        [XmlElement(Order=0)]
        public string value { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ResourcePoolResourceUsage : DynamicData {
        
        /// <summary>
        /// All five are longs with no Specified flag. They are always written, and each reads as 0
        /// when absent.
        /// </summary>
        [XmlElement(Order=0)]
        public long reservationUsed { get; set; }
        
        [XmlElement(Order=1)]
        public long reservationUsedForVm { get; set; }
        
        [XmlElement(Order=2)]
        public long unreservedForPool { get; set; }
        
        [XmlElement(Order=3)]
        public long unreservedForVm { get; set; }
        
        [XmlElement(Order=4)]
        public long overallUsage { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class FileInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public string path { get; set; }
        
        [XmlElement(Order=1)]
        public string friendlyName { get; set; }
        
        /// <summary>
        /// fileSize is optional. A missing element reads as 0 with fileSizeSpecified false, so a
        /// size of 0 is real only when the flag is set.
        /// </summary>
        [XmlElement(Order=2)]
        public long fileSize { get; set; }
        
        [XmlIgnore]
        public bool fileSizeSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class FolderFileInfo : FileInfo {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VmDiskFileInfo : FileInfo {
        
        /// <summary>
        /// These follow path, friendlyName and fileSize from FileInfo. FolderFileInfo adds nothing
        /// and ends after fileSize.
        /// </summary>
        [XmlElement(Order=0)]
        public string diskType { get; set; }
        
        [XmlElement(Order=1)]
        public long capacityKb { get; set; }
        
        [XmlIgnore]
        public bool capacityKbSpecified { get; set; }
        
        [XmlElement(Order=2)]
        public int hardwareVersion { get; set; }
        
        [XmlIgnore]
        public bool hardwareVersionSpecified { get; set; }
        
        [XmlElement(Order=3)]
        public string controllerType { get; set; }
        
        /// <summary>
        /// There is one diskExtents element per extent, with no wrapper. The array is null when
        /// none are listed.
        /// </summary>
        [XmlElement("diskExtents", Order=4)]
        public string[] diskExtents { get; set; }
        
        [XmlElement(Order=5)]
        public bool thin { get; set; }
        
        [XmlIgnore]
        public bool thinSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class FolderFileQuery : FileQuery {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VmSnapshotFileQuery : FileQuery {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VmDiskFileQuery : FileQuery {
        
        /// <summary>
        /// Both members are omitted when null. VmDiskFileQueryFilter declares no members, so a
        /// filter object can carry only the DynamicData pair.
        /// </summary>
        [XmlElement(Order=0)]
        public VmDiskFileQueryFilter filter { get; set; }
        
        [XmlElement(Order=1)]
        public VmDiskFileQueryFlags details { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VmDiskFileQueryFilter : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VmDiskFileQueryFlags : DynamicData {
        
        /// <summary>
        /// diskType, capacityKb and hardwareVersion have no Specified flags, so they are always
        /// sent, as false unless set. controllerType, diskExtents and thin are sent only when their
        /// Specified flag is true.
        /// </summary>
        [XmlElement(Order=0)]
        public bool diskType { get; set; }
        
        [XmlElement(Order=1)]
        public bool capacityKb { get; set; }
        
        [XmlElement(Order=2)]
        public bool hardwareVersion { get; set; }
        
        [XmlElement(Order=3)]
        public bool controllerType { get; set; }
        
        [XmlIgnore]
        public bool controllerTypeSpecified { get; set; }
        
        [XmlElement(Order=4)]
        public bool diskExtents { get; set; }
        
        [XmlIgnore]
        public bool diskExtentsSpecified { get; set; }
        
        [XmlElement(Order=5)]
        public bool thin { get; set; }
        
        [XmlIgnore]
        public bool thinSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostDatastoreBrowserSearchResults : DynamicData {
        
        [XmlElement(Order=0)]
        public ManagedObjectReference datastore { get; set; }
        
        [XmlElement(Order=1)]
        public string folderPath { get; set; }
        
        /// <summary>
        /// Entries are declared as FileInfo. Folder and disk results are the FolderFileInfo and
        /// VmDiskFileInfo subclasses, named by xsi:type. The array is null when no file elements
        /// arrive.
        /// </summary>
        [XmlElement("file", Order=2)]
        public FileInfo[] file { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class AuthorizationRole : DynamicData {
        
        /// <summary>
        /// roleId and system have no Specified flags. They are always written and read as 0 and
        /// false when absent.
        /// </summary>
        [XmlElement(Order=0)]
        public int roleId { get; set; }
        
        [XmlElement(Order=1)]
        public bool system { get; set; }
        
        [XmlElement(Order=2)]
        public string name { get; set; }
        
        [XmlElement(Order=3)]
        public Description info { get; set; }
        
        /// <summary>
        /// There is one privilege element per identifier string. The array is null when the role
        /// lists none.
        /// </summary>
        [XmlElement("privilege", Order=4)]
        public string[] privilege { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class AuthorizationPrivilege : DynamicData {
        
        [XmlElement(Order=0)]
        public string privId { get; set; }
        
        [XmlElement(Order=1)]
        public bool onParent { get; set; }
        
        [XmlElement(Order=2)]
        public string name { get; set; }
        
        [XmlElement(Order=3)]
        public string privGroupName { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineConfigInfoDatastoreUrlPair : DynamicData {
        
        [XmlElement(Order=0)]
        public string name { get; set; }
        
        [XmlElement(Order=1)]
        public string url { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ResourcePoolRuntimeInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ResourcePoolQuickStats : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ResourcePoolSummary : DynamicData {
        
        [XmlElement(Order=0)]
        public string name { get; set; }
        
        [XmlElement(Order=1)]
        public ResourceConfigSpec config { get; set; }
        
        [XmlElement(Order=2)]
        public ResourcePoolRuntimeInfo runtime { get; set; }
        
        [XmlElement(Order=3)]
        public ResourcePoolQuickStats quickStats { get; set; }
        
        /// <summary>
        /// configuredMemoryMB is optional. It reads as 0 with its flag false when absent.
        /// </summary>
        [XmlElement(Order=4)]
        public int configuredMemoryMB { get; set; }
        
        [XmlIgnore]
        public bool configuredMemoryMBSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualAppSummary : ResourcePoolSummary {
        
        /// <summary>
        /// These follow all five ResourcePoolSummary members, ending with configuredMemoryMB,
        /// because base members always come first.
        /// </summary>
        [XmlElement(Order=0)]
        public VAppProductInfo product { get; set; }
        
        /// <summary>
        /// A missing vAppState reads as started, the first member of VirtualAppVAppState, with
        /// vAppStateSpecified false. Check the flag before trusting the state.
        /// </summary>
        [XmlElement(Order=1)]
        public VirtualAppVAppState vAppState { get; set; }
        
        [XmlIgnore]
        public bool vAppStateSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VAppProductInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public int key { get; set; }
        
        [XmlElement(Order=1)]
        public string classId { get; set; }
        
        [XmlElement(Order=2)]
        public string instanceId { get; set; }
        
        [XmlElement(Order=3)]
        public string name { get; set; }
        
        [XmlElement(Order=4)]
        public string vendor { get; set; }
        
        [XmlElement(Order=5)]
        public string version { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class CustomFieldValue : DynamicData {
        
        [XmlElement(Order=0)]
        public int key { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class CustomFieldStringValue : CustomFieldValue {
        
        /// <summary>
        /// value follows key from CustomFieldValue. A plain CustomFieldValue carries only key.
        /// </summary>
        [XmlElement(Order=0)]
        public string value { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ProfileConfigInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostProfileConfigInfo : ProfileConfigInfo {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class InvalidRequest : RuntimeFault {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class MethodNotFound : InvalidRequest {
        
        /// <summary>
        /// MethodFault does not derive from DynamicData, and InvalidRequest and RuntimeFault add no
        /// members. So receiver follows faultCause and faultMessage as the third element.
        /// </summary>
        [XmlElement(Order=0)]
        public ManagedObjectReference receiver { get; set; }
        
        [XmlElement(Order=1)]
        public string method { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class InvalidCollectorVersion : MethodFault {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class InvalidDatastore : VimFault {
        
        [XmlElement(Order=0)]
        public ManagedObjectReference datastore { get; set; }
        
        [XmlElement(Order=1)]
        public string name { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class InvalidDatastorePath : InvalidDatastore {
        
        /// <summary>
        /// The wire order is faultCause, faultMessage, datastore, name, then datastorePath.
        /// VimFault adds no members.
        /// </summary>
        [XmlElement(Order=0)]
        public string datastorePath { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class InaccessibleDatastore : InvalidDatastore {
        
        /// <summary>
        /// detail follows the same inherited members as datastorePath in the sibling fault.
        /// </summary>
        [XmlElement(Order=0)]
        public string detail { get; set; }
    }
    
    /// <summary>
    /// Member names are the wire strings and must match them exactly, case included. XmlSerializer
    /// throws on a string not listed here instead of falling back, which fails the whole
    /// deserialization.
    /// </summary>
    [XmlType(Namespace="urn:vim25")]
    public enum HostSystemConnectionState {
        
        /// <summary>
        /// Declaration order sets the numeric values. connected is 0, so a
        /// HostSystemConnectionState that is never assigned holds connected.
        /// </summary>
        connected,
        
        notResponding,
        
        disconnected,
    }
    
    /// <summary>
    /// The same exact-match rule applies. Reordering members changes their numeric values but not
    /// the strings written.
    /// </summary>
    [XmlType(Namespace="urn:vim25")]
    public enum HostSystemPowerState {
        
        poweredOn,
        
        poweredOff,
        
        standBy,
        
        /// <summary>
        /// unknown is a wire value of its own, not a fallback. Strings not listed here still throw.
        /// </summary>
        unknown,
    }
    
    /// <summary>
    /// The same exact-match rule applies: the five names are the only strings this type accepts.
    /// </summary>
    [XmlType(Namespace="urn:vim25")]
    public enum VirtualMachineConnectionState {
        
        connected,
        
        disconnected,
        
        orphaned,
        
        inaccessible,
        
        invalid,
    }
    
    /// <summary>
    /// The same exact-match rule applies. toolsNotInstalled is 0 and is the value of an unassigned
    /// member.
    /// </summary>
    [XmlType(Namespace="urn:vim25")]
    public enum VirtualMachineToolsStatus {
        
        toolsNotInstalled,
        
        toolsNotRunning,
        
        toolsOld,
        
        toolsOk,
    }
    
    /// <summary>
    /// The same exact-match rule applies to the vApp states.
    /// </summary>
    [XmlType(Namespace="urn:vim25")]
    public enum VirtualAppVAppState {
        
        /// <summary>
        /// started is 0, so an unset VirtualAppVAppState holds it. That is why VirtualAppSummary
        /// pairs vAppState with a Specified flag.
        /// </summary>
        started,
        
        stopped,
        
        starting,
        
        stopping,
    }
}
