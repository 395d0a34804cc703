namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("1.5 Type for a single catalogItem query result in records format. 1.5 always A single catalogItem query result in records format.")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultCatalogItemRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("CatalogItemRecord", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    public class QueryResultCatalogItemRecordType : QueryResultRecordType {
        [System.ComponentModel.DescriptionAttribute("1.5 none Entity reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string entity {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Entity name")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string entityName {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Entity type")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string entityType {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Catalog reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string catalog {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Catalog name")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string catalogName {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Owner name")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ownerName {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Owner reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string owner {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none True if this entity is in a published catalog")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isPublished {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPublishedSpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none VDC reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string vdc {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none VDC name")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string vdcName {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none True if the containing VDC is enabled.")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isVdcEnabled {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isVdcEnabledSpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Creation date")]
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "dateTime")]
        public System.DateTime creationDate {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool creationDateSpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none True if this entity is expired")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isExpired {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isExpiredSpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Status")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string status {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none The name of this catalog item.")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get;
            set;
        }
    }
}
