namespace EvteTo.vCloud.Api.Schema.Extension {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VMWProviderVdcReferencesType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VMWProviderVdcReferences", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.Description("1.0 Represents a list of available provider vDCs.")]
    public class VMWProviderVdcReferencesType : ResourceType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ReferenceType> _providerVdcReference;

        public VMWProviderVdcReferencesType() {
            this._providerVdcReference = new System.Collections.ObjectModel.Collection<ReferenceType>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProviderVdcReference")]
        [System.ComponentModel.Description("none Reference to a provider vDC. false")]
        public System.Collections.ObjectModel.Collection<ReferenceType> ProviderVdcReference {
            get {
                return _providerVdcReference;
            }
            set {
                _providerVdcReference = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProviderVdcReferenceSpecified {
            get {
                return ((this.ProviderVdcReference != null) 
                            && (this.ProviderVdcReference.Count != 0));
            }
        }
    }
}
