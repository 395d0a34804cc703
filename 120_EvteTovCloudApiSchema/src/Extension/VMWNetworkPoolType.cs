namespace EvteTo.vCloud.Api.Schema.Extension {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VMWNetworkPoolType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VMWNetworkPool", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FencePoolType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GenevePoolType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PortGroupPoolType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VlanPoolType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VxlanPoolType))]
    [System.ComponentModel.Description("1.0 Base extension network pool type.")]
    public class VMWNetworkPoolType : NetworkPoolType {
    }
}
