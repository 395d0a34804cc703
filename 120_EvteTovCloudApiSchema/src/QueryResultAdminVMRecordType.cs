namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("1.5 Type for a single adminVM query result in records format. 1.5 always A single adminVM query result in records format.")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultAdminVMRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("AdminVMRecord", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    public class QueryResultAdminVMRecordType : QueryResultRecordType {
        [System.ComponentModel.DescriptionAttribute("1.5 none The name of this VM.")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none The name of the containing vApp or vApp template.")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string containerName {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none The description of this VM.")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string description {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("33.0 none VM unique ID within vApp")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string vappScopedLocalId {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Vapp or Vapp template")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string container {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Status")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string status {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("36.0 none VDC name")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string vdcName {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none VDC reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string vdc {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none ESXi host for this VM")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string hostName {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none True if the VM belongs to a vApp template.")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isVAppTemplate {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isVAppTemplateSpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none True if this entity is deleted")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isDeleted {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDeletedSpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Guest operating system")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string guestOs {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("36.2 none Detected guest operating system")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string detectedGuestOs {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Number of CPUs")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int numberOfCpus {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfCpusSpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Memory in MB")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int memoryMB {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memoryMBSpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Network name")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string networkName {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none True if this entity is deployed")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isDeployed {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDeployedSpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none True if this entity is in a published catalog")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isPublished {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPublishedSpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Catalog name")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string catalogName {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none True if the containing VDC is enabled")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isVdcEnabled {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isVdcEnabledSpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Hardware version")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int hardwareVersion {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hardwareVersionSpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none VM tools version")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int vmToolsVersion {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vmToolsVersionSpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Datastore name")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string datastoreName {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Virtual center reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string vc {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Managed object reference")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string moref {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Organization reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string org {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("5.1 none Storage profile name")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string storageProfileName {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("13.0 none GC status of this VM.")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string gcStatus {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("VAPP_AUTO_NATURE none True if the parent vApp is a managed vApp")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isAutoNature {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isAutoNatureSpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("33.0 none True if VM is compliant with Compute Policy")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isComputePolicyCompliant {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isComputePolicyCompliantSpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("33.0 none Vm Sizing Policy")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string vmSizingPolicyId {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("33.0 none Vm Placement Policy")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string vmPlacementPolicyId {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("33.0 none If configured, the IP Address of the VM on the primary network, otherwise empty.")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ipAddress {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("34.0 none True if VM is encrypted")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool encrypted {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryptedSpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("34.0 none VM creation date")]
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "dateTime")]
        public System.DateTime dateCreated {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateCreatedSpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("34.0 none True if VMs storage lease has expired. This value is obtained from VMs parent vApp (Even for stand-alone VMs whose enclosing vApp is not visible to users).")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isExpired {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isExpiredSpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("35.0 none The name of this VM in vCenter Server")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string vmNameInVc {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("36.2 none Whether this VM has a vGPU policy attached or tagged to it.")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool hasVgpuPolicy {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hasVgpuPolicySpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("37.2 none Type of firmware for this VM")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string firmware {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("37.2 none True if TPM device is present for this VM")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool tpmPresent {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tpmPresentSpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("38.0 none Replication state of the VM")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string replicationState {
            get;
            set;
        }
    }
}
