namespace EvteTo.vCloud.Api.Schema.Ovf.Envelope
{
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.ObjectModel;

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.dmtf.org/ovf/envelope/1", TypeName = "NetworkSection_Type")]
    [System.Xml.Serialization.XmlRootAttribute("NetworkSection", Namespace = "http://schemas.dmtf.org/ovf/envelope/1")]
    [System.ComponentModel.DescriptionAttribute("Descriptions of logical networks used within the package Element substitutable" +
        " for Section since NetworkSection_Type is a derivation of Section_Type")]
    [System.SerializableAttribute()]
    public class NetworkSection_Type : Section_Type
    {
        [System.Xml.Serialization.XmlElementAttribute("Network")]
        public System.Collections.ObjectModel.Collection<NetworkSection_TypeNetwork> Network
        {
            get
            {
                return this._network;
            }
            set
            {
                this._network = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NetworkSpecified
        {
            get
            {
                return ((this.Network != null) 
                            && (this.Network.Count != 0));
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

        public NetworkSection_Type()
        {
            this._network = new System.Collections.ObjectModel.Collection<NetworkSection_TypeNetwork>();
            this._any = new System.Collections.ObjectModel.Collection<System.Xml.XmlElement>();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<NetworkSection_TypeNetwork> _network;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<System.Xml.XmlElement> _any;
    }
}
