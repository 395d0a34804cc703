namespace EvteTo.vCloud.Api.Schema.Ovf.Envelope
{
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.ObjectModel;

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.dmtf.org/ovf/envelope/1", TypeName = "PropertyConfigurationValue_Type")]
    [System.ComponentModel.DescriptionAttribute("Type for alternative default values for properties when DeploymentOptionSection i" +
        "s used")]
    [System.SerializableAttribute()]
    public class PropertyConfigurationValue_Type
    {
        [System.Xml.Serialization.XmlAttributeAttribute("value", Namespace = "http://schemas.dmtf.org/ovf/envelope/1", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Alternative default property value")]
        public string value { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("configuration", Namespace="http://schemas.dmtf.org/ovf/envelope/1", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DescriptionAttribute("Configuration from DeploymentOptionSection in which this value is default")]
        public string configuration { get; set; }

        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute> AnyAttribute
        {
            get
            {
                return this._anyAttribute;
            }
            set
            {
                this._anyAttribute = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnyAttributeSpecified
        {
            get
            {
                return ((this.AnyAttribute != null) 
                            && (this.AnyAttribute.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Collections.ObjectModel.Collection<System.Xml.XmlElement> Any
        {
            get
            {
                return this._any;
            }
            set
            {
                this._any = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnySpecified
        {
            get
            {
                return ((this.Any != null) 
                            && (this.Any.Count != 0));
            }
        }

        public PropertyConfigurationValue_Type()
        {
            this._any = new System.Collections.ObjectModel.Collection<System.Xml.XmlElement>();
            this._anyAttribute = new System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute>();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<System.Xml.XmlElement> _any;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute> _anyAttribute;
    }
}
