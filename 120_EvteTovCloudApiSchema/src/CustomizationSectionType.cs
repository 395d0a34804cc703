using System;
using System.Xml;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema {
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("CustomizationSectionType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [XmlRootAttribute("CustomizationSection", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("1.0 Represents a vApp template customization settings.")]
    public class CustomizationSectionType : EvteTo.vCloud.Api.Schema.Ovf.Envelope.Section_Type {
        
        [XmlIgnoreAttribute()]
        private Collection<LinkType> _link;

        [XmlIgnoreAttribute()]
        private Collection<XmlElement> _any;
        
        [XmlIgnoreAttribute()]
        private bool _goldMaster = false;

        public CustomizationSectionType() {
            this._link = new Collection<LinkType>();
            this._any = new Collection<XmlElement>();
        }
        
        [XmlElementAttribute("CustomizeOnInstantiate")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [DescriptionAttribute("always True if instatiating this template applies customization settings. Otherwise, instatiation creates an identical copy. true")]
        public bool CustomizeOnInstantiate {
            get;
            set;
        }
        
        [XmlElementAttribute("Link")]
        [DescriptionAttribute("none Optional link to an entity or operation associated with this section. false")]
        public Collection<LinkType> Link {
            get {
                return this._link;
            }
            set {
                this._link = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return ((this.Link != null) 
                            && (0 != this.Link.Count));
            }
        }
        
        [XmlAnyElementAttribute()]
        public Collection<XmlElement> Any {
            get {
                return this._any;
            }
            set {
                this._any = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool AnySpecified {
            get {
                return ((this.Any != null) 
                            && (0 != this.Any.Count));
            }
        }
        
        [XmlAttributeAttribute("href")]
        [DescriptionAttribute("none Link to the section. false")]
        public string href {
            get;
            set;
        }
        
        [XmlAttributeAttribute("type")]
        [DescriptionAttribute("none MIME type of the section. false")]
        public string type {
            get;
            set;
        }

        [XmlAttributeAttribute("goldMaster")]
        [DefaultValueAttribute(false)]
        [DescriptionAttribute("always 5.1 True if this template is a gold master. false")]
        public bool goldMaster {
            get {
                return this._goldMaster;
            }
            set {
                this._goldMaster = value;
            }
        }
    }
}
