using System.CodeDom.Compiler;
using System.Diagnostics;
	
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("always Maps source site external NAT IP addresses to destination site external NAT IP addresses.")]
    public class ExternalNatIpMapType {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<ExternalNatIpMapTypeEntry> _entry;
        [System.Xml.Serialization.XmlElementAttribute("Entry")]
        [System.ComponentModel.Description("confirm")]
        public System.Collections.ObjectModel.Collection<ExternalNatIpMapTypeEntry> Entry {
            get {
                return this._entry;
            }
            set {
                this._entry = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool EntrySpecified {
            get { return ((this.Entry != null)
                        && (this.Entry.Count != 0)); }
        }
        
        public ExternalNatIpMapType() {
            this._entry = new System.Collections.ObjectModel.Collection<ExternalNatIpMapTypeEntry>();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5", AnonymousType=true)]
    public class ExternalNatIpMapTypeEntry {
        [System.Xml.Serialization.XmlAttributeAttribute("sourceNatIp")]
        [System.ComponentModel.Description("always External NAT IP address on source site.")]
        public string sourceNatIp { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("destinationNatIp")]
        [System.ComponentModel.Description("always External NAT IP address on destination site.")]
        public string destinationNatIp { get; set; }
    }
}
