using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using Evteto.Calderex;

namespace Evteto.Calderex.Vim
{
    #pragma warning disable CS1591 // Disable warnings for non-commented public stuff

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VimVsanReconfigSpec : SDDCBase {
        
        private VsanClusterConfigInfo vsanClusterConfigField;
        
        private VsanDataEfficiencyConfig dataEfficiencyConfigField;
        
        private VimClusterVsanDiskMappingsConfigSpec diskMappingSpecField;
        
        private VimClusterVsanFaultDomainsConfigSpec faultDomainsSpecField;
        
        private bool modifyField;
        
        private bool allowReducedRedundancyField;
        
        private bool allowReducedRedundancyFieldSpecified;
        
        private ResyncIopsInfo resyncIopsLimitConfigField;
        
        private VsanIscsiTargetServiceSpec iscsiSpecField;

        private VsanDataEncryptionConfig dataEncryptionConfigField;

        private VsanExtendedConfig extendedConfigField;

        private VsanDatastoreConfig datastoreConfigField;

        private VsanPerfsvcConfig perfsvcConfigField;

        private VsanUnmapConfig unmapConfigField;

        private VsanVumConfig vumConfigField;

        private VsanMetricsConfig metricsConfigField;

        private VsanFileServiceConfig fileServiceConfigField;

        private VsanRdmaConfig rdmaConfigField;

        private VsanDataInTransitEncryptionConfig dataInTransitEncryptionConfigField;

        private VsanHealthConfigSpec vsanHealthConfigField;

        private string modeField;

        private VsanEsaConfig vsanEsaConfigField;

        private VsanXVCDatastoreConfig xvcDatastoreConfigField;

        private VcRemoteVsanServerClusterConfig serverClusterConfigField;

        private VsanSnapServiceConfig snapServiceConfigField;

        private VsanDeconvergedNetConfig deconvergedNetConfigField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VsanClusterConfigInfo vsanClusterConfig {
            get {
                return this.vsanClusterConfigField;
            }
            set {
                this.vsanClusterConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VsanDataEfficiencyConfig dataEfficiencyConfig {
            get {
                return this.dataEfficiencyConfigField;
            }
            set {
                this.dataEfficiencyConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VimClusterVsanDiskMappingsConfigSpec diskMappingSpec {
            get {
                return this.diskMappingSpecField;
            }
            set {
                this.diskMappingSpecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public VimClusterVsanFaultDomainsConfigSpec faultDomainsSpec {
            get {
                return this.faultDomainsSpecField;
            }
            set {
                this.faultDomainsSpecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool modify {
            get {
                return this.modifyField;
            }
            set {
                this.modifyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool allowReducedRedundancy {
            get {
                return this.allowReducedRedundancyField;
            }
            set {
                this.allowReducedRedundancyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowReducedRedundancySpecified {
            get {
                return this.allowReducedRedundancyFieldSpecified;
            }
            set {
                this.allowReducedRedundancyFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=6)]
        public ResyncIopsInfo resyncIopsLimitConfig
        {
            get
            {
                return this.resyncIopsLimitConfigField;
            }
            set
            {
                this.resyncIopsLimitConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public VsanIscsiTargetServiceSpec iscsiSpec {
            get {
                return this.iscsiSpecField;
            }
            set {
                this.iscsiSpecField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=8)]
        public VsanDataEncryptionConfig dataEncryptionConfig
        {
            get
            {
                return this.dataEncryptionConfigField;
            }
            set
            {
                this.dataEncryptionConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=9)]
        public VsanExtendedConfig extendedConfig
        {
            get
            {
                return this.extendedConfigField;
            }
            set
            {
                this.extendedConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=10)]
        public VsanDatastoreConfig datastoreConfig
        {
            get
            {
                return this.datastoreConfigField;
            }
            set
            {
                this.datastoreConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=11)]
        public VsanPerfsvcConfig perfsvcConfig
        {
            get
            {
                return this.perfsvcConfigField;
            }
            set
            {
                this.perfsvcConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=12)]
        public VsanUnmapConfig unmapConfig
        {
            get
            {
                return this.unmapConfigField;
            }
            set
            {
                this.unmapConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=13)]
        public VsanVumConfig vumConfig
        {
            get
            {
                return this.vumConfigField;
            }
            set
            {
                this.vumConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=14)]
        public VsanMetricsConfig metricsConfig
        {
            get
            {
                return this.metricsConfigField;
            }
            set
            {
                this.metricsConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=15)]
        public VsanFileServiceConfig fileServiceConfig
        {
            get
            {
                return this.fileServiceConfigField;
            }
            set
            {
                this.fileServiceConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=16)]
        public VsanRdmaConfig rdmaConfig
        {
            get
            {
                return this.rdmaConfigField;
            }
            set
            {
                this.rdmaConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=17)]
        public VsanDataInTransitEncryptionConfig dataInTransitEncryptionConfig
        {
            get
            {
                return this.dataInTransitEncryptionConfigField;
            }
            set
            {
                this.dataInTransitEncryptionConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=18)]
        public string mode
        {
            get
            {
                return this.modeField;
            }
            set
            {
                this.modeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=19)]
        public VsanHealthConfigSpec vsanHealthConfig
        {
            get
            {
                return this.vsanHealthConfigField;
            }
            set
            {
                this.vsanHealthConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=20)]
        public VsanEsaConfig vsanEsaConfig
        {
            get
            {
                return this.vsanEsaConfigField;
            }
            set
            {
                this.vsanEsaConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=21)]
        public VsanXVCDatastoreConfig xvcDatastoreConfig
        {
            get
            {
                return this.xvcDatastoreConfigField;
            }
            set
            {
                this.xvcDatastoreConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=22)]
        public VcRemoteVsanServerClusterConfig serverClusterConfig
        {
            get
            {
                return this.serverClusterConfigField;
            }
            set
            {
                this.serverClusterConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=23)]
        public VsanSnapServiceConfig snapServiceConfig
        {
            get
            {
                return this.snapServiceConfigField;
            }
            set
            {
                this.snapServiceConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=24)]
        public VsanDeconvergedNetConfig deconvergedNetConfig
        {
            get
            {
                return this.deconvergedNetConfigField;
            }
            set
            {
                this.deconvergedNetConfigField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanClusterConfigInfo : DynamicData {
        
        private bool enabledField;
        
        private bool enabledFieldSpecified;
        
        private VsanClusterConfigInfoHostDefaultInfo defaultConfigField;

        private bool vsanEsaEnabledField;
        
        private bool vsanEsaEnabledFieldSpecified;
        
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
        public VsanClusterConfigInfoHostDefaultInfo defaultConfig {
            get {
                return this.defaultConfigField;
            }
            set {
                this.defaultConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool vsanEsaEnabled {
            get {
                return this.vsanEsaEnabledField;
            }
            set {
                this.vsanEsaEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vsanEsaEnabledSpecified {
            get {
                return this.vsanEsaEnabledFieldSpecified;
            }
            set {
                this.vsanEsaEnabledFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanClusterConfigInfoHostDefaultInfo : DynamicData {
        
        private string uuidField;
        
        private bool autoClaimStorageField;
        
        private bool autoClaimStorageFieldSpecified;
        
        private bool checksumEnabledField;
        
        private bool checksumEnabledFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool autoClaimStorage {
            get {
                return this.autoClaimStorageField;
            }
            set {
                this.autoClaimStorageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoClaimStorageSpecified {
            get {
                return this.autoClaimStorageFieldSpecified;
            }
            set {
                this.autoClaimStorageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool checksumEnabled {
            get {
                return this.checksumEnabledField;
            }
            set {
                this.checksumEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool checksumEnabledSpecified {
            get {
                return this.checksumEnabledFieldSpecified;
            }
            set {
                this.checksumEnabledFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanConfigInfoEx : VsanClusterConfigInfo {
        
        private VsanDataEfficiencyConfig dataEfficiencyConfigField;
        
        private ResyncIopsInfo resyncIopsLimitConfigField;
        
        private VsanIscsiTargetServiceConfig iscsiConfigField;

        private VsanDataEncryptionConfig dataEncryptionConfigField;

        private VsanExtendedConfig extendedConfigField;

        private VsanDatastoreConfig datastoreConfigField;

        private VsanPerfsvcConfig perfsvcConfigField;

        private VsanUnmapConfig unmapConfigField;

        private VsanVumConfig vumConfigField;

        private VsanFileServiceConfig fileServiceConfigField;

        private VsanMetricsConfig metricsConfigField;

        private VsanRdmaConfig rdmaConfigField;

        private VsanDataInTransitEncryptionConfig dataInTransitEncryptionConfigField;

        private VsanHealthConfigSpec vsanHealthConfigField;

        private string modeField;

        private VimVsanVsanPMemConfig vsanPMemConfigField;

        private VsanEsaConfigInfo vsanEsaConfigInfoField;

        private VsanXVCDatastoreConfig xvcDatastoreConfigField;

        private VcRemoteVsanServerClusterConfig serverClusterConfigField;

        private VsanDatastoreDefaultPolicySelectionConfig datastoreDefaultPolicySelectionConfigField;

        private VsanSnapServiceConfig snapServiceConfigField;

        private VsanDeconvergedNetConfig deconvergedNetConfigField;

        private VsanSiteFaultDomainConfig siteFaultDomainConfigField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VsanDataEfficiencyConfig dataEfficiencyConfig {
            get {
                return this.dataEfficiencyConfigField;
            }
            set {
                this.dataEfficiencyConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=1)]
        public ResyncIopsInfo resyncIopsLimitConfig
        {
            get
            {
                return this.resyncIopsLimitConfigField;
            }
            set
            {
                this.resyncIopsLimitConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VsanIscsiTargetServiceConfig iscsiConfig {
            get {
                return this.iscsiConfigField;
            }
            set {
                this.iscsiConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=3)]
        public VsanDataEncryptionConfig dataEncryptionConfig
        {
            get
            {
                return this.dataEncryptionConfigField;
            }
            set
            {
                this.dataEncryptionConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=4)]
        public VsanExtendedConfig extendedConfig
        {
            get
            {
                return this.extendedConfigField;
            }
            set
            {
                this.extendedConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=5)]
        public VsanDatastoreConfig datastoreConfig
        {
            get
            {
                return this.datastoreConfigField;
            }
            set
            {
                this.datastoreConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=6)]
        public VsanPerfsvcConfig perfsvcConfig
        {
            get
            {
                return this.perfsvcConfigField;
            }
            set
            {
                this.perfsvcConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=7)]
        public VsanUnmapConfig unmapConfig
        {
            get
            {
                return this.unmapConfigField;
            }
            set
            {
                this.unmapConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=8)]
        public VsanVumConfig vumConfig
        {
            get
            {
                return this.vumConfigField;
            }
            set
            {
                this.vumConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=9)]
        public VsanFileServiceConfig fileServiceConfig
        {
            get
            {
                return this.fileServiceConfigField;
            }
            set
            {
                this.fileServiceConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=10)]
        public VsanMetricsConfig metricsConfig
        {
            get
            {
                return this.metricsConfigField;
            }
            set
            {
                this.metricsConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=11)]
        public VsanRdmaConfig rdmaConfig
        {
            get
            {
                return this.rdmaConfigField;
            }
            set
            {
                this.rdmaConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=12)]
        public VsanDataInTransitEncryptionConfig dataInTransitEncryptionConfig
        {
            get
            {
                return this.dataInTransitEncryptionConfigField;
            }
            set
            {
                this.dataInTransitEncryptionConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=13)]
        public VsanHealthConfigSpec vsanHealthConfig
        {
            get
            {
                return this.vsanHealthConfigField;
            }
            set
            {
                this.vsanHealthConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=14)]
        public string mode
        {
            get
            {
                return this.modeField;
            }
            set
            {
                this.modeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=15)]
        public VimVsanVsanPMemConfig vsanPMemConfig
        {
            get
            {
                return this.vsanPMemConfigField;
            }
            set
            {
                this.vsanPMemConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=16)]
        public VsanEsaConfigInfo vsanEsaConfigInfo
        {
            get
            {
                return this.vsanEsaConfigInfoField;
            }
            set
            {
                this.vsanEsaConfigInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=17)]
        public VsanXVCDatastoreConfig xvcDatastoreConfig
        {
            get
            {
                return this.xvcDatastoreConfigField;
            }
            set
            {
                this.xvcDatastoreConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=18)]
        public VcRemoteVsanServerClusterConfig serverClusterConfig
        {
            get
            {
                return this.serverClusterConfigField;
            }
            set
            {
                this.serverClusterConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=19)]
        public VsanDatastoreDefaultPolicySelectionConfig datastoreDefaultPolicySelectionConfig
        {
            get
            {
                return this.datastoreDefaultPolicySelectionConfigField;
            }
            set
            {
                this.datastoreDefaultPolicySelectionConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=20)]
        public VsanSnapServiceConfig snapServiceConfig
        {
            get
            {
                return this.snapServiceConfigField;
            }
            set
            {
                this.snapServiceConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=21)]
        public VsanDeconvergedNetConfig deconvergedNetConfig
        {
            get
            {
                return this.deconvergedNetConfigField;
            }
            set
            {
                this.deconvergedNetConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=22)]
        public VsanSiteFaultDomainConfig siteFaultDomainConfig
        {
            get
            {
                return this.siteFaultDomainConfigField;
            }
            set
            {
                this.siteFaultDomainConfigField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanIscsiTargetServiceConfig : DynamicData {
        
        private VsanIscsiTargetServiceDefaultConfigSpec defaultConfigField;
        
        private bool enabledField;
        
        private bool enabledFieldSpecified;
        
        private VsanIscsiVipConfigSpec[] vipConfigsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VsanIscsiTargetServiceDefaultConfigSpec defaultConfig {
            get {
                return this.defaultConfigField;
            }
            set {
                this.defaultConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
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
        [System.Xml.Serialization.XmlElementAttribute("vipConfigs", Namespace="urn:vsan", Order=2)]
        public VsanIscsiVipConfigSpec[] vipConfigs {
            get {
                return this.vipConfigsField;
            }
            set {
                this.vipConfigsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanIscsiTargetServiceDefaultConfigSpec : DynamicData {
        
        private string networkInterfaceField;
        
        private int portField;
        
        private bool portFieldSpecified;
        
        private VsanIscsiTargetAuthSpec iscsiTargetAuthSpecField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string networkInterface {
            get {
                return this.networkInterfaceField;
            }
            set {
                this.networkInterfaceField = value;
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
        public VsanIscsiTargetAuthSpec iscsiTargetAuthSpec {
            get {
                return this.iscsiTargetAuthSpecField;
            }
            set {
                this.iscsiTargetAuthSpecField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanIscsiTargetAuthSpec : DynamicData {
        
        private string authTypeField;
        
        private string userNameAttachToTargetField;
        
        private string userSecretAttachToTargetField;
        
        private string userNameAttachToInitiatorField;
        
        private string userSecretAttachToInitiatorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string authType {
            get {
                return this.authTypeField;
            }
            set {
                this.authTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string userNameAttachToTarget {
            get {
                return this.userNameAttachToTargetField;
            }
            set {
                this.userNameAttachToTargetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string userSecretAttachToTarget {
            get {
                return this.userSecretAttachToTargetField;
            }
            set {
                this.userSecretAttachToTargetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string userNameAttachToInitiator {
            get {
                return this.userNameAttachToInitiatorField;
            }
            set {
                this.userNameAttachToInitiatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string userSecretAttachToInitiator {
            get {
                return this.userSecretAttachToInitiatorField;
            }
            set {
                this.userSecretAttachToInitiatorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanIscsiVipConfigSpec : DynamicData {
        
        private bool enabledField;
        
        private bool enabledFieldSpecified;
        
        private VsanVipNetworkConfig v4NetworkConfigField;
        
        private VsanVipNetworkConfig v6NetworkConfigField;
        
        private VsanIscsiVipVswitchConfig vswitchConfigField;
        
        private VsanIscsiVipDVswitchConfig distributedSwitchConfigField;
        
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
        public VsanVipNetworkConfig v4NetworkConfig {
            get {
                return this.v4NetworkConfigField;
            }
            set {
                this.v4NetworkConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VsanVipNetworkConfig v6NetworkConfig {
            get {
                return this.v6NetworkConfigField;
            }
            set {
                this.v6NetworkConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public VsanIscsiVipVswitchConfig vswitchConfig {
            get {
                return this.vswitchConfigField;
            }
            set {
                this.vswitchConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public VsanIscsiVipDVswitchConfig distributedSwitchConfig {
            get {
                return this.distributedSwitchConfigField;
            }
            set {
                this.distributedSwitchConfigField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanVipNetworkConfig : DynamicData {
        
        private string ipAddressField;
        
        private string subnetField;
        
        private string gatewayField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ipAddress {
            get {
                return this.ipAddressField;
            }
            set {
                this.ipAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string subnet {
            get {
                return this.subnetField;
            }
            set {
                this.subnetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string gateway {
            get {
                return this.gatewayField;
            }
            set {
                this.gatewayField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanIscsiVipVswitchConfig : DynamicData {
        
        private string vswitchNameField;
        
        private int vlanIdField;
        
        private bool vlanIdFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string vswitchName {
            get {
                return this.vswitchNameField;
            }
            set {
                this.vswitchNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int vlanId {
            get {
                return this.vlanIdField;
            }
            set {
                this.vlanIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vlanIdSpecified {
            get {
                return this.vlanIdFieldSpecified;
            }
            set {
                this.vlanIdFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanIscsiVipDVswitchConfig : DynamicData {
        
        private ManagedObjectReference portGroupField;
        
        private string dvsUuidField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference portGroup {
            get {
                return this.portGroupField;
            }
            set {
                this.portGroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string dvsUuid {
            get {
                return this.dvsUuidField;
            }
            set {
                this.dvsUuidField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanIscsiVipConfig : VsanIscsiVipConfigSpec {
        
        private string vmknicNameField;
        
        private ManagedObjectReference ownerField;
        
        private string ownerHostUuidField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string vmknicName {
            get {
                return this.vmknicNameField;
            }
            set {
                this.vmknicNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ownerHostUuid {
            get {
                return this.ownerHostUuidField;
            }
            set {
                this.ownerHostUuidField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanIscsiTargetServiceSpec : VsanIscsiTargetServiceConfig {

        private VirtualMachineProfileSpec homeObjectStoragePolicyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VirtualMachineProfileSpec homeObjectStoragePolicy
        {
            get
            {
                return this.homeObjectStoragePolicyField;
            }
            set
            {
                this.homeObjectStoragePolicyField = value;
            }
        }
    }
}
