// Enumerations of http://www.evteto.com/vcloud/v1.5 that the generated files use and no file declares; the values are
// the schema's strings (as the elements' descriptions list them).
namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("SmtpSecureModeType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public enum SmtpSecureModeType {
        [XmlEnum("startTls")] StartTls,
        [XmlEnum("ssl")] Ssl,
        [XmlEnum("none")] None,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TimeUnitType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public enum TimeUnitType {
        [XmlEnum("SECOND")] SECOND,
        [XmlEnum("MINUTE")] MINUTE,
        [XmlEnum("HOUR")] HOUR,
        [XmlEnum("DAY")] DAY,
        [XmlEnum("WEEK")] WEEK,
        [XmlEnum("MONTH")] MONTH,
        [XmlEnum("YEAR")] YEAR,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("ResourceSharesLevelType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public enum ResourceSharesLevelType {
        [XmlEnum("LOW")] LOW,
        [XmlEnum("NORMAL")] NORMAL,
        [XmlEnum("HIGH")] HIGH,
        [XmlEnum("CUSTOM")] CUSTOM,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("IpTypeType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public enum IpTypeType {
        [XmlEnum("IPV4")] IPV4,
        [XmlEnum("IPV6")] IPV6,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("EdgeGatewayType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public enum EdgeGatewayType {
        [XmlEnum("NSXV_BACKED")] NSXV_BACKED,
        [XmlEnum("NSXT_BACKED")] NSXT_BACKED,
        [XmlEnum("NSXT_IMPORTED")] NSXT_IMPORTED,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("VmAffinityRuleTypeScope", Namespace="http://www.evteto.com/vcloud/v1.5", AnonymousType=true)]
    public enum VmAffinityRuleTypeScope {
        [XmlEnum("Host")] Host,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("AffinityRuleTypePolarity", Namespace="http://www.evteto.com/vcloud/v1.5", AnonymousType=true)]
    public enum AffinityRuleTypePolarity {
        [XmlEnum("Affinity")] Affinity,
        [XmlEnum("Anti-Affinity")] AntiAffinity,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("VirtualCpuTypeType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public enum VirtualCpuTypeType {
        [XmlEnum("VM32")] VM32,
        [XmlEnum("VM64")] VM64,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("MediaTypeType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public enum MediaTypeType {
        [XmlEnum("ISO")] ISO,
        [XmlEnum("FLOPPY")] FLOPPY,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("MediaStateType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public enum MediaStateType {
        [XmlEnum("CONNECTED")] CONNECTED,
        [XmlEnum("DISCONNECTED")] DISCONNECTED,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("RemoteUriProbeResultStatus", Namespace="http://www.evteto.com/vcloud/v1.5", AnonymousType=true)]
    public enum RemoteUriProbeResultStatus {
        [XmlEnum("SUCCESS")] SUCCESS,
        [XmlEnum("FAILURE")] FAILURE,
        [XmlEnum("UNTRUSTED_CERTIFICATE")] UNTRUSTED_CERTIFICATE,
    }
}
