namespace EvteTo.vCloud.Api.Schema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(TypeName = "PvdcComputePoliciesType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRoot(Namespace = "http://www.evteto.com/vcloud/v1.5", ElementName = "PvdcComputePolicies")]
    [System.ComponentModel.Description("TENANT_VM_GROUP List of pvdc compute policies in given pvdc.")]
    public class PvdcComputePoliciesType : ResourceType
    {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<PvdcComputePolicyType> _computePolicy;

        [System.Xml.Serialization.XmlElement(ElementName = "ComputePolicy")]
        [System.ComponentModel.Description("always TENANT_VM_GROUP List of pvdc compute policies in given pvdc. true")]
        public System.Collections.ObjectModel.Collection<PvdcComputePolicyType> ComputePolicy
        {
            get
            {
                return this._computePolicy;
            }
            set
            {
                this._computePolicy = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool ComputePolicySpecified
        {
            get
            {
                return this.ComputePolicy != null && this.ComputePolicy.Count > 0;
            }
        }

        public PvdcComputePoliciesType()
        {
            this._computePolicy = new System.Collections.ObjectModel.Collection<PvdcComputePolicyType>();
        }
    }
}
