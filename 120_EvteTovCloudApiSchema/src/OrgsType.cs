namespace EvteTo.vCloud.Api.Schema {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OrgsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("Orgs", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.5 Represents a list of organizations.")]
    public class OrgsType : ResourceType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ReferenceType> _org;
        
        public OrgsType() {
            this._org = new System.Collections.ObjectModel.Collection<ReferenceType>();
        }
        
        [System.ComponentModel.DescriptionAttribute("none Reference to an organization. false")]
        [System.Xml.Serialization.XmlElementAttribute("Org")]
        public System.Collections.ObjectModel.Collection<ReferenceType> Org {
            get {
                return this._org;
            }
            set {
                this._org = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrgSpecified {
            get {
                return ((this.Org != null) 
                            && (this.Org.Count != 0));
            }
        }
    }
}
