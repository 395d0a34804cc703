namespace EvteTo.vCloud.Api.Schema {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Description(@"Hard disk controller type detailed description.")]
    public class HardDiskAdapterType : VCloudExtensibleType {
        [System.Xml.Serialization.XmlElementAttribute("BusNumberRanges")]
        [Required(AllowEmptyStrings=true)]
        [Description(@"none Set of allowed bus number ranges for this disk controller. true")]
        public RangesType BusNumberRanges {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UnitNumberRanges")]
        [Required(AllowEmptyStrings=true)]
        [Description(@"none Set of allowed disk unit number ranges for an instance of this disk controller type. true")]
        public RangesType UnitNumberRanges {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ReservedBusUnitNumber")]
        [Description(@"none Reserved combination of bus-number/unit-number. false")]
        public BusUnitNumberType ReservedBusUnitNumber {
            get; set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        [Required(AllowEmptyStrings=true)]
        [Description(@"none Identifier for this type of hard disk controller. true")]
        public string id {
            get; set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("legacyId")]
        [Required(AllowEmptyStrings=true)]
        [Description(@"none Legacy identifier for this type of hard disk controller. true")]
        public int legacyId {
            get; set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [Required(AllowEmptyStrings=true)]
        [Description(@"none Name of the adapter type. true")]
        public string name {
            get; set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("maximumDiskSizeGb")]
        [Required(AllowEmptyStrings=true)]
        [Description(@"none Maximum capacity (in GB) for any virtual hard disk connected to this adapter. true")]
        public int maximumDiskSizeGb {
            get; set;
        }
    }
}
