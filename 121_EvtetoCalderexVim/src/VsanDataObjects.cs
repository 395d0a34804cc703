namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// vSAN data objects that the bindings name and that the generated files lack, in the svcutil
    /// XmlSerializer form of the files beside them, with the members the suite uses. Members keep the
    /// WSDL order up to the last one used: the ordered reader stops at the first element it does not know.
    [XmlType(Namespace="urn:vsan")]
    public partial class ClusterPowerContext : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class CnsBackingObjectDetails : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class CnsCursor : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class CnsQueryFilter : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class CnsQuerySelection : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class CnsSnapshotCreateSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class CnsSnapshotDeleteSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class CnsVolumeACLConfigureSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class CnsVolumeAttachDetachSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class CnsVolumeCreateSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class CnsVolumeExtendSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class CnsVolumeMetadata : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class CnsVolumeMetadataUpdateSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class CnsVolumeRelocateSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class FileShareQueryResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class PerformClusterPowerActionSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class QueryVsanManagedStorageSpaceUsageSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class RemoteVsanServerClusterConfig : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VSANSharedWitnessCompatibilityResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VimClusterVSANStretchedClusterCapability : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VimClusterVSANStretchedClusterFaultDomainConfig : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VimClusterVSANWitnessHostInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VimClusterVsanWitnessSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VimVsanHostDiskMapInfoEx : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VimVsanHostQueryVsanDisksSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VimVsanHostVsanHostCapability : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanAttachToSrOperation : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanCapability : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanCloudHealthStatus : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanClusterCreateVmHealthTestResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanClusterDitEncryptionHealthSummary : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanClusterFileServiceHealthSummary : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanClusterGlobalDedupHealthSummary : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanClusterHealthCheckInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanClusterHealthLink : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanClusterNetworkLoadTestResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanClusterVmdkLoadTestResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanDatastoreConfig : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanDatastoreSourcePrecheckResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanDeconvergedNetConfig : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanDeleteStoragePoolDiskSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanDiagnosticsThreshold : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanEntitySpaceUsage : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanEsaConfig : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanFailedRepairObjectResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanFileServiceDomain : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanFileServiceDomainConfig : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanFileServiceDomainQuerySpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanFileServiceOvfSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanFileServicePreflightCheckResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanFileShareConfig : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanFileShareSnapshotQueryResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanHciMeshDatastoreSource : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanHclDiskConstraint : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanHclFirmwareFile : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanHclReleaseConstraint : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanHistoricalHealthQuerySpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanHostEMMSummary : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanHostFwComponent : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanHostIoInsightInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanHostRuntimeStats : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanHostServerClusterUnicastConfig : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanHostVirtualApplianceInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanHwToVcgInfoMappingSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanIODiagnosticsInstance : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanIODiagnosticsInstanceQuerySpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanIODiagnosticsTarget : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanIODiagnosticsTargetStats : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanIOTripAnalyzerConfig : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanIOTripAnalyzerRecurrence : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanInTransitEncryptionInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanInternalExtendedConfig : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanIoInsightInstanceQuerySpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanIscsiInitiatorGroup : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanMassCollectorSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanMetricsConfig : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanMountPrecheckResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanNetworkDiagnosticsHealthInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanNetworkLoadTestResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanObjectDetail : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanObjectIdentity : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanObjectSpaceSummary : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanPerfDiagnoseQuerySpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanPerfEntityType : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanPerfMasterInformation : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanPerfQuerySpec : DynamicData {
        
        /// <summary>
        /// The Order values run 0 to 5 along the WSDL sequence. Once one serialized member has an
        /// Order, XmlSerializer will not build a serializer for this type unless every serialized
        /// member has one, so a new member needs one too. Inserting a member between two others
        /// shifts every later Order up by one, which keeps the written order equal to the WSDL
        /// order. A null entityRefId writes no element.
        /// </summary>
        [XmlElement(Order=0)]
        public string entityRefId { get; set; }
        
        /// <summary>
        /// DateTime is a value type and never null. Without the flag below, this element would
        /// always be written, even when it holds DateTime.MinValue. The text offset follows Kind:
        /// Utc writes a trailing Z, Local writes the machine's offset and Unspecified writes none.
        /// </summary>
        [XmlElement(Order=1)]
        public System.DateTime startTime { get; set; }
        
        /// <summary>
        /// XmlSerializer pairs this flag with startTime by the Specified suffix. While it is false,
        /// startTime is left out on write even if it was assigned. On read, it becomes true only
        /// when the element was present, so assigning startTime alone sends nothing.
        /// </summary>
        [XmlIgnore]
        public bool startTimeSpecified { get; set; }
        
        /// <summary>
        /// The same rules apply as for startTime. It is written only while endTimeSpecified is
        /// true, and its Kind decides the offset in the text.
        /// </summary>
        [XmlElement(Order=2)]
        public System.DateTime endTime { get; set; }
        
        /// <summary>
        /// Set this to true together with endTime. If it stays false, the request goes out with no
        /// end time, whatever endTime holds.
        /// </summary>
        [XmlIgnore]
        public bool endTimeSpecified { get; set; }
        
        /// <summary>
        /// A string can be null, so null is the only way to leave this element out. An empty string
        /// still writes an empty group element.
        /// </summary>
        [XmlElement(Order=3)]
        public string group { get; set; }
        
        /// <summary>
        /// There is no XmlArray wrapper, so each entry becomes its own sibling labels element. For
        /// example, two entries write two labels elements in a row between group and interval. A
        /// null or empty array writes none, and on read the repeated elements are gathered back
        /// into one array.
        /// </summary>
        [XmlElement("labels", Order=4)]
        public string[] labels { get; set; }
        
        /// <summary>
        /// Zero is the default of int, so the flag below decides whether interval is sent, not the
        /// value. With the flag true, an interval of 0 writes an element holding 0.
        /// </summary>
        [XmlElement(Order=5)]
        public int interval { get; set; }
        
        /// <summary>
        /// On read, this flag is the only sign that interval arrived. A missing element and one
        /// holding 0 both leave interval at 0.
        /// </summary>
        [XmlIgnore]
        public bool intervalSpecified { get; set; }
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanPerfTimeRange : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanPerfTimeRangeQuerySpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanPerfTopEntity : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanRdmaConfig : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanRemoteClusterQuerySpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanRemoteVcInfo : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanResourceCheckSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanResourceCheckStatus : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanRuntimeStatsHostMap : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanSnapServiceConfig : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanSpaceQuerySpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanStorageWorkloadType : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanUnmapConfig : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanUpgradeStatusEx : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanVcLifecycleCheckResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanVcStretchedClusterConfigSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanVcsaDeploymentProgress : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanVdsMigrationPlan : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanVmVdsMigrationSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanVmdkLoadTestResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanVmdkLoadTestSpec : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanVsanClusterPcapGroup : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanVsanPcapResult : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanVumSystemConfig : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanWitnessHostConfig : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanXvcQueryPropertyValue : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanXvcQueryResultSet : DynamicData {
    }
    
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanXvcQuerySpec : DynamicData {
    }
}
