using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema {
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("CurrentUsageType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [XmlRootAttribute("CurrentUsage", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("5.6 A collection of simple metrics representing real time usage statistics")]
    public class CurrentUsageType : ResourceType {
        
        [XmlIgnoreAttribute()]
        private Collection<SimpleMetricType> _metric;

        public CurrentUsageType() {
            this._metric = new Collection<SimpleMetricType>();
        }
        
        [XmlElementAttribute("Metric")]
        public Collection<SimpleMetricType> Metric {
            get {
                return this._metric;
            }
            set {
                this._metric = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool MetricSpecified {
            get {
                return ((this.Metric != null) 
                            && (0 != this.Metric.Count));
            }
        }
    }
}
