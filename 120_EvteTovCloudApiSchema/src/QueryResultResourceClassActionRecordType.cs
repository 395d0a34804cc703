namespace EvteTo.vCloud.Api.Schema
{
    using System.Diagnostics;
    using System.Xml.Serialization;  
  
    
    /// <summary>
    /// 5.1 Type for a single resourceClassAction query result in records format. 5.1 always A single resourceClassAction query result in records format.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("5.1 Type for a single resourceClassAction query result in records format. 5.1 always A single " +
        "resourceClassAction query result in records format.")]
    [XmlRoot(Namespace="http://www.evteto.com/vcloud/v1.5", ElementName="ResourceClassActionRecord")]
    public class QueryResultResourceClassActionRecordType : QueryResultRecordType
    {
        /// <summary>
        /// 5.1 none The name of the action.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none The name of the action.")]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string name {
            get;
            set;
        }
        
        /// <summary>
        /// 5.1 none HTTP request method. One of GET, POST, PUT, DELETE.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none HTTP request method. One of GET, POST, PUT, DELETE.")]
        [System.Xml.Serialization.XmlAttributeAttribute("httpMethod")]
        public string httpMethod {
            get;
            set;
        }
        
        /// <summary>
        /// 5.1 none HTTP URL regular expression pattern.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none HTTP URL regular expression pattern.")]
        [System.Xml.Serialization.XmlAttributeAttribute("urlPattern")]
        public string urlPattern {
            get;
            set;
        }
        
        /// <summary>
        /// 5.1 none Reference to resource class.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none Reference to resource class.")]
        [System.Xml.Serialization.XmlAttributeAttribute("resourceClass")]
        public string resourceClass {
            get;
            set;
        }
    }
}
