namespace EvteTo.vCloud.Api.Schema
{
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;
    using EvteTo.vCloud.Api.Schema.Ovf.Envelope;
    using EvteTo.vCloud.Api.Schema.Ovf;

    [Description("34.0 Parameters for a MoveVApp request.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("MoveVAppParamsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("MoveVAppParams", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class MoveVAppParamsType : ParamsType
    {
        [XmlIgnore]
        private Collection<Section_Type> _section;

        [XmlIgnore]
        private Collection<SourcedCompositionItemParamType> _sourcedItem;

        [Description("always A reference to a source vApp that will be moved. true")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("Source")]
        public ReferenceType Source { get; set; }

        [Description("always An ovf:Section_Type element that specifies vApp configuration on instantiate, compose, or recompose. [http://www.evteto.com/vcloud/v1.5] NetworkConfigSection false")]
        [System.Xml.Serialization.XmlElementAttribute("AnnotationSection", Type=typeof(AnnotationSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("ProductSection", Type=typeof(ProductSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("NetworkSection", Type=typeof(NetworkSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("DiskSection", Type=typeof(DiskSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("OperatingSystemSection", Type=typeof(OperatingSystemSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("EulaSection", Type=typeof(EulaSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("VirtualHardwareSection", Type=typeof(VirtualHardwareSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("ResourceAllocationSection", Type=typeof(ResourceAllocationSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("InstallSection", Type=typeof(InstallSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("StartupSection", Type=typeof(StartupSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("DeploymentOptionSection", Type=typeof(DeploymentOptionSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("IpAssignmentSection", Type=typeof(IpAssignmentSection_Type), Namespace="http://www.evteto.com/schema/ovf")]
        [System.Xml.Serialization.XmlElementAttribute("CpuCompatibilitySection", Type=typeof(CpuCompatibilitySection_Type), Namespace="http://www.evteto.com/schema/ovf")]
        [System.Xml.Serialization.XmlElementAttribute("StorageGroupSection", Type=typeof(StorageGroupSection_Type), Namespace="http://www.evteto.com/schema/ovf")]
        [System.Xml.Serialization.XmlElementAttribute("StorageSection", Type=typeof(StorageSection_Type), Namespace="http://www.evteto.com/schema/ovf")]
        [System.Xml.Serialization.XmlElementAttribute("BootOrderSection", Type=typeof(BootOrderSection_Type), Namespace="http://www.evteto.com/schema/ovf")]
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
        public Collection<Section_Type> Section
        {
            get { return _section; }
            set { _section = value; }
        }
    	
    	[XmlIgnore]
        public bool SectionSpecified { get { return Section != null && Section.Count != 0; } }

        [Description("always Represents VM instantiation parameters of the VMs in the source vApp. SourceDelete is always ignored in the Move vApp context. false")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("SourcedItem")]
        public Collection<SourcedCompositionItemParamType> SourcedItem
        {
            get { return _sourcedItem; }
            set { _sourcedItem = value; }
        }

        public MoveVAppParamsType()
            : base()
        {
            this._section = new Collection<Section_Type>();
            this._sourcedItem = new Collection<SourcedCompositionItemParamType>();
        }
    }
}
