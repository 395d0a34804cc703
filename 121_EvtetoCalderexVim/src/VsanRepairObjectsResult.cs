using System.Xml.Serialization;

namespace Evteto.Calderex.Vim
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanRepairObjectsResult : DynamicData {
        
        private string[] inQueueObjectsField;
        
        private VsanFailedRepairObjectResult[] failedRepairObjectsField;
        
        private string[] notInQueueObjectsField;
        
        [System.Xml.Serialization.XmlElementAttribute("inQueueObjects", Order=0)]
        public string[] inQueueObjects {
            get {
                return this.inQueueObjectsField;
            }
            set {
                this.inQueueObjectsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("failedRepairObjects", Order=1)]
        public VsanFailedRepairObjectResult[] failedRepairObjects {
            get {
                return this.failedRepairObjectsField;
            }
            set {
                this.failedRepairObjectsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("notInQueueObjects", Order=2)]
        public string[] notInQueueObjects {
            get {
                return this.notInQueueObjectsField;
            }
            set {
                this.notInQueueObjectsField = value;
            }
        }
    }
}
