namespace Evteto.Calderex.Vim {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="urn:vsan")]
    public partial class VsanClusterHealthResultWithRemediation : VsanClusterHealthResultBase {
        
        private string issueDescriptionField;
        
        private VsanClusterHealthResultTable[] issueDetailField;
        
        private VsanHealthTroubleshooting troubleshootingField;
        
        private VsanClusterHealthLink[] additionalResourcesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string issueDescription {
            get {
                return this.issueDescriptionField;
            }
            set {
                this.issueDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("issueDetail", Order=1)]
        public VsanClusterHealthResultTable[] issueDetail {
            get {
                return this.issueDetailField;
            }
            set {
                this.issueDetailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VsanHealthTroubleshooting troubleshooting {
            get {
                return this.troubleshootingField;
            }
            set {
                this.troubleshootingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("additionalResources", Order=3)]
        public VsanClusterHealthLink[] additionalResources {
            get {
                return this.additionalResourcesField;
            }
            set {
                this.additionalResourcesField = value;
            }
        }
    }
}
