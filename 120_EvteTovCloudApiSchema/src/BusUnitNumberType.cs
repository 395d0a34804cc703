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
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [Description("A combination of bus and unit number.")]
    [XmlType(TypeName="BusUnitNumberType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class BusUnitNumberType
    {
        [Description("none Bus Number. true")]
        [XmlAttribute("busNumber")]
        [Required(AllowEmptyStrings=true)]
        public int busNumber
        {
            get ;
            set ;
        }
        [Description("none Unit Number. true")]
        [XmlAttribute("unitNumber")]
        [Required(AllowEmptyStrings=true)]
        public int unitNumber
        {
            get ;
            set ;
        }
    }
}
