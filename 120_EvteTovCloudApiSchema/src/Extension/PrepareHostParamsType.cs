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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PrepareHostParamsType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [XmlRootAttribute("PrepareHostParams", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [Description("0.9 Parameters for preparing an ESX/ESXi host. 31.0 This element is deprecated and no longer required or used.")]
    public class PrepareHostParamsType {
        
        private string usernameField;
        
        private string passwordField;
        
    	[Description("always The user name to use for host preparation login. false")]
    	[System.Xml.Serialization.XmlElementAttribute("Username")]
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
    	[Description("always The cleartext password to use for host preparation login. false")]
    	[System.Xml.Serialization.XmlElementAttribute("Password")]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }
}
