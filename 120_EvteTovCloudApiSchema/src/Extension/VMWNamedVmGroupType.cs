namespace EvteTo.vCloud.Api.Schema.Extension {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VMWNamedVmGroupType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VMWNamedVmGroup", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.Description("VM_HOST_AFFINITY Container for references to VM Groups in the system that have identical names. Affinity between a VM Group and a host is based on the group name, so all VM groups with identical names are subject to the same set of affinity rules.")]
    public class VMWNamedVmGroupType : ResourceType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ReferenceType> _vMWVmGroupReferences;

        public VMWNamedVmGroupType() {
            this._vMWVmGroupReferences = new System.Collections.ObjectModel.Collection<ReferenceType>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("VMWVmGroupReferences")]
        [System.Xml.Serialization.XmlArrayItemAttribute("VmGroupReference", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("none VM_HOST_AFFINITY References to VM Groups that have identical names. true")]
        public System.Collections.ObjectModel.Collection<ReferenceType> VMWVmGroupReferences {
            get {
                return _vMWVmGroupReferences;
            }
            set {
                _vMWVmGroupReferences = value;
            }
        }
    }
}
