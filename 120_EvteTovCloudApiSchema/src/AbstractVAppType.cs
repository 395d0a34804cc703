namespace EvteTo.vCloud.Api.Schema
{
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AbstractVAppType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VAppType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmCheckPGCType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmType))]
    [System.ComponentModel.DescriptionAttribute("0.9 Represents a base type for VAppType and VmType.")]
    public abstract class AbstractVAppType : ResourceEntityType {
        
        private ReferenceType vAppParentField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<EvteTo.vCloud.Api.Schema.Ovf.Envelope.Section_Type> _section;
        
        private System.DateTime dateCreatedField;
        
        private bool dateCreatedFieldSpecified;
        
        private bool deployedField;
        
        private bool deployedFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("VAppParent")]
        [System.ComponentModel.DescriptionAttribute("none Reserved. Unimplemented. false")]
        public ReferenceType VAppParent {
            get {
                return this.vAppParentField;
            }
            set {
                this.vAppParentField = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always An OVF Section with additional custom attributes. false")]
        [System.Xml.Serialization.XmlElementAttribute("AnnotationSection", typeof(Ovf.Envelope.AnnotationSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("ProductSection", typeof(Ovf.Envelope.ProductSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("NetworkSection", typeof(Ovf.Envelope.NetworkSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("DiskSection", typeof(Ovf.Envelope.DiskSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("OperatingSystemSection", typeof(Ovf.Envelope.OperatingSystemSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("EulaSection", typeof(Ovf.Envelope.EulaSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("VirtualHardwareSection", typeof(Ovf.Envelope.VirtualHardwareSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("ResourceAllocationSection", typeof(Ovf.Envelope.ResourceAllocationSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("InstallSection", typeof(Ovf.Envelope.InstallSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("StartupSection", typeof(Ovf.Envelope.StartupSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("DeploymentOptionSection", typeof(Ovf.Envelope.DeploymentOptionSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("IpAssignmentSection", typeof(Ovf.IpAssignmentSection_Type), Namespace="http://www.evteto.com/schema/ovf")]
        [System.Xml.Serialization.XmlElementAttribute("CpuCompatibilitySection", typeof(Ovf.CpuCompatibilitySection_Type), Namespace="http://www.evteto.com/schema/ovf")]
        [System.Xml.Serialization.XmlElementAttribute("StorageGroupSection", typeof(Ovf.StorageGroupSection_Type), Namespace="http://www.evteto.com/schema/ovf")]
        [System.Xml.Serialization.XmlElementAttribute("StorageSection", typeof(Ovf.StorageSection_Type), Namespace="http://www.evteto.com/schema/ovf")]
        [System.Xml.Serialization.XmlElementAttribute("BootOrderSection", typeof(Ovf.BootOrderSection_Type), Namespace="http://www.evteto.com/schema/ovf")]
        [System.Xml.Serialization.XmlElementAttribute("GuestCustomizationStatusSection", typeof(GuestCustomizationStatusSectionType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("NetworkConfigSection", typeof(NetworkConfigSectionType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("LeaseSettingsSection", typeof(LeaseSettingsSectionType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("VmSpecSection", typeof(VmSpecSectionType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("NetworkConnectionSection", typeof(NetworkConnectionSectionType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("RuntimeInfoSection", typeof(RuntimeInfoSectionType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("GuestCustomizationSection", typeof(GuestCustomizationSectionType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("SnapshotSection", typeof(SnapshotSectionType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("DefaultStorageProfileSection", typeof(DefaultStorageProfileSection_Type), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("CustomizationSection", typeof(CustomizationSectionType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("Section", Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        public System.Collections.ObjectModel.Collection<EvteTo.vCloud.Api.Schema.Ovf.Envelope.Section_Type> Section {
            get {
                return this._section;
            }
            set {
                this._section = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("DateCreated", DataType = "dateTime")]
        [System.ComponentModel.DescriptionAttribute("none Creation date/time of the vApp. false")]
        public System.DateTime DateCreated {
            get {
                return this.dateCreatedField;
            }
            set {
                this.dateCreatedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateCreatedSpecified {
            get {
                return this.dateCreatedFieldSpecified;
            }
            set {
                this.dateCreatedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("1.0 none True if the virtual machine is deployed. false")]
        public bool deployed {
            get {
                return this.deployedField;
            }
            set {
                this.deployedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deployedSpecified {
            get {
                return this.deployedFieldSpecified;
            }
            set {
                this.deployedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SectionSpecified
        {
            get { return Section != null && Section.Count > 0; }
        }

        public AbstractVAppType()
        {
            this._section = new System.Collections.ObjectModel.Collection<EvteTo.vCloud.Api.Schema.Ovf.Envelope.Section_Type>();
        }
    }
}
