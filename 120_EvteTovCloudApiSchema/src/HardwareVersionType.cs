namespace EvteTo.vCloud.Api.Schema {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Description(@"DYNAMIC_HW_VERSION_SUPPORT Represents a supported virtual hardware version.")]
    public class HardwareVersionType : HardwareVersionBaseType {
        [System.Xml.Serialization.XmlAttributeAttribute("href")]
        [Description(@"always DYNAMIC_HW_VERSION_SUPPORT The URI of the entity. false")]
        public string href {
            get; set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        [Description(@"always Contains the type of the the entity. false")]
        public string type {
            get; set;
        }
    }
}
