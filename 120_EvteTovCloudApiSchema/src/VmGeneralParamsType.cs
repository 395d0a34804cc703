namespace EvteTo.vCloud.Api.Schema
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.6 A set of overrides to source VM properties to apply to target VM during copying.")]
    public class VmGeneralParamsType : VCloudExtensibleType
    {

        [System.Xml.Serialization.XmlElementAttribute("Name")]
        [System.ComponentModel.DescriptionAttribute("5.6 always Name of VM false")]
        public string Name
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("Description")]
        [System.ComponentModel.DescriptionAttribute("5.6 always VM description false")]
        public string Description
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("NeedsCustomization")]
        [System.ComponentModel.DescriptionAttribute("5.6 always True if this VM needs guest customization false")]
        public bool NeedsCustomization
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NeedsCustomizationSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("RegenerateBiosUuid")]
        [System.ComponentModel.DescriptionAttribute("True if BIOS UUID of the virtual machine should be regenerated so that it is unique, and not" +
            " the same as the source virtual machine\'s BIOS UUID. REGENERATE_BIOS_UUID always false")]
        public bool RegenerateBiosUuid
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegenerateBiosUuidSpecified
        {
            get;
            set;
        }
    }
}
