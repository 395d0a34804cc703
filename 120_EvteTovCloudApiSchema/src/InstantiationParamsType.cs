using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema {
    /// <remarks/>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.evteto.com/vcloud/v1.5", TypeName = "InstantiationParamsType")]
    [Description("0.9 " +
        "Container for ovf:Section_Type elements that specify vApp configuration on instantiate, compose, or recompose.")]
    public class InstantiationParamsType : VCloudExtensibleType {
        [XmlIgnore()]
        private Collection<EvteTo.vCloud.Api.Schema.Ovf.Envelope.Section_Type> _section;

        /// <remarks/>
        [XmlElement("AnnotationSection", Type = typeof(EvteTo.vCloud.Api.Schema.Ovf.Envelope.AnnotationSection_Type), Namespace = "http://schemas.dmtf.org/ovf/envelope/1")]
        [XmlElement("ProductSection", Type = typeof(EvteTo.vCloud.Api.Schema.Ovf.Envelope.ProductSection_Type), Namespace = "http://schemas.dmtf.org/ovf/envelope/1")]
        [XmlElement("NetworkSection", Type = typeof(EvteTo.vCloud.Api.Schema.Ovf.Envelope.NetworkSection_Type), Namespace = "http://schemas.dmtf.org/ovf/envelope/1")]
        [XmlElement("DiskSection", Type = typeof(EvteTo.vCloud.Api.Schema.Ovf.Envelope.DiskSection_Type), Namespace = "http://schemas.dmtf.org/ovf/envelope/1")]
        [XmlElement("OperatingSystemSection", Type = typeof(EvteTo.vCloud.Api.Schema.Ovf.Envelope.OperatingSystemSection_Type), Namespace = "http://schemas.dmtf.org/ovf/envelope/1")]
        [XmlElement("EulaSection", Type = typeof(EvteTo.vCloud.Api.Schema.Ovf.Envelope.EulaSection_Type), Namespace = "http://schemas.dmtf.org/ovf/envelope/1")]
        [XmlElement("VirtualHardwareSection", Type = typeof(EvteTo.vCloud.Api.Schema.Ovf.Envelope.VirtualHardwareSection_Type), Namespace = "http://schemas.dmtf.org/ovf/envelope/1")]
        [XmlElement("ResourceAllocationSection", Type = typeof(EvteTo.vCloud.Api.Schema.Ovf.Envelope.ResourceAllocationSection_Type), Namespace = "http://schemas.dmtf.org/ovf/envelope/1")]
        [XmlElement("InstallSection", Type = typeof(EvteTo.vCloud.Api.Schema.Ovf.Envelope.InstallSection_Type), Namespace = "http://schemas.dmtf.org/ovf/envelope/1")]
        [XmlElement("StartupSection", Type = typeof(EvteTo.vCloud.Api.Schema.Ovf.Envelope.StartupSection_Type), Namespace = "http://schemas.dmtf.org/ovf/envelope/1")]
        [XmlElement("DeploymentOptionSection", Type = typeof(EvteTo.vCloud.Api.Schema.Ovf.Envelope.DeploymentOptionSection_Type), Namespace = "http://schemas.dmtf.org/ovf/envelope/1")]
        [XmlElement("IpAssignmentSection", Type = typeof(EvteTo.vCloud.Api.Schema.Ovf.IpAssignmentSection_Type), Namespace = "http://www.evteto.com/schema/ovf")]
        [XmlElement("CpuCompatibilitySection", Type = typeof(EvteTo.vCloud.Api.Schema.Ovf.CpuCompatibilitySection_Type), Namespace = "http://www.evteto.com/schema/ovf")]
        [XmlElement("StorageGroupSection", Type = typeof(EvteTo.vCloud.Api.Schema.Ovf.StorageGroupSection_Type), Namespace = "http://www.evteto.com/schema/ovf")]
        [XmlElement("StorageSection", Type = typeof(EvteTo.vCloud.Api.Schema.Ovf.StorageSection_Type), Namespace = "http://www.evteto.com/schema/ovf")]
        [XmlElement("BootOrderSection", Type = typeof(EvteTo.vCloud.Api.Schema.Ovf.BootOrderSection_Type), Namespace = "http://www.evteto.com/schema/ovf")]
        [XmlElement("GuestCustomizationStatusSection", Type = typeof(GuestCustomizationStatusSectionType), Namespace = "http://www.evteto.com/vcloud/v1.5")]
        [XmlElement("NetworkConfigSection", Type = typeof(NetworkConfigSectionType), Namespace = "http://www.evteto.com/vcloud/v1.5")]
        [XmlElement("LeaseSettingsSection", Type = typeof(LeaseSettingsSectionType), Namespace = "http://www.evteto.com/vcloud/v1.5")]
        [XmlElement("VmSpecSection", Type = typeof(VmSpecSectionType), Namespace = "http://www.evteto.com/vcloud/v1.5")]
        [XmlElement("NetworkConnectionSection", Type = typeof(NetworkConnectionSectionType), Namespace = "http://www.evteto.com/vcloud/v1.5")]
        [XmlElement("RuntimeInfoSection", Type = typeof(RuntimeInfoSectionType), Namespace = "http://www.evteto.com/vcloud/v1.5")]
        [XmlElement("GuestCustomizationSection", Type = typeof(GuestCustomizationSectionType), Namespace = "http://www.evteto.com/vcloud/v1.5")]
        [XmlElement("SnapshotSection", Type = typeof(SnapshotSectionType), Namespace = "http://www.evteto.com/vcloud/v1.5")]
        [XmlElement("DefaultStorageProfileSection", Type = typeof(DefaultStorageProfileSection_Type), Namespace = "http://www.evteto.com/vcloud/v1.5")]
        [XmlElement("CustomizationSection", Type = typeof(CustomizationSectionType), Namespace = "http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("Section", Namespace = "http://schemas.dmtf.org/ovf/envelope/1")]
        [Description("always " +
            "An ovf:Section_Type element that specifies vApp configuration on instantiate, compose, or " +
            "recompose. " +
            "[http://www.evteto.com/vcloud/v1.5] NetworkConnectionSection, " +
            "[http://www.evteto.com/vcloud/v1.5] LeaseSettingsSection, " +
            "[http://www.evteto.com/vcloud/v1.5] CustomizationSection, " +
            "[http://www.evteto.com/vcloud/v1.5] DefaultStorageProfileSection, " +
            "[http://www.evteto.com/vcloud/v1.5] SnapshotSection, " +
            "[http://www.evteto.com/vcloud/v1.5] NetworkConfigSection, " +
            "[http://www.evteto.com/vcloud/v1.5] GuestCustomizationSection, " +
            "[http://www.evteto.com/vcloud/v1.5] ProductSection " +
            "false")]
        public Collection<EvteTo.vCloud.Api.Schema.Ovf.Envelope.Section_Type> Section {
            get { return this._section; }
            set { this._section = value; }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool SectionSpecified {
            get {
                return this.Section != null && this.Section.Count > 0;
            }
        }

        public InstantiationParamsType() {
            this._section = new Collection<EvteTo.vCloud.Api.Schema.Ovf.Envelope.Section_Type>();
        }
    }
}
