namespace EvteTo.vCloud.Api.Schema
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///5.1 Type for a single providerVdcStorageProfile query result in records format. 5.1
    ///always 
    ///
    ///A single providerVdcStorageProfile query result in records format.
    ///</summary>
    [System.ComponentModel.DescriptionAttribute("5.1 Type for a single providerVdcStorageProfile query result in records format. 5.1 always A single providerVdcStorageProfile query result in records format.")]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("QueryResultProviderVdcStorageProfileRecordType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [XmlRootAttribute("ProviderVdcStorageProfileRecord", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Serializable]
    public class QueryResultProviderVdcStorageProfileRecordType : QueryResultRecordType
    {
        /// <summary>
        ///5.1 none True if this entity is enabled
        ///</summary>
         [System.ComponentModel.DescriptionAttribute("5.1 none True if this entity is enabled")]
        [XmlAttribute("isEnabled")]
        public bool isEnabled
        {
            get;
            set;
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool isEnabledSpecified
        {
            get;
            set;
        }
        
        /// <summary>
        ///5.1 none Name of the Provider VDC storage profile
        ///</summary>
         [System.ComponentModel.DescriptionAttribute("5.1 none Name of the Provider VDC storage profile")]
        [XmlAttribute("name")]
        public string name
        {
            get;
            set;
        }
        
        /// <summary>
        ///5.1 none Total storage in MB
        ///</summary>
         [System.ComponentModel.DescriptionAttribute("5.1 none Total storage in MB")]
        [XmlAttribute("storageTotalMB")]
        public long storageTotalMB
        {
            get;
            set;
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool storageTotalMBSpecified
        {
            get;
            set;
        }
        
        /// <summary>
        ///5.1 none
        ///</summary>
         [System.ComponentModel.DescriptionAttribute("5.1 none")]
        [XmlAttribute("storageUsedMB")]
        public long storageUsedMB
        {
            get;
            set;
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool storageUsedMBSpecified
        {
            get;
            set;
        }
        
        /// <summary>
        ///5.1 none
        ///</summary>
         [System.ComponentModel.DescriptionAttribute("5.1 none")]
        [XmlAttribute("storageRequestedMB")]
        public long storageRequestedMB
        {
            get;
            set;
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool storageRequestedMBSpecified
        {
            get;
            set;
        }
        
        /// <summary>
        ///5.1 none
        ///</summary>
         [System.ComponentModel.DescriptionAttribute("5.1 none")]
        [XmlAttribute("storageProvisionedMB")]
        public long storageProvisionedMB
        {
            get;
            set;
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool storageProvisionedMBSpecified
        {
            get;
            set;
        }
        
        /// <summary>
        ///5.1 none Number of conditions on the provider storage profile
        ///</summary>
         [System.ComponentModel.DescriptionAttribute("5.1 none Number of conditions on the provider storage profile")]
        [XmlAttribute("numberOfConditions")]
        public int numberOfConditions
        {
            get;
            set;
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool numberOfConditionsSpecified
        {
            get;
            set;
        }
        
        /// <summary>
        ///5.1 none Provider VDC reference or id
        ///</summary>
         [System.ComponentModel.DescriptionAttribute("5.1 none Provider VDC reference or id")]
        [XmlAttribute("providerVdc")]
        public string providerVdc
        {
            get;
            set;
        }
        
        /// <summary>
        ///5.1 none Virtual center reference or id
        ///</summary>
         [System.ComponentModel.DescriptionAttribute("5.1 none Virtual center reference or id")]
        [XmlAttribute("vc")]
        public string vc
        {
            get;
            set;
        }
        
        /// <summary>
        ///5.1 none Managed object reference of the storage profile
        ///</summary>
         [System.ComponentModel.DescriptionAttribute("5.1 none Managed object reference of the storage profile")]
        [XmlAttribute("storageProfileMoref")]
        public string storageProfileMoref
        {
            get;
            set;
        }
        
        /// <summary>
        ///26.0 none Provider VDC IOPS capacity
        ///</summary>
         [System.ComponentModel.DescriptionAttribute("26.0 none Provider VDC IOPS capacity")]
        [XmlAttribute("iopsCapacity")]
        public long iopsCapacity
        {
            get;
            set;
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool iopsCapacitySpecified
        {
            get;
            set;
        }
        
        /// <summary>
        ///26.0 none IOPS allocated in Provider VDC
        ///</summary>
         [System.ComponentModel.DescriptionAttribute("26.0 none IOPS allocated in Provider VDC")]
        [XmlAttribute("iopsAllocated")]
        public long iopsAllocated
        {
            get;
            set;
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool iopsAllocatedSpecified
        {
            get;
            set;
        }
        
        /// <summary>
        ///34.0 none Number of capabilities supported by this storage profile
        ///</summary>
         [System.ComponentModel.DescriptionAttribute("34.0 none Number of capabilities supported by this storage profile")]
        [XmlAttribute("numberOfCapabilities")]
        public int numberOfCapabilities
        {
            get;
            set;
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool numberOfCapabilitiesSpecified
        {
            get;
            set;
        }
        
        /// <summary>
        ///35.0 none True if this PVDC storage profile has IOPS limiting enabled by default
        ///</summary>
         [System.ComponentModel.DescriptionAttribute("35.0 none True if this PVDC storage profile has IOPS limiting enabled by default")]
        [XmlAttribute("iopsLimitingEnabled")]
        public bool iopsLimitingEnabled
        {
            get;
            set;
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool iopsLimitingEnabledSpecified
        {
            get;
            set;
        }
        
        /// <summary>
        ///39.0 none Total storage in MB allocated in this Provider VDC storage policy.
        ///</summary>
         [System.ComponentModel.DescriptionAttribute("39.0 none Total storage in MB allocated in this Provider VDC storage policy.")]
        [XmlAttribute("storageAllocatedMB")]
        public long storageAllocatedMB
        {
            get;
            set;
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool storageAllocatedMBSpecified
        {
            get;
            set;
        }
    }
}
