namespace EvteTo.vCloud.Api.Schema {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("GatewayBackingRefType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Description("always Provides information to access edge gateway via VC false")]
    public class GatewayBackingRefType {
        
        [XmlElementAttribute("gatewayId")]
        [Description("always Gateway id in VSM (vSheildManager). false")]
        public string gatewayId {
            get;
            set;
        }
        
        [XmlElementAttribute("VCRef")]
        [Description("always Entity ref for Vcenter false")]
        public EntityReferenceType VCRef {
            get;
            set;
        }
    }
}
