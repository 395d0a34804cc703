using System.ServiceModel;

namespace Evteto.Calderex.Vim {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanPerformFileServiceEnablePreflightCheckRequestType {
        
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference clusterField;
        
        private VsanFileServiceDomainConfig domainConfigField;
        
        private ManagedObjectReference networkField;
        
        private string scopeField;
        
        private string domainUuidField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VsanFileServiceDomainConfig domainConfig {
            get {
                return this.domainConfigField;
            }
            set {
                this.domainConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ManagedObjectReference network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string domainUuid {
            get {
                return this.domainUuidField;
            }
            set {
                this.domainUuidField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanFindOvfDownloadUrlRequestType {
        
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference clusterField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        /// <remarks/>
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
    public class VsanQueryFileServiceOvfsRequestType {
        
        private ManagedObjectReference _thisField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanDownloadFileServiceOvfRequestType {
        
        private ManagedObjectReference _thisField;
        
        private string downloadUrlField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string downloadUrl {
            get {
                return this.downloadUrlField;
            }
            set {
                this.downloadUrlField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanVcsaGetBootstrapProgressRequestType {
        
        private ManagedObjectReference _thisField;
        
        private string[] taskIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("taskId", Order=1)]
        public string[] taskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanPostConfigForVcsaRequestType {
        
        private ManagedObjectReference _thisField;
        
        private VsanVcPostDeployConfigSpec specField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VsanVcPostDeployConfigSpec spec {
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
    public class VsanVcPostDeployConfigSpec : DynamicData {
        
        private string dcNameField;
        
        private string clusterNameField;
        
        private HostConnectSpec firstHostField;
        
        private HostConnectSpec[] hostsToAddField;
        
        private VsanDataEfficiencyConfig vsanDataEfficiencyConfigField;
        
        private string vsanLicenseKeyField;
        
        private string hostLicenseKeyField;
        
        private string taskIdField;
        
        private VsanHostEncryptionInfo vsanDataEncryptionConfigField;
        
        private VsanHostCreateNativeKeyProviderSpec createNativeKeyProviderSpecField;
        
        private string vsanClusterModeField;
        
        private VsanDeconvergedNetConfig deconvergedNetConfigField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string dcName {
            get {
                return this.dcNameField;
            }
            set {
                this.dcNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string clusterName {
            get {
                return this.clusterNameField;
            }
            set {
                this.clusterNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public HostConnectSpec firstHost {
            get {
                return this.firstHostField;
            }
            set {
                this.firstHostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hostsToAdd", Order=3)]
        public HostConnectSpec[] hostsToAdd {
            get {
                return this.hostsToAddField;
            }
            set {
                this.hostsToAddField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public VsanDataEfficiencyConfig vsanDataEfficiencyConfig {
            get {
                return this.vsanDataEfficiencyConfigField;
            }
            set {
                this.vsanDataEfficiencyConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string vsanLicenseKey {
            get {
                return this.vsanLicenseKeyField;
            }
            set {
                this.vsanLicenseKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string hostLicenseKey {
            get {
                return this.hostLicenseKeyField;
            }
            set {
                this.hostLicenseKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string taskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=8)]
        public VsanHostEncryptionInfo vsanDataEncryptionConfig {
            get {
                return this.vsanDataEncryptionConfigField;
            }
            set {
                this.vsanDataEncryptionConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=9)]
        public VsanHostCreateNativeKeyProviderSpec createNativeKeyProviderSpec {
            get {
                return this.createNativeKeyProviderSpecField;
            }
            set {
                this.createNativeKeyProviderSpecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=10)]
        public string vsanClusterMode {
            get {
                return this.vsanClusterModeField;
            }
            set {
                this.vsanClusterModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=11)]
        public VsanDeconvergedNetConfig deconvergedNetConfig {
            get {
                return this.deconvergedNetConfigField;
            }
            set {
                this.deconvergedNetConfigField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostConnectSpec : DynamicData {
        
        private string hostNameField;
        
        private int portField;
        
        private bool portFieldSpecified;
        
        private string sslThumbprintField;
        
        private string sslCertificateField;
        
        private string userNameField;
        
        private string passwordField;
        
        private ManagedObjectReference vmFolderField;
        
        private bool forceField;
        
        private string vimAccountNameField;
        
        private string vimAccountPasswordField;
        
        private string managementIpField;
        
        private HostLockdownMode lockdownModeField;
        
        private bool lockdownModeFieldSpecified;
        
        private HostGatewaySpec hostGatewayField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string hostName {
            get {
                return this.hostNameField;
            }
            set {
                this.hostNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portSpecified {
            get {
                return this.portFieldSpecified;
            }
            set {
                this.portFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string sslThumbprint {
            get {
                return this.sslThumbprintField;
            }
            set {
                this.sslThumbprintField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string sslCertificate {
            get {
                return this.sslCertificateField;
            }
            set {
                this.sslCertificateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string userName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public ManagedObjectReference vmFolder {
            get {
                return this.vmFolderField;
            }
            set {
                this.vmFolderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool force {
            get {
                return this.forceField;
            }
            set {
                this.forceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string vimAccountName {
            get {
                return this.vimAccountNameField;
            }
            set {
                this.vimAccountNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string vimAccountPassword {
            get {
                return this.vimAccountPasswordField;
            }
            set {
                this.vimAccountPasswordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string managementIp {
            get {
                return this.managementIpField;
            }
            set {
                this.managementIpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public HostLockdownMode lockdownMode {
            get {
                return this.lockdownModeField;
            }
            set {
                this.lockdownModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lockdownModeSpecified {
            get {
                return this.lockdownModeFieldSpecified;
            }
            set {
                this.lockdownModeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public HostGatewaySpec hostGateway {
            get {
                return this.hostGatewayField;
            }
            set {
                this.hostGatewayField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostGatewaySpec : DynamicData {
        
        private string gatewayTypeField;
        
        private string gatewayIdField;
        
        private string trustVerificationTokenField;
        
        private KeyValue[] hostAuthParamsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string gatewayType {
            get {
                return this.gatewayTypeField;
            }
            set {
                this.gatewayTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string gatewayId {
            get {
                return this.gatewayIdField;
            }
            set {
                this.gatewayIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string trustVerificationToken {
            get {
                return this.trustVerificationTokenField;
            }
            set {
                this.trustVerificationTokenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hostAuthParams", Order=3)]
        public KeyValue[] hostAuthParams {
            get {
                return this.hostAuthParamsField;
            }
            set {
                this.hostAuthParamsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanHostCreateNativeKeyProviderSpec : DynamicData {
        
        private string providerField;
        
        private string keyIdField;
        
        private string keyDerivationKeyField;
        
        private bool tpmRequiredField;
        
        private bool tpmRequiredFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string provider {
            get {
                return this.providerField;
            }
            set {
                this.providerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string keyId {
            get {
                return this.keyIdField;
            }
            set {
                this.keyIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string keyDerivationKey {
            get {
                return this.keyDerivationKeyField;
            }
            set {
                this.keyDerivationKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool tpmRequired {
            get {
                return this.tpmRequiredField;
            }
            set {
                this.tpmRequiredField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tpmRequiredSpecified {
            get {
                return this.tpmRequiredFieldSpecified;
            }
            set {
                this.tpmRequiredFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanPrepareVsanForVcsaRequestType {
        
        private ManagedObjectReference _thisField;
        
        private VsanPrepareVsanForVcsaSpec specField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VsanPrepareVsanForVcsaSpec spec {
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
    public class VsanPrepareVsanForVcsaSpec : DynamicData {
        
        private VimVsanHostDiskMappingCreationSpec vsanDiskMappingCreationSpecField;
        
        private VsanDataEfficiencyConfig vsanDataEfficiencyConfigField;
        
        private string taskIdField;
        
        private VsanHostEncryptionInfo vsanDataEncryptionConfigField;
        
        private VsanAddStoragePoolDiskSpec vsanAddStoragePoolDiskSpecField;
        
        private VsanHostCreateNativeKeyProviderSpec createNativeKeyProviderSpecField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VimVsanHostDiskMappingCreationSpec vsanDiskMappingCreationSpec {
            get {
                return this.vsanDiskMappingCreationSpecField;
            }
            set {
                this.vsanDiskMappingCreationSpecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VsanDataEfficiencyConfig vsanDataEfficiencyConfig {
            get {
                return this.vsanDataEfficiencyConfigField;
            }
            set {
                this.vsanDataEfficiencyConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string taskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=3)]
        public VsanHostEncryptionInfo vsanDataEncryptionConfig {
            get {
                return this.vsanDataEncryptionConfigField;
            }
            set {
                this.vsanDataEncryptionConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=4)]
        public VsanAddStoragePoolDiskSpec vsanAddStoragePoolDiskSpec {
            get {
                return this.vsanAddStoragePoolDiskSpecField;
            }
            set {
                this.vsanAddStoragePoolDiskSpecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=5)]
        public VsanHostCreateNativeKeyProviderSpec createNativeKeyProviderSpec {
            get {
                return this.createNativeKeyProviderSpecField;
            }
            set {
                this.createNativeKeyProviderSpecField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VimVsanHostDiskMappingCreationSpec : DynamicData {
        
        private ManagedObjectReference hostField;
        
        private HostScsiDisk[] cacheDisksField;
        
        private HostScsiDisk[] capacityDisksField;
        
        private string creationTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference host {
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
        public string creationType {
            get {
                return this.creationTypeField;
            }
            set {
                this.creationTypeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanAddStoragePoolDiskSpec : DynamicData {
        
        private ManagedObjectReference hostField;
        
        private VsanStoragePoolDisk[] disksField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("disks", Order=1)]
        public VsanStoragePoolDisk[] disks {
            get {
                return this.disksField;
            }
            set {
                this.disksField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanStoragePoolDisk : DynamicData {
        
        private string diskNameField;
        
        private string diskTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string diskName {
            get {
                return this.diskNameField;
            }
            set {
                this.diskNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string diskType {
            get {
                return this.diskTypeField;
            }
            set {
                this.diskTypeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanVibInstallPreflightCheckRequestType {
        
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference clusterField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        /// <remarks/>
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
    public class VsanVibInstallRequestType {
        
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference clusterField;
        
        private VsanVibSpec[] vibSpecsField;
        
        private VsanVibScanResult[] scanResultsField;
        
        private VsanHclFirmwareUpdateSpec[] firmwareSpecsField;
        
        private HostMaintenanceSpec maintenanceSpecField;
        
        private bool rollingField;
        
        private bool rollingFieldSpecified;
        
        private bool noSigCheckField;
        
        private bool noSigCheckFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vibSpecs", Order=2)]
        public VsanVibSpec[] vibSpecs {
            get {
                return this.vibSpecsField;
            }
            set {
                this.vibSpecsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("scanResults", Order=3)]
        public VsanVibScanResult[] scanResults {
            get {
                return this.scanResultsField;
            }
            set {
                this.scanResultsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("firmwareSpecs", Order=4)]
        public VsanHclFirmwareUpdateSpec[] firmwareSpecs {
            get {
                return this.firmwareSpecsField;
            }
            set {
                this.firmwareSpecsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public HostMaintenanceSpec maintenanceSpec {
            get {
                return this.maintenanceSpecField;
            }
            set {
                this.maintenanceSpecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool rolling {
            get {
                return this.rollingField;
            }
            set {
                this.rollingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rollingSpecified {
            get {
                return this.rollingFieldSpecified;
            }
            set {
                this.rollingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool noSigCheck {
            get {
                return this.noSigCheckField;
            }
            set {
                this.noSigCheckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noSigCheckSpecified {
            get {
                return this.noSigCheckFieldSpecified;
            }
            set {
                this.noSigCheckFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanVibSpec : DynamicData {
        
        private ManagedObjectReference hostField;
        
        private string metaUrlField;
        
        private string metaSha1SumField;
        
        private string vibUrlField;
        
        private string vibSha1SumField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string metaUrl {
            get {
                return this.metaUrlField;
            }
            set {
                this.metaUrlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string metaSha1Sum {
            get {
                return this.metaSha1SumField;
            }
            set {
                this.metaSha1SumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string vibUrl {
            get {
                return this.vibUrlField;
            }
            set {
                this.vibUrlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string vibSha1Sum {
            get {
                return this.vibSha1SumField;
            }
            set {
                this.vibSha1SumField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanVibScanResult : DynamicData {
        
        private ManagedObjectReference hostField;
        
        private string vibNameField;
        
        private string vibVersionField;
        
        private string existingVersionField;
        
        private bool maintenanceModeRequiredField;
        
        private bool rebootRequiredField;
        
        private bool meetsSystemReqField;
        
        private bool pkgDepsMetByHostField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string vibName {
            get {
                return this.vibNameField;
            }
            set {
                this.vibNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string vibVersion {
            get {
                return this.vibVersionField;
            }
            set {
                this.vibVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string existingVersion {
            get {
                return this.existingVersionField;
            }
            set {
                this.existingVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool maintenanceModeRequired {
            get {
                return this.maintenanceModeRequiredField;
            }
            set {
                this.maintenanceModeRequiredField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool rebootRequired {
            get {
                return this.rebootRequiredField;
            }
            set {
                this.rebootRequiredField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool meetsSystemReq {
            get {
                return this.meetsSystemReqField;
            }
            set {
                this.meetsSystemReqField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool pkgDepsMetByHost {
            get {
                return this.pkgDepsMetByHostField;
            }
            set {
                this.pkgDepsMetByHostField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanHclFirmwareUpdateSpec : DynamicData {
        
        private ManagedObjectReference hostField;
        
        private string hbaDeviceField;
        
        private VsanHclFirmwareFile[] fwFilesField;
        
        private bool allowDowngradeField;
        
        private bool allowDowngradeFieldSpecified;
        
        private VsanHostFwComponent[] firmwareComponentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string hbaDevice {
            get {
                return this.hbaDeviceField;
            }
            set {
                this.hbaDeviceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("fwFiles", Order=2)]
        public VsanHclFirmwareFile[] fwFiles {
            get {
                return this.fwFilesField;
            }
            set {
                this.fwFilesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool allowDowngrade {
            get {
                return this.allowDowngradeField;
            }
            set {
                this.allowDowngradeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowDowngradeSpecified {
            get {
                return this.allowDowngradeFieldSpecified;
            }
            set {
                this.allowDowngradeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("firmwareComponent", Order=4)]
        public VsanHostFwComponent[] firmwareComponent {
            get {
                return this.firmwareComponentField;
            }
            set {
                this.firmwareComponentField = value;
            }
        }
    }
}
