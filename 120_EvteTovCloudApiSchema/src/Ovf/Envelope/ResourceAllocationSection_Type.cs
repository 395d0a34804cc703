namespace EvteTo.vCloud.Api.Schema.Ovf.Envelope
{
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.ObjectModel;

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.dmtf.org/ovf/envelope/1", TypeName = "ResourceAllocationSection_Type")]
    [System.Xml.Serialization.XmlRootAttribute("ResourceAllocationSection", Namespace = "http://schemas.dmtf.org/ovf/envelope/1")]
    [System.ComponentModel.DescriptionAttribute("Resource constraints on a VirtualSystemCollection Element substitutable for Secti" +
        "on since ResourceAllocationSection_Type is a derivation of Section_Type")]
    [System.SerializableAttribute()]
    public class ResourceAllocationSection_Type : Section_Type
    {
        [System.Xml.Serialization.XmlElementAttribute("Item")]
        public System.Collections.ObjectModel.Collection<RASD_Type> Item
        {
            get
            {
                return this._item;
            }
            set
            {
                this._item = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemSpecified
        {
            get
            {
                return ((this.Item != null) 
                            && (this.Item.Count != 0));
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

        public ResourceAllocationSection_Type()
        {
            this._item = new System.Collections.ObjectModel.Collection<RASD_Type>();
            this._any = new System.Collections.ObjectModel.Collection<System.Xml.XmlElement>();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<RASD_Type> _item;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<System.Xml.XmlElement> _any;
    }
}
