namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.CodeDom.Compiler;
    
    
    /// <summary>0.9 Represents vDC compute capacity.</summary>
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Serializable()]
    [Description("0.9 Represents vDC compute capacity.")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    public class ComputeCapacityType : VCloudExtensibleType {
        
        /// <summary>
        ///                             always
        ///  CPU capacity and usage.
        ///  true
        /// </summary>
        [XmlElement("Cpu")]
        [Required(AllowEmptyStrings=true)]
        [Description("always CPU capacity and usage. true")]
        public CapacityWithUsageType Cpu {
            get;
            set;
        }
        
        /// <summary>
        ///                             always
        ///  Memory capacity and usage.
        ///  true
        /// </summary>
        [XmlElement("Memory")]
        [Required(AllowEmptyStrings=true)]
        [Description("always Memory capacity and usage. true")]
        public CapacityWithUsageType Memory {
            get;
            set;
        }
    }
}
