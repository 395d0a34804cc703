namespace EvteTo.vCloud.Api.Schema.Extension {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VMWHostGroupsType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VMWHostGroups", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.Description("VM_HOST_AFFINITY List of host groups in this resource pool.")]
    public class VMWHostGroupsType : ResourceType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<VMWHostGroupType> _hostGroup;

        public VMWHostGroupsType() {
            this._hostGroup = new System.Collections.ObjectModel.Collection<VMWHostGroupType>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("HostGroup")]
        [System.ComponentModel.Description("none VM_HOST_AFFINITY List of host groups in this resource pool. true")]
        public System.Collections.ObjectModel.Collection<VMWHostGroupType> HostGroup {
            get {
                return _hostGroup;
            }
            set {
                _hostGroup = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HostGroupSpecified {
            get {
                return ((this.HostGroup != null) 
                            && (this.HostGroup.Count != 0));
            }
        }
    }
}
