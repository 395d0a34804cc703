using System.Xml.Serialization;

namespace Evteto.Calderex.Vim
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanClusterHealthSystemObjectsRepairResult : DynamicData {
        
        private string[] inRepairingQueueObjectsField;
        
        private VsanFailedRepairObjectResult[] failedRepairObjectsField;
        
        private bool issueFoundField;
        
        [System.Xml.Serialization.XmlElementAttribute("inRepairingQueueObjects", Order=0)]
        public string[] inRepairingQueueObjects {
            get {
                return this.inRepairingQueueObjectsField;
            }
            set {
                this.inRepairingQueueObjectsField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool issueFound {
            get {
                return this.issueFoundField;
            }
            set {
                this.issueFoundField = value;
            }
        }
    }
}
