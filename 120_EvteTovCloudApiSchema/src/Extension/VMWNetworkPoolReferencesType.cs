namespace EvteTo.vCloud.Api.Schema.Extension {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VMWNetworkPoolReferencesType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VMWNetworkPoolReferences", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.Description("1.0 Represents a list of available network pools.")]
    public class VMWNetworkPoolReferencesType : ResourceType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ReferenceType> _networkPoolReference;

        public VMWNetworkPoolReferencesType() {
            this._networkPoolReference = new System.Collections.ObjectModel.Collection<ReferenceType>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NetworkPoolReference")]
        [System.ComponentModel.Description("none Reference to a network pool. false")]
        public System.Collections.ObjectModel.Collection<ReferenceType> NetworkPoolReference {
            get {
                return _networkPoolReference;
            }
            set {
                _networkPoolReference = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NetworkPoolReferenceSpecified {
            get {
                return ((this.NetworkPoolReference != null) 
                            && (this.NetworkPoolReference.Count != 0));
            }
        }
    }
}
