namespace EvteTo.vCloud.Api.Schema
{
    using System.Diagnostics;
    using System.Xml.Serialization;  
  
    
    /// <summary>
    /// 5.1 Type for a single resourcePoolVmList query result in records format. 5.1 always A single resourcePoolVmList query result in records format.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("5.1 Type for a single resourcePoolVmList query result in records format. 5.1 always A sin" +
        "gle resourcePoolVmList query result in records format.")]
    [XmlRoot(Namespace="http://www.evteto.com/vcloud/v1.5", ElementName="ResourcePoolVMRecord")]
    public class QueryResultResourcePoolVMRecordType : QueryResultRecordType
    {
        /// <summary>
        /// 5.1 none The name of this resource pool.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none The name of this resource pool.")]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string name {
            get;
            set;
        }
        
        /// <summary>
        /// 5.1 none VM Status
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none VM Status")]
        [System.Xml.Serialization.XmlAttributeAttribute("status")]
        public string status {
            get;
            set;
        }
        
        /// <summary>
        /// 5.1 none Name of the vApp or vApp template that contains the VM
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none Name of the vApp or vApp template that contains the VM")]
        [System.Xml.Serialization.XmlAttributeAttribute("containerName")]
        public string containerName {
            get;
            set;
        }
        
        /// <summary>
        /// 5.1 none Guest operating system
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none Guest operating system")]
        [System.Xml.Serialization.XmlAttributeAttribute("guestOs")]
        public string guestOs {
            get;
            set;
        }
        
        /// <summary>
        /// 5.1 none True if this entity is deployed
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none True if this entity is deployed")]
        [System.Xml.Serialization.XmlAttributeAttribute("isDeployed")]
        public bool isDeployed {
            get;
            set;
        }

        [XmlIgnore]
        public bool isDeployedSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// 5.1 none True if this entity is busy
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none True if this entity is busy")]
        [System.Xml.Serialization.XmlAttributeAttribute("isBusy")]
        public bool isBusy {
            get;
            set;
        }

        [XmlIgnore]
        public bool isBusySpecified {
            get;
            set;
        }
        
        /// <summary>
        /// 5.1 none Hardware version
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none Hardware version")]
        [System.Xml.Serialization.XmlAttributeAttribute("hardwareVersion")]
        public int hardwareVersion {
            get;
            set;
        }

        [XmlIgnore]
        public bool hardwareVersionSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// 37.0 none True if this entity is migratable to another resource pool
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("37.0 none True if this entity is migratable to another resource pool")]
        [System.Xml.Serialization.XmlAttributeAttribute("isMigratableToAnotherRp")]
        public bool isMigratableToAnotherRp {
            get;
            set;
        }

        [XmlIgnore]
        public bool isMigratableToAnotherRpSpecified {
            get;
            set;
        }
    }
}
