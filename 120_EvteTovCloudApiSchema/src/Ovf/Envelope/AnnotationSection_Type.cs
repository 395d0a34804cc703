namespace EvteTo.vCloud.Api.Schema.Ovf.Envelope {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
    [System.Xml.Serialization.XmlRootAttribute("AnnotationSection", Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
    [System.ComponentModel.DescriptionAttribute("User defined annotation Element substitutable for Section since AnnotationSection_T" +
        "ype is a derivation of Section_Type")]
    public class AnnotationSection_Type : Section_Type {
        
        private System.Collections.ObjectModel.Collection<System.Xml.XmlElement> _any;
        
        [System.Xml.Serialization.XmlElementAttribute("Annotation")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public Msg_Type Annotation {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Collections.ObjectModel.Collection<System.Xml.XmlElement> Any {
            get => this._any;
            set {
                this._any = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnySpecified => this.Any != null && this.Any.Count != 0;
        
        public AnnotationSection_Type() {
            this._any = new System.Collections.ObjectModel.Collection<System.Xml.XmlElement>();
        }
    }
}
