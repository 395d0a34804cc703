using System.Xml.Serialization;

namespace Evteto.Calderex.Vim
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class AuthorizationDescription : DynamicData {
        
        private ElementDescription[] privilegeField;
        
        private ElementDescription[] privilegeGroupField;
        
        [System.Xml.Serialization.XmlElementAttribute("privilege", Order=0)]
        public ElementDescription[] privilege {
            get {
                return this.privilegeField;
            }
            set {
                this.privilegeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("privilegeGroup", Order=1)]
        public ElementDescription[] privilegeGroup {
            get {
                return this.privilegeGroupField;
            }
            set {
                this.privilegeGroupField = value;
            }
        }
    }
}
