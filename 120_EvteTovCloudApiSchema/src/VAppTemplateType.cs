namespace EvteTo.vCloud.Api.Schema {
    using System.Data.Common;
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.ComponentModel.DataAnnotations;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("VAppTemplateType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VAppTemplate", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("0.9 Represents a vApp template.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VAppTemplateType : ResourceEntityType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Ovf.Envelope.Section_Type> _section;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private bool _goldMaster;

        public VAppTemplateType() {
            this._section = new System.Collections.ObjectModel.Collection<EvteTo.vCloud.Api.Schema.Ovf.Envelope.Section_Type>();
            this._goldMaster = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VAppScopedLocalId")]
        [System.ComponentModel.DescriptionAttribute("1.0 always A unique identifier for the Vm in the scope of the vApp template. false")]
        public string VAppScopedLocalId {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Owner")]
        [System.ComponentModel.DescriptionAttribute("none vAppTemplate owner. false")]
        public OwnerType Owner {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("DefaultStorageProfile")]
        [System.ComponentModel.DescriptionAttribute("always The name of the storage profile to be used for this object. The named storage profile must exist in the organization vDC that contains the object. If not specified, the default storage profile for the vDC is used. false")]
        public string DefaultStorageProfile {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("VdcComputePolicy")]
        [System.ComponentModel.DescriptionAttribute("31.0 always 33.0 A reference to a vdc compute policy for template VM. During instantiation this vdc compute policy should be present in destination vDC. false")]
        public ReferenceType VdcComputePolicy {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("ComputePolicy")]
        [System.ComponentModel.DescriptionAttribute("33.0 always A reference to a vDC compute policy. This contains VM's actual vdc compute policy reference and also optionally an add-on policy which can only define VM's sizing. false")]
        public ComputePolicyType ComputePolicy {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("DateCreated", DataType="dateTime")]
        [System.ComponentModel.DescriptionAttribute("none Creation date/time of the template. false")]
        public System.DateTime DateCreated {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateCreatedSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("Children")]
        [System.ComponentModel.DescriptionAttribute("none Container for virtual machines included in this vApp template. false")]
        public VAppTemplateChildrenType Children {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("AnnotationSection", Type=typeof(Ovf.Envelope.AnnotationSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("ProductSection", Type=typeof(Ovf.Envelope.ProductSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("NetworkSection", Type=typeof(Ovf.Envelope.NetworkSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("DiskSection", Type=typeof(Ovf.Envelope.DiskSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("OperatingSystemSection", Type=typeof(Ovf.Envelope.OperatingSystemSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("EulaSection", Type=typeof(Ovf.Envelope.EulaSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("VirtualHardwareSection", Type=typeof(Ovf.Envelope.VirtualHardwareSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("ResourceAllocationSection", Type=typeof(Ovf.Envelope.ResourceAllocationSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("InstallSection", Type=typeof(Ovf.Envelope.InstallSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("StartupSection", Type=typeof(Ovf.Envelope.StartupSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("DeploymentOptionSection", Type=typeof(Ovf.Envelope.DeploymentOptionSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("IpAssignmentSection", Type=typeof(Ovf.IpAssignmentSection_Type), Namespace="http://www.evteto.com/schema/ovf")]
        [System.Xml.Serialization.XmlElementAttribute("CpuCompatibilitySection", Type=typeof(Ovf.CpuCompatibilitySection_Type), Namespace="http://www.evteto.com/schema/ovf")]
        [System.Xml.Serialization.XmlElementAttribute("StorageGroupSection", Type=typeof(Ovf.StorageGroupSection_Type), Namespace="http://www.evteto.com/schema/ovf")]
        [System.Xml.Serialization.XmlElementAttribute("StorageSection", Type=typeof(Ovf.StorageSection_Type), Namespace="http://www.evteto.com/schema/ovf")]
        [System.Xml.Serialization.XmlElementAttribute("BootOrderSection", Type=typeof(Ovf.BootOrderSection_Type), Namespace="http://www.evteto.com/schema/ovf")]
        [System.Xml.Serialization.XmlElementAttribute("GuestCustomizationStatusSection", Type=typeof(GuestCustomizationStatusSectionType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("NetworkConfigSection", Type=typeof(NetworkConfigSectionType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("LeaseSettingsSection", Type=typeof(LeaseSettingsSectionType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("VmSpecSection", Type=typeof(VmSpecSectionType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("NetworkConnectionSection", Type=typeof(NetworkConnectionSectionType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("RuntimeInfoSection", Type=typeof(RuntimeInfoSectionType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("GuestCustomizationSection", Type=typeof(GuestCustomizationSectionType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("SnapshotSection", Type=typeof(SnapshotSectionType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("DefaultStorageProfileSection", Type=typeof(DefaultStorageProfileSection_Type), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("CustomizationSection", Type=typeof(CustomizationSectionType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("Section", Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.ComponentModel.DescriptionAttribute("none OVF sections included in this template. false")]
        public System.Collections.ObjectModel.Collection<Ovf.Envelope.Section_Type> Section {
            get {
                return this._section;
            }
            set {
                _section = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SectionSpecified {
            get {
                return (Section != null && Section.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BootOptions")]
        [System.ComponentModel.DescriptionAttribute("none Boot options for this virtual machine. false")]
        public BootOptionsType BootOptions {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("TrustedPlatformModule")]
        [System.ComponentModel.DescriptionAttribute("always Indicates the presence of a TPM device in VM. false")]
        public TpmType TrustedPlatformModule {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("CopyTpmOnInstantiate")]
        [System.ComponentModel.DescriptionAttribute("37.2 always True if TPM device is copied to instantiated vApp from this template. False if a new TPM device is created for instantiated vApp. false")]
        public bool CopyTpmOnInstantiate {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CopyTpmOnInstantiateSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("none True if the OVF descriptor for this template has been uploaded. false")]
        public bool ovfDescriptorUploaded {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ovfDescriptorUploadedSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("always 1.5 True if this template is a gold master. false")]
        public bool goldMaster {
            get {
                return this._goldMaster;
            }
            set {
                _goldMaster = value;
            }
        }
    }
}
