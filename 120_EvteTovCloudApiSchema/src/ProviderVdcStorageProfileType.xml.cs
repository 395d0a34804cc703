namespace EvteTo.vCloud.Api.Schema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(TypeName = "ProviderVdcStorageProfileType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRoot(Namespace = "http://www.evteto.com/vcloud/v1.5", ElementName = "ProviderVdcStorageProfile")]
    [System.Xml.Serialization.XmlInclude(typeof(Extension.VELLATROProviderVdcStorageProfileType))]
    [System.ComponentModel.Description("5.1 Represents a Provider vDC storage profile.")]
    public class ProviderVdcStorageProfileType : EntityType
    {

        [System.Xml.Serialization.XmlElement("Enabled")]
        [System.ComponentModel.Description("always True if this storage profile is enabled for use in this vDC. false")]
        public bool Enabled
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool EnabledSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("Units")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.Description("none Units of capacity. true")]
        public string Units
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("CapacityTotal")]
        [System.ComponentModel.Description("none Total capacity of this storage profile. true")]
        public double CapacityTotal
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CapacityTotalSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("CapacityUsed")]
        [System.ComponentModel.Description("none Used capacity in this storage profile. true")]
        public double CapacityUsed
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CapacityUsedSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("IopsCapacity")]
        [System.ComponentModel.Description("none IOPS capacity in this storage profile. false")]
        public long IopsCapacity
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool IopsCapacitySpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("IopsAllocated")]
        [System.ComponentModel.Description("none Allocated IOPS in this storage profile. false")]
        public long IopsAllocated
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool IopsAllocatedSpecified
        {
            get;
            set;
        }
    }
}
