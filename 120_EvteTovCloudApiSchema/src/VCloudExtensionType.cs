namespace EvteTo.vCloud.Api.Schema {
    using System.Data.Common;
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System;
    using System.ComponentModel;
    using System.Xml;
    using System.ComponentModel.DataAnnotations;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("VCloudExtensionType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("0.9 General purpose extension element. Not related to extension services.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VCloudExtensionType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<XmlElement> _any;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<XmlAttribute> _anyAttribute;

        public VCloudExtensionType() {
            this._any = new System.Collections.ObjectModel.Collection<XmlElement>();
            this._anyAttribute = new System.Collections.ObjectModel.Collection<XmlAttribute>();
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Collections.ObjectModel.Collection<XmlElement> Any {
            get {
                return this._any;
            }
            set {
                this._any = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnySpecified {
            get {
                return (Any != null && Any.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private bool _required = true;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        [System.ComponentModel.DescriptionAttribute("always True if the request should fail when the server does not understand the extension. false")]
        public bool required {
            get {
                return this._required;
            }
            set {
                _required = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Collections.ObjectModel.Collection<XmlAttribute> AnyAttribute {
            get {
                return this._anyAttribute;
            }
            set {
                this._anyAttribute = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnyAttributeSpecified {
            get {
                return (AnyAttribute != null && AnyAttribute.Count != 0);
            }
        }
    }
}
