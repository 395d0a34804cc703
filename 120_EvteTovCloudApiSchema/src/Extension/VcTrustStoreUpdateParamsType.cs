#pragma warning disable 1591

namespace EvteTo.vCloud.Api.Schema.Extension {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [Description("5.1 Parameters for updating the vCenter truststore.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VcTrustStoreUpdateParamsType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VcTrustStoreUpdateParams", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    public class VcTrustStoreUpdateParamsType : FileUploadParamsType {
        
        private string typeField;
        
        private string passwordField;

        /// <summary>
        ///Type of the trust store. One of:&lt;br&gt;
        ///JKS&lt;br&gt;
        ///JCEKS&lt;br&gt;
        ///PKCS12
        ///</summary>
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        [Description("create Type of the trust store. One of:&lt;br&gt; JKS&lt;br&gt; JCEKS&lt;br&gt; PKCS12 true")]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
            
        /// <summary>
        ///Password for the vCenter trust store.
        ///</summary>
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("password")]
        [Description("create Password for the vCenter trust store. false")]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }
}

#pragma warning restore 1591
