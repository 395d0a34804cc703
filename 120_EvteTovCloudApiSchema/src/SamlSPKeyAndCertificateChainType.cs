namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using EvteTo.vCloud.Api.Schema;


    /// <summary>
    /// 24.0 update
    /// Container for an organization's PEM-encoded private key and public key certificate chain used during SAML-token processing.
    ///false</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SamlSPKeyAndCertificateChainType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("24.0 update Container for an organization\'s PEM-encoded private key and public key cer" +
        "tificate chain used during SAML-token processing. false")]
    public class SamlSPKeyAndCertificateChainType : ResourceType {
        
        /// <summary>
        /// update
        ///PEM-encoded private key body in PKCS#8 format.  Key is used during SAML operations for this Org.
        ///true</summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("update PEM-encoded private key body in PKCS#8 format. Key is used during SAML operatio" +
            "ns for this Org. true")]
        public string Key {
            get;
            set;
        }
        
        /// <summary>
        /// update
        ///PEM-formatted X509 certificate chain.  The public key from the leaf certificate is used during SAML operations for this Org.
        ///true</summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("update PEM-formatted X509 certificate chain. The public key from the leaf certificate is" +
            " used during SAML operations for this Org. true")]
        public string CertificateChain {
            get;
            set;
        }
    }
}
