namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class VsanNetworkConfigVdsScopeIssue : VsanNetworkConfigBaseIssue {
        
        private ManagedObjectReference vdsField;
        
        private ManagedObjectReference[] memberHostsField;
        
        private ManagedObjectReference[] nonMemberHostsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference vds {
            get {
                return this.vdsField;
            }
            set {
                this.vdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("memberHosts", Order=1)]
        public ManagedObjectReference[] memberHosts {
            get {
                return this.memberHostsField;
            }
            set {
                this.memberHostsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nonMemberHosts", Order=2)]
        public ManagedObjectReference[] nonMemberHosts {
            get {
                return this.nonMemberHostsField;
            }
            set {
                this.nonMemberHostsField = value;
            }
        }
    }
}
