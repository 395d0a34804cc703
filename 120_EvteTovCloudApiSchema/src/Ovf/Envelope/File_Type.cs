namespace EvteTo.vCloud.Api.Schema.Ovf.Envelope {
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("File_Type", Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
    [System.ComponentModel.Description("Type for an external reference to a resource")]
    public class File_Type {
        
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string _compression = "";
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute> _anyAttribute;
        
        public File_Type() {
            this._any = new System.Collections.ObjectModel.Collection<System.Xml.XmlElement>();
            this._anyAttribute = new System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute>();
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("Reference key used in other parts of the package")]
        public string id {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("href", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("Location of external resource")]
        public string href {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("size", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.ComponentModel.Description("Size in bytes of the files (if known)")]
        public ulong size {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sizeSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("compression", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.Description("Compression type (gzip, bzip2, or none if empty or not specified)")]
        public string compression {
            get {
                return this._compression;
            }
            set {
                this._compression = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("chunkSize", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.ComponentModel.Description("Chunk size (except for last chunk)")]
        public long chunkSize {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chunkSizeSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute> AnyAttribute {
            get {
                return this._anyAttribute;
            }
            set {
                this._anyAttribute = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnyAttributeSpecified {
            get {
                return this.AnyAttribute != null
                    && this.AnyAttribute.Count != 0;
            }
        }
    }
}
