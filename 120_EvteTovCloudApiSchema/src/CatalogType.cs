namespace EvteTo.vCloud.Api.Schema
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("0.9 Represents the user view of a Catalog object. Catalog update will create an" +
        " asynchronous task starting in API version 39.0.")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdminCatalogType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("Catalog", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class CatalogType : EntityType {
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("none Catalog owner. false")]
        [System.Xml.Serialization.XmlElementAttribute("Owner")]
        public OwnerType Owner {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("always Container for CatalogItem elements. false")]
        [System.Xml.Serialization.XmlElementAttribute("CatalogItems")]
        public CatalogItemsType CatalogItems {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("always True if the catalog is shared with all organizations in the system not managed b" +
                     "y the organization the catalog belongs to. This value is read-only in the user" +
                     " view. To modify it, an administrator must use the publish link in the admin vi" +
                     "ew of the catalog. false")]
        [System.Xml.Serialization.XmlElementAttribute("IsPublished")]
        public bool IsPublished {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsPublishedSpecified
        {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("39.0 always True if the catalog is shared with all organizations in the system managed b" +
                     "y the organization the catalog belongs to. false")]
        [System.Xml.Serialization.XmlElementAttribute("IsSharedWithManagedOrgs")]
        public bool IsSharedWithManagedOrgs {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsSharedWithManagedOrgsSpecified
        {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("39.0 always True if the catalog is shared with all organizations which are managed by t" +
                     "he organization the catalog belongs to and all the other sub-provider organizat" +
                     "ions and non sub-provider tenant organizations. false")]
        [System.Xml.Serialization.XmlElementAttribute("IsSharedWithPeersParentManagedOrgs")]
        public bool IsSharedWithPeersParentManagedOrgs {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsSharedWithPeersParentManagedOrgsSpecified
        {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("none Creation date and time of the catalog. false")]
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
        [System.ComponentModel.DescriptionAttribute("none Represents the current version number of the catalog. false")]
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
        [System.ComponentModel.DescriptionAttribute("always Parameters to make a Distributed Catalog. Distributed Catalogs can read/write da" +
                     "ta only from a special type of storage that enables data synchronization. false")]
        [System.Xml.Serialization.XmlElementAttribute("DistributedCatalogParams")]
        public DistributedCatalogParamsType DistributedCatalogParams {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("39.0 always False if the catalog has issues that need further investigation via the iss" +
                     "ues endpoint for this catalog. false")]
        [System.Xml.Serialization.XmlElementAttribute("Healthy")]
        public bool Healthy {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HealthySpecified {
            get;
            set;
        }
    }
}
