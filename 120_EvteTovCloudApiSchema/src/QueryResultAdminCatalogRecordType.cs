namespace EvteTo.vCloud.Api.Schema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(TypeName = "QueryResultAdminCatalogRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRoot(Namespace = "http://www.evteto.com/vcloud/v1.5", ElementName = "AdminCatalogRecord")]
    [System.ComponentModel.Description("1.5 Type for a single adminCatalog query result in records format. 1.5 always A single adminCatalog query result in records format.")]
    public class QueryResultAdminCatalogRecordType : QueryResultRecordType
    {

        [System.Xml.Serialization.XmlAttribute(AttributeName = "org")]
        [System.ComponentModel.Description("1.5 none Organization reference or id")]
        public string org
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "name")]
        [System.ComponentModel.Description("1.5 none The name of this catalog.")]
        public string name
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "isPublished")]
        [System.ComponentModel.Description("1.5 none True if this entity is in a published catalog")]
        public bool isPublished
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool isPublishedSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "isShared")]
        [System.ComponentModel.Description("1.5 none True if this entity is shared")]
        public bool isShared
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool isSharedSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "creationDate", DataType = "dateTime")]
        [System.ComponentModel.Description("1.5 none Creation date")]
        public System.DateTime creationDate
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool creationDateSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "orgName")]
        [System.ComponentModel.Description("1.5 none Organization name")]
        public string orgName
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "ownerName")]
        [System.ComponentModel.Description("1.5 none Owner name")]
        public string ownerName
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "numberOfTemplates")]
        [System.ComponentModel.Description("1.5 none Number of vApp templates")]
        public int numberOfTemplates
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool numberOfTemplatesSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "numberOfMedia")]
        [System.ComponentModel.Description("1.5 none Number of media")]
        public int numberOfMedia
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool numberOfMediaSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "owner")]
        [System.ComponentModel.Description("1.5 none Owner reference or id")]
        public string owner
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "isLocal")]
        [System.ComponentModel.Description("35.0 none True if Catalog belongs to organization, false when catalog is shared with other organization.")]
        public bool isLocal
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool isLocalSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "isSharedWithManagedOrgs")]
        [System.ComponentModel.Description("39.0 none True if the catalog is shared with all organizations in the system managed by the organization the catalog belongs to.")]
        public bool isSharedWithManagedOrgs
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool isSharedWithManagedOrgsSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "isDistributed")]
        [System.ComponentModel.Description("39.0 none True if this entity is distributed")]
        public bool isDistributed
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool isDistributedSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "isHealthy")]
        [System.ComponentModel.Description("39.0 none True if everything about the catalog is in an expected state.")]
        public bool isHealthy
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool isHealthySpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "isSharedWithPeersParentManagedOrgs")]
        [System.ComponentModel.Description("39.0 none True if the catalog is shared with all organizations in the system managed by the organization the catalog belongs to as well as all peer organizations.")]
        public bool isSharedWithPeersParentManagedOrgs
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool isSharedWithPeersParentManagedOrgsSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "isPrimary")]
        [System.ComponentModel.Description("39.0 none True if the catalog is the primary distributed catalog or false if it is a bound catalog.")]
        public bool isPrimary
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool isPrimarySpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "boundAccessLevel")]
        [System.ComponentModel.Description("39.0 none Default access level that the author of the catalog wants to grant to all the other consumers that want to bind to this distributed catalog.")]
        public string boundAccessLevel
        {
            get;
            set;
        }
    }
}
