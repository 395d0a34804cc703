namespace EvteTo.vCloud.Api.Schema
{
    using System.Diagnostics;
    using System.Xml.Serialization;  
  
    
    /// <summary>
    /// 1.5 Type for a single resourcePool query result in records format. 1.5 always A single resourcePool query result in records format.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("1.5 Type for a single resourcePool query result in records format. 1.5 always A single reso" +
        "urcePool query result in records format.")]
    [XmlRoot(Namespace="http://www.evteto.com/vcloud/v1.5", ElementName="ResourcePoolRecord")]
    public class QueryResultResourcePoolRecordType : QueryResultRecordType
    {
        /// <summary>
        /// 1.5 none The name of this resource pool.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none The name of this resource pool.")]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string name {
            get;
            set;
        }
        
        /// <summary>
        /// 1.5 none Managed object reference
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none Managed object reference")]
        [System.Xml.Serialization.XmlAttributeAttribute("moref")]
        public string moref {
            get;
            set;
        }
        
        /// <summary>
        /// 1.5 none True if this entity is deleted
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none True if this entity is deleted")]
        [System.Xml.Serialization.XmlAttributeAttribute("isDeleted")]
        public bool isDeleted {
            get;
            set;
        }

        [XmlIgnore]
        public bool isDeletedSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// 1.5 none Virtual center reference or id
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none Virtual center reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute("vc")]
        public string vc {
            get;
            set;
        }
        
        /// <summary>
        /// 1.5 none Vitual center name
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none Vitual center name")]
        [System.Xml.Serialization.XmlAttributeAttribute("vcName")]
        public string vcName {
            get;
            set;
        }
        
        /// <summary>
        /// 32.0 none Provider VDC reference or id
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("32.0 none Provider VDC reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute("providerVdc")]
        public string providerVdc {
            get;
            set;
        }
        
        /// <summary>
        /// 32.0 none Provider VDC name
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("32.0 none Provider VDC name")]
        [System.Xml.Serialization.XmlAttributeAttribute("providerName")]
        public string providerName {
            get;
            set;
        }
        
        /// <summary>
        /// 32.0 none True if this entity is enabled
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("32.0 none True if this entity is enabled")]
        [System.Xml.Serialization.XmlAttributeAttribute("isEnabled")]
        public bool isEnabled {
            get;
            set;
        }

        [XmlIgnore]
        public bool isEnabledSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// 32.0 none True if this is the primary resource pool for this Provider VDC.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("32.0 none True if this is the primary resource pool for this Provider VDC.")]
        [System.Xml.Serialization.XmlAttributeAttribute("isPrimary")]
        public bool isPrimary {
            get;
            set;
        }

        [XmlIgnore]
        public bool isPrimarySpecified {
            get;
            set;
        }
        
        /// <summary>
        /// 33.0 none Cluster managed object reference
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("33.0 none Cluster managed object reference")]
        [System.Xml.Serialization.XmlAttributeAttribute("clusterMoref")]
        public string clusterMoref {
            get;
            set;
        }
        
        /// <summary>
        /// 36.2 none Name of the cluster
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("36.2 none Name of the cluster")]
        [System.Xml.Serialization.XmlAttributeAttribute("clusterName")]
        public string clusterName {
            get;
            set;
        }
        
        /// <summary>
        /// 35.0 none True if this entity is Kubernetes enabled
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("35.0 none True if this entity is Kubernetes enabled")]
        [System.Xml.Serialization.XmlAttributeAttribute("isKubernetesEnabled")]
        public bool isKubernetesEnabled {
            get;
            set;
        }

        [XmlIgnore]
        public bool isKubernetesEnabledSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// 36.2 none True if this entity is GPU enabled
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("36.2 none True if this entity is GPU enabled")]
        [System.Xml.Serialization.XmlAttributeAttribute("isGpuEnabled")]
        public bool isGpuEnabled {
            get;
            set;
        }

        [XmlIgnore]
        public bool isGpuEnabledSpecified {
            get;
            set;
        }
    }
}
