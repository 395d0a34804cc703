namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("1.5 Type for a single catalog query result in records format. 1.5 always A single catalog query result in records format.")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultCatalogRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("CatalogRecord", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    public class QueryResultCatalogRecordType : QueryResultRecordType {
        [System.ComponentModel.DescriptionAttribute("1.5 none The name of this catalog.")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("30.0 none Catalog description")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string description {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none True if this catalog is shared to all organizations.")]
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

        [System.ComponentModel.DescriptionAttribute("1.5 none True if this catalog is shared.")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isShared {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isSharedSpecified {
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

        [System.ComponentModel.DescriptionAttribute("1.5 none Organization name")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string orgName {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Owner name")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ownerName {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Number of vApp templates")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int numberOfVAppTemplates {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfVAppTemplatesSpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Number of media")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int numberOfMedia {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfMediaSpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Owner reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string owner {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("30.0 none PUBLISHED if published externally, SUBSCRIBED if subscribed to an external catalog, UNPUBLISHED otherwise.")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string publishSubscriptionType {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("30.0 none Version")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long version {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionSpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("30.0 none Status")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string status {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("35.0 none True if Catalog belongs to organization, false when catalog is shared with other organization.")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isLocal {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isLocalSpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("39.0 none True if the catalog is shared with all organizations in the system managed by the organization the catalog belongs to.")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isSharedWithManagedOrgs {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isSharedWithManagedOrgsSpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("39.0 none True if this entity is distributed.")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isDistributed {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDistributedSpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("39.0 none True if everything about the catalog is in an expected state.")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isHealthy {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isHealthySpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("39.0 none True if the catalog is shared with all organizations in the system managed by the organization the catalog belongs to as well as all peer organizations.")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isSharedWithPeersParentManagedOrgs {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isSharedWithPeersParentManagedOrgsSpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("39.0 none True if the catalog is the primary distributed catalog or false if it is a bound catalog.")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isPrimary {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPrimarySpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("39.0 none Default access level that the author of the catalog wants to grant to all the other consumers that want to bind to this distributed catalog.")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string boundAccessLevel {
            get;
            set;
        }
    }
}
