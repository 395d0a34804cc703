using System;
using System.Xml;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema {
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("DefaultStorageProfileSection_Type", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [XmlRootAttribute("DefaultStorageProfileSection", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("5.1 Name of the storage profile that will be specified for this virtual machine. The named storage profile must exist in the organization vDC that contains the virtual machine. If not specified, the default storage profile for the vDC is used.")]
    public class DefaultStorageProfileSection_Type : EvteTo.vCloud.Api.Schema.Ovf.Envelope.Section_Type {
        
        [XmlIgnoreAttribute()]
        private Collection<XmlElement> _any;

        public DefaultStorageProfileSection_Type() {
            this._any = new Collection<XmlElement>();
        }
        
        [XmlElementAttribute("StorageProfile")]
        [DescriptionAttribute("5.1 Name of the storage profile that will be specified for this virtual machine. The named storage profile must exist in the organization vDC that contains the virtual machine. If not specified, the default storage profile for the vDC is used. false")]
        public string StorageProfile {
            get;
            set;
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
    }
}
