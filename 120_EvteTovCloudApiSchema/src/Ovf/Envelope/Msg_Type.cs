namespace EvteTo.vCloud.Api.Schema.Ovf.Envelope
{
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.ObjectModel;

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.ComponentModel.DescriptionAttribute("Type for localizable string")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.dmtf.org/ovf/envelope/1", TypeName = "Msg_Type")]
    [System.SerializableAttribute()]
    public class Msg_Type
    {
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("msgid", Namespace = "http://schemas.dmtf.org/ovf/envelope/1", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.DescriptionAttribute("Identifier for lookup in string resource bundle for alternate locale")]
        public string msgid
        {
            get
            {
                return this._msgid;
            }
            set
            {
                this._msgid = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string _msgid = "";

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

        public Msg_Type()
        {
            this._anyAttribute = new System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute>();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute> _anyAttribute;
    }
}
