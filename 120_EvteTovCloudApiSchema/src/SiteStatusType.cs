namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using EvteTo.vCloud.Api.Schema;


    /// <summary>
    /// MULTI_SITE 
    /// Represents the status of a single site.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SiteStatusType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("SiteStatus", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("MULTI_SITE Represents the status of a single site.")]
    public class SiteStatusType : ResourceType {
        
        /// <summary>
        /// none
        ///ID of the site this status represents.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("ID of the site this status represents. none")]
        public string siteId {
            get;
            set;
        }
        
        /// <summary>
        /// none
        ///Name of the site this status represents.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("Name of the site this status represents. none")]
        public string siteName {
            get;
            set;
        }
        
        /// <summary>
        /// none
        ///Site database collation configuration
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("Site database collation configuration none")]
        public string dbCollation {
            get;
            set;
        }
    }
}
