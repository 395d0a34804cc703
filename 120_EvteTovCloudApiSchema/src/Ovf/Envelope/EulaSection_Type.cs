namespace EvteTo.vCloud.Api.Schema.Ovf.Envelope {
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("EulaSection_Type", Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
    [System.Xml.Serialization.XmlRootAttribute("EulaSection", Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
    [System.ComponentModel.Description("End-User License Agreement Element substitutable for Section since EulaSection_" +
        "Type is a derivation of Section_Type")]
    public class EulaSection_Type : Section_Type {
        
        [System.Xml.Serialization.XmlElementAttribute("License")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public Msg_Type License {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<System.Xml.XmlElement> _any;
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Collections.ObjectModel.Collection<System.Xml.XmlElement> Any {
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
                return this.Any != null
                    && this.Any.Count != 0;
            }
        }
        
        public EulaSection_Type() {
            this._any = new System.Collections.ObjectModel.Collection<System.Xml.XmlElement>();
        }
    }
}
