namespace EvteTo.vCloud.Api.Schema.Wbem.Wscim.Common {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("qualifierSArray", Namespace="http://schemas.dmtf.org/wbem/wscim/1/common")]
    public class qualifierSArray : qualifierString {
    }
}
