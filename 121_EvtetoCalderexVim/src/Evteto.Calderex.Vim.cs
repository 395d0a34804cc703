namespace Evteto.Calderex.Vim {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanDataEncryptionConfig : DynamicData {
        
        private bool encryptionEnabledField;
        
        private KeyProviderId kmsProviderIdField;
        
        private string kekIdField;
        
        private string hostKeyIdField;
        
        private long dekGenerationIdField;
        
        private bool dekGenerationIdFieldSpecified;
        
        private bool changingField;
        
        private bool changingFieldSpecified;
        
        private bool eraseDisksBeforeUseField;
        
        private bool eraseDisksBeforeUseFieldSpecified;
        
        private string wrappedDekField;
        
        private string dekIdField;
        
        private string oldWrappedDekField;
        
        private string oldDekIdField;
        
        private string kekVerifierField;
        
        private string dekVerifierField;
        
        private string oldDekVerifierField;
        
        private string ivField;
        
        private bool syncingField;
        
        private bool syncingFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool encryptionEnabled {
            get {
                return this.encryptionEnabledField;
            }
            set {
                this.encryptionEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public KeyProviderId kmsProviderId {
            get {
                return this.kmsProviderIdField;
            }
            set {
                this.kmsProviderIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string kekId {
            get {
                return this.kekIdField;
            }
            set {
                this.kekIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string hostKeyId {
            get {
                return this.hostKeyIdField;
            }
            set {
                this.hostKeyIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public long dekGenerationId {
            get {
                return this.dekGenerationIdField;
            }
            set {
                this.dekGenerationIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dekGenerationIdSpecified {
            get {
                return this.dekGenerationIdFieldSpecified;
            }
            set {
                this.dekGenerationIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool changing {
            get {
                return this.changingField;
            }
            set {
                this.changingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool changingSpecified {
            get {
                return this.changingFieldSpecified;
            }
            set {
                this.changingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool eraseDisksBeforeUse {
            get {
                return this.eraseDisksBeforeUseField;
            }
            set {
                this.eraseDisksBeforeUseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eraseDisksBeforeUseSpecified {
            get {
                return this.eraseDisksBeforeUseFieldSpecified;
            }
            set {
                this.eraseDisksBeforeUseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string wrappedDek {
            get {
                return this.wrappedDekField;
            }
            set {
                this.wrappedDekField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string dekId {
            get {
                return this.dekIdField;
            }
            set {
                this.dekIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string oldWrappedDek {
            get {
                return this.oldWrappedDekField;
            }
            set {
                this.oldWrappedDekField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string oldDekId {
            get {
                return this.oldDekIdField;
            }
            set {
                this.oldDekIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string kekVerifier {
            get {
                return this.kekVerifierField;
            }
            set {
                this.kekVerifierField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string dekVerifier {
            get {
                return this.dekVerifierField;
            }
            set {
                this.dekVerifierField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string oldDekVerifier {
            get {
                return this.oldDekVerifierField;
            }
            set {
                this.oldDekVerifierField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string iv {
            get {
                return this.ivField;
            }
            set {
                this.ivField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool syncing {
            get {
                return this.syncingField;
            }
            set {
                this.syncingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool syncingSpecified {
            get {
                return this.syncingFieldSpecified;
            }
            set {
                this.syncingFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanPerfsvcConfig : DynamicData {
        
        private bool enabledField;
        
        private VirtualMachineProfileSpec profileField;
        
        private bool diagnosticModeField;
        
        private bool diagnosticModeFieldSpecified;
        
        private bool verboseModeField;
        
        private bool verboseModeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VirtualMachineProfileSpec profile {
            get {
                return this.profileField;
            }
            set {
                this.profileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool diagnosticMode {
            get {
                return this.diagnosticModeField;
            }
            set {
                this.diagnosticModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagnosticModeSpecified {
            get {
                return this.diagnosticModeFieldSpecified;
            }
            set {
                this.diagnosticModeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool verboseMode {
            get {
                return this.verboseModeField;
            }
            set {
                this.verboseModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool verboseModeSpecified {
            get {
                return this.verboseModeFieldSpecified;
            }
            set {
                this.verboseModeFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanVumConfig : DynamicData {
        
        private string baselinePreferenceTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string baselinePreferenceType {
            get {
                return this.baselinePreferenceTypeField;
            }
            set {
                this.baselinePreferenceTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanFileServiceConfig : DynamicData {
        
        private bool enabledField;
        
        private long fileServerMemoryMBField;
        
        private bool fileServerMemoryMBFieldSpecified;
        
        private long fileServerCPUMhzField;
        
        private bool fileServerCPUMhzFieldSpecified;
        
        private long fsvmMemoryMBField;
        
        private bool fsvmMemoryMBFieldSpecified;
        
        private long fsvmCPUField;
        
        private bool fsvmCPUFieldSpecified;
        
        private Evteto.Calderex.Vim.ManagedObjectReference networkField;
        
        private Evteto.Calderex.Vim.VsanFileServiceDomainConfig[] domainsField;
        
        private bool fileAnalyticsEnabledField;
        
        private bool fileAnalyticsEnabledFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long fileServerMemoryMB {
            get {
                return this.fileServerMemoryMBField;
            }
            set {
                this.fileServerMemoryMBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fileServerMemoryMBSpecified {
            get {
                return this.fileServerMemoryMBFieldSpecified;
            }
            set {
                this.fileServerMemoryMBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long fileServerCPUMhz {
            get {
                return this.fileServerCPUMhzField;
            }
            set {
                this.fileServerCPUMhzField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fileServerCPUMhzSpecified {
            get {
                return this.fileServerCPUMhzFieldSpecified;
            }
            set {
                this.fileServerCPUMhzFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long fsvmMemoryMB {
            get {
                return this.fsvmMemoryMBField;
            }
            set {
                this.fsvmMemoryMBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fsvmMemoryMBSpecified {
            get {
                return this.fsvmMemoryMBFieldSpecified;
            }
            set {
                this.fsvmMemoryMBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public long fsvmCPU {
            get {
                return this.fsvmCPUField;
            }
            set {
                this.fsvmCPUField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fsvmCPUSpecified {
            get {
                return this.fsvmCPUFieldSpecified;
            }
            set {
                this.fsvmCPUFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public Evteto.Calderex.Vim.ManagedObjectReference network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("domains", Order=6)]
        public Evteto.Calderex.Vim.VsanFileServiceDomainConfig[] domains {
            get {
                return this.domainsField;
            }
            set {
                this.domainsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool fileAnalyticsEnabled {
            get {
                return this.fileAnalyticsEnabledField;
            }
            set {
                this.fileAnalyticsEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fileAnalyticsEnabledSpecified {
            get {
                return this.fileAnalyticsEnabledFieldSpecified;
            }
            set {
                this.fileAnalyticsEnabledFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanDataInTransitEncryptionConfig : DynamicData {
        
        private bool enabledField;
        
        private bool enabledFieldSpecified;
        
        private int rekeyIntervalField;
        
        private bool rekeyIntervalFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enabledSpecified {
            get {
                return this.enabledFieldSpecified;
            }
            set {
                this.enabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int rekeyInterval {
            get {
                return this.rekeyIntervalField;
            }
            set {
                this.rekeyIntervalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rekeyIntervalSpecified {
            get {
                return this.rekeyIntervalFieldSpecified;
            }
            set {
                this.rekeyIntervalFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanHealthConfigSpec : DynamicData {
        
        private VsanHealthThreshold[] healthCheckThresholdSpecField;
        
        private VsanHistoricalHealthConfig historicalHealthConfigField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("healthCheckThresholdSpec", Order=0)]
        public VsanHealthThreshold[] healthCheckThresholdSpec {
            get {
                return this.healthCheckThresholdSpecField;
            }
            set {
                this.healthCheckThresholdSpecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VsanHistoricalHealthConfig historicalHealthConfig {
            get {
                return this.historicalHealthConfigField;
            }
            set {
                this.historicalHealthConfigField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanHealthThreshold : DynamicData {
        
        private long yellowValueField;
        
        private long redValueField;
        
        private string targetField;
        
        private bool enabledField;
        
        private bool enabledFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long yellowValue {
            get {
                return this.yellowValueField;
            }
            set {
                this.yellowValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long redValue {
            get {
                return this.redValueField;
            }
            set {
                this.redValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enabledSpecified {
            get {
                return this.enabledFieldSpecified;
            }
            set {
                this.enabledFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanHistoricalHealthConfig : DynamicData {
        
        private bool enabledField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VimVsanVsanPMemConfig : DynamicData {
        
        private bool enabledField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanEsaConfigInfo : DynamicData {
        
        private bool hclDiskClaimEnabledField;
        
        private bool hclDiskClaimEnabledFieldSpecified;
        
        private VsanDatastoreDefaultPolicySelectionConfig datastoreDefaultPolicySelectionConfigField;
        
        private VsanEsaDiskConfiguration diskConfigurationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool hclDiskClaimEnabled {
            get {
                return this.hclDiskClaimEnabledField;
            }
            set {
                this.hclDiskClaimEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hclDiskClaimEnabledSpecified {
            get {
                return this.hclDiskClaimEnabledFieldSpecified;
            }
            set {
                this.hclDiskClaimEnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VsanDatastoreDefaultPolicySelectionConfig datastoreDefaultPolicySelectionConfig {
            get {
                return this.datastoreDefaultPolicySelectionConfigField;
            }
            set {
                this.datastoreDefaultPolicySelectionConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VsanEsaDiskConfiguration diskConfiguration {
            get {
                return this.diskConfigurationField;
            }
            set {
                this.diskConfigurationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanDatastoreDefaultPolicySelectionConfig : DynamicData {
        
        private bool enabledField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanEsaDiskConfiguration : DynamicData {
        
        private DiskClaimConfiguration[] diskClaimConfigurationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("diskClaimConfiguration", Order=0)]
        public DiskClaimConfiguration[] diskClaimConfiguration {
            get {
                return this.diskClaimConfigurationField;
            }
            set {
                this.diskClaimConfigurationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class DiskClaimConfiguration : DynamicData {
        
        private string diskTypeField;
        
        private string diskNamePrefixField;
        
        private int numberOfDisksField;
        
        private bool numberOfDisksFieldSpecified;
        
        private string diskModelField;
        
        private string vendorField;
        
        private long diskCapacityField;
        
        private bool diskCapacityFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string diskType {
            get {
                return this.diskTypeField;
            }
            set {
                this.diskTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string diskNamePrefix {
            get {
                return this.diskNamePrefixField;
            }
            set {
                this.diskNamePrefixField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int numberOfDisks {
            get {
                return this.numberOfDisksField;
            }
            set {
                this.numberOfDisksField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfDisksSpecified {
            get {
                return this.numberOfDisksFieldSpecified;
            }
            set {
                this.numberOfDisksFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string diskModel {
            get {
                return this.diskModelField;
            }
            set {
                this.diskModelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string vendor {
            get {
                return this.vendorField;
            }
            set {
                this.vendorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public long diskCapacity {
            get {
                return this.diskCapacityField;
            }
            set {
                this.diskCapacityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diskCapacitySpecified {
            get {
                return this.diskCapacityFieldSpecified;
            }
            set {
                this.diskCapacityFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanXVCDatastoreConfig : DynamicData {
        
        private VsanXVCDatastoreInfo[] xvcDatastoresField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("xvcDatastores", Order=0)]
        public VsanXVCDatastoreInfo[] xvcDatastores {
            get {
                return this.xvcDatastoresField;
            }
            set {
                this.xvcDatastoresField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanXVCDatastoreInfo : DynamicData {
        
        private Evteto.Calderex.Vim.ManagedObjectReference datastoreField;
        
        private string ownerVcField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference datastore {
            get {
                return this.datastoreField;
            }
            set {
                this.datastoreField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ownerVc {
            get {
                return this.ownerVcField;
            }
            set {
                this.ownerVcField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VcRemoteVsanServerClusterConfig : DynamicData {
        
        private VcRemoteVsanServerClusterInfo[] serverClustersField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("serverClusters", Order=0)]
        public VcRemoteVsanServerClusterInfo[] serverClusters {
            get {
                return this.serverClustersField;
            }
            set {
                this.serverClustersField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VcRemoteVsanServerClusterInfo : DynamicData {
        
        private string clusterUuidField;
        
        private string networkTopologyField;
        
        private RemoteVsanSiteAffinity[] siteAffinityField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string clusterUuid {
            get {
                return this.clusterUuidField;
            }
            set {
                this.clusterUuidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string networkTopology {
            get {
                return this.networkTopologyField;
            }
            set {
                this.networkTopologyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("siteAffinity", Order=2)]
        public RemoteVsanSiteAffinity[] siteAffinity {
            get {
                return this.siteAffinityField;
            }
            set {
                this.siteAffinityField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class RemoteVsanSiteAffinity : DynamicData {
        
        private RemoteVsanSite clientSiteField;
        
        private RemoteVsanSite serverSiteField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public RemoteVsanSite clientSite {
            get {
                return this.clientSiteField;
            }
            set {
                this.clientSiteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public RemoteVsanSite serverSite {
            get {
                return this.serverSiteField;
            }
            set {
                this.serverSiteField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class RemoteVsanSite : DynamicData {
        
        private string nameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanSiteFaultDomainConfig : DynamicData {
        
        private VsanSiteFaultDomain[] siteFaultDomainsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("siteFaultDomains", Order=0)]
        public VsanSiteFaultDomain[] siteFaultDomains {
            get {
                return this.siteFaultDomainsField;
            }
            set {
                this.siteFaultDomainsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanSiteFaultDomain : DynamicData {
        
        private Evteto.Calderex.Vim.ManagedObjectReference[] hostsField;
        
        private string nameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hosts", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference[] hosts {
            get {
                return this.hostsField;
            }
            set {
                this.hostsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VimClusterVsanDiskMappingsConfigSpec : DynamicData {
        
        private VimClusterVsanHostDiskMapping[] hostDiskMappingsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hostDiskMappings", Order=0)]
        public VimClusterVsanHostDiskMapping[] hostDiskMappings {
            get {
                return this.hostDiskMappingsField;
            }
            set {
                this.hostDiskMappingsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VimClusterVsanHostDiskMapping : DynamicData {
        
        private Evteto.Calderex.Vim.ManagedObjectReference hostField;
        
        private HostScsiDisk[] cacheDisksField;
        
        private HostScsiDisk[] capacityDisksField;
        
        private string typeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cacheDisks", Order=1)]
        public HostScsiDisk[] cacheDisks {
            get {
                return this.cacheDisksField;
            }
            set {
                this.cacheDisksField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("capacityDisks", Order=2)]
        public HostScsiDisk[] capacityDisks {
            get {
                return this.capacityDisksField;
            }
            set {
                this.capacityDisksField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VimClusterVsanFaultDomainsConfigSpec : DynamicData {
        
        private VimClusterVsanFaultDomainSpec[] faultDomainsField;
        
        private VimClusterVsanWitnessSpec witnessField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("faultDomains", Order=0)]
        public VimClusterVsanFaultDomainSpec[] faultDomains {
            get {
                return this.faultDomainsField;
            }
            set {
                this.faultDomainsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VimClusterVsanWitnessSpec witness {
            get {
                return this.witnessField;
            }
            set {
                this.witnessField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VimClusterVsanFaultDomainSpec : DynamicData {
        
        private Evteto.Calderex.Vim.ManagedObjectReference[] hostsField;
        
        private string nameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hosts", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference[] hosts {
            get {
                return this.hostsField;
            }
            set {
                this.hostsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
}
