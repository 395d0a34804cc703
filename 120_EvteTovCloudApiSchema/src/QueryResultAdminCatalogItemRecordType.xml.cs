namespace EvteTo.vCloud.Api.Schema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(TypeName = "QueryResultAdminCatalogItemRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRoot(Namespace = "http://www.evteto.com/vcloud/v1.5", ElementName = "AdminCatalogItemRecord")]
    [System.ComponentModel.Description("1.5 Type for a single adminCatalogItem query result in records format. 1.5 always A single adminCatalogItem query result in records format.")]
    public class QueryResultAdminCatalogItemRecordType : QueryResultRecordType
    {

        [System.Xml.Serialization.XmlAttribute(AttributeName = "entity")]
        [System.ComponentModel.Description("1.5 none Entity reference or id")]
        public string entity
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "entityName")]
        [System.ComponentModel.Description("1.5 none Entity name")]
        public string entityName
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "entityType")]
        [System.ComponentModel.Description("1.5 none Entity type")]
        public string entityType
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "catalog")]
        [System.ComponentModel.Description("1.5 none Catalog reference or id")]
        public string catalog
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "catalogName")]
        [System.ComponentModel.Description("1.5 none Catalog name")]
        public string catalogName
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

        [System.Xml.Serialization.XmlAttribute(AttributeName = "owner")]
        [System.ComponentModel.Description("1.5 none Owner reference or id")]
        public string owner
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

        [System.Xml.Serialization.XmlAttribute(AttributeName = "vdc")]
        [System.ComponentModel.Description("1.5 none VDC reference or id")]
        public string vdc
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "vdcName")]
        [System.ComponentModel.Description("1.5 none VDC name")]
        public string vdcName
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "isVdcEnabled")]
        [System.ComponentModel.Description("1.5 none True if the containing VDC is enabled.")]
        public bool isVdcEnabled
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool isVdcEnabledSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "org")]
        [System.ComponentModel.Description("1.5 none Organization reference or id")]
        public string org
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

        [System.Xml.Serialization.XmlAttribute(AttributeName = "isExpired")]
        [System.ComponentModel.Description("1.5 none True if this entity is expired")]
        public bool isExpired
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool isExpiredSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "status")]
        [System.ComponentModel.Description("1.5 none Status")]
        public string status
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "name")]
        [System.ComponentModel.Description("1.5 none The name of this catalog item.")]
        public string name
        {
            get;
            set;
        }
    }
}
