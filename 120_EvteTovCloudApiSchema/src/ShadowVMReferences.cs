namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;


    /// <summary>
    /// A container for shadow VM reference elements.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("ShadowVMReferences", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("A container for shadow VM reference elements.")]
    public class ShadowVMReferences : ReferencesType {
    }
}
