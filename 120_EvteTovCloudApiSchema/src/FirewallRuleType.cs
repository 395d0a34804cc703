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
    [XmlTypeAttribute("FirewallRuleType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Description("0.9 Represents a firewall rule.")]
    public class FirewallRuleType : VCloudExtensibleType {
        
        [XmlElementAttribute("Id")]
        [Description("always Firewall rule identifier. false")]
        public string Id {
            get;
            set;
        }
        
        [XmlElementAttribute("IsEnabled")]
        [Description("always Used to enable or disable the firewall rule. Default value is true. false")]
        public bool IsEnabled {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool IsEnabledSpecified {
            get;
            set;
        }
        
        [XmlElementAttribute("MatchOnTranslate")]
        [Description("5.1 always For DNATed traffic, match the firewall rules only after the destination IP is translated. false")]
        public bool MatchOnTranslate {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool MatchOnTranslateSpecified {
            get;
            set;
        }
        
        [XmlElementAttribute("Description")]
        [Description("always A description of the rule. false")]
        public string Description {
            get;
            set;
        }
        
        [XmlElementAttribute("Policy")]
        [Description("always One of: drop (drop packets that match the rule), allow (allow packets that" +
            " match the rule to pass through the firewall) false")]
        public string Policy {
            get;
            set;
        }
        
        [XmlElementAttribute("Protocols")]
        [Description("always Specify the protocols to which the rule should be applied. false")]
        public FirewallRuleTypeProtocols Protocols {
            get;
            set;
        }
        
        [XmlElementAttribute("IcmpSubType")]
        [Description("always ICMP subtype. One of: address-mask-request, address-mask-reply, destinati" +
            "on-unreachable, echo-request, echo-reply, parameter-problem, redirect, router-advertis" +
            "ement, router-solicitation, source-quench, time-exceeded, timestamp-request, timestamp" +
            "-reply, any. false")]
        public string IcmpSubType {
            get;
            set;
        }
        
        [XmlElementAttribute("Port")]
        [Description("always The port to which this rule applies. A value of -1 matches any port. false")]
        public int Port {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool PortSpecified {
            get;
            set;
        }
        
        [XmlElementAttribute("DestinationPortRange")]
        [Description("5.1 always Destination port range to which this rule applies. false")]
        public string DestinationPortRange {
            get;
            set;
        }
        
        [XmlElementAttribute("DestinationIp")]
        [Description("1.0 always Destination IP address to which the rule applies. A value of Any matche" +
            "s any IP address. false")]
        public string DestinationIp {
            get;
            set;
        }
        
        [XmlElementAttribute("DestinationVm")]
        [Description("5.1 always Details of the destination VM false")]
        public VmSelectionType DestinationVm {
            get;
            set;
        }
        
        [XmlElementAttribute("SourcePort")]
        [Description("1.5 always Destination port to which this rule applies. A value of -1 matches any" +
            " port. false")]
        public int SourcePort {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool SourcePortSpecified {
            get;
            set;
        }
        
        [XmlElementAttribute("SourcePortRange")]
        [Description("5.1 always Source port range to which this rule applies. false")]
        public string SourcePortRange {
            get;
            set;
        }
        
        [XmlElementAttribute("SourceIp")]
        [Description("1.5 always Source IP address to which the rule applies. A value of Any matches a" +
            "ny IP address. false")]
        public string SourceIp {
            get;
            set;
        }
        
        [XmlElementAttribute("SourceVm")]
        [Description("5.1 always Details of the source Vm false")]
        public VmSelectionType SourceVm {
            get;
            set;
        }
        
        [XmlElementAttribute("Direction")]
        [Description("1.5 always Direction of traffic to which rule applies. One of: in (rule applies to" +
            " incoming traffic. This is the default value), out (rule applies to outgoing traffic" +
            "). false")]
        public string Direction {
            get;
            set;
        }
        
        [XmlElementAttribute("EnableLogging")]
        [Description("1.5 always Used to enable or disable firewall rule logging. Default value is fal" +
            "se. false")]
        public bool EnableLogging {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool EnableLoggingSpecified {
            get;
            set;
        }
    }
}
