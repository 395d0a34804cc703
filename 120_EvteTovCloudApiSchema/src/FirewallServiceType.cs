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
    [XmlTypeAttribute("FirewallServiceType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [XmlRootAttribute("FirewallService", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Description("Represents a network firewall service. always Firewall service settings")]
    public class FirewallServiceType : NetworkServiceType {
        
        [XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<FirewallRuleType> _firewallRule;

        public FirewallServiceType() {
            this._firewallRule = new System.Collections.ObjectModel.Collection<FirewallRuleType>();
        }
        
        [XmlElementAttribute("DefaultAction")]
        [Description("always Default action of the firewall. One of: drop (Default. Drop packets that" +
            " match the rule.), allow (Allow packets that match the rule to pass through the fir" +
            "ewall) false")]
        public string DefaultAction {
            get;
            set;
        }
        
        [XmlElementAttribute("LogDefaultAction")]
        [Description("always Flag to enable logging for default action. Default value is false. false")]
        public bool LogDefaultAction {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool LogDefaultActionSpecified {
            get;
            set;
        }
        
        [XmlElementAttribute("FirewallRule")]
        [Description("always A firewall rule. false")]
        public System.Collections.ObjectModel.Collection<FirewallRuleType> FirewallRule {
            get {
                return this._firewallRule;
            }
            set {
                this._firewallRule = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool FirewallRuleSpecified {
            get {
                return ((this.FirewallRule != null) 
                            && (this.FirewallRule.Count != 0));
            }
        }
    }
}
