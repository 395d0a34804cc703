namespace EvteTo.vCloud.Api.Schema
{
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "Vm", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("0.9 Represents a virtual machine.")]
    public class VmType : AbstractVAppType
    {
        private System.Collections.ObjectModel.Collection<ComputePolicyComplianceType> _computePolicyCompliance;

        [System.Xml.Serialization.XmlElementAttribute("VAppScopedLocalId")]
        [System.ComponentModel.DescriptionAttribute("1.0 none A unique identifier for the virtual machine in the scope of the vApp. false")]
        public string VAppScopedLocalId
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("Environment", Namespace = "http://schemas.dmtf.org/ovf/environment/1")]
        [System.ComponentModel.DescriptionAttribute("always OVF environment section. false")]
        public EvteTo.vCloud.Api.Schema.Ovf.Environment.Environment_Type Environment
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("VmCapabilities")]
        [System.ComponentModel.DescriptionAttribute("always Allows you to specify certain capabilities of this virtual machine. false")]
        public VmCapabilitiesType VmCapabilities
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("StorageProfile")]
        [System.ComponentModel.DescriptionAttribute("always A reference to a storage profile to be used for this object. The specified storag" +
            "e profile must exist in the organization vDC that contains the object. If not s" +
            "pecified, the default storage profile for the vDC is used. false")]
        public ReferenceType StorageProfile
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("VdcComputePolicy")]
        [System.ComponentModel.DescriptionAttribute("31.0 33.0 always A reference to a vdc compute policy. A VM will always belong to vdc comput" +
            "e policy. The specified vDC compute policy must exist in organization vDC. If no" +
            "t specified, default vDC compute policy will be used. false")]
        public ReferenceType VdcComputePolicy
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("ComputePolicy")]
        [System.ComponentModel.DescriptionAttribute("VM_SIZING_POLICY always A reference to a vdc compute policy. This contains VM\'s actual vdc compute" +
            " policy reference and also optionally an add-on policy which always defines VM\'" +
            "s sizing. false")]
        public ComputePolicyType ComputePolicy
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("ComputePolicyCompliance")]
        [System.ComponentModel.DescriptionAttribute("VM_SIZING_POLICY always This element shows VM\'s non compliance details against a given compute p" +
            "olicy. false")]
        public System.Collections.ObjectModel.Collection<ComputePolicyComplianceType> ComputePolicyCompliance
        {
            get
            {
                return this._computePolicyCompliance;
            }
            set
            {
                this._computePolicyCompliance = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ComputePolicyComplianceSpecified
        {
            get
            {
                return this.ComputePolicyCompliance != null && this.ComputePolicyCompliance.Count != 0;
            }
        }

        public VmType()
        {
            this._computePolicyCompliance = new System.Collections.ObjectModel.Collection<ComputePolicyComplianceType>();
        }

        [System.Xml.Serialization.XmlElementAttribute("IsComputePolicyCompliant")]
        [System.ComponentModel.DescriptionAttribute("33.0 none True if VM is compliant with the associated compute policies false")]
        public bool IsComputePolicyCompliant
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsComputePolicyCompliantSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("BootOptions")]
        [System.ComponentModel.DescriptionAttribute("always Boot options for this virtual machine. false")]
        public BootOptionsType BootOptions
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("Media")]
        [System.ComponentModel.DescriptionAttribute("RECOMPOSE_BLANK_VM none Reference to the media object to insert in a new VM. false")]
        public ReferenceType Media
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("ReplicationTrackingDiskSection")]
        [System.ComponentModel.DescriptionAttribute("none A list of Replication Tracking Disks for a Replication Tracking VM false")]
        public ReplicationTrackingDiskSectionType ReplicationTrackingDiskSection
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("ReplicationTrackingSettings")]
        [System.ComponentModel.DescriptionAttribute("none The replication state of the VM. false")]
        public ReplicationTrackingSettingsType ReplicationTrackingSettings
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("TrustedPlatformModule")]
        [System.ComponentModel.DescriptionAttribute("always Indicates presence of TPM device in VM. false")]
        public TpmType TrustedPlatformModule
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("IsVAppConfigRemoved")]
        [System.ComponentModel.DescriptionAttribute("always True if the configuration of this VApp is removed, defaults to false if not specif" +
            "ied. false")]
        public bool IsVAppConfigRemoved
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsVAppConfigRemovedSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("encrypted")]
        [System.ComponentModel.DescriptionAttribute("none True if VM is encrypted. This is a read-only value. false")]
        public bool encrypted
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryptedSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("needsCustomization")]
        [System.ComponentModel.DescriptionAttribute("none True if this virtual machine needs customization. false")]
        public bool needsCustomization
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool needsCustomizationSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("nestedHypervisorEnabled")]
        [System.ComponentModel.DescriptionAttribute("none True if hardware-assisted CPU virtualization capabilities in the host should be expo" +
            "sed to the guest operating system. false")]
        public bool nestedHypervisorEnabled
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nestedHypervisorEnabledSpecified
        {
            get;
            set;
        }
    }
}
