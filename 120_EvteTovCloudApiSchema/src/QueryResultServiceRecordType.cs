namespace EvteTo.vCloud.Api.Schema
{
    using System.Diagnostics;
    using System.Xml.Serialization;  
  
    
    /// <summary>
    /// 5.1 Type for a single service query result in records format. 5.1 always A single service query result in records format.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("5.1 Type for a single service query result in records format. 5.1 always A single service " +
        "query result in records format.")]
    [XmlRoot(Namespace="http://www.evteto.com/vcloud/v1.5", ElementName="ServiceRecord")]
    public class QueryResultServiceRecordType : QueryResultRecordType
    {
        /// <summary>
        /// 5.1 none Name of the external service.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none Name of the external service.")]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string name {
            get;
            set;
        }
        
        /// <summary>
        /// 5.1 none External service vendor.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none External service vendor.")]
        [System.Xml.Serialization.XmlAttributeAttribute("vendor")]
        public string vendor {
            get;
            set;
        }
        
        /// <summary>
        /// 5.1 none Service namespace.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none Service namespace.")]
        [System.Xml.Serialization.XmlAttributeAttribute("namespace")]
        public string _namespace {
            get;
            set;
        }
    }
}
