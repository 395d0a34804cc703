namespace EvteTo.vCloud.Api.Schema {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("FileUploadSocketType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Extension.VcTrustStoreUploadSocketType))]
    [XmlIncludeAttribute(typeof(TrustStoreUploadSocketType))]
    [XmlIncludeAttribute(typeof(CertificateUploadSocketType))]
    [XmlIncludeAttribute(typeof(KeystoreUploadSocketType))]
    [XmlIncludeAttribute(typeof(SspiKeytabUploadSocketType))]
    [Description("5.1 Parameters for initiating file upload.")]
    public class FileUploadSocketType : VCloudExtensibleType {
        
        [XmlElementAttribute("Task")]
        [Description("none A task representing progress of the upload. false")]
        public TaskType Task {
            get;
            set;
        }
        
        [XmlAttributeAttribute()]
        [Description("none URL where the file must be uploaded. false")]
        public string uploadLocation {
            get;
            set;
        }
    }
}
