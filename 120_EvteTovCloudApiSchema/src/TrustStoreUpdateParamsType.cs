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
    [DescriptionAttribute("5.1 34.0 Parameters for updating the truststore.")]
    [XmlRootAttribute("TrustStoreUpdateParams", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class TrustStoreUpdateParamsType : FileUploadParamsType {
        
        [XmlAttributeAttribute("password")]
        [DescriptionAttribute("create Password for the truststore. false")]
        public string password { get; set; }
    }
}
