namespace EvteTo.vCloud.Api.Schema.Wbem.Wscim.Common {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(qualifierSArray))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("qualifierString", Namespace="http://schemas.dmtf.org/wbem/wscim/1/common")]
    public class qualifierString : cimString {
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttributeAttribute("qualifier", Namespace="http://schemas.dmtf.org/wbem/wscim/1/common", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool qualifier { get; set; }
    }
}
