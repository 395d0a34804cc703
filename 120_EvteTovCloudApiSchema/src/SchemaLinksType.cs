namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using EvteTo.vCloud.Api.Schema;


    /// <summary>
    /// 33.0 Provides links to various API schema documents
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SchemaLinksType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("SchemaResources", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("33.0 Provides links to various API schema documents")]
    public class SchemaLinksType : ResourceType {
    }
}
