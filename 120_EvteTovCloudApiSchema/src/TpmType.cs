namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System;
    using System.ComponentModel.DataAnnotations;

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("37.2 Allows you to add or remove a TPM device for a VM.")]
    [XmlRootAttribute("TrustedPlatformModule", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class TpmType : ResourceType {
        
        [XmlElementAttribute("TpmPresent")]
        [DescriptionAttribute("37.2 always True if TPM device needs to be added to this VM and false to remove TPM device. false")]
        public bool TpmPresent { get; set; }
        
        [XmlIgnoreAttribute()]
        public bool TpmPresentSpecified { get; set; }
    }
}
