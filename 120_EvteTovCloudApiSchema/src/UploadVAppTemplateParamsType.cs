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
    [DescriptionAttribute("0.9 Parameters for an uploadVappTemplate request.")]
    [XmlRootAttribute("UploadVAppTemplateParams", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class UploadVAppTemplateParamsType : ParamsType {
        
        [XmlElementAttribute("VdcStorageProfile")]
        [DescriptionAttribute("always A reference to the storage profile to be specified in the DefaultStorageProfile element of the vApp template created by this operation. false")]
        public ReferenceType VdcStorageProfile { get; set; }
        
        [XmlAttributeAttribute("transferFormat")]
        [DescriptionAttribute("always Reserved. Unimplemented. false")]
        public string transferFormat { get; set; }
        
        [XmlAttributeAttribute("manifestRequired")]
        [DescriptionAttribute("always True if an OVF manifest is included in the upload. Default value is false. false")]
        public bool manifestRequired { get; set; }
        
        [XmlIgnoreAttribute()]
        public bool manifestRequiredSpecified { get; set; }
        
        [XmlAttributeAttribute("sourceHref")]
        [DescriptionAttribute("always 5.5 Source URL of the OVF package. false")]
        public string sourceHref { get; set; }
    }
}
