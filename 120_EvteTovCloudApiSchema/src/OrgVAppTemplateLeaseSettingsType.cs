namespace EvteTo.vCloud.Api.Schema {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OrgVAppTemplateLeaseSettingsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OrgVAppTemplateLeaseSettings", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("1.5 Represents default vAppTemplate lease policies for this organization.")]
    public class OrgVAppTemplateLeaseSettingsType : ResourceType {
        
        private bool deleteOnStorageLeaseExpirationField;
        
        private bool deleteOnStorageLeaseExpirationFieldSpecified;
        
        private int storageLeaseSecondsField;
        
        private bool storageLeaseSecondsFieldSpecified;
        
        [System.ComponentModel.DescriptionAttribute("always Delete on storage lease expiration. Default is false. If true, storage for a vAppTemplate is deleted when the vAppTemplate lease expires. If false, the storage is flagged for deletion, but not deleted. false")]
        [System.Xml.Serialization.XmlElementAttribute("DeleteOnStorageLeaseExpiration")]
        public bool DeleteOnStorageLeaseExpiration {
            get {
                return this.deleteOnStorageLeaseExpirationField;
            }
            set {
                this.deleteOnStorageLeaseExpirationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeleteOnStorageLeaseExpirationSpecified {
            get {
                return this.deleteOnStorageLeaseExpirationFieldSpecified;
            }
            set {
                this.deleteOnStorageLeaseExpirationFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always Storage lease in seconds false")]
        [System.Xml.Serialization.XmlElementAttribute("StorageLeaseSeconds")]
        public int StorageLeaseSeconds {
            get {
                return this.storageLeaseSecondsField;
            }
            set {
                this.storageLeaseSecondsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StorageLeaseSecondsSpecified {
            get {
                return this.storageLeaseSecondsFieldSpecified;
            }
            set {
                this.storageLeaseSecondsFieldSpecified = value;
            }
        }
    }
}
