namespace EvteTo.vCloud.Api.Schema.Extension {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VMWExternalNetworkType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VMWExternalNetwork", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.Description("1.0 External network type.")]
    public class VMWExternalNetworkType : NetworkType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<VimObjectRefType> _vimPortGroupRefs;

        public VMWExternalNetworkType() {
            this._vimPortGroupRefs = new System.Collections.ObjectModel.Collection<VimObjectRefType>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VimPortGroupRef")]
        [System.ComponentModel.Description("always The portgroup that backs this network. A valid reference to an existing network or dvportgroup in a vCenter server is required on create. On modify, this element is required for schema validation, but its contents cannot be changed. false")]
        public VimObjectRefType VimPortGroupRef {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("VimPortGroupRefs")]
        [System.Xml.Serialization.XmlArrayItemAttribute("VimObjectRef", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
        [System.ComponentModel.Description("22.0 always A list of DV_PORTGROUP or NETWORK objects that back this network. Each referenced DV_PORTGROUP or NETWORK must exist on a vCenter server registered with the system. You cannot reference more than one DV_PORTGROUP or NETWORK from a single vCenter server. You cannot combine DV_PORTGROUP and NETWORK objects in this list. false")]
        public System.Collections.ObjectModel.Collection<VimObjectRefType> VimPortGroupRefs {
            get {
                return _vimPortGroupRefs;
            }
            set {
                _vimPortGroupRefs = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VimPortGroupRefsSpecified {
            get {
                return ((this.VimPortGroupRefs != null)
                            && (this.VimPortGroupRefs.Count != 0));
            }
        }
    }
}
