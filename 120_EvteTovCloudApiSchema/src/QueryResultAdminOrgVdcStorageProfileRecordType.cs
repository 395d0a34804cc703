namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultAdminOrgVdcStorageProfileRecordType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.evteto.com/vcloud/v1.5", ElementName="AdminOrgVdcStorageProfileRecord")]
    [System.ComponentModel.DescriptionAttribute("5.1 Type for a single adminOrgVdcStorageProfile query result in records format. 5.1 always A single adminOrgVdcStorageProfile query result in records format.")]
    public class QueryResultAdminOrgVdcStorageProfileRecordType : QueryResultRecordType {
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.DescriptionAttribute("5.1 none Name of the storage profile")]
        public string name {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("isEnabled")]
        [System.ComponentModel.DescriptionAttribute("5.1 none True if this entity is enabled")]
        public bool isEnabled {
            get;
            set;
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isEnabledSpecified {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("isDefaultStorageProfile")]
        [System.ComponentModel.DescriptionAttribute("5.1 none True if this is the default storage profile for a VDC.")]
        public bool isDefaultStorageProfile {
            get;
            set;
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDefaultStorageProfileSpecified {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("storageUsedMB")]
        [System.ComponentModel.DescriptionAttribute("5.1 none Storage used in MB")]
        public long storageUsedMB {
            get;
            set;
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storageUsedMBSpecified {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("storageLimitMB")]
        [System.ComponentModel.DescriptionAttribute("5.1 none Storage limit in MB")]
        public long storageLimitMB {
            get;
            set;
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storageLimitMBSpecified {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("iopsAllocated")]
        [System.ComponentModel.DescriptionAttribute("7.0 none Total currently allocated IOPS on the storage profile")]
        public long iopsAllocated {
            get;
            set;
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool iopsAllocatedSpecified {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("iopsLimit")]
        [System.ComponentModel.DescriptionAttribute("7.0 none IOPS limit for the storage profile")]
        public long iopsLimit {
            get;
            set;
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool iopsLimitSpecified {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfConditions")]
        [System.ComponentModel.DescriptionAttribute("5.1 none Number of conditions on the storage profile")]
        public int numberOfConditions {
            get;
            set;
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfConditionsSpecified {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("vdc")]
        [System.ComponentModel.DescriptionAttribute("5.1 none VDC reference or id")]
        public string vdc {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("vdcName")]
        [System.ComponentModel.DescriptionAttribute("5.1 none VDC name")]
        public string vdcName {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("org")]
        [System.ComponentModel.DescriptionAttribute("5.1 none Organization reference or id")]
        public string org {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("vc")]
        [System.ComponentModel.DescriptionAttribute("5.1 none Virtual center reference or id")]
        public string vc {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("storageProfileMoref")]
        [System.ComponentModel.DescriptionAttribute("5.1 none Managed object reference of the storage profile")]
        public string storageProfileMoref {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("diskIopsEnabled")]
        [System.ComponentModel.DescriptionAttribute("34.0 none True if IOPS has been enabled for the storage profile")]
        public bool diskIopsEnabled {
            get;
            set;
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diskIopsEnabledSpecified {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("diskIopsDefault")]
        [System.ComponentModel.DescriptionAttribute("34.0 none Default IOPS to apply to all disks associated with the storage profile")]
        public long diskIopsDefault {
            get;
            set;
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diskIopsDefaultSpecified {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("diskIopsMax")]
        [System.ComponentModel.DescriptionAttribute("34.0 none Max IOPS for any disk associated with the storge profile")]
        public long diskIopsMax {
            get;
            set;
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diskIopsMaxSpecified {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("diskIopsPerGbMax")]
        [System.ComponentModel.DescriptionAttribute("34.0 none Max size in (GB) to IOPS ratio for any disk associated with the storage profile")]
        public long diskIopsPerGbMax {
            get;
            set;
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diskIopsPerGbMaxSpecified {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("ignoreIopsPlacement")]
        [System.ComponentModel.DescriptionAttribute("35.0 none True if VCD IOPS placement should be ignored for disks using this storage profile")]
        public bool ignoreIopsPlacement {
            get;
            set;
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ignoreIopsPlacementSpecified {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfCapabilities")]
        [System.ComponentModel.DescriptionAttribute("34.0 none Number of capabilities supported by this storage profile")]
        public int numberOfCapabilities {
            get;
            set;
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfCapabilitiesSpecified {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("inheritPvdcDefaultSettings")]
        [System.ComponentModel.DescriptionAttribute("35.0 none True if this storage profile inherits the default settings of the p" +
            "arent PVDC storage profile")]
        public bool inheritPvdcDefaultSettings {
            get;
            set;
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inheritPvdcDefaultSettingsSpecified {
            get;
            set;
        }
    }
}
