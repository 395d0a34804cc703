namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class VsanObjIdentityQuerySpec : DynamicData {
        
        private string[] knownSpbmProfileUuidsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("knownSpbmProfileUuids", Order=0)]
        public string[] knownSpbmProfileUuids {
            get {
                return this.knownSpbmProfileUuidsField;
            }
            set {
                this.knownSpbmProfileUuidsField = value;
            }
        }
    }
}
