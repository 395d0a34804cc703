namespace EvteTo.vCloud.Api.Schema {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("HistoricUsageSpec", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Description(@"5.6 Specifies which historic usage metrics to retrieve")]
    public class HistoricUsageSpecType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<string> _metricPattern;
        
        [System.Xml.Serialization.XmlElementAttribute("AbsoluteStartTime")]
        public AbsoluteTimeType AbsoluteStartTime {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RelativeStartTime")]
        public RelativeTimeType RelativeStartTime {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AbsoluteEndTime")]
        public AbsoluteTimeType AbsoluteEndTime {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RelativeEndTime")]
        public RelativeTimeType RelativeEndTime {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MetricPattern")]
        [Description(@"5.6 A metric name pattern. Asterisk matches any character or group of characters in a metric name.")]
        public Collection<string> MetricPattern {
            get {
                return this._metricPattern;
            }
            set {
                this._metricPattern = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MetricPatternSpecified {
            get {
                return ((this.MetricPattern != null) 
                            && (0 != this.MetricPattern.Count));
            }
        }
        
        public HistoricUsageSpecType() {
            this._metricPattern = new Collection<string>();
        }
    }
}
