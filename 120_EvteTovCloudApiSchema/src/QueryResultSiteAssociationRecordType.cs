namespace EvteTo.vCloud.Api.Schema
{
    using System.Diagnostics;
    using System.Xml.Serialization;  
  
    
    /// <summary>
    /// 36.0 Type for a single siteAssociation query result in records format. 36.0 always A single siteAssociation query result in records format.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("36.0 Type for a single siteAssociation query result in records format. 36.0 always A singl" +
        "e siteAssociation query result in records format.")]
    [XmlRoot(Namespace="http://www.evteto.com/vcloud/v1.5", ElementName="SiteAssociationRecord")]
    public class QueryResultSiteAssociationRecordType : QueryResultRecordType
    {
        /// <summary>
        /// 36.0 none The name of the associated site
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("36.0 none The name of the associated site")]
        [System.Xml.Serialization.XmlAttributeAttribute("associatedSiteName")]
        public string associatedSiteName {
            get;
            set;
        }
        
        /// <summary>
        /// 36.0 none The ID of the associated site
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("36.0 none The ID of the associated site")]
        [System.Xml.Serialization.XmlAttributeAttribute("associatedSiteId")]
        public string associatedSiteId {
            get;
            set;
        }
        
        /// <summary>
        /// 36.0 none The REST API endpoint of the associated site
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("36.0 none The REST API endpoint of the associated site")]
        [System.Xml.Serialization.XmlAttributeAttribute("restEndpoint")]
        public string restEndpoint {
            get;
            set;
        }
        
        /// <summary>
        /// 36.0 none The UI endpoint of the associated site
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("36.0 none The UI endpoint of the associated site")]
        [System.Xml.Serialization.XmlAttributeAttribute("baseUiEndpoint")]
        public string baseUiEndpoint {
            get;
            set;
        }
        
        /// <summary>
        /// 36.0 none The status of the association
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("36.0 none The status of the association")]
        [System.Xml.Serialization.XmlAttributeAttribute("status")]
        public string status {
            get;
            set;
        }
    }
}
