namespace EvteTo.vCloud.Api.Schema
{
    using System.Diagnostics;
    using System.Xml.Serialization;  
  
    
    /// <summary>
    /// 1.5 38.1 Type for a single role query result in records format. 1.5 38.1 always A single role query result in records format.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("1.5 38.1 Type for a single role query result in records format. 1.5 38.1 always A single ro" +
        "le query result in records format.")]
    [XmlRoot(Namespace="http://www.evteto.com/vcloud/v1.5", ElementName="RoleRecord")]
    public class QueryResultRoleRecordType : QueryResultRecordType
    {
        /// <summary>
        /// 1.5 none The name of this role.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none The name of this role.")]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string name {
            get;
            set;
        }
        
        /// <summary>
        /// 31.0 none The description of this role.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("31.0 none The description of this role.")]
        [System.Xml.Serialization.XmlAttributeAttribute("description")]
        public string description {
            get;
            set;
        }
        
        /// <summary>
        /// 1.5 none True if this entity is read-only.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none True if this entity is read-only.")]
        [System.Xml.Serialization.XmlAttributeAttribute("isReadOnly")]
        public bool isReadOnly {
            get;
            set;
        }

        [XmlIgnore]
        public bool isReadOnlySpecified {
            get;
            set;
        }
    }
}
