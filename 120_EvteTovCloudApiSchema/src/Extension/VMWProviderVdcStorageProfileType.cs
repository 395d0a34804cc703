namespace EvteTo.vCloud.Api.Schema.Extension {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VMWProviderVdcStorageProfileType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VMWProviderVdcStorageProfile", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.Description("5.1 Extension representation of provider vDC storage profile type.")]
    public class VMWProviderVdcStorageProfileType : ProviderVdcStorageProfileType {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VimStorageProfile")]
        [System.ComponentModel.Description("none VIM object reference to storage profile. true")]
        public VimObjectRefType VimStorageProfile {
            get; set;
        }
    }
}
