using System.ServiceModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanHostConfigInfoEx : VsanHostConfigInfo {
        
        private VsanHostEncryptionInfo encryptionInfoField;
        
        private VsanDataEfficiencyConfig dataEfficiencyInfoField;
        
        private ResyncIopsInfo resyncIopsLimitInfoField;
        
        private VsanExtendedConfig extendedConfigField;
        
        private VsanDatastoreConfig datastoreInfoField;
        
        private VsanUnmapConfig unmapConfigField;
        
        private VsanWitnessHostConfig[] witnessHostConfigField;
        
        private VsanInternalExtendedConfig internalExtendedConfigField;
        
        private VsanMetricsConfig metricsConfigField;
        
        private VsanHostServerClusterUnicastConfig unicastConfigField;
        
        private VsanRdmaConfig rdmaConfigField;
        
        private VsanInTransitEncryptionInfo dataInTransitEncryptionInfoField;
        
        private string modeField;
        
        private RemoteVsanServerClusterConfig[] serverClusterConfigsField;
        
        private VsanSnapServiceConfig snapServiceConfigField;
        
        private VsanDeconvergedNetConfig deconvergedNetConfigField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VsanHostEncryptionInfo encryptionInfo {
            get {
                return this.encryptionInfoField;
            }
            set {
                this.encryptionInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VsanDataEfficiencyConfig dataEfficiencyInfo {
            get {
                return this.dataEfficiencyInfoField;
            }
            set {
                this.dataEfficiencyInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ResyncIopsInfo resyncIopsLimitInfo {
            get {
                return this.resyncIopsLimitInfoField;
            }
            set {
                this.resyncIopsLimitInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public VsanExtendedConfig extendedConfig {
            get {
                return this.extendedConfigField;
            }
            set {
                this.extendedConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public VsanDatastoreConfig datastoreInfo {
            get {
                return this.datastoreInfoField;
            }
            set {
                this.datastoreInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public VsanUnmapConfig unmapConfig {
            get {
                return this.unmapConfigField;
            }
            set {
                this.unmapConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("witnessHostConfig", Order=6)]
        public VsanWitnessHostConfig[] witnessHostConfig {
            get {
                return this.witnessHostConfigField;
            }
            set {
                this.witnessHostConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public VsanInternalExtendedConfig internalExtendedConfig {
            get {
                return this.internalExtendedConfigField;
            }
            set {
                this.internalExtendedConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public VsanMetricsConfig metricsConfig {
            get {
                return this.metricsConfigField;
            }
            set {
                this.metricsConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public VsanHostServerClusterUnicastConfig unicastConfig {
            get {
                return this.unicastConfigField;
            }
            set {
                this.unicastConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public VsanRdmaConfig rdmaConfig {
            get {
                return this.rdmaConfigField;
            }
            set {
                this.rdmaConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public VsanInTransitEncryptionInfo dataInTransitEncryptionInfo {
            get {
                return this.dataInTransitEncryptionInfoField;
            }
            set {
                this.dataInTransitEncryptionInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("serverClusterConfigs", Order=13)]
        public RemoteVsanServerClusterConfig[] serverClusterConfigs {
            get {
                return this.serverClusterConfigsField;
            }
            set {
                this.serverClusterConfigsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public VsanSnapServiceConfig snapServiceConfig {
            get {
                return this.snapServiceConfigField;
            }
            set {
                this.snapServiceConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public VsanDeconvergedNetConfig deconvergedNetConfig {
            get {
                return this.deconvergedNetConfigField;
            }
            set {
                this.deconvergedNetConfigField = value;
            }
        }
    }
}
