namespace EvteTo.vCloud.Api.Schema {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OrgPasswordPolicySettingsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OrgPasswordPolicySettings", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("Represents password policy settings for this organization. 1.5")]
    public class OrgPasswordPolicySettingsType : ResourceType {
        
        private bool accountLockoutEnabledField;
        
        private int invalidLoginsBeforeLockoutField;
        
        private int accountLockoutIntervalMinutesField;
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always Set to true to enable account lockout for logins to this organization. true")]
        [System.Xml.Serialization.XmlElementAttribute("AccountLockoutEnabled")]
        public bool AccountLockoutEnabled {
            get {
                return this.accountLockoutEnabledField;
            }
            set {
                this.accountLockoutEnabledField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always Number of invalid login attempts that will trigger account lockout. true")]
        [System.Xml.Serialization.XmlElementAttribute("InvalidLoginsBeforeLockout")]
        public int InvalidLoginsBeforeLockout {
            get {
                return this.invalidLoginsBeforeLockoutField;
            }
            set {
                this.invalidLoginsBeforeLockoutField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always Number of minutes an account that is locked out will remain locked. true")]
        [System.Xml.Serialization.XmlElementAttribute("AccountLockoutIntervalMinutes")]
        public int AccountLockoutIntervalMinutes {
            get {
                return this.accountLockoutIntervalMinutesField;
            }
            set {
                this.accountLockoutIntervalMinutesField = value;
            }
        }
    }
}
