namespace EvteTo.vCloud.Api.Schema
{
    using System.Diagnostics;
    using System.Xml.Serialization;  
  
    
    /// <summary>
    /// 5.1 Type for a single serviceLink query result in records format. 5.1 always A single serviceLink query result in records format.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("5.1 Type for a single serviceLink query result in records format. 5.1 always A single serv" +
        "iceLink query result in records format.")]
    [XmlRoot(Namespace="http://www.evteto.com/vcloud/v1.5", ElementName="ServiceLinkRecord")]
    public class QueryResultServiceLinkRecordType : QueryResultRecordType
    {
        /// <summary>
        /// 5.1 none Relation for the link.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none Relation for the link.")]
        [System.Xml.Serialization.XmlAttributeAttribute("rel")]
        public string rel {
            get;
            set;
        }
        
        /// <summary>
        /// 5.1 none Href for the link.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none Href for the link.")]
        [System.Xml.Serialization.XmlAttributeAttribute("linkHref")]
        public string linkHref {
            get;
            set;
        }
        
        /// <summary>
        /// 5.1 none Link's mime type.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none Link's mime type.")]
        [System.Xml.Serialization.XmlAttributeAttribute("mimeType")]
        public string mimeType {
            get;
            set;
        }
        
        /// <summary>
        /// 5.1 none Resource type the link is registered for.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none Resource type the link is registered for.")]
        [System.Xml.Serialization.XmlAttributeAttribute("resourceType")]
        public string resourceType {
            get;
            set;
        }
        
        /// <summary>
        /// 5.1 none Service reference or id
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none Service reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute("service")]
        public string service {
            get;
            set;
        }
        
        /// <summary>
        /// 5.1 none Resource id the link is registered for.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none Resource id the link is registered for.")]
        [System.Xml.Serialization.XmlAttributeAttribute("resourceId")]
        public string resourceId {
            get;
            set;
        }
    }
}
