namespace EvteTo.vCloud.Api.Schema
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml.Serialization;

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("QueryResultVAppTemplateRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [XmlRootAttribute("VAppTemplateRecord", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("1.5 Type for a single vAppTemplate query result in records format. 1.5 always A single vAppTemplate query result in records format.")]
    public class QueryResultVAppTemplateRecordType : QueryResultRecordType
    {
        [XmlAttributeAttribute("ownerName")]
        [Description("1.5 none Owner name")]
        public string ownerName { get; set; }
        [XmlAttributeAttribute("catalog")]
        [Description("37.1 none Catalog reference or id")]
        public string catalog { get; set; }
        [XmlAttributeAttribute("catalogName")]
        [Description("1.5 none Catalog name")]
        public string catalogName { get; set; }
        [XmlAttributeAttribute("isPublished")]
        [Description("1.5 none True if this template is in a published catalog.")]
        public bool isPublished { get; set; }
        [XmlIgnore()]
        public bool isPublishedSpecified { get; set; }
        [XmlAttributeAttribute("name")]
        [Description("1.5 none Vapp template name")]
        public string name { get; set; }
        [XmlAttributeAttribute("description")]
        [Description("5.7 none User oriented textual description of the template.")]
        public string description { get; set; }
        [XmlAttributeAttribute("vdc")]
        [Description("1.5 none VDC reference or id")]
        public string vdc { get; set; }
        [XmlAttributeAttribute("vdcName")]
        [Description("1.5 none VDC name")]
        public string vdcName { get; set; }
        [XmlAttributeAttribute("org")]
        [Description("1.5 none Organization reference or id")]
        public string org { get; set; }
        [XmlAttributeAttribute("creationDate", DataType = "dateTime")]
        [Description("1.5 none Creation date")]
        public DateTime creationDate { get; set; }
        [XmlIgnore()]
        public bool creationDateSpecified { get; set; }
        [XmlAttributeAttribute("isBusy")]
        [Description("1.5 none True if this entity is busy")]
        public bool isBusy { get; set; }
        [XmlIgnore()]
        public bool isBusySpecified { get; set; }
        [XmlAttributeAttribute("isGoldMaster")]
        [Description("1.5 none True if this vApp template is a gold master.")]
        public bool isGoldMaster { get; set; }
        [XmlIgnore()]
        public bool isGoldMasterSpecified { get; set; }
        [XmlAttributeAttribute("isEnabled")]
        [Description("1.5 none True if the containing VDC is enabled")]
        public bool isEnabled { get; set; }
        [XmlIgnore()]
        public bool isEnabledSpecified { get; set; }
        [XmlAttributeAttribute("status")]
        [Description("1.5 none Vapp template status")]
        public string status { get; set; }
        [XmlAttributeAttribute("isDeployed")]
        [Description("1.5 none True if this vApp template is deployed")]
        public bool isDeployed { get; set; }
        [XmlIgnore()]
        public bool isDeployedSpecified { get; set; }
        [XmlAttributeAttribute("isExpired")]
        [Description("5.1 none True if this vApp template is expired.")]
        public bool isExpired { get; set; }
        [XmlIgnore()]
        public bool isExpiredSpecified { get; set; }
        [XmlAttributeAttribute("storageProfileName")]
        [Description("5.1 none Storage profile name")]
        public string storageProfileName { get; set; }
        [XmlAttributeAttribute("publishSubscriptionType")]
        [Description("36.0 none PUBLISHED if parent catalog published externally, SUBSCRIBED if parent catalog subscribed to an external catalog, UNPUBLISHED otherwise.")]
        public string publishSubscriptionType { get; set; }
        [XmlAttributeAttribute("version")]
        [Description("30.0 none Version")]
        public long version { get; set; }
        [XmlIgnore()]
        public bool versionSpecified { get; set; }
        [XmlAttributeAttribute("lastSuccessfulSync", DataType = "dateTime")]
        [Description("30.0 none Date of last successful sync")]
        public DateTime lastSuccessfulSync { get; set; }
        [XmlIgnore()]
        public bool lastSuccessfulSyncSpecified { get; set; }
        [XmlAttributeAttribute("appTemplateId")]
        [Description("38.0 none appTemplate id for this vapp template item")]
        public string appTemplateId { get; set; }
        [XmlAttributeAttribute("appTemplateName")]
        [Description("38.0 none appTemplate name for this vapp template item")]
        public string appTemplateName { get; set; }
        [XmlAttributeAttribute("appVersion")]
        [Description("38.0 none app version for this vapp template item")]
        public string appVersion { get; set; }
        [XmlAttributeAttribute("copyTpmOnInstantiate")]
        [Description("37.2 none True If Tpm device is copied to instantiated vApp from this template. False if a new TPM device is created for instantiated vApp.")]
        public bool copyTpmOnInstantiate { get; set; }
        [XmlIgnore()]
        public bool copyTpmOnInstantiateSpecified { get; set; }
        [XmlAttributeAttribute("lastUpdatedTime", DataType = "dateTime")]
        [Description("39.0 none Date and time of last update")]
        public DateTime lastUpdatedTime { get; set; }
        [XmlIgnore()]
        public bool lastUpdatedTimeSpecified { get; set; }
        [XmlAttributeAttribute("lastUpdatedSiteId")]
        [Description("39.0 none ID of the site which last updated this vApp template")]
        public string lastUpdatedSiteId { get; set; }
        [XmlAttributeAttribute("lastUpdatedSiteName")]
        [Description("39.0 none Name of the site which last updated this vApp template")]
        public string lastUpdatedSiteName { get; set; }
    }
}
