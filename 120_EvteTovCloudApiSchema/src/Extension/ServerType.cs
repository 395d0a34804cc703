namespace EvteTo.vCloud.Api.Schema.Extension
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlInclude(typeof(NsxTManagerType))]
    [XmlInclude(typeof(ShieldManagerType))]
    [XmlInclude(typeof(VimServerType))]
    [XmlType(Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Description("0.9 Information needed to connect to a caldeRex or a vShield manager server.")]
    public class ServerType : EntityType {
        
        [Required(AllowEmptyStrings=true)]
        [XmlElement("Username")]
        [Description("always User name to connect to the server. true")]
        public string Username {
            get;
            set;
        }
        
        [XmlElement("Password")]
        [Description("always Cleartext password to connect to the server. false")]
        public string Password {
            get;
            set;
        }
        
        [Required(AllowEmptyStrings=true)]
        [XmlElement("Url")]
        [Description("always URL of the server. true")]
        public string Url {
            get;
            set;
        }
        
        public ServerType() : 
                base() {
        }
    }
}
