namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// vim25 data objects that the bindings name and that the generated files lack, in the svcutil
    /// XmlSerializer form of the files beside them, with the members the suite uses. Members keep the
    /// WSDL order up to the last one used: the ordered reader stops at the first element it does not know.
    [XmlType(Namespace="urn:vim25")]
    public partial class AboutInfo : DynamicData {
        
        /// <summary>
        /// All fifteen are strings: a missing element reads as null, and a null member is not
        /// written. Once a class gives Order to one element member, XmlSerializer requires it on
        /// all of them, so a new member needs an Order too.
        /// </summary>
        [XmlElement(Order=0)]
        public string name { get; set; }
        
        [XmlElement(Order=1)]
        public string fullName { get; set; }
        
        [XmlElement(Order=2)]
        public string vendor { get; set; }
        
        [XmlElement(Order=3)]
        public string version { get; set; }
        
        [XmlElement(Order=4)]
        public string patchLevel { get; set; }
        
        [XmlElement(Order=5)]
        public string build { get; set; }
        
        [XmlElement(Order=6)]
        public string localeVersion { get; set; }
        
        [XmlElement(Order=7)]
        public string localeBuild { get; set; }
        
        [XmlElement(Order=8)]
        public string osType { get; set; }
        
        [XmlElement(Order=9)]
        public string productLineId { get; set; }
        
        [XmlElement(Order=10)]
        public string apiType { get; set; }
        
        [XmlElement(Order=11)]
        public string apiVersion { get; set; }
        
        [XmlElement(Order=12)]
        public string instanceUuid { get; set; }
        
        [XmlElement(Order=13)]
        public string licenseProductName { get; set; }
        
        [XmlElement(Order=14)]
        public string licenseProductVersion { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class AlarmFilterSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class AlarmSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class AnswerFile : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class AnswerFileCreateSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class AnswerFileStatusResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ApplyHostProfileConfigurationSpec : ProfileExecuteResult {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ApplyProfile : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ClusterComputeResourceCryptoModePolicy : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ClusterComputeResourceValidationResultBase : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ClusterConfigSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ClusterConfigSpecEx : ComputeResourceConfigSpec {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ClusterDasAdvancedRuntimeInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ClusterDrsMigration : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ClusterEnterMaintenanceResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ClusterHostRecommendation : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ClusterIoFilterInfo : IoFilterInfo {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ClusterProfileConfigSpec : ProfileCreateSpec {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ClusterResourceUsageSummary : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ClusterRuleInfo : DynamicData {
        
        /// <summary>
        /// key, status, enabled, mandatory, userCreated and inCompliance each have a Specified
        /// flag. They are written only when that flag is true. When the server omits them, they
        /// read back with the flag false and a default value.
        /// </summary>
        [XmlElement(Order=0)]
        public int key { get; set; }
        
        [XmlIgnore]
        public bool keySpecified { get; set; }
        
        /// <summary>
        /// With statusSpecified false, status holds the first declared member of
        /// ManagedEntityStatus, not a reported status.
        /// </summary>
        [XmlElement(Order=1)]
        public ManagedEntityStatus status { get; set; }
        
        [XmlIgnore]
        public bool statusSpecified { get; set; }
        
        [XmlElement(Order=2)]
        public bool enabled { get; set; }
        
        [XmlIgnore]
        public bool enabledSpecified { get; set; }
        
        [XmlElement(Order=3)]
        public string name { get; set; }
        
        [XmlElement(Order=4)]
        public bool mandatory { get; set; }
        
        [XmlIgnore]
        public bool mandatorySpecified { get; set; }
        
        [XmlElement(Order=5)]
        public bool userCreated { get; set; }
        
        [XmlIgnore]
        public bool userCreatedSpecified { get; set; }
        
        [XmlElement(Order=6)]
        public bool inCompliance { get; set; }
        
        [XmlIgnore]
        public bool inComplianceSpecified { get; set; }
        
        /// <summary>
        /// ruleUuid is a string and is null when absent.
        /// </summary>
        [XmlElement(Order=7)]
        public string ruleUuid { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ComplianceResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ComputeResourceConfigSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ComputeResourceEventArgument : EntityEventArgument {
        
        /// <summary>
        /// computeResource follows EntityEventArgument.name, which follows the DynamicData pair;
        /// EventArgument adds no members. The datacenter, datastore, host, network, dvs and vm
        /// arguments share this layout.
        /// </summary>
        [XmlElement(Order=0)]
        public ManagedObjectReference computeResource { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ConfigTarget : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class CryptoKeyPlain : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class CryptoKeyResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class CryptoManagerHostKeyStatus : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class CryptoManagerKmipCertSignRequest : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class CryptoManagerKmipCryptoKeyStatus : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class CryptoManagerKmipCustomAttributeSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class CryptoManagerKmipGenerateKeySpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class CryptoManagerKmipServerCertInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class CustomFieldDef : DynamicData {
        
        /// <summary>
        /// key has no Specified flag. It is always written and reads as 0 when absent.
        /// </summary>
        [XmlElement(Order=0)]
        public int key { get; set; }
        
        [XmlElement(Order=1)]
        public string name { get; set; }
        
        [XmlElement(Order=2)]
        public string type { get; set; }
        
        [XmlElement(Order=3)]
        public string managedObjectType { get; set; }
        
        /// <summary>
        /// Both privilege policies are null when absent. Each holds four privilege-name strings.
        /// </summary>
        [XmlElement(Order=4)]
        public PrivilegePolicyDef fieldDefPrivileges { get; set; }
        
        [XmlElement(Order=5)]
        public PrivilegePolicyDef fieldInstancePrivileges { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class CustomizationSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class CustomizationSpecItem : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DVPortConfigInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DVPortConfigSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DVPortState : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DVPortgroupConfigSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DVSCapability : DynamicData {
        
        /// <summary>
        /// The three operation flags are written only when their Specified flags are set. When
        /// absent, each reads false with its flag false.
        /// </summary>
        [XmlElement(Order=0)]
        public bool dvsOperationSupported { get; set; }
        
        [XmlIgnore]
        public bool dvsOperationSupportedSpecified { get; set; }
        
        [XmlElement(Order=1)]
        public bool dvPortGroupOperationSupported { get; set; }
        
        [XmlIgnore]
        public bool dvPortGroupOperationSupportedSpecified { get; set; }
        
        [XmlElement(Order=2)]
        public bool dvPortOperationSupported { get; set; }
        
        [XmlIgnore]
        public bool dvPortOperationSupportedSpecified { get; set; }
        
        /// <summary>
        /// There is one element per product entry, each with productLineId and version. The array
        /// is null when none are sent.
        /// </summary>
        [XmlElement("compatibleHostComponentProductInfo", Order=3)]
        public DistributedVirtualSwitchHostProductSpec[] compatibleHostComponentProductInfo { get; set; }
        
        /// <summary>
        /// DVSFeatureCapability declares no members, so only the DynamicData pair of
        /// featuresSupported is read.
        /// </summary>
        [XmlElement(Order=4)]
        public DVSFeatureCapability featuresSupported { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DVSConfigSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DVSCreateSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DVSFeatureCapability : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DVSHealthCheckConfig : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DVSManagerDvsConfigTarget : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DVSManagerPhysicalNicsList : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DVSNetworkResourcePoolConfigSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DatabaseSizeEstimate : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DatabaseSizeParam : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DatacenterBasicConnectInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DatacenterConfigSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DatacenterEventArgument : EntityEventArgument {
        
        [XmlElement(Order=0)]
        public ManagedObjectReference datacenter { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DatastoreEventArgument : EntityEventArgument {
        
        [XmlElement(Order=0)]
        public ManagedObjectReference datastore { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DatastoreMountPathDatastorePair : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DatastoreNamespaceManagerDirectoryInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DatastoreVVolContainerFailoverPair : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class Description : DynamicData {
        
        /// <summary>
        /// label and summary are strings and are null when absent. ElementDescription adds key
        /// after them.
        /// </summary>
        [XmlElement(Order=0)]
        public string label { get; set; }
        
        [XmlElement(Order=1)]
        public string summary { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DiagnosticManagerAuditRecordResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DiagnosticManagerLogDescriptor : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DiagnosticManagerLogHeader : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DirectPathProfileInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DirectPathProfileManagerCapacityQuerySpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DirectPathProfileManagerCapacityResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DirectPathProfileManagerCreateSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DirectPathProfileManagerFilterSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DirectPathProfileManagerTargetEntity : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DirectPathProfileManagerUpdateSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DiskChangeInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DiskCryptoSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DistributedVirtualPort : DynamicData {
        
        [XmlElement(Order=0)]
        public string key { get; set; }
        
        [XmlElement(Order=1)]
        public DVPortConfigInfo config { get; set; }
        
        [XmlElement(Order=2)]
        public string dvsUuid { get; set; }
        
        [XmlElement(Order=3)]
        public string portgroupKey { get; set; }
        
        [XmlElement(Order=4)]
        public ManagedObjectReference proxyHost { get; set; }
        
        [XmlElement(Order=5)]
        public DistributedVirtualSwitchPortConnectee connectee { get; set; }
        
        /// <summary>
        /// conflict has no Specified flag. It is always written and reads as false when absent.
        /// </summary>
        [XmlElement(Order=6)]
        public bool conflict { get; set; }
        
        [XmlElement(Order=7)]
        public string conflictPortKey { get; set; }
        
        [XmlElement(Order=8)]
        public DVPortState state { get; set; }
        
        /// <summary>
        /// connectionCookie is written only with connectionCookieSpecified true. It reads as 0 with
        /// the flag false when missing.
        /// </summary>
        [XmlElement(Order=9)]
        public int connectionCookie { get; set; }
        
        [XmlIgnore]
        public bool connectionCookieSpecified { get; set; }
        
        /// <summary>
        /// lastStatusChange has no Specified flag. An instance built locally writes
        /// DateTime.MinValue unless set, and a missing element reads back as DateTime.MinValue.
        /// </summary>
        [XmlElement(Order=10)]
        public System.DateTime lastStatusChange { get; set; }
        
        /// <summary>
        /// hostLocalPort is optional. It reads as false with hostLocalPortSpecified false when
        /// absent.
        /// </summary>
        [XmlElement(Order=11)]
        public bool hostLocalPort { get; set; }
        
        [XmlIgnore]
        public bool hostLocalPortSpecified { get; set; }
        
        [XmlElement(Order=12)]
        public string externalId { get; set; }
        
        [XmlElement(Order=13)]
        public string segmentPortId { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DistributedVirtualSwitchHostProductSpec : DynamicData {
        
        [XmlElement(Order=0)]
        public string productLineId { get; set; }
        
        [XmlElement(Order=1)]
        public string version { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DistributedVirtualSwitchManagerCompatibilityResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DistributedVirtualSwitchManagerDvsProductSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DistributedVirtualSwitchManagerHostContainer : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DistributedVirtualSwitchManagerHostDvsFilterSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DistributedVirtualSwitchNetworkOffloadSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DistributedVirtualSwitchPortConnectee : DynamicData {
        
        /// <summary>
        /// connectedEntity is omitted when null. nicKey, type and addressHint are plain strings,
        /// each omitted when null.
        /// </summary>
        [XmlElement(Order=0)]
        public ManagedObjectReference connectedEntity { get; set; }
        
        [XmlElement(Order=1)]
        public string nicKey { get; set; }
        
        [XmlElement(Order=2)]
        public string type { get; set; }
        
        [XmlElement(Order=3)]
        public string addressHint { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DistributedVirtualSwitchPortCriteria : DynamicData {
        
        /// <summary>
        /// Each boolean criterion is sent only when its Specified flag is true. An unset flag
        /// leaves that criterion out of the request instead of sending false.
        /// </summary>
        [XmlElement(Order=0)]
        public bool connected { get; set; }
        
        [XmlIgnore]
        public bool connectedSpecified { get; set; }
        
        [XmlElement(Order=1)]
        public bool active { get; set; }
        
        [XmlIgnore]
        public bool activeSpecified { get; set; }
        
        [XmlElement(Order=2)]
        public bool uplinkPort { get; set; }
        
        [XmlIgnore]
        public bool uplinkPortSpecified { get; set; }
        
        [XmlElement(Order=3)]
        public bool nsxPort { get; set; }
        
        [XmlIgnore]
        public bool nsxPortSpecified { get; set; }
        
        /// <summary>
        /// scope is omitted when null.
        /// </summary>
        [XmlElement(Order=4)]
        public ManagedObjectReference scope { get; set; }
        
        /// <summary>
        /// portgroupKey and portKey write one element per key. A null or empty array sends none.
        /// </summary>
        [XmlElement("portgroupKey", Order=5)]
        public string[] portgroupKey { get; set; }
        
        [XmlElement(Order=6)]
        public bool inside { get; set; }
        
        [XmlIgnore]
        public bool insideSpecified { get; set; }
        
        [XmlElement("portKey", Order=7)]
        public string[] portKey { get; set; }
        
        /// <summary>
        /// host writes one reference element per host and nothing when null.
        /// </summary>
        [XmlElement("host", Order=8)]
        public ManagedObjectReference[] host { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DistributedVirtualSwitchProductSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DvsEventArgument : EntityEventArgument {
        
        [XmlElement(Order=0)]
        public ManagedObjectReference dvs { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DvsVmVnicResourcePoolConfigSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DynamicData {
        
        /// <summary>
        /// Every data object deriving from DynamicData writes these two first, and each derived
        /// class numbers its own members from 0 after them. A null dynamicType is not written.
        /// </summary>
        [XmlElement(Order=0)]
        public string dynamicType { get; set; }
        
        /// <summary>
        /// There is one dynamicProperty element per entry. The array is null when none arrive.
        /// </summary>
        [XmlElement("dynamicProperty", Order=1)]
        public DynamicProperty[] dynamicProperty { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class DynamicProperty {
        
        /// <summary>
        /// DynamicProperty does not derive from DynamicData, so name is its first element.
        /// </summary>
        [XmlElement(Order=0)]
        public string name { get; set; }
        
        /// <summary>
        /// val is typed object, so XmlSerializer writes an xsi:type for its runtime type and reads
        /// by the xsi:type on the element. A value of a type the serializer does not know comes
        /// back as an XmlNode array, so test the runtime type before casting.
        /// </summary>
        [XmlElement(Order=1)]
        public object val { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class EVCMode : ElementDescription {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ElementDescription : Description {
        
        /// <summary>
        /// An ElementDescription is written as dynamicType, dynamicProperty, label, summary, key.
        /// EVCMode and FeatureEVCMode add nothing after key.
        /// </summary>
        [XmlElement(Order=0)]
        public string key { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class EntityBackupConfig : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class EntityEventArgument : EventArgument {
        
        /// <summary>
        /// name follows the DynamicData pair. Each typed event argument adds its one reference
        /// after name.
        /// </summary>
        [XmlElement(Order=0)]
        public string name { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class EntityPrivilege : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class EnvironmentBrowserConfigOptionQuerySpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class EvaluationLicenseSource : LicenseSource {
        
        /// <summary>
        /// remainingHours is sent only with remainingHoursSpecified true. It reads as 0 with the
        /// flag false when absent.
        /// </summary>
        [XmlElement(Order=0)]
        public long remainingHours { get; set; }
        
        [XmlIgnore]
        public bool remainingHoursSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class Event : DynamicData {
        
        /// <summary>
        /// key and chainId have no Specified flags. They are always written and read as 0 when
        /// absent.
        /// </summary>
        [XmlElement(Order=0)]
        public int key { get; set; }
        
        [XmlElement(Order=1)]
        public int chainId { get; set; }
        
        /// <summary>
        /// createdTime is always written and reads as DateTime.MinValue when absent.
        /// </summary>
        [XmlElement(Order=2)]
        public System.DateTime createdTime { get; set; }
        
        [XmlElement(Order=3)]
        public string userName { get; set; }
        
        /// <summary>
        /// The seven argument members are null when absent. Each is its own EntityEventArgument
        /// subclass with one reference member.
        /// </summary>
        [XmlElement(Order=4)]
        public DatacenterEventArgument datacenter { get; set; }
        
        [XmlElement(Order=5)]
        public ComputeResourceEventArgument computeResource { get; set; }
        
        [XmlElement(Order=6)]
        public HostEventArgument host { get; set; }
        
        [XmlElement(Order=7)]
        public VmEventArgument vm { get; set; }
        
        [XmlElement(Order=8)]
        public DatastoreEventArgument ds { get; set; }
        
        [XmlElement(Order=9)]
        public NetworkEventArgument net { get; set; }
        
        [XmlElement(Order=10)]
        public DvsEventArgument dvs { get; set; }
        
        [XmlElement(Order=11)]
        public string fullFormattedMessage { get; set; }
        
        [XmlElement(Order=12)]
        public string changeTag { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class EventArgDesc : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class EventArgument : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class EventFilterSpec : DynamicData {
        
        /// <summary>
        /// Class and reference criteria are omitted when null, and value criteria are sent only
        /// with their Specified flag. As a result a new EventFilterSpec() serializes as an element
        /// with no children.
        /// </summary>
        [XmlElement(Order=0)]
        public EventFilterSpecByEntity entity { get; set; }
        
        [XmlElement(Order=1)]
        public EventFilterSpecByTime time { get; set; }
        
        [XmlElement(Order=2)]
        public EventFilterSpecByUsername userName { get; set; }
        
        /// <summary>
        /// eventChainId goes out only when eventChainIdSpecified is true. Setting the number alone
        /// leaves it off the wire.
        /// </summary>
        [XmlElement(Order=3)]
        public int eventChainId { get; set; }
        
        [XmlIgnore]
        public bool eventChainIdSpecified { get; set; }
        
        [XmlElement(Order=4)]
        public ManagedObjectReference alarm { get; set; }
        
        [XmlElement(Order=5)]
        public ManagedObjectReference scheduledTask { get; set; }
        
        /// <summary>
        /// disableFullMessage goes out only with disableFullMessageSpecified true.
        /// </summary>
        [XmlElement(Order=6)]
        public bool disableFullMessage { get; set; }
        
        [XmlIgnore]
        public bool disableFullMessageSpecified { get; set; }
        
        /// <summary>
        /// category, type, tag and eventTypeId write one element per string. A null or empty array
        /// writes none.
        /// </summary>
        [XmlElement("category", Order=7)]
        public string[] category { get; set; }
        
        [XmlElement("type", Order=8)]
        public string[] type { get; set; }
        
        [XmlElement("tag", Order=9)]
        public string[] tag { get; set; }
        
        [XmlElement("eventTypeId", Order=10)]
        public string[] eventTypeId { get; set; }
        
        /// <summary>
        /// maxCount goes out only when maxCountSpecified is true. Setting maxCount alone sends
        /// nothing.
        /// </summary>
        [XmlElement(Order=11)]
        public int maxCount { get; set; }
        
        [XmlIgnore]
        public bool maxCountSpecified { get; set; }
        
        /// <summary>
        /// delayedInit goes out only with delayedInitSpecified true.
        /// </summary>
        [XmlElement(Order=12)]
        public bool delayedInit { get; set; }
        
        [XmlIgnore]
        public bool delayedInitSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class EventFilterSpecByEntity : DynamicData {
        
        [XmlElement(Order=0)]
        public ManagedObjectReference entity { get; set; }
        
        /// <summary>
        /// recursion has no Specified flag. It is always written, as the first member of
        /// EventFilterSpecRecursionOption when not set.
        /// </summary>
        [XmlElement(Order=1)]
        public EventFilterSpecRecursionOption recursion { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class EventFilterSpecByTime : DynamicData {
        
        /// <summary>
        /// beginTime and endTime each go out only with their own flag, so either bound may be sent
        /// alone.
        /// </summary>
        [XmlElement(Order=0)]
        public System.DateTime beginTime { get; set; }
        
        [XmlIgnore]
        public bool beginTimeSpecified { get; set; }
        
        [XmlElement(Order=1)]
        public System.DateTime endTime { get; set; }
        
        [XmlIgnore]
        public bool endTimeSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class EventFilterSpecByUsername : DynamicData {
        
        /// <summary>
        /// systemUser has no Specified flag, so it is always written, as false unless set. userList
        /// is omitted when null.
        /// </summary>
        [XmlElement(Order=0)]
        public bool systemUser { get; set; }
        
        [XmlElement("userList", Order=1)]
        public string[] userList { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class EventManagerEventViewSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class EvteToDvsLacpGroupSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class Extension : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ExtensionManagerIpAllocationUsage : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class FaultToleranceConfigSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class FcoeConfigFcoeSpecification : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class FeatureEVCMode : ElementDescription {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class FileLockInfoResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class FileQuery : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class FileQueryFlags : DynamicData {
        
        /// <summary>
        /// fileType, fileSize and modification have no Specified flags and are always written, as
        /// false unless set. fileOwner goes out only when fileOwnerSpecified is true.
        /// </summary>
        [XmlElement(Order=0)]
        public bool fileType { get; set; }
        
        [XmlElement(Order=1)]
        public bool fileSize { get; set; }
        
        [XmlElement(Order=2)]
        public bool modification { get; set; }
        
        [XmlElement(Order=3)]
        public bool fileOwner { get; set; }
        
        [XmlIgnore]
        public bool fileOwnerSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class FileTransferInformation : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class FolderNewHostSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class GuestAliases : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class GuestAuthAliasInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class GuestAuthSubject : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class GuestAuthentication : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class GuestFileAttributes : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class GuestListFileInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class GuestMappedAliases : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class GuestProcessInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class GuestProgramSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class GuestRegKeyNameSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class GuestRegKeyRecordSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class GuestRegValueNameSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class GuestRegValueSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HealthUpdate : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HealthUpdateInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostAccessControlEntry : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostAccountSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostApplyProfile : ApplyProfile {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostAssignableHardwareConfig : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostAutoStartManagerConfig : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostBootDeviceInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostCacheConfigurationSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostCapability : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostCertificateManagerCertificateInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostCertificateManagerCertificateSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostConfigSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostConnectInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostDatastoreBrowserSearchSpec : DynamicData {
        
        /// <summary>
        /// query is declared as FileQuery. FolderFileQuery, VmSnapshotFileQuery and VmDiskFileQuery
        /// instances are written with their own xsi:type, one query element each. A null array
        /// sends none.
        /// </summary>
        [XmlElement("query", Order=0)]
        public FileQuery[] query { get; set; }
        
        /// <summary>
        /// details is omitted when null.
        /// </summary>
        [XmlElement(Order=1)]
        public FileQueryFlags details { get; set; }
        
        /// <summary>
        /// searchCaseInsensitive and sortFoldersFirst go out only with their Specified flags true.
        /// </summary>
        [XmlElement(Order=2)]
        public bool searchCaseInsensitive { get; set; }
        
        [XmlIgnore]
        public bool searchCaseInsensitiveSpecified { get; set; }
        
        /// <summary>
        /// There is one matchPattern element per pattern, and nothing is written when the array is
        /// null.
        /// </summary>
        [XmlElement("matchPattern", Order=3)]
        public string[] matchPattern { get; set; }
        
        [XmlElement(Order=4)]
        public bool sortFoldersFirst { get; set; }
        
        [XmlIgnore]
        public bool sortFoldersFirstSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostDateTimeConfig : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostDateTimeSystemServiceTestResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostDateTimeSystemTimeZone : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostDevice : DynamicData {
        
        /// <summary>
        /// deviceName and deviceType come first in every HostDevice subclass. A HostScsiDisk is
        /// written as the DynamicData pair, deviceName, deviceType, the ScsiLun members key through
        /// serialNumber, then capacity, devicePath, ssd, localDisk.
        /// </summary>
        [XmlElement(Order=0)]
        public string deviceName { get; set; }
        
        [XmlElement(Order=1)]
        public string deviceType { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostDiagnosticPartition : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostDiagnosticPartitionCreateDescription : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostDiagnosticPartitionCreateOption : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostDiskDimensionsChs : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostDiskDimensionsLba : DynamicData {
        
        /// <summary>
        /// blockSize and block have no Specified flags. They are always written and read as 0 when
        /// absent.
        /// </summary>
        [XmlElement(Order=0)]
        public int blockSize { get; set; }
        
        [XmlElement(Order=1)]
        public long block { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostDiskPartitionBlockRange : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostDiskPartitionInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostDiskPartitionLayout : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostDiskPartitionSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostDnsConfig : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostEventArgument : EntityEventArgument {
        
        [XmlElement(Order=0)]
        public ManagedObjectReference host { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostFeatureMask : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostFileSystemVolume : DynamicData {
        
        /// <summary>
        /// type, name and capacity come first in HostVmfsVolume and HostVffsVolume. capacity has no
        /// Specified flag and reads as 0 when absent.
        /// </summary>
        [XmlElement(Order=0)]
        public string type { get; set; }
        
        [XmlElement(Order=1)]
        public string name { get; set; }
        
        [XmlElement(Order=2)]
        public long capacity { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostFirewallDefaultPolicy : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostFirewallRulesetIpList : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostFlagInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostGraphicsConfig : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostHbaCreateSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostImageProfileSummary : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostInternetScsiHbaAuthenticationProperties : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostInternetScsiHbaDigestProperties : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostInternetScsiHbaDiscoveryProperties : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostInternetScsiHbaIPProperties : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostInternetScsiHbaParamValue : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostInternetScsiHbaSendTarget : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostInternetScsiHbaStaticTarget : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostIpConfig : DynamicData {
        
        /// <summary>
        /// dhcp has no Specified flag and is always written. ipAddress and subnetMask are omitted
        /// when null.
        /// </summary>
        [XmlElement(Order=0)]
        public bool dhcp { get; set; }
        
        [XmlElement(Order=1)]
        public string ipAddress { get; set; }
        
        [XmlElement(Order=2)]
        public string subnetMask { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostIpRouteConfig : DynamicData {
        
        /// <summary>
        /// Each of the four route strings is omitted when null, so IPv4 and IPv6 gateways can be
        /// sent independently.
        /// </summary>
        [XmlElement(Order=0)]
        public string defaultGateway { get; set; }
        
        [XmlElement(Order=1)]
        public string gatewayDevice { get; set; }
        
        [XmlElement(Order=2)]
        public string ipV6DefaultGateway { get; set; }
        
        [XmlElement(Order=3)]
        public string ipV6GatewayDevice { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostIpRouteTableConfig : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostIpmiInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostMaintenanceSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostMultipathInfoHppLogicalUnitPolicy : HostMultipathInfoLogicalUnitPolicy {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostMultipathInfoLogicalUnitPolicy : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostNasVolumeSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostNasVolumeUserInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostNetworkConfig : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostNetworkConfigResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostNvmeConnectSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostNvmeDisconnectSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostNvmeDiscoverSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostNvmeDiscoveryLog : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostPatchManagerLocator : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostPatchManagerPatchManagerOperationSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostPathSelectionPolicyOption : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostPciPassthruConfig : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostPortGroupSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostProfileConfigSpec : ProfileCreateSpec {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostProfileManagerConfigTaskList : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostScsiDisk : ScsiLun {
        
        /// <summary>
        /// capacity is the HostDiskDimensionsLba object, not a number. It follows
        /// ScsiLun.serialNumber on the wire.
        /// </summary>
        [XmlElement(Order=0)]
        public HostDiskDimensionsLba capacity { get; set; }
        
        [XmlElement(Order=1)]
        public string devicePath { get; set; }
        
        /// <summary>
        /// ssd and localDisk read as false with their flags false when absent.
        /// </summary>
        [XmlElement(Order=2)]
        public bool ssd { get; set; }
        
        [XmlIgnore]
        public bool ssdSpecified { get; set; }
        
        [XmlElement(Order=3)]
        public bool localDisk { get; set; }
        
        [XmlIgnore]
        public bool localDiskSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostServiceTicket : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostSnmpConfigSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostSpecification : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostStorageArrayTypePolicyOption : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostSubSpecification : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostSystemReconnectSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostSystemResourceInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostSystemSwapConfiguration : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostTpmAttestationReport : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostUnresolvedVmfsResolutionResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostUnresolvedVmfsVolume : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostVFlashManagerVFlashCacheConfigSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostVFlashManagerVFlashResourceConfigSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostVMotionCompatibility : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostVffsSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostVffsVolume : HostFileSystemVolume {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostVirtualNicSpec : DynamicData {
        
        /// <summary>
        /// ip and mac are each omitted when null.
        /// </summary>
        [XmlElement(Order=0)]
        public HostIpConfig ip { get; set; }
        
        [XmlElement(Order=1)]
        public string mac { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostVirtualSwitchSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostVmfsVolume : HostFileSystemVolume {
        
        /// <summary>
        /// blockSizeMb has no Specified flag. It is always written and reads as 0 when absent,
        /// while blockSize and unmapGranularity depend on their flags.
        /// </summary>
        [XmlElement(Order=0)]
        public int blockSizeMb { get; set; }
        
        [XmlElement(Order=1)]
        public int blockSize { get; set; }
        
        [XmlIgnore]
        public bool blockSizeSpecified { get; set; }
        
        [XmlElement(Order=2)]
        public int unmapGranularity { get; set; }
        
        [XmlIgnore]
        public bool unmapGranularitySpecified { get; set; }
        
        [XmlElement(Order=3)]
        public string unmapPriority { get; set; }
        
        [XmlElement(Order=4)]
        public VmfsUnmapBandwidthSpec unmapBandwidthSpec { get; set; }
        
        /// <summary>
        /// maxBlocks and majorVersion have no Specified flags. They are always written and read as
        /// 0 when absent.
        /// </summary>
        [XmlElement(Order=5)]
        public int maxBlocks { get; set; }
        
        [XmlElement(Order=6)]
        public int majorVersion { get; set; }
        
        [XmlElement(Order=7)]
        public string version { get; set; }
        
        [XmlElement(Order=8)]
        public string uuid { get; set; }
        
        /// <summary>
        /// There is one extent element per partition. The array is null when none are sent.
        /// </summary>
        [XmlElement("extent", Order=9)]
        public HostScsiDiskPartition[] extent { get; set; }
        
        /// <summary>
        /// vmfsUpgradable has no flag and reads as false when absent.
        /// </summary>
        [XmlElement(Order=10)]
        public bool vmfsUpgradable { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostVsanInternalSystemCmmdsQuery : DynamicData {
        
        /// <summary>
        /// Each of type, uuid and owner is left out of the request when null.
        /// </summary>
        [XmlElement(Order=0)]
        public string type { get; set; }
        
        [XmlElement(Order=1)]
        public string uuid { get; set; }
        
        [XmlElement(Order=2)]
        public string owner { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostVsanInternalSystemDeleteVsanObjectsResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostVsanInternalSystemVsanObjectOperationResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HostVsanInternalSystemVsanPhysicalDiskDiagnosticsResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HttpNfcLeaseManifestEntry : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HttpNfcLeaseProbeResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class HttpNfcLeaseSourceFile : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ID : DynamicData {
        
        [XmlElement(Order=0)]
        public string id { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ImportSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class InvalidClientCertificate : InvalidLogin {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class InvalidLogin : VimFault {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class IoFilterInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class IoFilterManagerSslTrust : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class IoFilterQueryIssueResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class IpPool : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class IpPoolManagerIpAllocation : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class IscsiMigrationDependency : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class IscsiPortInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class IscsiStatus : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class KernelModuleInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class KeyAnyValue : DynamicData {
        
        /// <summary>
        /// value is typed object and follows the same rules as DynamicProperty.val: it carries an
        /// xsi:type, and an unknown type reads as an XmlNode array.
        /// </summary>
        [XmlElement(Order=0)]
        public string key { get; set; }
        
        [XmlElement(Order=1)]
        public object value { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class KeyValue : DynamicData {
        
        /// <summary>
        /// Unlike KeyAnyValue, both members here are strings.
        /// </summary>
        [XmlElement(Order=0)]
        public string key { get; set; }
        
        [XmlElement(Order=1)]
        public string value { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class KmipClusterInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class LicenseAssignmentManagerLicenseAssignment : DynamicData {
        
        [XmlElement(Order=0)]
        public string entityId { get; set; }
        
        [XmlElement(Order=1)]
        public string scope { get; set; }
        
        [XmlElement(Order=2)]
        public string entityDisplayName { get; set; }
        
        /// <summary>
        /// assignedLicense is null when absent.
        /// </summary>
        [XmlElement(Order=3)]
        public LicenseManagerLicenseInfo assignedLicense { get; set; }
        
        /// <summary>
        /// The properties values are typed object, with the same xsi:type rules as
        /// KeyAnyValue.value.
        /// </summary>
        [XmlElement("properties", Order=4)]
        public KeyAnyValue[] properties { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class LicenseAvailabilityInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public LicenseFeatureInfo feature { get; set; }
        
        /// <summary>
        /// total and available have no Specified flags. They are always written and read as 0 when
        /// absent.
        /// </summary>
        [XmlElement(Order=1)]
        public int total { get; set; }
        
        [XmlElement(Order=2)]
        public int available { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class LicenseFeatureInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public string key { get; set; }
        
        [XmlElement(Order=1)]
        public string featureName { get; set; }
        
        [XmlElement(Order=2)]
        public string featureDescription { get; set; }
        
        /// <summary>
        /// With stateSpecified false, state holds the first member of LicenseFeatureInfoState and
        /// was not sent.
        /// </summary>
        [XmlElement(Order=3)]
        public LicenseFeatureInfoState state { get; set; }
        
        [XmlIgnore]
        public bool stateSpecified { get; set; }
        
        [XmlElement(Order=4)]
        public string costUnit { get; set; }
        
        [XmlElement(Order=5)]
        public string sourceRestriction { get; set; }
        
        [XmlElement("dependentKey", Order=6)]
        public string[] dependentKey { get; set; }
        
        /// <summary>
        /// edition reads as false with editionSpecified false when absent.
        /// </summary>
        [XmlElement(Order=7)]
        public bool edition { get; set; }
        
        [XmlIgnore]
        public bool editionSpecified { get; set; }
        
        /// <summary>
        /// With expiresOnSpecified false, expiresOn holds DateTime.MinValue and is not written.
        /// </summary>
        [XmlElement(Order=8)]
        public System.DateTime expiresOn { get; set; }
        
        [XmlIgnore]
        public bool expiresOnSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class LicenseManagerLicenseInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public string licenseKey { get; set; }
        
        [XmlElement(Order=1)]
        public string editionKey { get; set; }
        
        [XmlElement(Order=2)]
        public string name { get; set; }
        
        /// <summary>
        /// total has no flag, while used has one. used reads as 0 both when reported as 0 and when
        /// omitted, and only usedSpecified tells these apart.
        /// </summary>
        [XmlElement(Order=3)]
        public int total { get; set; }
        
        [XmlElement(Order=4)]
        public int used { get; set; }
        
        [XmlIgnore]
        public bool usedSpecified { get; set; }
        
        [XmlElement(Order=5)]
        public string costUnit { get; set; }
        
        /// <summary>
        /// properties values are typed object, while labels are plain string pairs.
        /// </summary>
        [XmlElement("properties", Order=6)]
        public KeyAnyValue[] properties { get; set; }
        
        [XmlElement("labels", Order=7)]
        public KeyValue[] labels { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class LicenseReservationInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public string key { get; set; }
        
        /// <summary>
        /// state has no Specified flag. It is always written, as the first member of
        /// LicenseReservationInfoState when unset.
        /// </summary>
        [XmlElement(Order=1)]
        public LicenseReservationInfoState state { get; set; }
        
        /// <summary>
        /// required has no flag and reads as 0 when absent.
        /// </summary>
        [XmlElement(Order=2)]
        public int required { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class LicenseServerSource : LicenseSource {
        
        [XmlElement(Order=0)]
        public string licenseServer { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class LicenseSource : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class LicenseUsageInfo : DynamicData {
        
        /// <summary>
        /// source is declared as LicenseSource, which has no members. The data is in the
        /// EvaluationLicenseSource, LicenseServerSource or LocalLicenseSource subclass named by
        /// xsi:type.
        /// </summary>
        [XmlElement(Order=0)]
        public LicenseSource source { get; set; }
        
        /// <summary>
        /// sourceAvailable has no flag and reads as false when absent.
        /// </summary>
        [XmlElement(Order=1)]
        public bool sourceAvailable { get; set; }
        
        /// <summary>
        /// reservationInfo and featureInfo repeat per entry. Each array is null when empty.
        /// </summary>
        [XmlElement("reservationInfo", Order=2)]
        public LicenseReservationInfo[] reservationInfo { get; set; }
        
        [XmlElement("featureInfo", Order=3)]
        public LicenseFeatureInfo[] featureInfo { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class LocalLicenseSource : LicenseSource {
        
        /// <summary>
        /// licenseKeys is a single string, not an array.
        /// </summary>
        [XmlElement(Order=0)]
        public string licenseKeys { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class LocalizableMessage : DynamicData {
        
        [XmlElement(Order=0)]
        public string key { get; set; }
        
        /// <summary>
        /// There is one arg element per KeyAnyValue, and the array is null when none arrive.
        /// message is null when absent.
        /// </summary>
        [XmlElement("arg", Order=1)]
        public KeyAnyValue[] arg { get; set; }
        
        [XmlElement(Order=2)]
        public string message { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class LocalizedMethodFault : DynamicData {
        
        /// <summary>
        /// fault is declared as MethodFault, the base of every fault here. The concrete fault is
        /// named by xsi:type.
        /// </summary>
        [XmlElement(Order=0)]
        public MethodFault fault { get; set; }
        
        [XmlElement(Order=1)]
        public string localizedMessage { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ManagedObjectNotFound : RuntimeFault {
        
        [XmlElement(Order=0)]
        public ManagedObjectReference obj { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ManagedObjectReference {
        
        /// <summary>
        /// type is an XML attribute, not a child element. A reference reads as &lt;obj
        /// type="HostSystem"&gt;host-10&lt;/obj&gt;, with "HostSystem" in type and "host-10" in
        /// Value.
        /// </summary>
        [XmlAttribute]
        public string type { get; set; }
        
        /// <summary>
        /// XmlText takes the element's text regardless of the member name, so renaming Value does
        /// not change the wire form.
        /// </summary>
        [XmlText]
        public string Value { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class MethodFault {
        
        /// <summary>
        /// MethodFault does not derive from DynamicData, so a fault starts with faultCause, not
        /// dynamicType. Every fault subclass's members follow faultCause and faultMessage.
        /// </summary>
        [XmlElement(Order=0)]
        public LocalizedMethodFault faultCause { get; set; }
        
        /// <summary>
        /// There is one faultMessage element per message. The array is null when none arrive.
        /// </summary>
        [XmlElement("faultMessage", Order=1)]
        public LocalizableMessage[] faultMessage { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class NetworkEventArgument : EntityEventArgument {
        
        [XmlElement(Order=0)]
        public ManagedObjectReference network { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class NoPermission : SecurityError {
        
        [XmlElement(Order=0)]
        public ManagedObjectReference @object { get; set; }
        
        [XmlElement(Order=1)]
        public string privilegeId { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class NodeDeploymentSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class NvdimmNamespaceCreateSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class NvdimmNamespaceDeleteSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class NvdimmPMemNamespaceCreateSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ObjectSpec : DynamicData {
        
        [XmlElement(Order=0)]
        public ManagedObjectReference obj { get; set; }
        
        /// <summary>
        /// skip is written only when skipSpecified is true.
        /// </summary>
        [XmlElement(Order=1)]
        public bool skip { get; set; }
        
        [XmlIgnore]
        public bool skipSpecified { get; set; }
        
        /// <summary>
        /// selectSet is declared as SelectionSpec. A TraversalSpec placed here is written with its
        /// own xsi:type and adds type, path, skip and selectSet after name, while a plain
        /// SelectionSpec carries only name.
        /// </summary>
        [XmlElement("selectSet", Order=2)]
        public SelectionSpec[] selectSet { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class OptionValue : DynamicData {
        
        [XmlElement(Order=0)]
        public string key { get; set; }
        
        /// <summary>
        /// value is typed object, with the same xsi:type rules as DynamicProperty.val.
        /// </summary>
        [XmlElement(Order=1)]
        public object value { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class OvfCreateDescriptorParams : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class OvfCreateDescriptorResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class OvfCreateImportSpecParams : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class OvfCreateImportSpecResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class OvfParseDescriptorParams : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class OvfParseDescriptorResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class OvfValidateHostParams : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class OvfValidateHostResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class PassiveNodeDeploymentSpec : NodeDeploymentSpec {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class PerfCompositeMetric : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class PerfCounterInfo : DynamicData {
        
        /// <summary>
        /// key has no flag. It is always written and reads as 0 when absent.
        /// </summary>
        [XmlElement(Order=0)]
        public int key { get; set; }
        
        [XmlElement(Order=1)]
        public ElementDescription nameInfo { get; set; }
        
        [XmlElement(Order=2)]
        public ElementDescription groupInfo { get; set; }
        
        [XmlElement(Order=3)]
        public ElementDescription unitInfo { get; set; }
        
        /// <summary>
        /// rollupType and statsType have no Specified flags. They are always written, and when
        /// unset each holds the first member of its enum.
        /// </summary>
        [XmlElement(Order=4)]
        public PerfSummaryType rollupType { get; set; }
        
        [XmlElement(Order=5)]
        public PerfStatsType statsType { get; set; }
        
        /// <summary>
        /// level and perDeviceLevel read as 0 with their flags false when absent.
        /// </summary>
        [XmlElement(Order=6)]
        public int level { get; set; }
        
        [XmlIgnore]
        public bool levelSpecified { get; set; }
        
        [XmlElement(Order=7)]
        public int perDeviceLevel { get; set; }
        
        [XmlIgnore]
        public bool perDeviceLevelSpecified { get; set; }
        
        /// <summary>
        /// There is one associatedCounterId element per id. The array is null when none are sent.
        /// </summary>
        [XmlElement("associatedCounterId", Order=8)]
        public int[] associatedCounterId { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class PerfEntityMetricBase : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class PerfInterval : DynamicData {
        
        /// <summary>
        /// key, samplingPeriod, length and enabled have no flags and are always written. level goes
        /// out only with levelSpecified true.
        /// </summary>
        [XmlElement(Order=0)]
        public int key { get; set; }
        
        [XmlElement(Order=1)]
        public int samplingPeriod { get; set; }
        
        [XmlElement(Order=2)]
        public string name { get; set; }
        
        [XmlElement(Order=3)]
        public int length { get; set; }
        
        [XmlElement(Order=4)]
        public int level { get; set; }
        
        [XmlIgnore]
        public bool levelSpecified { get; set; }
        
        [XmlElement(Order=5)]
        public bool enabled { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class PerfMetricId : DynamicData {
        
        /// <summary>
        /// counterId has no flag. It is always written and reads as 0 when absent. instance is
        /// omitted when null.
        /// </summary>
        [XmlElement(Order=0)]
        public int counterId { get; set; }
        
        [XmlElement(Order=1)]
        public string instance { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class PerfProviderSummary : DynamicData {
        
        [XmlElement(Order=0)]
        public ManagedObjectReference entity { get; set; }
        
        /// <summary>
        /// currentSupported and summarySupported are always written. refreshRate reads as 0 with
        /// its flag false when absent.
        /// </summary>
        [XmlElement(Order=1)]
        public bool currentSupported { get; set; }
        
        [XmlElement(Order=2)]
        public bool summarySupported { get; set; }
        
        [XmlElement(Order=3)]
        public int refreshRate { get; set; }
        
        [XmlIgnore]
        public bool refreshRateSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class PerfQuerySpec : DynamicData {
        
        /// <summary>
        /// startTime, endTime, maxSample and intervalId are sent only when their Specified flags
        /// are true. Setting one of those values alone leaves it out of the query.
        /// </summary>
        [XmlElement(Order=0)]
        public ManagedObjectReference entity { get; set; }
        
        [XmlElement(Order=1)]
        public System.DateTime startTime { get; set; }
        
        [XmlIgnore]
        public bool startTimeSpecified { get; set; }
        
        [XmlElement(Order=2)]
        public System.DateTime endTime { get; set; }
        
        [XmlIgnore]
        public bool endTimeSpecified { get; set; }
        
        [XmlElement(Order=3)]
        public int maxSample { get; set; }
        
        [XmlIgnore]
        public bool maxSampleSpecified { get; set; }
        
        /// <summary>
        /// There is one metricId element per counter and instance pair. A null array sends none.
        /// </summary>
        [XmlElement("metricId", Order=4)]
        public PerfMetricId[] metricId { get; set; }
        
        [XmlElement(Order=5)]
        public int intervalId { get; set; }
        
        [XmlIgnore]
        public bool intervalIdSpecified { get; set; }
        
        /// <summary>
        /// format is omitted when null.
        /// </summary>
        [XmlElement(Order=6)]
        public string format { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class PerformanceManagerCounterLevelMapping : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class Permission : DynamicData {
        
        [XmlElement(Order=0)]
        public ManagedObjectReference entity { get; set; }
        
        [XmlElement(Order=1)]
        public string principal { get; set; }
        
        /// <summary>
        /// group, roleId and propagate have no flags. They are always written, as false or 0 when
        /// unset.
        /// </summary>
        [XmlElement(Order=2)]
        public bool group { get; set; }
        
        [XmlElement(Order=3)]
        public int roleId { get; set; }
        
        [XmlElement(Order=4)]
        public bool propagate { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class PhysicalNicCdpDeviceCapability : DynamicData {
        
        /// <summary>
        /// All seven capability bits are plain bools without Specified flags. They are always
        /// written and read as false when absent.
        /// </summary>
        [XmlElement(Order=0)]
        public bool router { get; set; }
        
        [XmlElement(Order=1)]
        public bool transparentBridge { get; set; }
        
        [XmlElement(Order=2)]
        public bool sourceRouteBridge { get; set; }
        
        [XmlElement(Order=3)]
        public bool networkSwitch { get; set; }
        
        [XmlElement(Order=4)]
        public bool host { get; set; }
        
        [XmlElement(Order=5)]
        public bool igmpEnabled { get; set; }
        
        [XmlElement(Order=6)]
        public bool repeater { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class PhysicalNicCdpInfo : DynamicData {
        
        /// <summary>
        /// cdpVersion, timeout, ttl and samples each go out only with their own Specified flag.
        /// </summary>
        [XmlElement(Order=0)]
        public int cdpVersion { get; set; }
        
        [XmlIgnore]
        public bool cdpVersionSpecified { get; set; }
        
        [XmlElement(Order=1)]
        public int timeout { get; set; }
        
        [XmlIgnore]
        public bool timeoutSpecified { get; set; }
        
        [XmlElement(Order=2)]
        public int ttl { get; set; }
        
        [XmlIgnore]
        public bool ttlSpecified { get; set; }
        
        [XmlElement(Order=3)]
        public int samples { get; set; }
        
        [XmlIgnore]
        public bool samplesSpecified { get; set; }
        
        /// <summary>
        /// The string members here are each omitted when null.
        /// </summary>
        [XmlElement(Order=4)]
        public string devId { get; set; }
        
        [XmlElement(Order=5)]
        public string address { get; set; }
        
        [XmlElement(Order=6)]
        public string portId { get; set; }
        
        [XmlElement(Order=7)]
        public PhysicalNicCdpDeviceCapability deviceCapability { get; set; }
        
        [XmlElement(Order=8)]
        public string softwareVersion { get; set; }
        
        [XmlElement(Order=9)]
        public string hardwarePlatform { get; set; }
        
        [XmlElement(Order=10)]
        public string ipPrefix { get; set; }
        
        /// <summary>
        /// ipPrefixLen, vlan, fullDuplex and mtu each read as 0 or false with their flag false when
        /// absent.
        /// </summary>
        [XmlElement(Order=11)]
        public int ipPrefixLen { get; set; }
        
        [XmlIgnore]
        public bool ipPrefixLenSpecified { get; set; }
        
        [XmlElement(Order=12)]
        public int vlan { get; set; }
        
        [XmlIgnore]
        public bool vlanSpecified { get; set; }
        
        [XmlElement(Order=13)]
        public bool fullDuplex { get; set; }
        
        [XmlIgnore]
        public bool fullDuplexSpecified { get; set; }
        
        [XmlElement(Order=14)]
        public int mtu { get; set; }
        
        [XmlIgnore]
        public bool mtuSpecified { get; set; }
        
        [XmlElement(Order=15)]
        public string systemName { get; set; }
        
        [XmlElement(Order=16)]
        public string systemOID { get; set; }
        
        [XmlElement(Order=17)]
        public string mgmtAddr { get; set; }
        
        [XmlElement(Order=18)]
        public string location { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class PhysicalNicHint : DynamicData {
        
        /// <summary>
        /// vlanId is optional. PhysicalNicIpHint and PhysicalNicNameHint each add one string after
        /// it.
        /// </summary>
        [XmlElement(Order=0)]
        public int vlanId { get; set; }
        
        [XmlIgnore]
        public bool vlanIdSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class PhysicalNicHintInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public string device { get; set; }
        
        /// <summary>
        /// subnet holds PhysicalNicIpHint entries and network holds PhysicalNicNameHint entries.
        /// Each array is null when empty.
        /// </summary>
        [XmlElement("subnet", Order=1)]
        public PhysicalNicIpHint[] subnet { get; set; }
        
        [XmlElement("network", Order=2)]
        public PhysicalNicNameHint[] network { get; set; }
        
        [XmlElement(Order=3)]
        public PhysicalNicCdpInfo connectedSwitchPort { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class PhysicalNicIpHint : PhysicalNicHint {
        
        [XmlElement(Order=0)]
        public string ipSubnet { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class PhysicalNicLinkInfo : DynamicData {
        
        /// <summary>
        /// speedMb and duplex have no flags and are always written.
        /// </summary>
        [XmlElement(Order=0)]
        public int speedMb { get; set; }
        
        [XmlElement(Order=1)]
        public bool duplex { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class PhysicalNicNameHint : PhysicalNicHint {
        
        [XmlElement(Order=0)]
        public string network { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class PlacementResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class PrivilegePolicyDef : DynamicData {
        
        /// <summary>
        /// Each privilege string is omitted when null.
        /// </summary>
        [XmlElement(Order=0)]
        public string createPrivilege { get; set; }
        
        [XmlElement(Order=1)]
        public string readPrivilege { get; set; }
        
        [XmlElement(Order=2)]
        public string updatePrivilege { get; set; }
        
        [XmlElement(Order=3)]
        public string deletePrivilege { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ProductComponentInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ProfileCreateSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ProfileDeferredPolicyOptionParameter : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ProfileDescription : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ProfileExecuteResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ProfileExpressionMetadata : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ProfileMetadata : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ProfilePolicyMetadata : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ProfileProfileStructure : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class PropertyFilterSpec : DynamicData {
        
        /// <summary>
        /// propSet and objectSet write one element per entry. A null array writes nothing for that
        /// member.
        /// </summary>
        [XmlElement("propSet", Order=0)]
        public PropertySpec[] propSet { get; set; }
        
        [XmlElement("objectSet", Order=1)]
        public ObjectSpec[] objectSet { get; set; }
        
        /// <summary>
        /// reportMissingObjectsInResults goes out only with its Specified flag true.
        /// </summary>
        [XmlElement(Order=2)]
        public bool reportMissingObjectsInResults { get; set; }
        
        [XmlIgnore]
        public bool reportMissingObjectsInResultsSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class PropertySpec : DynamicData {
        
        [XmlElement(Order=0)]
        public string type { get; set; }
        
        /// <summary>
        /// all goes out only with allSpecified true. pathSet writes one element per property path.
        /// </summary>
        [XmlElement(Order=1)]
        public bool all { get; set; }
        
        [XmlIgnore]
        public bool allSpecified { get; set; }
        
        [XmlElement("pathSet", Order=2)]
        public string[] pathSet { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ResourceAllocationInfo : DynamicData {
        
        /// <summary>
        /// reservation, expandableReservation, limit and overheadLimit each have a Specified flag.
        /// An unset flag leaves that member out rather than sending 0 or false.
        /// </summary>
        [XmlElement(Order=0)]
        public long reservation { get; set; }
        
        [XmlIgnore]
        public bool reservationSpecified { get; set; }
        
        [XmlElement(Order=1)]
        public bool expandableReservation { get; set; }
        
        [XmlIgnore]
        public bool expandableReservationSpecified { get; set; }
        
        [XmlElement(Order=2)]
        public long limit { get; set; }
        
        [XmlIgnore]
        public bool limitSpecified { get; set; }
        
        /// <summary>
        /// shares is omitted when null.
        /// </summary>
        [XmlElement(Order=3)]
        public SharesInfo shares { get; set; }
        
        [XmlElement(Order=4)]
        public long overheadLimit { get; set; }
        
        [XmlIgnore]
        public bool overheadLimitSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ResourceConfigOption : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ResourceConfigSpec : DynamicData {
        
        [XmlElement(Order=0)]
        public ManagedObjectReference entity { get; set; }
        
        [XmlElement(Order=1)]
        public string changeVersion { get; set; }
        
        /// <summary>
        /// lastModified is written only with lastModifiedSpecified true.
        /// </summary>
        [XmlElement(Order=2)]
        public System.DateTime lastModified { get; set; }
        
        [XmlIgnore]
        public bool lastModifiedSpecified { get; set; }
        
        [XmlElement(Order=3)]
        public ResourceAllocationInfo cpuAllocation { get; set; }
        
        [XmlElement(Order=4)]
        public ResourceAllocationInfo memoryAllocation { get; set; }
        
        [XmlElement(Order=5)]
        public string scaleDescendantsShares { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class RetrieveOptions : DynamicData {
        
        /// <summary>
        /// maxObjects goes out only with maxObjectsSpecified true. Setting the number alone sends
        /// nothing.
        /// </summary>
        [XmlElement(Order=0)]
        public int maxObjects { get; set; }
        
        [XmlIgnore]
        public bool maxObjectsSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class RetrieveVStorageObjSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class RuntimeFault : MethodFault {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class SDDCBase : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ScheduledTaskSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ScsiLun : HostDevice {
        
        /// <summary>
        /// These follow deviceName and deviceType from HostDevice on the wire.
        /// </summary>
        [XmlElement(Order=0)]
        public string key { get; set; }
        
        [XmlElement(Order=1)]
        public string uuid { get; set; }
        
        /// <summary>
        /// There is one descriptor element per entry. The array is null when none arrive.
        /// </summary>
        [XmlElement("descriptor", Order=2)]
        public ScsiLunDescriptor[] descriptor { get; set; }
        
        [XmlElement(Order=3)]
        public string canonicalName { get; set; }
        
        [XmlElement(Order=4)]
        public string displayName { get; set; }
        
        [XmlElement(Order=5)]
        public string lunType { get; set; }
        
        [XmlElement(Order=6)]
        public string vendor { get; set; }
        
        [XmlElement(Order=7)]
        public string model { get; set; }
        
        [XmlElement(Order=8)]
        public string revision { get; set; }
        
        /// <summary>
        /// scsiLevel reads as 0 with scsiLevelSpecified false when absent.
        /// </summary>
        [XmlElement(Order=9)]
        public int scsiLevel { get; set; }
        
        [XmlIgnore]
        public bool scsiLevelSpecified { get; set; }
        
        [XmlElement(Order=10)]
        public string serialNumber { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ScsiLunDescriptor : DynamicData {
        
        [XmlElement(Order=0)]
        public string quality { get; set; }
        
        [XmlElement(Order=1)]
        public string id { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class SecurityError : RuntimeFault {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class SelectionSet : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class SelectionSpec : DynamicData {
        
        /// <summary>
        /// name is the only member of SelectionSpec and also comes first in a TraversalSpec.
        /// </summary>
        [XmlElement(Order=0)]
        public string name { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ServiceContent : DynamicData {
        
        /// <summary>
        /// The fifty members take Orders 0 to 49 in WSDL order. A member added mid-list goes at its
        /// WSDL position, and every Order after it moves up by one.
        /// </summary>
        [XmlElement(Order=0)]
        public ManagedObjectReference rootFolder { get; set; }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference propertyCollector { get; set; }
        
        [XmlElement(Order=2)]
        public ManagedObjectReference viewManager { get; set; }
        
        /// <summary>
        /// about is the only data object here; every other member is a managed object reference. A
        /// reference the server does not return reads as null.
        /// </summary>
        [XmlElement(Order=3)]
        public AboutInfo about { get; set; }
        
        [XmlElement(Order=4)]
        public ManagedObjectReference setting { get; set; }
        
        [XmlElement(Order=5)]
        public ManagedObjectReference userDirectory { get; set; }
        
        [XmlElement(Order=6)]
        public ManagedObjectReference sessionManager { get; set; }
        
        [XmlElement(Order=7)]
        public ManagedObjectReference authorizationManager { get; set; }
        
        [XmlElement(Order=8)]
        public ManagedObjectReference serviceManager { get; set; }
        
        [XmlElement(Order=9)]
        public ManagedObjectReference perfManager { get; set; }
        
        [XmlElement(Order=10)]
        public ManagedObjectReference scheduledTaskManager { get; set; }
        
        [XmlElement(Order=11)]
        public ManagedObjectReference alarmManager { get; set; }
        
        [XmlElement(Order=12)]
        public ManagedObjectReference eventManager { get; set; }
        
        [XmlElement(Order=13)]
        public ManagedObjectReference taskManager { get; set; }
        
        [XmlElement(Order=14)]
        public ManagedObjectReference extensionManager { get; set; }
        
        [XmlElement(Order=15)]
        public ManagedObjectReference customizationSpecManager { get; set; }
        
        [XmlElement(Order=16)]
        public ManagedObjectReference guestCustomizationManager { get; set; }
        
        [XmlElement(Order=17)]
        public ManagedObjectReference customFieldsManager { get; set; }
        
        [XmlElement(Order=18)]
        public ManagedObjectReference accountManager { get; set; }
        
        [XmlElement(Order=19)]
        public ManagedObjectReference diagnosticManager { get; set; }
        
        [XmlElement(Order=20)]
        public ManagedObjectReference licenseManager { get; set; }
        
        [XmlElement(Order=21)]
        public ManagedObjectReference searchIndex { get; set; }
        
        [XmlElement(Order=22)]
        public ManagedObjectReference fileManager { get; set; }
        
        [XmlElement(Order=23)]
        public ManagedObjectReference datastoreNamespaceManager { get; set; }
        
        [XmlElement(Order=24)]
        public ManagedObjectReference virtualDiskManager { get; set; }
        
        [XmlElement(Order=25)]
        public ManagedObjectReference virtualizationManager { get; set; }
        
        [XmlElement(Order=26)]
        public ManagedObjectReference snmpSystem { get; set; }
        
        [XmlElement(Order=27)]
        public ManagedObjectReference vmProvisioningChecker { get; set; }
        
        [XmlElement(Order=28)]
        public ManagedObjectReference vmCompatibilityChecker { get; set; }
        
        [XmlElement(Order=29)]
        public ManagedObjectReference ovfManager { get; set; }
        
        [XmlElement(Order=30)]
        public ManagedObjectReference ipPoolManager { get; set; }
        
        [XmlElement(Order=31)]
        public ManagedObjectReference dvSwitchManager { get; set; }
        
        [XmlElement(Order=32)]
        public ManagedObjectReference hostProfileManager { get; set; }
        
        [XmlElement(Order=33)]
        public ManagedObjectReference clusterProfileManager { get; set; }
        
        [XmlElement(Order=34)]
        public ManagedObjectReference complianceManager { get; set; }
        
        [XmlElement(Order=35)]
        public ManagedObjectReference localizationManager { get; set; }
        
        [XmlElement(Order=36)]
        public ManagedObjectReference storageResourceManager { get; set; }
        
        [XmlElement(Order=37)]
        public ManagedObjectReference guestOperationsManager { get; set; }
        
        [XmlElement(Order=38)]
        public ManagedObjectReference overheadMemoryManager { get; set; }
        
        [XmlElement(Order=39)]
        public ManagedObjectReference certificateManager { get; set; }
        
        [XmlElement(Order=40)]
        public ManagedObjectReference ioFilterManager { get; set; }
        
        [XmlElement(Order=41)]
        public ManagedObjectReference vStorageObjectManager { get; set; }
        
        [XmlElement(Order=42)]
        public ManagedObjectReference hostSpecManager { get; set; }
        
        [XmlElement(Order=43)]
        public ManagedObjectReference cryptoManager { get; set; }
        
        [XmlElement(Order=44)]
        public ManagedObjectReference healthUpdateManager { get; set; }
        
        [XmlElement(Order=45)]
        public ManagedObjectReference failoverClusterConfigurator { get; set; }
        
        [XmlElement(Order=46)]
        public ManagedObjectReference failoverClusterManager { get; set; }
        
        [XmlElement(Order=47)]
        public ManagedObjectReference tenantManager { get; set; }
        
        [XmlElement(Order=48)]
        public ManagedObjectReference siteInfoManager { get; set; }
        
        [XmlElement(Order=49)]
        public ManagedObjectReference storageQueryManager { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class ServiceManagerServiceInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class SessionManagerGenericServiceTicket : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class SessionManagerLocalTicket : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class SessionManagerServiceRequestSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class SharesInfo : DynamicData {
        
        /// <summary>
        /// shares and level have no flags. They are always written, and an unset level holds the
        /// first member of SharesLevel.
        /// </summary>
        [XmlElement(Order=0)]
        public int shares { get; set; }
        
        [XmlElement(Order=1)]
        public SharesLevel level { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class SiteInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class SnapshotSelectionSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class SoftwarePackage : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class SourceNodeSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class StorageDrsConfigSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class StorageIORMConfigOption : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class StorageIORMConfigSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class StoragePerformanceSummary : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class StoragePlacementResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class StoragePlacementSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class StructuredCustomizations : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class SystemEventInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class TaskFilterSpec : DynamicData {
        
        /// <summary>
        /// The class and reference criteria are omitted when null.
        /// </summary>
        [XmlElement(Order=0)]
        public TaskFilterSpecByEntity entity { get; set; }
        
        [XmlElement(Order=1)]
        public TaskFilterSpecByTime time { get; set; }
        
        [XmlElement(Order=2)]
        public TaskFilterSpecByUsername userName { get; set; }
        
        [XmlElement("activationId", Order=3)]
        public string[] activationId { get; set; }
        
        /// <summary>
        /// There is one state element per TaskInfoState value. A null array sends none.
        /// </summary>
        [XmlElement("state", Order=4)]
        public TaskInfoState[] state { get; set; }
        
        [XmlElement(Order=5)]
        public ManagedObjectReference alarm { get; set; }
        
        [XmlElement(Order=6)]
        public ManagedObjectReference scheduledTask { get; set; }
        
        /// <summary>
        /// There is one eventChainId element per id.
        /// </summary>
        [XmlElement("eventChainId", Order=7)]
        public int[] eventChainId { get; set; }
        
        [XmlElement("tag", Order=8)]
        public string[] tag { get; set; }
        
        [XmlElement("parentTaskKey", Order=9)]
        public string[] parentTaskKey { get; set; }
        
        [XmlElement("rootTaskKey", Order=10)]
        public string[] rootTaskKey { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class TaskFilterSpecByEntity : DynamicData {
        
        [XmlElement(Order=0)]
        public ManagedObjectReference entity { get; set; }
        
        [XmlElement(Order=1)]
        public TaskFilterSpecRecursionOption recursion { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class TaskFilterSpecByTime : DynamicData {
        
        /// <summary>
        /// timeType has no flag. It is always written, as the first member of
        /// TaskFilterSpecTimeOption when unset.
        /// </summary>
        [XmlElement(Order=0)]
        public TaskFilterSpecTimeOption timeType { get; set; }
        
        /// <summary>
        /// beginTime and endTime each go out only with their own flag.
        /// </summary>
        [XmlElement(Order=1)]
        public System.DateTime beginTime { get; set; }
        
        [XmlIgnore]
        public bool beginTimeSpecified { get; set; }
        
        [XmlElement(Order=2)]
        public System.DateTime endTime { get; set; }
        
        [XmlIgnore]
        public bool endTimeSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class TaskFilterSpecByUsername : DynamicData {
        
        /// <summary>
        /// systemUser has no flag and is always written, as false unless set.
        /// </summary>
        [XmlElement(Order=0)]
        public bool systemUser { get; set; }
        
        [XmlElement("userList", Order=1)]
        public string[] userList { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class TaskInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public string key { get; set; }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference task { get; set; }
        
        [XmlElement(Order=2)]
        public LocalizableMessage description { get; set; }
        
        [XmlElement(Order=3)]
        public string name { get; set; }
        
        [XmlElement(Order=4)]
        public string descriptionId { get; set; }
        
        [XmlElement(Order=5)]
        public ManagedObjectReference entity { get; set; }
        
        [XmlElement(Order=6)]
        public string entityName { get; set; }
        
        [XmlElement("locked", Order=7)]
        public ManagedObjectReference[] locked { get; set; }
        
        /// <summary>
        /// state has no Specified flag. It reads as the first member of TaskInfoState when absent.
        /// </summary>
        [XmlElement(Order=8)]
        public TaskInfoState state { get; set; }
        
        /// <summary>
        /// cancelled and cancelable have no flags and read as false when absent.
        /// </summary>
        [XmlElement(Order=9)]
        public bool cancelled { get; set; }
        
        [XmlElement(Order=10)]
        public bool cancelable { get; set; }
        
        /// <summary>
        /// error is null when absent.
        /// </summary>
        [XmlElement(Order=11)]
        public LocalizedMethodFault error { get; set; }
        
        /// <summary>
        /// result is typed object. A result of a type the serializer does not know reads as an
        /// XmlNode array.
        /// </summary>
        [XmlElement(Order=12)]
        public object result { get; set; }
        
        /// <summary>
        /// progress reads as 0 with progressSpecified false when absent.
        /// </summary>
        [XmlElement(Order=13)]
        public int progress { get; set; }
        
        [XmlIgnore]
        public bool progressSpecified { get; set; }
        
        [XmlElement("progressDetails", Order=14)]
        public KeyAnyValue[] progressDetails { get; set; }
        
        /// <summary>
        /// reason is declared as TaskReason, which has no members. The alarm, schedule and user
        /// subclasses carry the data, and TaskReasonSystem adds none.
        /// </summary>
        [XmlElement(Order=15)]
        public TaskReason reason { get; set; }
        
        /// <summary>
        /// queueTime has no flag and reads as DateTime.MinValue when absent, while startTime and
        /// completeTime have flags.
        /// </summary>
        [XmlElement(Order=16)]
        public System.DateTime queueTime { get; set; }
        
        [XmlElement(Order=17)]
        public System.DateTime startTime { get; set; }
        
        [XmlIgnore]
        public bool startTimeSpecified { get; set; }
        
        [XmlElement(Order=18)]
        public System.DateTime completeTime { get; set; }
        
        [XmlIgnore]
        public bool completeTimeSpecified { get; set; }
        
        /// <summary>
        /// eventChainId has no flag and reads as 0 when absent.
        /// </summary>
        [XmlElement(Order=19)]
        public int eventChainId { get; set; }
        
        [XmlElement(Order=20)]
        public string changeTag { get; set; }
        
        [XmlElement(Order=21)]
        public string parentTaskKey { get; set; }
        
        [XmlElement(Order=22)]
        public string rootTaskKey { get; set; }
        
        [XmlElement(Order=23)]
        public string activationId { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class TaskInfoFilterSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class TaskManagerTaskViewSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class TaskReason : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class TaskReasonAlarm : TaskReason {
        
        /// <summary>
        /// These follow the DynamicData pair. TaskReason adds no members.
        /// </summary>
        [XmlElement(Order=0)]
        public string alarmName { get; set; }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference alarm { get; set; }
        
        [XmlElement(Order=2)]
        public string entityName { get; set; }
        
        [XmlElement(Order=3)]
        public ManagedObjectReference entity { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class TaskReasonSchedule : TaskReason {
        
        [XmlElement(Order=0)]
        public string name { get; set; }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference scheduledTask { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class TaskReasonSystem : TaskReason {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class TaskReasonUser : TaskReason {
        
        [XmlElement(Order=0)]
        public string userName { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class TraversalSpec : SelectionSpec {
        
        /// <summary>
        /// type, path, skip and selectSet follow name, which is inherited from SelectionSpec.
        /// </summary>
        [XmlElement(Order=0)]
        public string type { get; set; }
        
        [XmlElement(Order=1)]
        public string path { get; set; }
        
        [XmlElement(Order=2)]
        public bool skip { get; set; }
        
        [XmlIgnore]
        public bool skipSpecified { get; set; }
        
        /// <summary>
        /// selectSet nests further SelectionSpec or TraversalSpec entries, each written with its
        /// own xsi:type.
        /// </summary>
        [XmlElement("selectSet", Order=3)]
        public SelectionSpec[] selectSet { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class UsbScanCodeSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class UserPrivilegeResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class UserSearchResult : DynamicData {
        
        [XmlElement(Order=0)]
        public string principal { get; set; }
        
        [XmlElement(Order=1)]
        public string fullName { get; set; }
        
        /// <summary>
        /// group has no flag. It is always written and reads as false when absent.
        /// </summary>
        [XmlElement(Order=2)]
        public bool group { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class UserSession : DynamicData {
        
        [XmlElement(Order=0)]
        public string key { get; set; }
        
        [XmlElement(Order=1)]
        public string userName { get; set; }
        
        [XmlElement(Order=2)]
        public string fullName { get; set; }
        
        /// <summary>
        /// loginTime and lastActiveTime have no flags and read as DateTime.MinValue when absent.
        /// </summary>
        [XmlElement(Order=3)]
        public System.DateTime loginTime { get; set; }
        
        [XmlElement(Order=4)]
        public System.DateTime lastActiveTime { get; set; }
        
        [XmlElement(Order=5)]
        public string locale { get; set; }
        
        [XmlElement(Order=6)]
        public string messageLocale { get; set; }
        
        /// <summary>
        /// extensionSession reads as false with its flag false when absent.
        /// </summary>
        [XmlElement(Order=7)]
        public bool extensionSession { get; set; }
        
        [XmlIgnore]
        public bool extensionSessionSpecified { get; set; }
        
        [XmlElement(Order=8)]
        public string ipAddress { get; set; }
        
        [XmlElement(Order=9)]
        public string userAgent { get; set; }
        
        /// <summary>
        /// callCount has no flag. It is always written and reads as 0 when absent.
        /// </summary>
        [XmlElement(Order=10)]
        public long callCount { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VAppCloneSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VAppConfigSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VStorageObject : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VStorageObjectAssociations : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VStorageObjectReconcileSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VStorageObjectSnapshotDetails : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VStorageObjectSnapshotInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VStorageObjectStateInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VchaClusterConfigInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VchaClusterConfigSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VchaClusterDeploymentSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VchaClusterHealth : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VchaClusterNetworkSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VimFault : MethodFault {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualAppLinkInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualDevice : DynamicData {
        
        /// <summary>
        /// key has no flag. It is always written and reads as 0 when absent.
        /// </summary>
        [XmlElement(Order=0)]
        public int key { get; set; }
        
        [XmlElement(Order=1)]
        public Description deviceInfo { get; set; }
        
        /// <summary>
        /// backing is declared as VirtualDeviceBackingInfo, which has no members. A file backing is
        /// the VirtualDeviceFileBackingInfo subclass, named by xsi:type.
        /// </summary>
        [XmlElement(Order=2)]
        public VirtualDeviceBackingInfo backing { get; set; }
        
        [XmlElement(Order=3)]
        public VirtualDeviceConnectInfo connectable { get; set; }
        
        [XmlElement(Order=4)]
        public VirtualDeviceBusSlotInfo slotInfo { get; set; }
        
        /// <summary>
        /// controllerKey, unitNumber and numaNode each have a Specified flag. An unset flag leaves
        /// the member out.
        /// </summary>
        [XmlElement(Order=5)]
        public int controllerKey { get; set; }
        
        [XmlIgnore]
        public bool controllerKeySpecified { get; set; }
        
        [XmlElement(Order=6)]
        public int unitNumber { get; set; }
        
        [XmlIgnore]
        public bool unitNumberSpecified { get; set; }
        
        [XmlElement(Order=7)]
        public int numaNode { get; set; }
        
        [XmlIgnore]
        public bool numaNodeSpecified { get; set; }
        
        [XmlElement(Order=8)]
        public VirtualDeviceDeviceGroupInfo deviceGroupInfo { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualDeviceBackingInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualDeviceBusSlotInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualDeviceConnectInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public string migrateConnect { get; set; }
        
        /// <summary>
        /// startConnected, allowGuestControl and connected have no flags and are always written.
        /// The two strings are omitted when null.
        /// </summary>
        [XmlElement(Order=1)]
        public bool startConnected { get; set; }
        
        [XmlElement(Order=2)]
        public bool allowGuestControl { get; set; }
        
        [XmlElement(Order=3)]
        public bool connected { get; set; }
        
        [XmlElement(Order=4)]
        public string status { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualDeviceDeviceGroupInfo : DynamicData {
        
        /// <summary>
        /// groupInstanceKey and sequenceId have no flags and are always written.
        /// </summary>
        [XmlElement(Order=0)]
        public int groupInstanceKey { get; set; }
        
        [XmlElement(Order=1)]
        public int sequenceId { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualDeviceFileBackingInfo : VirtualDeviceBackingInfo {
        
        [XmlElement(Order=0)]
        public string fileName { get; set; }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference datastore { get; set; }
        
        [XmlElement(Order=2)]
        public string backingObjectId { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualDisk : VirtualDevice {
        
        /// <summary>
        /// capacityInKB follows every VirtualDevice member, ending after deviceGroupInfo. It has no
        /// flag and reads as 0 when absent.
        /// </summary>
        [XmlElement(Order=0)]
        public long capacityInKB { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualDiskId : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualDiskVFlashCacheConfigInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineCloneSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineConfigInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineConfigOption : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineConfigOptionDescriptor : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineConfigSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineConnection : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineDisplayTopology : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineDynamicPassthroughInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineGuestQuiesceSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineInstantCloneSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineMemoryReservationSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineMksTicket : DynamicData {
        
        /// <summary>
        /// VirtualMachineTicket below has the same five members. port reads as 0 with portSpecified
        /// false when absent.
        /// </summary>
        [XmlElement(Order=0)]
        public string ticket { get; set; }
        
        [XmlElement(Order=1)]
        public string cfgFile { get; set; }
        
        [XmlElement(Order=2)]
        public string host { get; set; }
        
        [XmlElement(Order=3)]
        public int port { get; set; }
        
        [XmlIgnore]
        public bool portSpecified { get; set; }
        
        [XmlElement(Order=4)]
        public string sslThumbprint { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineProfileSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineRelocateSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineTicket : DynamicData {
        
        [XmlElement(Order=0)]
        public string ticket { get; set; }
        
        [XmlElement(Order=1)]
        public string cfgFile { get; set; }
        
        [XmlElement(Order=2)]
        public string host { get; set; }
        
        [XmlElement(Order=3)]
        public int port { get; set; }
        
        [XmlIgnore]
        public bool portSpecified { get; set; }
        
        [XmlElement(Order=4)]
        public string sslThumbprint { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineVendorDeviceGroupInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineVgpuDeviceInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineVgpuProfileInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VirtualNicManagerNetConfig : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VmEventArgument : EntityEventArgument {
        
        /// <summary>
        /// vm follows name, which is inherited from EntityEventArgument.
        /// </summary>
        [XmlElement(Order=0)]
        public ManagedObjectReference vm { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VmfsConfigOption : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VmfsDatastoreOption : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VmfsUnmapBandwidthSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VsanHostClusterStatus : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VsanHostConfigInfo : DynamicData {
        
        /// <summary>
        /// enabled and vsanEsaEnabled each have a Specified flag. The class members between them
        /// are omitted when null.
        /// </summary>
        [XmlElement(Order=0)]
        public bool enabled { get; set; }
        
        [XmlIgnore]
        public bool enabledSpecified { get; set; }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference hostSystem { get; set; }
        
        [XmlElement(Order=2)]
        public VsanHostConfigInfoClusterInfo clusterInfo { get; set; }
        
        [XmlElement(Order=3)]
        public VsanHostConfigInfoStorageInfo storageInfo { get; set; }
        
        [XmlElement(Order=4)]
        public VsanHostConfigInfoNetworkInfo networkInfo { get; set; }
        
        [XmlElement(Order=5)]
        public VsanHostFaultDomainInfo faultDomainInfo { get; set; }
        
        [XmlElement(Order=6)]
        public bool vsanEsaEnabled { get; set; }
        
        [XmlIgnore]
        public bool vsanEsaEnabledSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VsanHostConfigInfoClusterInfo : DynamicData {
        
        [XmlElement(Order=0)]
        public string uuid { get; set; }
        
        [XmlElement(Order=1)]
        public string nodeUuid { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VsanHostConfigInfoStorageInfo : DynamicData {
        
        /// <summary>
        /// autoClaimStorage and checksumEnabled go out only with their flags. diskMapping and
        /// diskMapInfo write one element per entry.
        /// </summary>
        [XmlElement(Order=0)]
        public bool autoClaimStorage { get; set; }
        
        [XmlIgnore]
        public bool autoClaimStorageSpecified { get; set; }
        
        [XmlElement("diskMapping", Order=1)]
        public VsanHostDiskMapping[] diskMapping { get; set; }
        
        [XmlElement("diskMapInfo", Order=2)]
        public VsanHostDiskMapInfo[] diskMapInfo { get; set; }
        
        [XmlElement(Order=3)]
        public bool checksumEnabled { get; set; }
        
        [XmlIgnore]
        public bool checksumEnabledSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VsanHostDiskMapping : DynamicData {
        
        /// <summary>
        /// ssd is a single disk, while nonSsd repeats one element per disk and is null when none
        /// are sent.
        /// </summary>
        [XmlElement(Order=0)]
        public HostScsiDisk ssd { get; set; }
        
        [XmlElement("nonSsd", Order=1)]
        public HostScsiDisk[] nonSsd { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VsanHostDiskResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VsanNewPolicyBatch : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VsanPolicyChangeBatch : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VsanPolicySatisfiability : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VsanUpgradeSystemPreflightCheckIssue : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VsanUpgradeSystemUpgradeStatus : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VslmCloneSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VslmCreateSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VslmRelocateSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class VslmTagEntry : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class WaitOptions : DynamicData {
        
        /// <summary>
        /// Both limits are sent only when their Specified flags are true. An unset
        /// maxWaitSecondsSpecified leaves the element out of the request entirely.
        /// </summary>
        [XmlElement(Order=0)]
        public int maxWaitSeconds { get; set; }
        
        [XmlIgnore]
        public bool maxWaitSecondsSpecified { get; set; }
        
        [XmlElement(Order=1)]
        public int maxObjectUpdates { get; set; }
        
        [XmlIgnore]
        public bool maxObjectUpdatesSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class vslmInfrastructureObjectPolicy : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class vslmInfrastructureObjectPolicySpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vim25")]
    public partial class vslmVClockInfo : DynamicData {
    }
}
