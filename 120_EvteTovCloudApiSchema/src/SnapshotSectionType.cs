namespace EvteTo.vCloud.Api.Schema {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SnapshotSectionType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("SnapshotSection", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.1 39.0 Represents information about vApp and virtual machine snapshots.")]
    public class SnapshotSectionType : EvteTo.vCloud.Api.Schema.Ovf.Envelope.Section_Type {
        
        private System.Collections.ObjectModel.Collection<LinkType> linkField;
        
        private SnapshotType snapshotField;
        
        private System.Collections.ObjectModel.Collection<System.Xml.XmlElement> anyField;
        
        private string hrefField;
        
        private string typeField;
        
        public SnapshotSectionType() {
            this.linkField = new System.Collections.ObjectModel.Collection<LinkType>();
            this.anyField = new System.Collections.ObjectModel.Collection<System.Xml.XmlElement>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Link")]
        [System.ComponentModel.DescriptionAttribute("5.1 none A link to the section. false")]
        public System.Collections.ObjectModel.Collection<LinkType> Link {
            get {
                return this.linkField;
            }
            set {
                this.linkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return ((this.Link != null) 
                            && (0 != this.Link.Count));
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Snapshot")]
        [System.ComponentModel.DescriptionAttribute("5.1 none Information about a snapshot. false")]
        public SnapshotType Snapshot {
            get {
                return this.snapshotField;
            }
            set {
                this.snapshotField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Collections.ObjectModel.Collection<System.Xml.XmlElement> Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnySpecified {
            get {
                return ((this.Any != null) 
                            && (0 != this.Any.Count));
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("5.1 none A reference to the section in URL format. false")]
        public string href {
            get {
                return this.hrefField;
            }
            set {
                this.hrefField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("5.1 none The MIME type of the section. false")]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
}
