namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;


    /// <summary>
    /// 5.6 
    /// A simple scalar metric value
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SimpleMetricType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.6 A simple scalar metric value")]
    public class SimpleMetricType {
        
        /// <summary>
        /// 5.6 
        /// true
        /// name of metric
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("5.6 true name of metric")]
        public string name {
            get;
            set;
        }
        
        /// <summary>
        /// 5.6 
        /// true
        /// Unit of measure for this metric
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("5.6 true Unit of measure for this metric")]
        public string unit {
            get;
            set;
        }
        
        /// <summary>
        /// 5.6 
        /// true
        /// metric value
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("5.6 true metric value")]
        public decimal value {
            get;
            set;
        }
    }
}
