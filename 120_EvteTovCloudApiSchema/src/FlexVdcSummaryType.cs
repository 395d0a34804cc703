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
    [XmlTypeAttribute("FlexVdcSummaryType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Description("GENERIC_VDC_TYPE Represents the summary of consumed CPU, memory, and storage for a vDC" +
        " using the Flex allocation model.")]
    public class FlexVdcSummaryType : VCloudExtensibleType {
        
        [XmlElementAttribute("MemoryConsumptionMB")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [Description("none The amount of memory consumed in MB. true")]
        public long MemoryConsumptionMB {
            get;
            set;
        }
        
        [XmlElementAttribute("MemoryReservationMB")]
        [Description("none The amount of memory reserved in MB. false")]
        public long MemoryReservationMB {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool MemoryReservationMBSpecified {
            get;
            set;
        }
        
        [XmlElementAttribute("CpuConsumptionMhz")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [Description("none The amount of CPU consumed in MHz. true")]
        public long CpuConsumptionMhz {
            get;
            set;
        }
        
        [XmlElementAttribute("CpuReservationMhz")]
        [Description("none The amount of CPU reserved in MHz. false")]
        public long CpuReservationMhz {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool CpuReservationMhzSpecified {
            get;
            set;
        }
        
        [XmlElementAttribute("StorageConsumptionMB")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [Description("none The amount of storage consumed in MB. true")]
        public long StorageConsumptionMB {
            get;
            set;
        }
    }
}
