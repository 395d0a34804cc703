namespace EvteTo.vCloud.Api.Schema {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SspiKeytabUploadSocketType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("SspiKeytabUploadSocket", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.1 34.0 36.0 Upload socket for SSPI keytab. &lt;br&gt; &lt;b&gt; Kerberos support has" +
        " been removed.&lt;/b&gt;")]
    public class SspiKeytabUploadSocketType : FileUploadSocketType {
    }
}
