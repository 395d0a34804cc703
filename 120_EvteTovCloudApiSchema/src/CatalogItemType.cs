namespace EvteTo.vCloud.Api.Schema
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.ObjectModel;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("0.9 Contains a reference to a VappTemplate or Media object and related metadata.")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("CatalogItem", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class CatalogItemType : EntityType {
        [XmlIgnore]
        private Collection<PropertyType> _property;

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("always A reference to a VAppTemplate or Media object. true"), 
         RequiredAttribute(AllowEmptyStrings=true),
         System.Xml.Serialization.XmlElementAttribute("Entity")]
        public ReferenceType Entity {
            get;
            set;
        }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("always User-specified key/value pair. This element has been superseded by the Metadata elem" +
                     "ent, which is the preferred way to specify key/value pairs for objects. false"), 
         System.Xml.Serialization.XmlElementAttribute("Property")]
        public Collection<PropertyType> Property {
            get {
                return this._property;
            }
            set {
                this._property = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool PropertySpecified
        {
            get
            {
                return this.Property != null && 
                       this.Property.Count != 0;
            }
        }

        public CatalogItemType() {
            this._property = new Collection<PropertyType>();
        }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("none Creation date and time of the catalog item. false")]
        [System.Xml.Serialization.XmlElementAttribute("DateCreated", DataType="dateTime")]
        public System.DateTime DateCreated {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateCreatedSpecified
        {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("none Represents the current version number of the catalog item false")]
        [System.Xml.Serialization.XmlElementAttribute("VersionNumber")]
        public long VersionNumber {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VersionNumberSpecified
        {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("always Represents the App version number of the catalog item false")]
        [System.Xml.Serialization.XmlElementAttribute("AppVersion")]
        public string AppVersion {
            get;
            set;
        }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("create 5.5 Size of the catalog item, in bytes. It is optional for a vApp template. false")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long size {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sizeSpecified {
            get;
            set;
        }
    }
}
