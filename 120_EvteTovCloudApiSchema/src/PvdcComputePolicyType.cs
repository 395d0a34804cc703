namespace EvteTo.vCloud.Api.Schema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(TypeName = "PvdcComputePolicyType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRoot(Namespace = "http://www.evteto.com/vcloud/v1.5", ElementName = "PvdcComputePolicy")]
    [System.ComponentModel.Description("TENANT_VM_GROUP Represents provider vdc compute configuration policy.")]
    public class PvdcComputePolicyType : EntityType
    {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ReferenceType> _namedVmGroupReferences;

        [System.Xml.Serialization.XmlElement("PolicyDescription")]
        [System.ComponentModel.Description("always Description of the provider vdc compute policy. true")]
        public string PolicyDescription
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("VmGroupReference", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
        [System.Xml.Serialization.XmlArray("NamedVmGroupReferences")]
        [System.ComponentModel.Description("TENANT_VM_GROUP References to named VM group. true")]
        public System.Collections.ObjectModel.Collection<ReferenceType> NamedVmGroupReferences
        {
            get
            {
                return this._namedVmGroupReferences;
            }
            set
            {
                this._namedVmGroupReferences = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool NamedVmGroupReferencesSpecified
        {
            get
            {
                return this.NamedVmGroupReferences != null && this.NamedVmGroupReferences.Count > 0;
            }
        }

        public PvdcComputePolicyType()
        {
            this._namedVmGroupReferences = new System.Collections.ObjectModel.Collection<ReferenceType>();
        }
    }
}
