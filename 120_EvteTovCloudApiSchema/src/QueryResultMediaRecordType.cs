namespace EvteTo.vCloud.Api.Schema
{
    /// <summary>
    /// <para type="description">1.5 Type for a single media query result in records format. 1.5 always A single media query result in records format.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "QueryResultMediaRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("MediaRecord", Namespace = "http://www.evteto.com/vcloud/v1.5", IsNullable = false)]
    [System.ComponentModel.Description("1.5 Type for a single media query result in records format. 1.5 always A single media query result in records format.")]
    public class QueryResultMediaRecordType : QueryResultRecordType
    {
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("1.5 none Owner name")]
        public string ownerName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("1.5 none Catalog name")]
        public string catalogName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none True if this media file is in a published catalog.")]
        public bool isPublished { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPublishedSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("1.5 none Media name")]
        public string name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("1.5 none")]
        public string description { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("1.5 none VDC reference or id")]
        public string vdc { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("1.5 none VDC name")]
        public string vdcName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("1.5 none Organization reference or id")]
        public string org { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "dateTime")]
        [System.ComponentModel.Description("1.5 none Creation date")]
        public System.DateTime creationDate { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool creationDateSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none True if this entity is busy")]
        public bool isBusy { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isBusySpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Media storage in Bytes")]
        public long storageB { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storageBSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("1.5 none Owner reference or id")]
        public string owner { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("1.5 none Catalog reference or id")]
        public string catalog { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("1.5 none Catalog item reference or id")]
        public string catalogItem { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("1.5 none Media status")]
        public string status { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("5.1 none Storage profile name")]
        public string storageProfileName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("30.0 none Version")]
        public long version { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "dateTime")]
        [System.ComponentModel.Description("30.0 none Date of last successful sync")]
        public System.DateTime lastSuccessfulSync { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastSuccessfulSyncSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("38.0 none appTemplate id for this media item")]
        public string appTemplateId { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("38.0 none appTemplate name for this media item")]
        public string appTemplateName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("38.0 none app version for this media item")]
        public string appVersion { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("38.0 none chart version for this media item if it is of helmchart type")]
        public string chartVersion { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("38.0 none true if the media is attached to any vm")]
        public bool attached { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attachedSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("38.0 none Type of this media item")]
        public string mediaType { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "dateTime")]
        [System.ComponentModel.Description("39.0 none Date and time of last update")]
        public System.DateTime lastUpdatedTime { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastUpdatedTimeSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("39.0 none ID of the site which last updated this media item")]
        public string lastUpdatedSiteId { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("39.0 none Name of the site which last updated this vApp template")]
        public string lastUpdatedSiteName { get; set; }
    }
}
