using System.Xml.Serialization;

namespace Evteto.Calderex.Vim
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class Capability : DynamicData {
        
        private bool provisioningSupportedField;
        
        private bool multiHostSupportedField;
        
        private bool userShellAccessSupportedField;
        
        private EVCMode[] supportedEVCModeField;
        
        private FeatureEVCMode[] supportedEVCGraphicsModeField;
        
        private bool networkBackupAndRestoreSupportedField;
        
        private bool networkBackupAndRestoreSupportedFieldSpecified;
        
        private bool ftDrsWithoutEvcSupportedField;
        
        private bool ftDrsWithoutEvcSupportedFieldSpecified;
        
        private bool hciWorkflowSupportedField;
        
        private bool hciWorkflowSupportedFieldSpecified;
        
        private int computePolicyVersionField;
        
        private bool computePolicyVersionFieldSpecified;
        
        private bool clusterPlacementSupportedField;
        
        private bool clusterPlacementSupportedFieldSpecified;
        
        private bool lifecycleManagementSupportedField;
        
        private bool lifecycleManagementSupportedFieldSpecified;
        
        private bool hostSeedingSupportedField;
        
        private bool hostSeedingSupportedFieldSpecified;
        
        private bool scalableSharesSupportedField;
        
        private bool scalableSharesSupportedFieldSpecified;
        
        private bool hadcsSupportedField;
        
        private bool hadcsSupportedFieldSpecified;
        
        private bool configMgmtSupportedField;
        
        private bool configMgmtSupportedFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool provisioningSupported {
            get {
                return this.provisioningSupportedField;
            }
            set {
                this.provisioningSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool multiHostSupported {
            get {
                return this.multiHostSupportedField;
            }
            set {
                this.multiHostSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool userShellAccessSupported {
            get {
                return this.userShellAccessSupportedField;
            }
            set {
                this.userShellAccessSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("supportedEVCMode", Order=3)]
        public EVCMode[] supportedEVCMode {
            get {
                return this.supportedEVCModeField;
            }
            set {
                this.supportedEVCModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("supportedEVCGraphicsMode", Order=4)]
        public FeatureEVCMode[] supportedEVCGraphicsMode {
            get {
                return this.supportedEVCGraphicsModeField;
            }
            set {
                this.supportedEVCGraphicsModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool networkBackupAndRestoreSupported {
            get {
                return this.networkBackupAndRestoreSupportedField;
            }
            set {
                this.networkBackupAndRestoreSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool networkBackupAndRestoreSupportedSpecified {
            get {
                return this.networkBackupAndRestoreSupportedFieldSpecified;
            }
            set {
                this.networkBackupAndRestoreSupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool ftDrsWithoutEvcSupported {
            get {
                return this.ftDrsWithoutEvcSupportedField;
            }
            set {
                this.ftDrsWithoutEvcSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ftDrsWithoutEvcSupportedSpecified {
            get {
                return this.ftDrsWithoutEvcSupportedFieldSpecified;
            }
            set {
                this.ftDrsWithoutEvcSupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool hciWorkflowSupported {
            get {
                return this.hciWorkflowSupportedField;
            }
            set {
                this.hciWorkflowSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hciWorkflowSupportedSpecified {
            get {
                return this.hciWorkflowSupportedFieldSpecified;
            }
            set {
                this.hciWorkflowSupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int computePolicyVersion {
            get {
                return this.computePolicyVersionField;
            }
            set {
                this.computePolicyVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool computePolicyVersionSpecified {
            get {
                return this.computePolicyVersionFieldSpecified;
            }
            set {
                this.computePolicyVersionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool clusterPlacementSupported {
            get {
                return this.clusterPlacementSupportedField;
            }
            set {
                this.clusterPlacementSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clusterPlacementSupportedSpecified {
            get {
                return this.clusterPlacementSupportedFieldSpecified;
            }
            set {
                this.clusterPlacementSupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool lifecycleManagementSupported {
            get {
                return this.lifecycleManagementSupportedField;
            }
            set {
                this.lifecycleManagementSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lifecycleManagementSupportedSpecified {
            get {
                return this.lifecycleManagementSupportedFieldSpecified;
            }
            set {
                this.lifecycleManagementSupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool hostSeedingSupported {
            get {
                return this.hostSeedingSupportedField;
            }
            set {
                this.hostSeedingSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hostSeedingSupportedSpecified {
            get {
                return this.hostSeedingSupportedFieldSpecified;
            }
            set {
                this.hostSeedingSupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool scalableSharesSupported {
            get {
                return this.scalableSharesSupportedField;
            }
            set {
                this.scalableSharesSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scalableSharesSupportedSpecified {
            get {
                return this.scalableSharesSupportedFieldSpecified;
            }
            set {
                this.scalableSharesSupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool hadcsSupported {
            get {
                return this.hadcsSupportedField;
            }
            set {
                this.hadcsSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hadcsSupportedSpecified {
            get {
                return this.hadcsSupportedFieldSpecified;
            }
            set {
                this.hadcsSupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool configMgmtSupported {
            get {
                return this.configMgmtSupportedField;
            }
            set {
                this.configMgmtSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool configMgmtSupportedSpecified {
            get {
                return this.configMgmtSupportedFieldSpecified;
            }
            set {
                this.configMgmtSupportedFieldSpecified = value;
            }
        }
    }
}
