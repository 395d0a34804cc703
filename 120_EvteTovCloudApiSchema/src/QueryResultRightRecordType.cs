namespace EvteTo.vCloud.Api.Schema
{
    using System.Diagnostics;
    using System.Xml.Serialization;  
  
    
    /// <summary>
    /// 1.5 38.1 Type for a single right query result in records format. 1.5 38.1 always A single right query result in records format.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("1.5 38.1 Type for a single right query result in records format. 1.5 38.1 always A single r" +
        "ight query result in records format.")]
    [XmlRoot(Namespace="http://www.evteto.com/vcloud/v1.5", ElementName="RightRecord")]
    public class QueryResultRightRecordType : QueryResultRecordType
    {
        /// <summary>
        /// 1.5 none The name of this right.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none The name of this right.")]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string name {
            get;
            set;
        }
        
        /// <summary>
        /// 1.5 none Category
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none Category")]
        [System.Xml.Serialization.XmlAttributeAttribute("category")]
        public string category {
            get;
            set;
        }
    }
}
