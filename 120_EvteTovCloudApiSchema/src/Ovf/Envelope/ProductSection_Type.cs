namespace EvteTo.vCloud.Api.Schema.Ovf.Envelope
{
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.ObjectModel;

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.dmtf.org/ovf/envelope/1", TypeName = "ProductSection_Type")]
    [System.Xml.Serialization.XmlRootAttribute("ProductSection", Namespace = "http://schemas.dmtf.org/ovf/envelope/1")]
    [System.ComponentModel.DescriptionAttribute("Product information for a virtual appliance Element substitutable for Section si" +
        "nce ProductSection_Type is a derivation of Section_Type")]
    [System.SerializableAttribute()]
    public class ProductSection_Type : Section_Type
    {
        [System.Xml.Serialization.XmlElementAttribute("Product")]
        [System.ComponentModel.DescriptionAttribute("Name of product")]
        public Msg_Type Product { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Vendor")]
        [System.ComponentModel.DescriptionAttribute("Name of product vendor")]
        public Msg_Type Vendor { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Version")]
        [System.ComponentModel.DescriptionAttribute("Product version, short form")]
        public EvteTo.vCloud.Api.Schema.Wbem.Wscim.Common.cimString Version { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("FullVersion")]
        [System.ComponentModel.DescriptionAttribute("Product version, long form")]
        public EvteTo.vCloud.Api.Schema.Wbem.Wscim.Common.cimString FullVersion { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ProductUrl")]
        [System.ComponentModel.DescriptionAttribute("URL resolving to product description")]
        public EvteTo.vCloud.Api.Schema.Wbem.Wscim.Common.cimString ProductUrl { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("VendorUrl")]
        [System.ComponentModel.DescriptionAttribute("URL resolving to vendor description")]
        public EvteTo.vCloud.Api.Schema.Wbem.Wscim.Common.cimString VendorUrl { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("AppUrl")]
        [System.ComponentModel.DescriptionAttribute("Experimental: URL resolving to deployed product instance")]
        public EvteTo.vCloud.Api.Schema.Wbem.Wscim.Common.cimString AppUrl { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Icon")]
        [System.ComponentModel.DescriptionAttribute("Experimental: Display icon for product")]
        public System.Collections.ObjectModel.Collection<ProductSection_TypeIcon> Icon
        {
            get
            {
                return this._icon;
            }
            set
            {
                this._icon = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IconSpecified
        {
            get
            {
                return ((this.Icon != null) 
                            && (this.Icon.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Category")]
        [System.ComponentModel.DescriptionAttribute("Property grouping delimiter")]
        public System.Collections.ObjectModel.Collection<Msg_Type> Category
        {
            get
            {
                return this._category;
            }
            set
            {
                this._category = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CategorySpecified
        {
            get
            {
                return ((this.Category != null) 
                            && (this.Category.Count != 0));
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Property")]
        [System.ComponentModel.DescriptionAttribute("Property element")]
        public System.Collections.ObjectModel.Collection<ProductSection_TypeProperty> Property
        {
            get
            {
                return this._property;
            }
            set
            {
                this._property = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropertySpecified
        {
            get
            {
                return ((this.Property != null) 
                            && (this.Property.Count != 0));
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

        [System.Xml.Serialization.XmlAttributeAttribute("class", Namespace = "http://schemas.dmtf.org/ovf/envelope/1", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.DescriptionAttribute("Property identifier prefix")]
        public string _class
        {
            get
            {
                return this.__class;
            }
            set
            {
                this.__class = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("instance", Namespace = "http://schemas.dmtf.org/ovf/envelope/1", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.DescriptionAttribute("Property identifier suffix")]
        public string instance
        {
            get
            {
                return this._instance;
            }
            set
            {
                this._instance = value;
            }
        }

        public ProductSection_Type()
        {
            this._icon = new System.Collections.ObjectModel.Collection<ProductSection_TypeIcon>();
            this._category = new System.Collections.ObjectModel.Collection<Msg_Type>();
            this._property = new System.Collections.ObjectModel.Collection<ProductSection_TypeProperty>();
            this._any = new System.Collections.ObjectModel.Collection<System.Xml.XmlElement>();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ProductSection_TypeIcon> _icon;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Msg_Type> _category;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ProductSection_TypeProperty> _property;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<System.Xml.XmlElement> _any;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string __class = "";

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string _instance = "";
    }
}
