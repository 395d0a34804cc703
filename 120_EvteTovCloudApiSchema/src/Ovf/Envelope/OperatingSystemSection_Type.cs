namespace EvteTo.vCloud.Api.Schema.Ovf.Envelope
{
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.ObjectModel;

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.dmtf.org/ovf/envelope/1", TypeName = "OperatingSystemSection_Type")]
    [System.Xml.Serialization.XmlRootAttribute("OperatingSystemSection", Namespace = "http://schemas.dmtf.org/ovf/envelope/1")]
    [System.ComponentModel.DescriptionAttribute("Specification of the operating system installed in the guest Element substitutable" +
        " for Section since OperatingSystemSection_Type is a derivation of Section_Type")]
    [System.SerializableAttribute()]
    public class OperatingSystemSection_Type : Section_Type
    {
        [System.Xml.Serialization.XmlElementAttribute("Description")]
        public Msg_Type Description { get; set; }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Collections.ObjectModel.Collection<System.Xml.XmlElement> Any
        {
            get
            {
                return this._any;
            }
            set
            {
                this._any = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnySpecified
        {
            get
            {
                return ((this.Any != null) 
                            && (this.Any.Count != 0));
            }
        }

        public OperatingSystemSection_Type()
        {
            this._any = new System.Collections.ObjectModel.Collection<System.Xml.XmlElement>();
        }

        [System.Xml.Serialization.XmlAttributeAttribute("id", Namespace = "http://schemas.dmtf.org/ovf/envelope/1", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Identifier defined by the CIM_OperatingSystem.OsType enumeration")]
        public ushort id { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("version", Namespace = "http://schemas.dmtf.org/ovf/envelope/1", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DescriptionAttribute("Version defined by the CIM_OperatingSystem.Version field")]
        public string version { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<System.Xml.XmlElement> _any;
    }
}
