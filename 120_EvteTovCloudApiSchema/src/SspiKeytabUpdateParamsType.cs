namespace EvteTo.vCloud.Api.Schema {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SspiKeytabUpdateParamsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("SspiKeytabUpdateParams", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.1 34.0 36.0 Parameters for SSPI keytab update. &lt;br&gt; &lt;b&gt; Kerberos suppor" +
        "t has been removed.&lt;/b&gt;")]
    public class SspiKeytabUpdateParamsType : FileUploadParamsType {
        
        private string sspiServiceProviderNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("34.0 create Service provider name for SSPI. true")]
        public string SspiServiceProviderName {
            get {
                return this.sspiServiceProviderNameField;
            }
            set {
                this.sspiServiceProviderNameField = value;
            }
        }
    }
}
