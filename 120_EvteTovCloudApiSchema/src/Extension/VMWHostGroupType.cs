namespace EvteTo.vCloud.Api.Schema.Extension {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VMWHostGroupType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VMWHostGroup", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.Description("VM_HOST_AFFINITY HostGroup identifies a list of references to hosts in this resource pool to which VM-Host affinity rules can apply. VM-Host affinity rules determine placement of virtual machines on hosts in a cluster.")]
    public class VMWHostGroupType : EntityType {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Hosts")]
        [System.ComponentModel.Description("always VM_HOST_AFFINITY List of hosts in this host group true")]
        public VMWHostReferencesType Hosts {
            get; set;
        }
    }
}
