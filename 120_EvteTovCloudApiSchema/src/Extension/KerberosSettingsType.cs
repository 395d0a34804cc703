namespace EvteTo.vCloud.Api.Schema.Extension {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "KerberosSettingsType", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("KerberosSettings", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.1 34.0 36.0 Global Kerberos settings. &lt;br&gt; &lt;b&gt; Kerberos support has been r" +
        "emoved.&lt;/b&gt;")]
    public class KerberosSettingsType : ResourceType {
        
        private System.Collections.ObjectModel.Collection<RealmType> _realm;
        
        [System.Xml.Serialization.XmlElementAttribute("Realm")]
        [System.ComponentModel.DescriptionAttribute("true")]
        public System.Collections.ObjectModel.Collection<RealmType> Realm {
            get {
                return this._realm;
            }
            set {
                this._realm = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RealmSpecified {
            get {
                return ((this.Realm != null) 
                            && (this.Realm.Count != 0));
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("A value of true allows the use of lower-case characters in realm names. false" +
            "")]
        public bool allowLowerCaseRealms {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowLowerCaseRealmsSpecified {
            get;
            set;
        }
        
        public KerberosSettingsType() {
            this._realm = new Collection<RealmType>();
        }
    }
}
