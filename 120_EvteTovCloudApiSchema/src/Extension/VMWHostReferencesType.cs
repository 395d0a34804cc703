namespace EvteTo.vCloud.Api.Schema.Extension {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VMWHostReferencesType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VMWHostReferences", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.Description("1.0 Represents a list of available hosts.")]
    public class VMWHostReferencesType : ResourceType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ReferenceType> _hostReference;

        public VMWHostReferencesType() {
            this._hostReference = new System.Collections.ObjectModel.Collection<ReferenceType>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("HostReference")]
        [System.ComponentModel.Description("none Reference to a host. false")]
        public System.Collections.ObjectModel.Collection<ReferenceType> HostReference {
            get {
                return _hostReference;
            }
            set {
                _hostReference = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HostReferenceSpecified {
            get {
                return ((this.HostReference != null) 
                            && (this.HostReference.Count != 0));
            }
        }
    }
}
