namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class VsanIperfClientSpec : DynamicData {
        
        private bool reverseField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="reverse", Order=0)]
        public bool Reverse {
            get {
                return this.reverseField;
            }
            set {
                this.reverseField = value;
            }
        }
    }
}
