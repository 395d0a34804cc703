namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanRemediateVsanHostRequestType {
        
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference hostField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanRemediateVsanClusterRequestType {
        
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference clusterField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanClusterGetHclInfoRequestType {
        
        private ManagedObjectReference _thisField;
        
        private string[] hostsField;
        
        private string esxRootPasswordField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hosts", Order=1)]
        public string[] hosts {
            get {
                return this.hostsField;
            }
            set {
                this.hostsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string esxRootPassword {
            get {
                return this.esxRootPasswordField;
            }
            set {
                this.esxRootPasswordField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanRepairClusterImmediateObjectsRequestType {
        
        private ManagedObjectReference _thisField;
        
        private string[] hostsField;
        
        private string esxRootPasswordField;
        
        private string[] uuidsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hosts", Order=1)]
        public string[] hosts {
            get {
                return this.hostsField;
            }
            set {
                this.hostsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string esxRootPassword {
            get {
                return this.esxRootPasswordField;
            }
            set {
                this.esxRootPasswordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("uuids", Order=3)]
        public string[] uuids {
            get {
                return this.uuidsField;
            }
            set {
                this.uuidsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanCheckClusterClomdLivenessRequestType {
        
        private ManagedObjectReference _thisField;
        
        private string[] hostsField;
        
        private string esxRootPasswordField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hosts", Order=1)]
        public string[] hosts {
            get {
                return this.hostsField;
            }
            set {
                this.hostsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string esxRootPassword {
            get {
                return this.esxRootPasswordField;
            }
            set {
                this.esxRootPasswordField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanQueryClusterHealthSystemVersionsRequestType {
        
        private ManagedObjectReference _thisField;
        
        private string[] hostsField;
        
        private string esxRootPasswordField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hosts", Order=1)]
        public string[] hosts {
            get {
                return this.hostsField;
            }
            set {
                this.hostsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string esxRootPassword {
            get {
                return this.esxRootPasswordField;
            }
            set {
                this.esxRootPasswordField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanQueryClusterCaptureVsanPcapRequestType {
        
        private ManagedObjectReference _thisField;
        
        private string[] hostsField;
        
        private string esxRootPasswordField;
        
        private int durationField;
        
        private VsanClusterHostVmknicMapping[] vmknicField;
        
        private bool includeRawPcapField;
        
        private bool includeRawPcapFieldSpecified;
        
        private bool includeIgmpField;
        
        private bool includeIgmpFieldSpecified;
        
        private string[] cmmdsMsgTypeFilterField;
        
        private int[] cmmdsPortsField;
        
        private string clusterUuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hosts", Order=1)]
        public string[] hosts {
            get {
                return this.hostsField;
            }
            set {
                this.hostsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string esxRootPassword {
            get {
                return this.esxRootPasswordField;
            }
            set {
                this.esxRootPasswordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int duration {
            get {
                return this.durationField;
            }
            set {
                this.durationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vmknic", Order=4)]
        public VsanClusterHostVmknicMapping[] vmknic {
            get {
                return this.vmknicField;
            }
            set {
                this.vmknicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool includeRawPcap {
            get {
                return this.includeRawPcapField;
            }
            set {
                this.includeRawPcapField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeRawPcapSpecified {
            get {
                return this.includeRawPcapFieldSpecified;
            }
            set {
                this.includeRawPcapFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool includeIgmp {
            get {
                return this.includeIgmpField;
            }
            set {
                this.includeIgmpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeIgmpSpecified {
            get {
                return this.includeIgmpFieldSpecified;
            }
            set {
                this.includeIgmpFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("cmmdsMsgTypeFilter", Order=7)]
        public string[] cmmdsMsgTypeFilter {
            get {
                return this.cmmdsMsgTypeFilterField;
            }
            set {
                this.cmmdsMsgTypeFilterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("cmmdsPorts", Order=8)]
        public int[] cmmdsPorts {
            get {
                return this.cmmdsPortsField;
            }
            set {
                this.cmmdsPortsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string clusterUuid {
            get {
                return this.clusterUuidField;
            }
            set {
                this.clusterUuidField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanClusterHostVmknicMapping : DynamicData {
        
        private string hostField;
        
        private string vmknicField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string vmknic {
            get {
                return this.vmknicField;
            }
            set {
                this.vmknicField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanQueryClusterNetworkPerfTestRequestType {
        
        private ManagedObjectReference _thisField;
        
        private string[] hostsField;
        
        private string esxRootPasswordField;
        
        private bool multicastField;
        
        private int durationSecField;
        
        private bool durationSecFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hosts", Order=1)]
        public string[] hosts {
            get {
                return this.hostsField;
            }
            set {
                this.hostsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string esxRootPassword {
            get {
                return this.esxRootPasswordField;
            }
            set {
                this.esxRootPasswordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool multicast {
            get {
                return this.multicastField;
            }
            set {
                this.multicastField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int durationSec {
            get {
                return this.durationSecField;
            }
            set {
                this.durationSecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool durationSecSpecified {
            get {
                return this.durationSecFieldSpecified;
            }
            set {
                this.durationSecFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanQueryClusterCreateVmHealthTestRequestType {
        
        private ManagedObjectReference _thisField;
        
        private string[] hostsField;
        
        private string esxRootPasswordField;
        
        private int timeoutField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hosts", Order=1)]
        public string[] hosts {
            get {
                return this.hostsField;
            }
            set {
                this.hostsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string esxRootPassword {
            get {
                return this.esxRootPasswordField;
            }
            set {
                this.esxRootPasswordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int timeout {
            get {
                return this.timeoutField;
            }
            set {
                this.timeoutField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanQueryClusterAdvCfgSyncRequestType {
        
        private ManagedObjectReference _thisField;
        
        private string[] hostsField;
        
        private string esxRootPasswordField;
        
        private string[] optionsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hosts", Order=1)]
        public string[] hosts {
            get {
                return this.hostsField;
            }
            set {
                this.hostsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string esxRootPassword {
            get {
                return this.esxRootPasswordField;
            }
            set {
                this.esxRootPasswordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("options", Order=3)]
        public string[] options {
            get {
                return this.optionsField;
            }
            set {
                this.optionsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanQueryClusterPhysicalDiskHealthSummaryRequestType {
        
        private ManagedObjectReference _thisField;
        
        private string[] hostsField;
        
        private string esxRootPasswordField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hosts", Order=1)]
        public string[] hosts {
            get {
                return this.hostsField;
            }
            set {
                this.hostsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string esxRootPassword {
            get {
                return this.esxRootPasswordField;
            }
            set {
                this.esxRootPasswordField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanQueryClusterCheckLimitsRequestType {
        
        private ManagedObjectReference _thisField;
        
        private string[] hostsField;
        
        private string esxRootPasswordField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hosts", Order=1)]
        public string[] hosts {
            get {
                return this.hostsField;
            }
            set {
                this.hostsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string esxRootPassword {
            get {
                return this.esxRootPasswordField;
            }
            set {
                this.esxRootPasswordField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanQueryVerifyClusterNetworkSettingsRequestType {
        
        private ManagedObjectReference _thisField;
        
        private string[] hostsField;
        
        private string esxRootPasswordField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hosts", Order=1)]
        public string[] hosts {
            get {
                return this.hostsField;
            }
            set {
                this.hostsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string esxRootPassword {
            get {
                return this.esxRootPasswordField;
            }
            set {
                this.esxRootPasswordField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanGetCapabilitiesRequestType {
        
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference[] targetsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("targets", Order=1)]
        public ManagedObjectReference[] targets {
            get {
                return this.targetsField;
            }
            set {
                this.targetsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanQueryUpgradeStatusExRequestType {
        
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference clusterField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class RetrieveSupportedVsanFormatVersionRequestType {
        
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference clusterField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class PerformVsanUpgradePreflightCheckExRequestType {
        
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference clusterField;
        
        private bool downgradeFormatField;
        
        private bool downgradeFormatFieldSpecified;
        
        private VsanDiskFormatConversionSpec specField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool downgradeFormat {
            get {
                return this.downgradeFormatField;
            }
            set {
                this.downgradeFormatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool downgradeFormatSpecified {
            get {
                return this.downgradeFormatFieldSpecified;
            }
            set {
                this.downgradeFormatFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public VsanDiskFormatConversionSpec spec {
            get {
                return this.specField;
            }
            set {
                this.specField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanDiskFormatConversionSpec : DynamicData {
        
        private VsanDataEfficiencyConfig dataEfficiencyConfigField;

        private VsanDataEncryptionConfig dataEncryptionConfigField;

        private bool skipHostRemediationField;

        private bool skipHostRemediationFieldSpecified;

        private bool allowDataMovementField;

        private bool allowDataMovementFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VsanDataEfficiencyConfig dataEfficiencyConfig {
            get {
                return this.dataEfficiencyConfigField;
            }
            set {
                this.dataEfficiencyConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=1)]
        public VsanDataEncryptionConfig dataEncryptionConfig {
            get {
                return this.dataEncryptionConfigField;
            }
            set {
                this.dataEncryptionConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=2)]
        public bool skipHostRemediation {
            get {
                return this.skipHostRemediationField;
            }
            set {
                this.skipHostRemediationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool skipHostRemediationSpecified {
            get {
                return this.skipHostRemediationFieldSpecified;
            }
            set {
                this.skipHostRemediationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=3)]
        public bool allowDataMovement {
            get {
                return this.allowDataMovementField;
            }
            set {
                this.allowDataMovementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowDataMovementSpecified {
            get {
                return this.allowDataMovementFieldSpecified;
            }
            set {
                this.allowDataMovementFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class PerformVsanUpgradePreflightAsyncCheckRequestType {
        
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference clusterField;
        
        private bool downgradeFormatField;
        
        private bool downgradeFormatFieldSpecified;
        
        private VsanDiskFormatConversionSpec specField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool downgradeFormat {
            get {
                return this.downgradeFormatField;
            }
            set {
                this.downgradeFormatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool downgradeFormatSpecified {
            get {
                return this.downgradeFormatFieldSpecified;
            }
            set {
                this.downgradeFormatFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public VsanDiskFormatConversionSpec spec {
            get {
                return this.specField;
            }
            set {
                this.specField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class PerformVsanUpgradeExRequestType {
        
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference clusterField;
        
        private bool performObjectUpgradeField;
        
        private bool performObjectUpgradeFieldSpecified;
        
        private bool downgradeFormatField;
        
        private bool downgradeFormatFieldSpecified;
        
        private bool allowReducedRedundancyField;
        
        private bool allowReducedRedundancyFieldSpecified;
        
        private ManagedObjectReference[] excludeHostsField;
        
        private VsanDiskFormatConversionSpec specField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool performObjectUpgrade {
            get {
                return this.performObjectUpgradeField;
            }
            set {
                this.performObjectUpgradeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool performObjectUpgradeSpecified {
            get {
                return this.performObjectUpgradeFieldSpecified;
            }
            set {
                this.performObjectUpgradeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool downgradeFormat {
            get {
                return this.downgradeFormatField;
            }
            set {
                this.downgradeFormatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool downgradeFormatSpecified {
            get {
                return this.downgradeFormatFieldSpecified;
            }
            set {
                this.downgradeFormatFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool allowReducedRedundancy {
            get {
                return this.allowReducedRedundancyField;
            }
            set {
                this.allowReducedRedundancyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowReducedRedundancySpecified {
            get {
                return this.allowReducedRedundancyFieldSpecified;
            }
            set {
                this.allowReducedRedundancyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("excludeHosts", Order=5)]
        public ManagedObjectReference[] excludeHosts {
            get {
                return this.excludeHostsField;
            }
            set {
                this.excludeHostsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public VsanDiskFormatConversionSpec spec {
            get {
                return this.specField;
            }
            set {
                this.specField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanQueryLSOMwbsizeRequestType {
        
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference clusterField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanQueryZdomScrubberDataRequestType {
        
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference clusterField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanQueryNvmeCriticalWarningStatsRequestType {
        
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference clusterField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
    }
}
