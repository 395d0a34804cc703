namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;


    /// <summary>
    /// MULTI_SITE 
    /// Represents a single site in a multi-site vCloud configuration.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SiteType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("Site", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("MULTI_SITE Represents a single site in a multi-site vCloud configuration.")]
    public class SiteType : MultisiteType {
        
        /// <summary>
        /// MULTI_SITE 
        /// always
        /// The URL that represents the entire multisite setup.
        ///false</summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [System.ComponentModel.DescriptionAttribute("MULTI_SITE The URL that represents the entire multisite setup. always false")]
        public string MultiSiteUrl {
            get;
            set;
        }
        
        /// <summary>
        /// MULTI_SITE 
        /// always
        /// List of sites associated with this site.
        ///false</summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [System.ComponentModel.DescriptionAttribute("MULTI_SITE always List of sites associated with this site. false")]
        public SiteAssociationsType SiteAssociations {
            get;
            set;
        }
    }
}
