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
    [XmlRoot("SystemPasswordPolicySettings", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [XmlType(Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Description("Represents the settings related to Password Policy. 1.5")]
    public class SystemPasswordPolicySettingsType : ResourceType {
        
        [Required(AllowEmptyStrings=true)]
        [XmlElement("AccountLockoutEnabled")]
        [Description("always Boolean flag to turn on/off the account lockout feature. true")]
        public bool AccountLockoutEnabled {
            get;
            set;
        }
        
        [Required(AllowEmptyStrings=true)]
        [XmlElement("AdminAccountLockoutEnabled")]
        [Description("always Boolean flag to indicate whether system administrator accounts can lockout. true")]
        public bool AdminAccountLockoutEnabled {
            get;
            set;
        }
        
        [Required(AllowEmptyStrings=true)]
        [XmlElement("InvalidLoginsBeforeLockout")]
        [Description("always Number of invalid login attempts that will trigger account lockout. true")]
        public int InvalidLoginsBeforeLockout {
            get;
            set;
        }
        
        [Required(AllowEmptyStrings=true)]
        [XmlElement("AccountLockoutIntervalMinutes")]
        [Description("always Number of minutes an account that is locked out will remain locked. true")]
        public int AccountLockoutIntervalMinutes {
            get;
            set;
        }
        
        public SystemPasswordPolicySettingsType() : 
                base() {
        }
    }
}
