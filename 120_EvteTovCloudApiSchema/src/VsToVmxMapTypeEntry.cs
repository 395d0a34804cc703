namespace EvteTo.vCloud.Api.Schema
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.evteto.com/vcloud/v1.5")]
    public class VsToVmxMapTypeEntry
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("always VM BIOS UUID as described in the OVF Virtual System")]
        public string biosUuid
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("always Datastore path of replicated VM\'s vmx file.")]
        public string datastorePath
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("always Destination storage profile to associate with VM. This must be a valid profile f" +
            "or the given datastore path.")]
        public string storageProfile
        {
            get;
            set;
        }
    }
}
