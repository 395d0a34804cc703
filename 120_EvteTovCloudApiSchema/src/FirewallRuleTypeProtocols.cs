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
    [XmlTypeAttribute("FirewallRuleTypeProtocols", AnonymousType=true, Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class FirewallRuleTypeProtocols {
        
        [XmlElementAttribute("Tcp")]
        [Description("always True if the rule applies to the TCP protocol.")]
        public bool Tcp {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool TcpSpecified {
            get;
            set;
        }
        
        [XmlElementAttribute("Udp")]
        [Description("always True if the rule applies to the UDP protocol.")]
        public bool Udp {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool UdpSpecified {
            get;
            set;
        }
        
        [XmlElementAttribute("Icmp")]
        [Description("always True if the rule applies to the ICMP protocol.")]
        public bool Icmp {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool IcmpSpecified {
            get;
            set;
        }
        
        [XmlElementAttribute("Any")]
        [Description("always True if the rule applies to any protocol.")]
        public bool Any {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool AnySpecified {
            get;
            set;
        }
        
        [XmlElementAttribute("Other")]
        [Description("always Any other protocol supported by vShield Manager")]
        public string Other {
            get;
            set;
        }
    }
}
