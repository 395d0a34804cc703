using System.Xml.Serialization;

namespace Evteto.Calderex.Vim
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanVsanClusterPcapResult : DynamicData {
        
        private string[] pktsField;
        
        private VsanVsanClusterPcapGroup[] groupsField;
        
        private string[] issuesField;
        
        private VsanVsanPcapResult[] hostResultsField;
        
        [System.Xml.Serialization.XmlElementAttribute("pkts", Order=0)]
        public string[] pkts {
            get {
                return this.pktsField;
            }
            set {
                this.pktsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("groups", Order=1)]
        public VsanVsanClusterPcapGroup[] groups {
            get {
                return this.groupsField;
            }
            set {
                this.groupsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("issues", Order=2)]
        public string[] issues {
            get {
                return this.issuesField;
            }
            set {
                this.issuesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hostResults", Order=3)]
        public VsanVsanPcapResult[] hostResults {
            get {
                return this.hostResultsField;
            }
            set {
                this.hostResultsField = value;
            }
        }
    }
}
