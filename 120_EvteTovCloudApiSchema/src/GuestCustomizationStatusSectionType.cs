namespace EvteTo.vCloud.Api.Schema {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;
    using System.Xml;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("GuestCustomizationStatusSection", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Description(@"13.0 Represents a guest customization status. Internal Use only.")]
    public class GuestCustomizationStatusSectionType : EvteTo.vCloud.Api.Schema.Ovf.Envelope.Section_Type {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<XmlElement> _any;
        
        [System.Xml.Serialization.XmlElementAttribute("GuestCustStatus")]
        [Description(@"none Current status of guest customization. false")]
        public string GuestCustStatus {
            get; set;
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public Collection<XmlElement> Any {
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
                return ((this.Any != null) 
                            && (0 != this.Any.Count));
            }
        }
        
        public GuestCustomizationStatusSectionType() {
            this._any = new Collection<XmlElement>();
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("href")]
        [Description("A reference to the section in URL format.")]
        public string href {
            get; set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        [Description("Current status of guest customization.")]
        public string type {
            get; set;
        }
    }
}
