namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;


    /// <summary>
    /// 5.6 
    /// Represents a data point in a metric series
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SampleType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.6 Represents a data point in a metric series")]
    public class SampleType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="dateTime")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.DateTime timestamp {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public decimal value {
            get;
            set;
        }
    }
}
