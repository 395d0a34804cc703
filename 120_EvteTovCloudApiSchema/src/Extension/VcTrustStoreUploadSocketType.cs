#pragma warning disable 1591

namespace EvteTo.vCloud.Api.Schema.Extension {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [Description("5.1 Upload socket for vCenter trust store.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VcTrustStoreUploadSocketType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VcTrustStoreUploadSocket", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    public class VcTrustStoreUploadSocketType : FileUploadSocketType {
    }
}

#pragma warning restore 1591
