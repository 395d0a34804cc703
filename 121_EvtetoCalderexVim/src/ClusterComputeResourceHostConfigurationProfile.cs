namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    using Evteto.Calderex.Vim;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ClusterComputeResourceHostConfigurationProfile : DynamicData {
        
        private HostDateTimeConfig dateTimeConfigField;
        
        private HostLockdownMode lockdownModeField;
        
        private bool lockdownModeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HostDateTimeConfig dateTimeConfig {
            get {
                return this.dateTimeConfigField;
            }
            set {
                this.dateTimeConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public HostLockdownMode lockdownMode {
            get {
                return this.lockdownModeField;
            }
            set {
                this.lockdownModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lockdownModeSpecified {
            get {
                return this.lockdownModeFieldSpecified;
            }
            set {
                this.lockdownModeFieldSpecified = value;
            }
        }
    }
}
