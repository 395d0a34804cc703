namespace EvteTo.vCloud.Api.Schema
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.1 Represents details of an vm+nic+iptype selection.")]
    public class VmSelectionType : VCloudExtensibleType
    {

        [System.Xml.Serialization.XmlElementAttribute("VAppScopedVmId")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("5.1 always VAppScopedVmId of VM to which this rule applies.")]
        public string VAppScopedVmId
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("VmNicId")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always VM NIC ID to which this rule applies.")]
        public int VmNicId
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("IpType")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("5.1 always The value can be one of:- assigned: assigned internal IP be automatically cho" +
            "osen. NAT: NATed external IP will be automatically choosen.")]
        public string IpType
        {
            get;
            set;
        }
    }
}
