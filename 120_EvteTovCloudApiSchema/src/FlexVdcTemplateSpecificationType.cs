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
    [XmlTypeAttribute("FlexVdcTemplateSpecificationType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [XmlIncludeAttribute(typeof(AllocationVappVdcTemplateSpecificationType))]
    [Description("Specification for a VDC template using the Flex allocation model.")]
    public class FlexVdcTemplateSpecificationType : VdcTemplateSpecificationType, IAllocationVAppVdcSpecificationGroup {
        
        [XmlElementAttribute("CpuAllocationMhz")]
        [Description("5.7 none CPU allocation in Mhz")]
        public long CpuAllocationMhz {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool CpuAllocationMhzSpecified {
            get;
            set;
        }
        
        [XmlElementAttribute("CpuLimitMhzPerVcpu")]
        [Description("5.7 none vCPU speed in Mhz")]
        public long CpuLimitMhzPerVcpu {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool CpuLimitMhzPerVcpuSpecified {
            get;
            set;
        }
        
        [XmlElementAttribute("CpuLimitMhz")]
        [Description("35.2 35.2 none CPU limit in Mhz")]
        public long CpuLimitMhz {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool CpuLimitMhzSpecified {
            get;
            set;
        }
        
        [XmlElementAttribute("MemoryAllocationMB")]
        [Description("5.7 none Memory allocation in MB")]
        public long MemoryAllocationMB {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool MemoryAllocationMBSpecified {
            get;
            set;
        }
        
        [XmlElementAttribute("MemoryLimitMb")]
        [Description("35.2 35.2 none Memory limit in Mb")]
        public long MemoryLimitMb {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool MemoryLimitMbSpecified {
            get;
            set;
        }
        
        [XmlElementAttribute("CpuGuaranteedPercentage")]
        [Description("always Percentage of allocated CPU resources guaranteed to vApps deployed in this v" +
            "DC. For example, if this value is 75, then 75% of allocated resources are guaranteed" +
            ". Required when AllocationModel is AllocationVApp or AllocationPool. Value defaults" +
            " to 100 if the element is empty. false")]
        public long CpuGuaranteedPercentage {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool CpuGuaranteedPercentageSpecified {
            get;
            set;
        }
        
        [XmlElementAttribute("MemoryGuaranteedPercentage")]
        [Description("always Percentage of allocated memory resources guaranteed to vApps deployed in thi" +
            "s vDC. For example, if this value is 75, then 75% of allocated resources are guaran" +
            "teed. Required when AllocationModel is AllocationVApp or AllocationPool. Value defa" +
            "ults to 100 if the element is empty. false")]
        public long MemoryGuaranteedPercentage {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool MemoryGuaranteedPercentageSpecified {
            get;
            set;
        }
    }
}
