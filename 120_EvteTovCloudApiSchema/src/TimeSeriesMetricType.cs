namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System;
    using System.ComponentModel.DataAnnotations;

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("5.6 A sequence of metric values measured at specified times")]
    public class TimeSeriesMetricType {
        
        [XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<SampleType> _sample;
        
        [XmlElementAttribute("Sample")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.ObjectModel.Collection<SampleType> Sample {
            get {
                return this._sample;
            }
            set {
                this._sample = value;
            }
        }

        public TimeSeriesMetricType() {
            this._sample = new System.Collections.ObjectModel.Collection<SampleType>();
        }
        
        [XmlAttributeAttribute("name")]
        [DescriptionAttribute("5.6 true name of metric")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string name { get; set; }
        
        [XmlAttributeAttribute("unit")]
        [DescriptionAttribute("5.6 true Unit of measure for this metric")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string unit { get; set; }
        
        [XmlAttributeAttribute("expectedInterval")]
        [DescriptionAttribute("5.6 true Integer number of seconds between samples.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public int expectedInterval { get; set; }
    }
}
