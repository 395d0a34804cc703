#pragma warning disable CS1591

namespace Evteto.Calderex.Vim
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Xml;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanFileServerHealthSummary : DynamicData {
        
        private string domainNameField;
        
        private string fileServerIpField;
        
        private string nfsdHealthField;
        
        private string networkHealthField;
        
        private string rootfsHealthField;
        
        private string descriptionField;
        
        private int smbConnectionsField;
        
        private bool smbConnectionsFieldSpecified;
        
        private string smbDaemonHealthField;
        
        private string adTestJoinHealthField;
        
        private string dnsLookupHealthField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string domainName {
            get {
                return this.domainNameField;
            }
            set {
                this.domainNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string fileServerIp {
            get {
                return this.fileServerIpField;
            }
            set {
                this.fileServerIpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string nfsdHealth {
            get {
                return this.nfsdHealthField;
            }
            set {
                this.nfsdHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string networkHealth {
            get {
                return this.networkHealthField;
            }
            set {
                this.networkHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string rootfsHealth {
            get {
                return this.rootfsHealthField;
            }
            set {
                this.rootfsHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int smbConnections {
            get {
                return this.smbConnectionsField;
            }
            set {
                this.smbConnectionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool smbConnectionsSpecified {
            get {
                return this.smbConnectionsFieldSpecified;
            }
            set {
                this.smbConnectionsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string smbDaemonHealth {
            get {
                return this.smbDaemonHealthField;
            }
            set {
                this.smbDaemonHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string adTestJoinHealth {
            get {
                return this.adTestJoinHealthField;
            }
            set {
                this.adTestJoinHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string dnsLookupHealth {
            get {
                return this.dnsLookupHealthField;
            }
            set {
                this.dnsLookupHealthField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanFileServiceHealthSummary : DynamicData {
        
        private string hostnameField;
        
        private string overallHealthField;
        
        private bool enabledField;
        
        private bool enabledFieldSpecified;
        
        private VsanResourceHealth vdfsdStatusField;
        
        private VsanResourceHealth fsvmStatusField;
        
        private VsanFileServiceRootFsHealth rootFsStatusField;
        
        private VsanFileServerHealthSummary[] fileServerHealthField;
        
        private VsanFileServiceShareHealthSummary[] fileShareHealthField;
        
        private VsanFileServiceBalanceHealth balanceStatusField;
        
        private VsanResourceHealth hostLoadStatusField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string hostname {
            get {
                return this.hostnameField;
            }
            set {
                this.hostnameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string overallHealth {
            get {
                return this.overallHealthField;
            }
            set {
                this.overallHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enabledSpecified {
            get {
                return this.enabledFieldSpecified;
            }
            set {
                this.enabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public VsanResourceHealth vdfsdStatus {
            get {
                return this.vdfsdStatusField;
            }
            set {
                this.vdfsdStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public VsanResourceHealth fsvmStatus {
            get {
                return this.fsvmStatusField;
            }
            set {
                this.fsvmStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public VsanFileServiceRootFsHealth rootFsStatus {
            get {
                return this.rootFsStatusField;
            }
            set {
                this.rootFsStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("fileServerHealth", Order=6)]
        public VsanFileServerHealthSummary[] fileServerHealth {
            get {
                return this.fileServerHealthField;
            }
            set {
                this.fileServerHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("fileShareHealth", Order=7)]
        public VsanFileServiceShareHealthSummary[] fileShareHealth {
            get {
                return this.fileShareHealthField;
            }
            set {
                this.fileShareHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public VsanFileServiceBalanceHealth balanceStatus {
            get {
                return this.balanceStatusField;
            }
            set {
                this.balanceStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public VsanResourceHealth hostLoadStatus {
            get {
                return this.hostLoadStatusField;
            }
            set {
                this.hostLoadStatusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanResourceHealth : DynamicData {
        
        private string resourceField;
        
        private string healthField;
        
        private string descriptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string resource {
            get {
                return this.resourceField;
            }
            set {
                this.resourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string health {
            get {
                return this.healthField;
            }
            set {
                this.healthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanFileServiceRootFsHealth : DynamicData {
        
        private bool createdField;
        
        private bool createdFieldSpecified;
        
        private string healthField;
        
        private string descriptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool createdSpecified {
            get {
                return this.createdFieldSpecified;
            }
            set {
                this.createdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string health {
            get {
                return this.healthField;
            }
            set {
                this.healthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanFileServiceShareHealthSummary : DynamicData {
        
        private string overallHealthField;
        
        private string domainNameField;
        
        private string shareUuidField;
        
        private string shareNameField;
        
        private VsanObjectOverallHealth objectHealthField;
        
        private string descriptionField;
        
        private bool extensibleField;
        
        private bool extensibleFieldSpecified;
        
        private string spbmProfileUuidField;
        
        private string spbmProfileGenerationIdField;
        
        private bool sharePolicyMismatchField;
        
        private bool sharePolicyMismatchFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string overallHealth {
            get {
                return this.overallHealthField;
            }
            set {
                this.overallHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string domainName {
            get {
                return this.domainNameField;
            }
            set {
                this.domainNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string shareUuid {
            get {
                return this.shareUuidField;
            }
            set {
                this.shareUuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string shareName {
            get {
                return this.shareNameField;
            }
            set {
                this.shareNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public VsanObjectOverallHealth objectHealth {
            get {
                return this.objectHealthField;
            }
            set {
                this.objectHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool extensible {
            get {
                return this.extensibleField;
            }
            set {
                this.extensibleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool extensibleSpecified {
            get {
                return this.extensibleFieldSpecified;
            }
            set {
                this.extensibleFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string spbmProfileUuid {
            get {
                return this.spbmProfileUuidField;
            }
            set {
                this.spbmProfileUuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string spbmProfileGenerationId {
            get {
                return this.spbmProfileGenerationIdField;
            }
            set {
                this.spbmProfileGenerationIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool sharePolicyMismatch {
            get {
                return this.sharePolicyMismatchField;
            }
            set {
                this.sharePolicyMismatchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sharePolicyMismatchSpecified {
            get {
                return this.sharePolicyMismatchFieldSpecified;
            }
            set {
                this.sharePolicyMismatchFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanObjectOverallHealth : DynamicData {
        
        private VsanObjectHealth[] objectHealthDetailField;
        
        private VsanStorageComplianceResult[] objectsComplianceDetailField;
        
        private bool objectVersionComplianceField;
        
        private bool objectVersionComplianceFieldSpecified;
        
        private string[] objectFormatChangeRequiredUuidsField;
        
        private long objectsRelayoutBytesField;
        
        private bool objectsRelayoutBytesFieldSpecified;
        
        private string globalDedupStoreHealthField;
        
        [System.Xml.Serialization.XmlElementAttribute("objectHealthDetail", Order=0)]
        public VsanObjectHealth[] objectHealthDetail {
            get {
                return this.objectHealthDetailField;
            }
            set {
                this.objectHealthDetailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("objectsComplianceDetail", Namespace="urn:vsan", Order=1)]
        public VsanStorageComplianceResult[] objectsComplianceDetail {
            get {
                return this.objectsComplianceDetailField;
            }
            set {
                this.objectsComplianceDetailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool objectVersionCompliance {
            get {
                return this.objectVersionComplianceField;
            }
            set {
                this.objectVersionComplianceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool objectVersionComplianceSpecified {
            get {
                return this.objectVersionComplianceFieldSpecified;
            }
            set {
                this.objectVersionComplianceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("objectFormatChangeRequiredUuids", Namespace="urn:vsan", Order=3)]
        public string[] objectFormatChangeRequiredUuids {
            get {
                return this.objectFormatChangeRequiredUuidsField;
            }
            set {
                this.objectFormatChangeRequiredUuidsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=4)]
        public long objectsRelayoutBytes {
            get {
                return this.objectsRelayoutBytesField;
            }
            set {
                this.objectsRelayoutBytesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool objectsRelayoutBytesSpecified {
            get {
                return this.objectsRelayoutBytesFieldSpecified;
            }
            set {
                this.objectsRelayoutBytesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=5)]
        public string globalDedupStoreHealth {
            get {
                return this.globalDedupStoreHealthField;
            }
            set {
                this.globalDedupStoreHealthField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanObjectHealth : DynamicData {
        
        private int numObjectsField;
        
        private string healthField;
        
        private string[] objUuidsField;
        
        private string vsanClusterUuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int numObjects {
            get {
                return this.numObjectsField;
            }
            set {
                this.numObjectsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string health {
            get {
                return this.healthField;
            }
            set {
                this.healthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("objUuids", Order=2)]
        public string[] objUuids {
            get {
                return this.objUuidsField;
            }
            set {
                this.objUuidsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=3)]
        public string vsanClusterUuid {
            get {
                return this.vsanClusterUuidField;
            }
            set {
                this.vsanClusterUuidField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanFileServiceBalanceHealth : DynamicData {
        
        private string healthField;
        
        private string descriptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string health {
            get {
                return this.healthField;
            }
            set {
                this.healthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanHclDiskInfo : DynamicData {
        
        private string deviceNameField;
        
        private string modelField;
        
        private bool isSsdField;
        
        private bool isSsdFieldSpecified;
        
        private bool vsanDiskField;
        
        private LocalizedMethodFault1[] issuesField;
        
        private string[] remediableIssuesField;
        
        private string uuidField;
        
        private long capacityField;
        
        private bool capacityFieldSpecified;
        
        private string[] vsanCompatibilityField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string deviceName {
            get {
                return this.deviceNameField;
            }
            set {
                this.deviceNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool isSsd {
            get {
                return this.isSsdField;
            }
            set {
                this.isSsdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isSsdSpecified {
            get {
                return this.isSsdFieldSpecified;
            }
            set {
                this.isSsdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool vsanDisk {
            get {
                return this.vsanDiskField;
            }
            set {
                this.vsanDiskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("issues", Order=4)]
        public LocalizedMethodFault1[] issues {
            get {
                return this.issuesField;
            }
            set {
                this.issuesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("remediableIssues", Order=5)]
        public string[] remediableIssues {
            get {
                return this.remediableIssuesField;
            }
            set {
                this.remediableIssuesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public long capacity {
            get {
                return this.capacityField;
            }
            set {
                this.capacityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool capacitySpecified {
            get {
                return this.capacityFieldSpecified;
            }
            set {
                this.capacityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vsanCompatibility", Order=8)]
        public string[] vsanCompatibility {
            get {
                return this.vsanCompatibilityField;
            }
            set {
                this.vsanCompatibilityField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanHclNicInfo : VsanHclCommonDeviceInfo {
        
        private string vmknicField;
        
        private bool useByVsanField;
        
        private bool useByVsanFieldSpecified;
        
        private VsanNicRdmaInfo rdmaConfigField;
        
        private string[] vsanHostCompatibilityField;
        
        private int nicLinkSpeedInMbpsField;
        
        private bool nicLinkSpeedInMbpsFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string vmknic {
            get {
                return this.vmknicField;
            }
            set {
                this.vmknicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool useByVsan {
            get {
                return this.useByVsanField;
            }
            set {
                this.useByVsanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useByVsanSpecified {
            get {
                return this.useByVsanFieldSpecified;
            }
            set {
                this.useByVsanFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VsanNicRdmaInfo rdmaConfig {
            get {
                return this.rdmaConfigField;
            }
            set {
                this.rdmaConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vsanHostCompatibility", Order=3)]
        public string[] vsanHostCompatibility {
            get {
                return this.vsanHostCompatibilityField;
            }
            set {
                this.vsanHostCompatibilityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int nicLinkSpeedInMbps {
            get {
                return this.nicLinkSpeedInMbpsField;
            }
            set {
                this.nicLinkSpeedInMbpsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nicLinkSpeedInMbpsSpecified {
            get {
                return this.nicLinkSpeedInMbpsFieldSpecified;
            }
            set {
                this.nicLinkSpeedInMbpsFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanNicRdmaInfo : DynamicData {
        
        private bool rdmaCapableField;
        
        private bool rdmaCapableFieldSpecified;
        
        private string rdmaProtocolCapableField;
        
        private bool dcbEnabledField;
        
        private bool dcbEnabledFieldSpecified;
        
        private string dcbModeField;
        
        private bool pfcEnabledField;
        
        private bool pfcEnabledFieldSpecified;
        
        private string pfcConfigField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool rdmaCapable {
            get {
                return this.rdmaCapableField;
            }
            set {
                this.rdmaCapableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rdmaCapableSpecified {
            get {
                return this.rdmaCapableFieldSpecified;
            }
            set {
                this.rdmaCapableFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string rdmaProtocolCapable {
            get {
                return this.rdmaProtocolCapableField;
            }
            set {
                this.rdmaProtocolCapableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool dcbEnabled {
            get {
                return this.dcbEnabledField;
            }
            set {
                this.dcbEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dcbEnabledSpecified {
            get {
                return this.dcbEnabledFieldSpecified;
            }
            set {
                this.dcbEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string dcbMode {
            get {
                return this.dcbModeField;
            }
            set {
                this.dcbModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool pfcEnabled {
            get {
                return this.pfcEnabledField;
            }
            set {
                this.pfcEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pfcEnabledSpecified {
            get {
                return this.pfcEnabledFieldSpecified;
            }
            set {
                this.pfcEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string pfcConfig {
            get {
                return this.pfcConfigField;
            }
            set {
                this.pfcConfigField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanHclCommonDeviceInfo : DynamicData {
        
        private string deviceNameField;
        
        private string displayNameField;
        
        private string driverNameField;
        
        private string driverVersionField;
        
        private long vendorIdField;
        
        private bool vendorIdFieldSpecified;
        
        private long deviceIdField;
        
        private bool deviceIdFieldSpecified;
        
        private long subVendorIdField;
        
        private bool subVendorIdFieldSpecified;
        
        private long subDeviceIdField;
        
        private bool subDeviceIdFieldSpecified;
        
        private KeyValue[] extraInfoField;
        
        private bool deviceOnHclField;
        
        private bool deviceOnHclFieldSpecified;
        
        private bool releaseSupportedField;
        
        private bool releaseSupportedFieldSpecified;
        
        private string[] releasesOnHclField;
        
        private string[] driverVersionsOnHclField;
        
        private bool driverVersionSupportedField;
        
        private bool driverVersionSupportedFieldSpecified;
        
        private bool fwVersionSupportedField;
        
        private bool fwVersionSupportedFieldSpecified;
        
        private string[] fwVersionOnHclField;
        
        private string fwVersionField;
        
        private VsanHclDriverInfo[] driversOnHclField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string deviceName {
            get {
                return this.deviceNameField;
            }
            set {
                this.deviceNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string displayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string driverName {
            get {
                return this.driverNameField;
            }
            set {
                this.driverNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string driverVersion {
            get {
                return this.driverVersionField;
            }
            set {
                this.driverVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public long vendorId {
            get {
                return this.vendorIdField;
            }
            set {
                this.vendorIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vendorIdSpecified {
            get {
                return this.vendorIdFieldSpecified;
            }
            set {
                this.vendorIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public long deviceId {
            get {
                return this.deviceIdField;
            }
            set {
                this.deviceIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceIdSpecified {
            get {
                return this.deviceIdFieldSpecified;
            }
            set {
                this.deviceIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public long subVendorId {
            get {
                return this.subVendorIdField;
            }
            set {
                this.subVendorIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subVendorIdSpecified {
            get {
                return this.subVendorIdFieldSpecified;
            }
            set {
                this.subVendorIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public long subDeviceId {
            get {
                return this.subDeviceIdField;
            }
            set {
                this.subDeviceIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subDeviceIdSpecified {
            get {
                return this.subDeviceIdFieldSpecified;
            }
            set {
                this.subDeviceIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("extraInfo", Order=8)]
        public KeyValue[] extraInfo {
            get {
                return this.extraInfoField;
            }
            set {
                this.extraInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool deviceOnHcl {
            get {
                return this.deviceOnHclField;
            }
            set {
                this.deviceOnHclField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceOnHclSpecified {
            get {
                return this.deviceOnHclFieldSpecified;
            }
            set {
                this.deviceOnHclFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool releaseSupported {
            get {
                return this.releaseSupportedField;
            }
            set {
                this.releaseSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool releaseSupportedSpecified {
            get {
                return this.releaseSupportedFieldSpecified;
            }
            set {
                this.releaseSupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("releasesOnHcl", Order=11)]
        public string[] releasesOnHcl {
            get {
                return this.releasesOnHclField;
            }
            set {
                this.releasesOnHclField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("driverVersionsOnHcl", Order=12)]
        public string[] driverVersionsOnHcl {
            get {
                return this.driverVersionsOnHclField;
            }
            set {
                this.driverVersionsOnHclField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool driverVersionSupported {
            get {
                return this.driverVersionSupportedField;
            }
            set {
                this.driverVersionSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool driverVersionSupportedSpecified {
            get {
                return this.driverVersionSupportedFieldSpecified;
            }
            set {
                this.driverVersionSupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool fwVersionSupported {
            get {
                return this.fwVersionSupportedField;
            }
            set {
                this.fwVersionSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fwVersionSupportedSpecified {
            get {
                return this.fwVersionSupportedFieldSpecified;
            }
            set {
                this.fwVersionSupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("fwVersionOnHcl", Order=15)]
        public string[] fwVersionOnHcl {
            get {
                return this.fwVersionOnHclField;
            }
            set {
                this.fwVersionOnHclField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string fwVersion {
            get {
                return this.fwVersionField;
            }
            set {
                this.fwVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("driversOnHcl", Order=17)]
        public VsanHclDriverInfo[] driversOnHcl {
            get {
                return this.driversOnHclField;
            }
            set {
                this.driversOnHclField = value;
            }
        }
    }
}
#pragma warning restore CS1591
