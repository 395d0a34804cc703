using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema;

/// <remarks />
[GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
[System.Serializable()]
[DebuggerStepThrough()]
[DesignerCategory("code")]
[XmlType(Namespace = "http://www.evteto.com/vcloud/v1.5", TypeName = "IpRangeType")]
[Description("0.9 " +
             "Represents a range of IP addresses, start and end inclusive.")]
public class IpRangeType : VCloudExtensibleType
{
    /// <remarks />
    [XmlElement("StartAddress")]
    [Description("always " +
                 "Start address of the IP range. " +
                 "true")]
    [RequiredAttribute(AllowEmptyStrings = true)]
    public string StartAddress { get; set; }

    /// <remarks />
    [XmlElement("EndAddress")]
    [Description("always " +
                 "End address of the IP range. " +
                 "true")]
    [RequiredAttribute(AllowEmptyStrings = true)]
    public string EndAddress { get; set; }
}
