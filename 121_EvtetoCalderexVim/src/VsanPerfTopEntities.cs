using System.Xml.Serialization;

namespace Evteto.Calderex.Vim
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanPerfTopEntities : DynamicData {
        
        private VsanPerfMetricId metricIdField;
        
        private VsanPerfTopEntity[] entitiesField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VsanPerfMetricId metricId {
            get {
                return this.metricIdField;
            }
            set {
                this.metricIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("entities", Order=1)]
        public VsanPerfTopEntity[] entities {
            get {
                return this.entitiesField;
            }
            set {
                this.entitiesField = value;
            }
        }
    }
}
