namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System;
    using System.ComponentModel.DataAnnotations;
    using EvteTo.vCloud.Api.Schema.Extension;

    [XmlIncludeAttribute(typeof(CloneVAppParamsType))]
    [XmlIncludeAttribute(typeof(ComposeVAppParamsType))]
    [XmlIncludeAttribute(typeof(ImportVmAsVAppParamsType))]
    [XmlIncludeAttribute(typeof(InstantiateOvfParamsType))]
    [XmlIncludeAttribute(typeof(InstantiateVAppParamsType))]
    [XmlIncludeAttribute(typeof(InstantiateVAppTemplateParamsType))]
    [XmlIncludeAttribute(typeof(RecomposeVAppParamsType))]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("0.9 Represents vApp creation parameters.")]
    public class VAppCreationParamsType : ParamsType {
        
        [XmlElementAttribute("VAppParent")]
        [DescriptionAttribute("always Reserved. Unimplemented. false")]
        public ReferenceType VAppParent { get; set; }
        
        [XmlElementAttribute("InstantiationParams")]
        [DescriptionAttribute("always Instantiation parameters for the composed vApp. false")]
        public InstantiationParamsType InstantiationParams { get; set; }
        
        [XmlAttributeAttribute("deploy")]
        [DescriptionAttribute("always True if the vApp should be deployed at instantiation. Defaults to true. false")]
        public bool deploy { get; set; }
        
        [XmlIgnoreAttribute()]
        public bool deploySpecified { get; set; }
        
        [XmlAttributeAttribute("powerOn")]
        [DescriptionAttribute("always True if the vApp should be powered-on at instantiation. Defaults to true. false")]
        public bool powerOn { get; set; }
        
        [XmlIgnoreAttribute()]
        public bool powerOnSpecified { get; set; }
    }
}
