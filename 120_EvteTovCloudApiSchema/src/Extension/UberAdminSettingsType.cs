#pragma warning disable 1591

namespace EvteTo.vCloud.Api.Schema.Extension {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [Description("1.5 Internal use only.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("UberAdminSettingsType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("UberAdminSettings", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    public class UberAdminSettingsType : ResourceType {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DebugMode")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [Description("Internal use only.")]
        public bool DebugMode {
            get;
            set;
        }
    }
}

#pragma warning restore 1591
