namespace EvteTo.vCloud.Api.Schema.Ovf.Envelope
{
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.dmtf.org/ovf/envelope/1", TypeName = "RASD_Type")]
    [System.Xml.Serialization.XmlRootAttribute("Item", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.SerializableAttribute()]
    public class RASD_Type : EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_ResourceAllocationSettingData.CIM_ResourceAllocationSettingData_Type
    {
        [System.Xml.Serialization.XmlAttributeAttribute("required", Namespace = "http://schemas.dmtf.org/ovf/envelope/1", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DefaultValueAttribute(true)]
        [System.ComponentModel.DescriptionAttribute("Determines whether import should fail if entry is not understood")]
        public bool required
        {
            get
            {
                return this._required;
            }
            set
            {
                this._required = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("configuration", Namespace="http://schemas.dmtf.org/ovf/envelope/1", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DescriptionAttribute("Configuration from DeploymentOptionSection this entry is valid for")]
        public string configuration { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("bound", Namespace = "http://schemas.dmtf.org/ovf/envelope/1", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DescriptionAttribute("States that this entry is a range marker")]
        public string bound { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private bool _required = true;
    }
}
