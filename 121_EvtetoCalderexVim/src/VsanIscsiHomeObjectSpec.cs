using System.Xml.Serialization;

namespace Evteto.Calderex.Vim
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanIscsiHomeObjectSpec : DynamicData {
        
        private VirtualMachineProfileSpec storagePolicyField;
        
        private VsanIscsiTargetServiceDefaultConfigSpec defaultConfigField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VirtualMachineProfileSpec storagePolicy {
            get {
                return this.storagePolicyField;
            }
            set {
                this.storagePolicyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VsanIscsiTargetServiceDefaultConfigSpec defaultConfig {
            get {
                return this.defaultConfigField;
            }
            set {
                this.defaultConfigField = value;
            }
        }
    }
}
