#pragma warning disable 1591

namespace EvteTo.vCloud.Api.Schema.Extension {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [Description("5.1 Represents the collection of VDS Contexts.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VdsContextType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    public class VdsContextType {

        /// <summary>
        ///A VimObjectRef that represents a {vC ID, VDS ID, VLAN ID} tuple
        ///</summary>
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VdsContext")]
        [Description("always A VimObjectRef that represents a {vC ID, VDS ID, VLAN ID} tuple false")]
        public VimObjectRefType VdsContext {
            get;
            set;
        }
    }
}

#pragma warning restore 1591
