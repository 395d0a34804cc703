namespace EvteTo.vCloud.Api.Schema
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel.DataAnnotations;

    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlRoot("AuditEvent", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [Description("5.6 Audit event")]
    [XmlType(TypeName="AuditEventType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class AuditEventType : EntityType
    {
        [Description("5.6 none true A reference to the organization to which the event was posted.")]
        [XmlElement("Org")]
        [Required(AllowEmptyStrings=true)]
        public ReferenceType Org
        {
            get ;
            set ;
        }
        [Description("5.6 none false A reference to the owner of the event.")]
        [XmlElement("Owner")]
        public ReferenceType Owner
        {
            get ;
            set ;
        }
        [Description("5.6 none true A reference to the user for which the event was created.")]
        [XmlElement("User")]
        [Required(AllowEmptyStrings=true)]
        public ReferenceType User
        {
            get ;
            set ;
        }
        [Description("5.6 none false Event properties in JSON format.")]
        [XmlElement("Details")]
        public string Details
        {
            get ;
            set ;
        }
        [Description("5.6 none true A string identifying the type of the event.")]
        [XmlAttribute("eventType")]
        [Required(AllowEmptyStrings=true)]
        public string eventType
        {
            get ;
            set ;
        }
        [Description("5.6 none true Identifier of the external service that posted the event or 'com.evteto.vcloud' for internal events.")]
        [XmlAttribute("serviceNamespace")]
        [Required(AllowEmptyStrings=true)]
        public string serviceNamespace
        {
            get ;
            set ;
        }
        [Description("5.6 none true Timestamp of the event.")]
        [XmlAttribute("timeStamp", DataType="dateTime")]
        [Required(AllowEmptyStrings=true)]
        public DateTime timeStamp
        {
            get ;
            set ;
        }
        [Description("5.6 none true True if the event represents a successful operation. False otherwise.")]
        [XmlAttribute("success")]
        [Required(AllowEmptyStrings=true)]
        public bool success
        {
            get ;
            set ;
        }
    }
}
