namespace EvteTo.vCloud.Api.Schema
{
    using System.Diagnostics;
    using System.Xml.Serialization;  
  
    
    /// <summary>
    /// 5.1 Type for a single resourceClass query result in records format. 5.1 always A single resourceClass query result in records format.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("5.1 Type for a single resourceClass query result in records format. 5.1 always A single resou" +
        "rceClass query result in records format.")]
    [XmlRoot(Namespace="http://www.evteto.com/vcloud/v1.5", ElementName="ResourceClassRecord")]
    public class QueryResultResourceClassRecordType : QueryResultRecordType
    {
        /// <summary>
        /// 5.1 none The name of the resource class.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none The name of the resource class.")]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string name {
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
        /// 5.1 none The MIME type of this resource class.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none The MIME type of this resource class.")]
        [System.Xml.Serialization.XmlAttributeAttribute("mimeType")]
        public string mimeType {
            get;
            set;
        }
        
        /// <summary>
        /// 5.1 none Object's url template
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none Object's url template")]
        [System.Xml.Serialization.XmlAttributeAttribute("urlTemplate")]
        public string urlTemplate {
            get;
            set;
        }
        
        /// <summary>
        /// 5.1 none NID part of a urn which in the resolving process will have link based 
        /// on the url template
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none NID part of a urn which in the resolving process will have link based on the url te" +
            "mplate")]
        [System.Xml.Serialization.XmlAttributeAttribute("nid")]
        public string nid {
            get;
            set;
        }
        
        /// <summary>
        /// 5.1 none String template that should match the NSS part of a urn
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none String template that should match the NSS part of a urn")]
        [System.Xml.Serialization.XmlAttributeAttribute("urnPattern")]
        public string urnPattern {
            get;
            set;
        }
    }
}
