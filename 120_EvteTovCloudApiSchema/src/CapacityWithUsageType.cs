namespace EvteTo.vCloud.Api.Schema
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;


    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [Description("0.9 Represents a capacity and usage of a given resource.")]
    [XmlType(TypeName="CapacityWithUsageType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class CapacityWithUsageType : CapacityType
    {
        [Description("5.1 none Capacity reserved. false")]
        [XmlElement("Reserved")]
        public long Reserved
        {
            get ;
            set ;
        }
        [XmlIgnore()]
        public bool ReservedSpecified
        {
            set ;
            get ;
        }
        [Description("none Capacity used. If the VDC AllocationModel is ReservationPool, this number represents the percentage of the reservation that is in use. For all other allocation models, it represents the percentage of the allocation that is in use. false")]
        [XmlElement("Used")]
        public long Used
        {
            get ;
            set ;
        }
        [XmlIgnore()]
        public bool UsedSpecified
        {
            set ;
            get ;
        }
        [Description("1.0 none Number of Units allocated to system resources such as vShield Manager virtual machines and shadow virtual machines provisioned from this Provider vDC. false")]
        [XmlElement("Overhead")]
        public long Overhead
        {
            get ;
            set ;
        }
        [XmlIgnore()]
        public bool OverheadSpecified
        {
            set ;
            get ;
        }
        [Description("35.0 none Reservation Capacity used. This field is returned only if the VDC AllocationModel is Flex type. This number represents the reservation resources used in the given VDC. false")]
        [XmlElement("ReservationUsed")]
        public long ReservationUsed
        {
            get ;
            set ;
        }
        [XmlIgnore()]
        public bool ReservationUsedSpecified
        {
            set ;
            get ;
        }
    }
}
