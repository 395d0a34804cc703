namespace EvteTo.vCloud.Api.Schema
{
    using System.Diagnostics;
    using System.Xml.Serialization;  
  
    
    /// <summary>
    /// 5.1 Type for a single serviceResource query result in records format. 5.1 always A single serviceResource query result in records format.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("5.1 Type for a single serviceResource query result in records format. 5.1 always A single " +
        "serviceResource query result in records format.")]
    [XmlRoot(Namespace="http://www.evteto.com/vcloud/v1.5", ElementName="ServiceResourceRecord")]
    public class QueryResultServiceResourceRecordType : QueryResultRecordType
    {
        /// <summary>
        /// 5.1 none The name of the service resource.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none The name of the service resource.")]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string name {
            get;
            set;
        }
        
        /// <summary>
        /// 5.1 none Reference to organization or id.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none Reference to organization or id.")]
        [System.Xml.Serialization.XmlAttributeAttribute("org")]
        public string org {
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
        
        /// <summary>
        /// 5.1 none The id of the external object.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none The id of the external object.")]
        [System.Xml.Serialization.XmlAttributeAttribute("externalObjectId")]
        public string externalObjectId {
            get;
            set;
        }
    }
}
