namespace EvteTo.vCloud.Api.Schema.Ovf.Envelope {
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DeploymentOptionSection_Type", Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
    [System.Xml.Serialization.XmlRootAttribute("DeploymentOptionSection", Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
    [System.ComponentModel.Description("Enumeration of discrete deployment options Element substitutable for Section since" +
        " DeploymentOptionSection_Type is a derivation of Section_Type")]
    public class DeploymentOptionSection_Type : Section_Type {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DeploymentOptionSection_TypeConfiguration> _configuration;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<System.Xml.XmlElement> _any;
        
        [System.Xml.Serialization.XmlElementAttribute("Configuration")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.ObjectModel.Collection<DeploymentOptionSection_TypeConfiguration> Configuration {
            get {
                return this._configuration;
            }
            set {
                this._configuration = value;
            }
        }
        
        public DeploymentOptionSection_Type() {
            this._configuration = new System.Collections.ObjectModel.Collection<DeploymentOptionSection_TypeConfiguration>();
            this._any = new System.Collections.ObjectModel.Collection<System.Xml.XmlElement>();
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Collections.ObjectModel.Collection<System.Xml.XmlElement> Any {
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
                return this.Any != null
                    && this.Any.Count != 0;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DeploymentOptionSection_TypeConfiguration", Namespace="http://schemas.dmtf.org/ovf/envelope/1", AnonymousType=true)]
    public class DeploymentOptionSection_TypeConfiguration {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private bool __default;
        
        [System.Xml.Serialization.XmlElementAttribute("Label")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public Msg_Type Label {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Description")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public Msg_Type Description {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string id {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("default", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool _default {
            get {
                return this.__default;
            }
            set {
                this.__default = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute> _anyAttribute;
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute> AnyAttribute {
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
                return this.AnyAttribute != null
                    && this.AnyAttribute.Count != 0;
            }
        }
        
        public DeploymentOptionSection_TypeConfiguration() {
            this._anyAttribute = new System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute>();
        }
    }
}
