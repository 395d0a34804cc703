namespace EvteTo.vCloud.Api.Schema.Wbem.Wscim.Common {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("qualifierSInt64", Namespace="http://schemas.dmtf.org/wbem/wscim/1/common")]
    public class qualifierSInt64 : cimLong {
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttributeAttribute("qualifier", Namespace="http://schemas.dmtf.org/wbem/wscim/1/common", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool qualifier { get; set; }
    }
}
