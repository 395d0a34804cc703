namespace EvteTo.vCloud.Api.Schema.Ovf.Envelope
{
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.ObjectModel;

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
    [System.SerializableAttribute()]
    public class ProductSection_TypeProperty
    {
        [System.Xml.Serialization.XmlElementAttribute("Label")]
        [System.ComponentModel.DescriptionAttribute("Short description of property")]
        public Msg_Type Label { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Description")]
        [System.ComponentModel.DescriptionAttribute("Description of property")]
        public Msg_Type Description { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Value")]
        [System.ComponentModel.DescriptionAttribute("Alternative default property values for different configuration")]
        public System.Collections.ObjectModel.Collection<PropertyConfigurationValue_Type> Value
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValueSpecified
        {
            get
            {
                return ((this.Value != null) 
                            && (this.Value.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("key", Namespace = "http://schemas.dmtf.org/ovf/envelope/1", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Property identifier")]
        public string key { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("type", Namespace="http://schemas.dmtf.org/ovf/envelope/1", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Property type")]
        public string type { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("qualifiers", Namespace="http://schemas.dmtf.org/ovf/envelope/1", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DescriptionAttribute("A comma-separated set of type qualifiers")]
        public string qualifiers { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("userConfigurable", Namespace = "http://schemas.dmtf.org/ovf/envelope/1", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("Determines whether the property value is configurable during installation")]
        public bool userConfigurable
        {
            get
            {
                return this._userConfigurable;
            }
            set
            {
                this._userConfigurable = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("value", Namespace = "http://schemas.dmtf.org/ovf/envelope/1", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.DescriptionAttribute("Default value for property")]
        public string value
        {
            get
            {
                return this._value2;
            }
            set
            {
                this._value2 = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("password", Namespace = "http://schemas.dmtf.org/ovf/envelope/1", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("Determines whether the property value should be obscured during deployment")]
        public bool password
        {
            get
            {
                return this._password;
            }
            set
            {
                this._password = value;
            }
        }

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

        public ProductSection_TypeProperty()
        {
            this._value = new System.Collections.ObjectModel.Collection<PropertyConfigurationValue_Type>();
            this._anyAttribute = new System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute>();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PropertyConfigurationValue_Type> _value;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private bool _userConfigurable;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string _value2 = "";

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private bool _password;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute> _anyAttribute;
    }
}
