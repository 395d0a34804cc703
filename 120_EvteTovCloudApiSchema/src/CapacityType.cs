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
    [Description("0.9 Represents the capacity of a given resource.")]
    [XmlType(TypeName="CapacityType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [XmlInclude(typeof(CapacityWithUsageType))]
    public class CapacityType : VCloudExtensibleType
    {
        [Description("none Units in which capacity is allocated. For CPU capacity, one of:&lt;br&gt; MHz&lt;br&gt; GHz&lt;br&gt; For memory capacity, one of:&lt;br&gt; MB&lt;br&gt; GB true")]
        [XmlElement("Units")]
        [Required(AllowEmptyStrings=true)]
        public string Units
        {
            get ;
            set ;
        }
        [Description("none Capacity that is committed to be available. false")]
        [XmlElement("Allocated")]
        public long Allocated
        {
            get ;
            set ;
        }
        [XmlIgnore()]
        public bool AllocatedSpecified
        {
            set ;
            get ;
        }
        [Description("none Capacity limit relative to the value specified for Allocation. It must not be less than that value. If it is greater than that value, it implies overprovisioning. true")]
        [XmlElement("Limit")]
        [Required(AllowEmptyStrings=true)]
        public long Limit
        {
            get ;
            set ;
        }
    }
}
