namespace EvteTo.vCloud.Api.Schema.Ovf.Environment {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.dmtf.org/ovf/environment/1")]
    public class PropertySection_TypeProperty {
        
        private System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute> _anyAttribute;
        
        [System.Xml.Serialization.XmlAttributeAttribute("key", Namespace="http://schemas.dmtf.org/ovf/environment/1", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string key {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("value", Namespace="http://schemas.dmtf.org/ovf/environment/1", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string value {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute> AnyAttribute {
            get => this._anyAttribute;
            set {
                this._anyAttribute = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnyAttributeSpecified => this.AnyAttribute != null && this.AnyAttribute.Count != 0;
        
        public PropertySection_TypeProperty() {
            this._anyAttribute = new System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute>();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.dmtf.org/ovf/environment/1")]
    [System.Xml.Serialization.XmlRootAttribute("Section", Namespace="http://schemas.dmtf.org/ovf/environment/1")]
    [System.ComponentModel.DescriptionAttribute("Abstract type for all sections in environment Base elements for OVF environment secti" +
        "ons. This is the head of the substitution group.")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PlatformSection_Type))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertySection_Type))]
    public abstract class Section_Type {
        
        private System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute> _anyAttribute;
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute> AnyAttribute {
            get => this._anyAttribute;
            set {
                this._anyAttribute = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnyAttributeSpecified => this.AnyAttribute != null && this.AnyAttribute.Count != 0;
        
        public Section_Type() {
            this._anyAttribute = new System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute>();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.dmtf.org/ovf/environment/1")]
    [System.Xml.Serialization.XmlRootAttribute("PlatformSection", Namespace="http://schemas.dmtf.org/ovf/environment/1")]
    [System.ComponentModel.DescriptionAttribute("Information about deployment platform Element substitutable for Section since Platf" +
        "orm_Type is a derivation of Section_Type")]
    public class PlatformSection_Type : Section_Type {
        
        private System.Collections.ObjectModel.Collection<System.Xml.XmlElement> _any;
        
        [System.Xml.Serialization.XmlElementAttribute("Kind")]
        [System.ComponentModel.DescriptionAttribute("Experimental: Deployment platform description")]
        public EvteTo.vCloud.Api.Schema.Wbem.Wscim.Common.cimString Kind {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("Version")]
        [System.ComponentModel.DescriptionAttribute("Experimental: Deployment platform version")]
        public EvteTo.vCloud.Api.Schema.Wbem.Wscim.Common.cimString Version {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("Vendor")]
        [System.ComponentModel.DescriptionAttribute("Experimental: Deployment platform vendor")]
        public EvteTo.vCloud.Api.Schema.Wbem.Wscim.Common.cimString Vendor {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("Locale")]
        [System.ComponentModel.DescriptionAttribute("Experimental: Current locale")]
        public EvteTo.vCloud.Api.Schema.Wbem.Wscim.Common.cimString Locale {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("Timezone")]
        [System.ComponentModel.DescriptionAttribute("Experimental: Current timezone offset in minutes from UTC. Time zones east of Greenwi" +
            "ch are positive and time zones west of Greenwich are negative.")]
        public int Timezone {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimezoneSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Collections.ObjectModel.Collection<System.Xml.XmlElement> Any {
            get => this._any;
            set {
                this._any = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnySpecified => this.Any != null && this.Any.Count != 0;
        
        public PlatformSection_Type() {
            this._any = new System.Collections.ObjectModel.Collection<System.Xml.XmlElement>();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.dmtf.org/ovf/environment/1")]
    [System.Xml.Serialization.XmlRootAttribute("PropertySection", Namespace="http://schemas.dmtf.org/ovf/environment/1")]
    [System.ComponentModel.DescriptionAttribute("Key/value pairs of assigned properties for an entity Element substitutable for Sectio" +
        "n since PropertySection_Type is a derivation of Section_Type")]
    public class PropertySection_Type : Section_Type {
        
        private System.Collections.ObjectModel.Collection<PropertySection_TypeProperty> _property;
        
        private System.Collections.ObjectModel.Collection<System.Xml.XmlElement> _any;
        
        [System.Xml.Serialization.XmlElementAttribute("Property")]
        public System.Collections.ObjectModel.Collection<PropertySection_TypeProperty> Property {
            get => this._property;
            set {
                this._property = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropertySpecified => Property != null && Property.Count != 0;
        
        public PropertySection_Type() {
            this._property = new System.Collections.ObjectModel.Collection<PropertySection_TypeProperty>();
            this._any = new System.Collections.ObjectModel.Collection<System.Xml.XmlElement>();
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Collections.ObjectModel.Collection<System.Xml.XmlElement> Any {
            get => this._any;
            set {
                this._any = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnySpecified => this.Any != null && this.Any.Count != 0;
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.dmtf.org/ovf/environment/1")]
    [System.ComponentModel.DescriptionAttribute("Container of sections for a specific entity")]
    public class Entity_Type {
        
        private System.Collections.ObjectModel.Collection<Section_Type> _section;
        
        private System.Collections.ObjectModel.Collection<System.Xml.XmlElement> _any;
        
        private System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute> _anyAttribute;
        
        [System.Xml.Serialization.XmlElementAttribute("Section")]
        [System.Xml.Serialization.XmlElementAttribute("PlatformSection", typeof(PlatformSection_Type))]
        [System.Xml.Serialization.XmlElementAttribute("PropertySection", typeof(PropertySection_Type))]
        public System.Collections.ObjectModel.Collection<Section_Type> Section {
            get => this._section;
            set {
                this._section = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SectionSpecified => Section != null && Section.Count != 0;
        
        public Entity_Type() {
            this._section = new System.Collections.ObjectModel.Collection<Section_Type>();
            this._any = new System.Collections.ObjectModel.Collection<System.Xml.XmlElement>();
            this._anyAttribute = new System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute>();
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Collections.ObjectModel.Collection<System.Xml.XmlElement> Any {
            get => this._any;
            set {
                this._any = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnySpecified => this.Any != null && this.Any.Count != 0;
        
        [System.Xml.Serialization.XmlAttributeAttribute("id", Namespace="http://schemas.dmtf.org/ovf/environment/1", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Entity identifier")]
        public string id {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute> AnyAttribute {
            get => this._anyAttribute;
            set {
                this._anyAttribute = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnyAttributeSpecified => this.AnyAttribute != null && this.AnyAttribute.Count != 0;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.dmtf.org/ovf/environment/1")]
    [System.Xml.Serialization.XmlRootAttribute("Environment", Namespace="http://schemas.dmtf.org/ovf/environment/1")]
    [System.ComponentModel.DescriptionAttribute("Type for root OVF environment Root element of OVF environment")]
    public class Environment_Type {
        
        private System.Collections.ObjectModel.Collection<Section_Type> _section;
        
        private System.Collections.ObjectModel.Collection<Entity_Type> _entity;
        
        private System.Collections.ObjectModel.Collection<System.Xml.XmlElement> _any;
        
        private System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute> _anyAttribute;

        private string _id = "";

        public Environment_Type() {
            this._section = new System.Collections.ObjectModel.Collection<Section_Type>();
            this._entity = new System.Collections.ObjectModel.Collection<Entity_Type>();
            this._any = new System.Collections.ObjectModel.Collection<System.Xml.XmlElement>();
            this._anyAttribute = new System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Section")]
        [System.Xml.Serialization.XmlElementAttribute("PlatformSection", typeof(PlatformSection_Type))]
        [System.Xml.Serialization.XmlElementAttribute("PropertySection", typeof(PropertySection_Type))]
        [System.ComponentModel.DescriptionAttribute("Entity independent meta-data sections")]
        public System.Collections.ObjectModel.Collection<Section_Type> Section {
            get => this._section;
            set {
                this._section = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SectionSpecified => Section != null && Section.Count != 0;
        
        [System.Xml.Serialization.XmlElementAttribute("Entity")]
        [System.ComponentModel.DescriptionAttribute("Meta-data particular to a given entity")]
        public System.Collections.ObjectModel.Collection<Entity_Type> Entity {
            get => this._entity;
            set {
                this._entity = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EntitySpecified => Entity != null && Entity.Count != 0;
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Collections.ObjectModel.Collection<System.Xml.XmlElement> Any {
            get => this._any;
            set {
                this._any = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnySpecified => this.Any != null && this.Any.Count != 0;
        
        [System.Xml.Serialization.XmlAttributeAttribute("id", Namespace="http://schemas.dmtf.org/ovf/environment/1", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.DescriptionAttribute("Identifier matching recipient of this environment")]
        public string id {
            get => this._id;
            set {
                this._id = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute> AnyAttribute {
            get => this._anyAttribute;
            set {
                this._anyAttribute = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnyAttributeSpecified => this.AnyAttribute != null && this.AnyAttribute.Count != 0;
    }
}
