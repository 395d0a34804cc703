using System.Xml.Serialization;

namespace Evteto.Calderex.Vim {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanIscsiTargetCommonInfo : VsanIscsiTargetBasicInfo {
        
        private VsanIscsiTargetAuthSpec authSpecField;
        
        private int portField;
        
        private bool portFieldSpecified;
        
        private string networkInterfaceField;
        
        private string affinityLocationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VsanIscsiTargetAuthSpec authSpec {
            get {
                return this.authSpecField;
            }
            set {
                this.authSpecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portSpecified {
            get {
                return this.portFieldSpecified;
            }
            set {
                this.portFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string networkInterface {
            get {
                return this.networkInterfaceField;
            }
            set {
                this.networkInterfaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=3)]
        public string affinityLocation {
            get {
                return this.affinityLocationField;
            }
            set {
                this.affinityLocationField = value;
            }
        }
    }
}
