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
    [XmlTypeAttribute("CurrentUsageSpecType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [XmlRootAttribute("CurrentUsageSpec", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("5.6 Specifies which current usage metrics to retrieve")]
    public class CurrentUsageSpecType {
        
        [XmlIgnoreAttribute()]
        private Collection<string> _metricPattern;

        public CurrentUsageSpecType() {
            this._metricPattern = new Collection<string>();
        }
        
        [XmlElementAttribute("MetricPattern")]
        [DescriptionAttribute("5.6 A metric name pattern. Asterisk matches any character or group of characters in a metric name.")]
        public Collection<string> MetricPattern {
            get {
                return this._metricPattern;
            }
            set {
                this._metricPattern = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool MetricPatternSpecified {
            get {
                return ((this.MetricPattern != null) 
                            && (0 != this.MetricPattern.Count));
            }
        }
    }
}
