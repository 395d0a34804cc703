namespace EvteTo.vCloud.Api.Schema {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("FileUploadParamsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Extension.VcTrustStoreUpdateParamsType))]
    [XmlIncludeAttribute(typeof(TrustStoreUpdateParamsType))]
    [XmlIncludeAttribute(typeof(CertificateUpdateParamsType))]
    [XmlIncludeAttribute(typeof(KeystoreUpdateParamsType))]
    [XmlIncludeAttribute(typeof(SspiKeytabUpdateParamsType))]
    [Description("5.1 Parameters for initializing file upload session.")]
    public class FileUploadParamsType : VCloudExtensibleType {
        
        [XmlAttributeAttribute()]
        [Description("create Size in bytes of the file which will be uploaded. true")]
        public long fileSize {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool fileSizeSpecified {
            get;
            set;
        }
    }
}
