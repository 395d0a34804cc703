namespace EvteTo.vCloud.Api.Schema.Extension {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VMWFlexVdcTemplateSpecificationType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.Description("Specification for a VDC template using the Flex allocation model.")]
    public class VMWFlexVdcTemplateSpecificationType: VMWVdcTemplateSpecificationType, IAllocationVAppVdcSpecificationGroup {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CpuAllocationMhz", Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.ComponentModel.Description("5.7 none CPU allocation in Mhz")]
        public long CpuAllocationMhz {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CpuAllocationMhzSpecified {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CpuLimitMhzPerVcpu", Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.ComponentModel.Description("5.7 none vCPU speed in Mhz")]
        public long CpuLimitMhzPerVcpu {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CpuLimitMhzPerVcpuSpecified {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CpuLimitMhz", Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.ComponentModel.Description("35.2 35.2 none CPU limit in Mhz")]
        public long CpuLimitMhz {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CpuLimitMhzSpecified {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MemoryAllocationMB", Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.ComponentModel.Description("5.7 none Memory allocation in MB")]
        public long MemoryAllocationMB {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MemoryAllocationMBSpecified {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MemoryLimitMb", Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.ComponentModel.Description("35.2 35.2 none Memory limit in Mb")]
        public long MemoryLimitMb {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MemoryLimitMbSpecified {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CpuGuaranteedPercentage", Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.ComponentModel.Description("always Percentage of allocated CPU resources guaranteed to vApps deployed in this vDC. For example, if this value is 75, then 75% of allocated resources are guaranteed. Required when AllocationModel is AllocationVApp or AllocationPool. Value defaults to 100 if the element is empty. false")]
        public long CpuGuaranteedPercentage {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CpuGuaranteedPercentageSpecified {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MemoryGuaranteedPercentage", Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.ComponentModel.Description("always Percentage of allocated memory resources guaranteed to vApps deployed in this vDC. For example, if this value is 75, then 75% of allocated resources are guaranteed. Required when AllocationModel is AllocationVApp or AllocationPool. Value defaults to 100 if the element is empty. false")]
        public long MemoryGuaranteedPercentage {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MemoryGuaranteedPercentageSpecified {
            get; set;
        }
    }
}
