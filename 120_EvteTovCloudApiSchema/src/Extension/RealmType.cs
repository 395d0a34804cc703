namespace EvteTo.vCloud.Api.Schema.Extension {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="RealmType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [Description("5.1 34.0 36.0 Kerberos realm information. &lt;br&gt; &lt;b&gt; Kerberos support has been removed.&lt;/b&gt;")]
    public class RealmType : VCloudExtensibleType {
        
        private System.Collections.ObjectModel.Collection<string> domainField;
        
        private string kdcField;
        
        private string nameField;
        
        public RealmType() {
            this.domainField = new System.Collections.ObjectModel.Collection<string>();
        }
        
    	[Description("The list of all DNS suffixes associated with the realm. true")]
    	[System.Xml.Serialization.XmlElementAttribute("Domain")]
        public System.Collections.ObjectModel.Collection<string> Domain {
            get {
                return this.domainField;
            }
            set {
                this.domainField = value;
            }
        }
        
    	[System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DomainSpecified {
            get {
                return ((this.domainField != null) 
                        && (0 != this.domainField.Count));
            }
        }
        
    	[Description("The KDC for the current realm. true")]
    	[System.Xml.Serialization.XmlAttributeAttribute()]
        public string kdc {
            get {
                return this.kdcField;
            }
            set {
                this.kdcField = value;
            }
        }
        
    	[Description("The name of the realm. Must be all upper-case characters unless AllowLowerCaseRealms is true. true")]
    	[System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
}
