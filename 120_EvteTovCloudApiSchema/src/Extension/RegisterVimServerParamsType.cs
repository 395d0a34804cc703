namespace EvteTo.vCloud.Api.Schema.Extension {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="RegisterVimServerParamsType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [XmlRootAttribute("RegisterVimServerParams", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [Description("0.9 Represents parameters to register a vCenter server.")]
    public class RegisterVimServerParamsType {
        
        private VimServerType vimServerField;
        
        private ShieldManagerType shieldManagerField;
        
    	[Description("always vCenter administrator credentials. Required for register, modify. true")]
    	[RequiredAttribute(AllowEmptyStrings=true)]
    	[System.Xml.Serialization.XmlElementAttribute("VimServer")]
        public VimServerType VimServer {
            get {
                return this.vimServerField;
            }
            set {
                this.vimServerField = value;
            }
        }
        
    	[Description("always vShield manager administrator credentials. Required for register, modify. false")]
    	[System.Xml.Serialization.XmlElementAttribute("ShieldManager")]
        public ShieldManagerType ShieldManager {
            get {
                return this.shieldManagerField;
            }
            set {
                this.shieldManagerField = value;
            }
        }
    }
}
