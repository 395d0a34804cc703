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
    [System.Xml.Serialization.XmlRootAttribute("HistoricUsage", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Description(@"5.6 A collection of time-based metrics representing historic usage statistics")]
    public class HistoricUsageType : ResourceType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<TimeSeriesMetricType> _metricSeries;
        
        [System.Xml.Serialization.XmlElementAttribute("MetricSeries")]
        public Collection<TimeSeriesMetricType> MetricSeries {
            get {
                return this._metricSeries;
            }
            set {
                this._metricSeries = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MetricSeriesSpecified {
            get {
                return ((this.MetricSeries != null) 
                            && (0 != this.MetricSeries.Count));
            }
        }
        
        public HistoricUsageType() {
            this._metricSeries = new Collection<TimeSeriesMetricType>();
        }
    }
}
