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
    [DescriptionAttribute("5.1 Upload socket for the truststore.")]
    [XmlRootAttribute("TrustStoreUploadSocket", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class TrustStoreUploadSocketType : FileUploadSocketType {
    }
}
