namespace EvteTo.vCloud.Api.Schema
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.ObjectModel;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("0.9 Parameters for a captureVapp request.")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("CaptureVAppParams", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class CaptureVAppParamsType : ParamsType {
        [XmlIgnore]
        private Collection<CaptureVmParamsType> _captureVmParams;
        
        [XmlIgnore]
        private Collection<EvteTo.vCloud.Api.Schema.Ovf.Envelope.Section_Type> _section;

        [System.ComponentModel.DescriptionAttribute("always Contains a reference to the vApp to capture. true"), 
         RequiredAttribute(AllowEmptyStrings=true),
         System.Xml.Serialization.XmlElementAttribute("Source")]
        public ReferenceType Source {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("always Params to customize template VM during capture false")]
        [System.Xml.Serialization.XmlElementAttribute("CaptureVmParams")]
        public Collection<CaptureVmParamsType> CaptureVmParams {
            get {
                return this._captureVmParams;
            }
            set {
                this._captureVmParams = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool CaptureVmParamsSpecified
        {
            get
            {
                return this.CaptureVmParams != null && 
                       this.CaptureVmParams.Count != 0;
            }
        }

        public CaptureVAppParamsType() {
            this._captureVmParams = new Collection<CaptureVmParamsType>();
            this._section = new Collection<EvteTo.vCloud.Api.Schema.Ovf.Envelope.Section_Type>();
        }
        
        [System.ComponentModel.DescriptionAttribute("always An ovf:Section to configure the vAppTemplate. false")]
        [System.Xml.Serialization.XmlElementAttribute("AnnotationSection", typeof(EvteTo.vCloud.Api.Schema.Ovf.Envelope.AnnotationSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("ProductSection", typeof(EvteTo.vCloud.Api.Schema.Ovf.Envelope.ProductSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("NetworkSection", typeof(EvteTo.vCloud.Api.Schema.Ovf.Envelope.NetworkSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("DiskSection", typeof(EvteTo.vCloud.Api.Schema.Ovf.Envelope.DiskSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("OperatingSystemSection", typeof(EvteTo.vCloud.Api.Schema.Ovf.Envelope.OperatingSystemSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("EulaSection", typeof(EvteTo.vCloud.Api.Schema.Ovf.Envelope.EulaSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("VirtualHardwareSection", typeof(EvteTo.vCloud.Api.Schema.Ovf.Envelope.VirtualHardwareSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("ResourceAllocationSection", typeof(EvteTo.vCloud.Api.Schema.Ovf.Envelope.ResourceAllocationSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("InstallSection", typeof(EvteTo.vCloud.Api.Schema.Ovf.Envelope.InstallSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("StartupSection", typeof(EvteTo.vCloud.Api.Schema.Ovf.Envelope.StartupSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("DeploymentOptionSection", typeof(EvteTo.vCloud.Api.Schema.Ovf.Envelope.DeploymentOptionSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("IpAssignmentSection", typeof(EvteTo.vCloud.Api.Schema.Ovf.IpAssignmentSection_Type), Namespace="http://www.evteto.com/schema/ovf")]
        [System.Xml.Serialization.XmlElementAttribute("CpuCompatibilitySection", typeof(EvteTo.vCloud.Api.Schema.Ovf.CpuCompatibilitySection_Type), Namespace="http://www.evteto.com/schema/ovf")]
        [System.Xml.Serialization.XmlElementAttribute("StorageGroupSection", typeof(EvteTo.vCloud.Api.Schema.Ovf.StorageGroupSection_Type), Namespace="http://www.evteto.com/schema/ovf")]
        [System.Xml.Serialization.XmlElementAttribute("StorageSection", typeof(EvteTo.vCloud.Api.Schema.Ovf.StorageSection_Type), Namespace="http://www.evteto.com/schema/ovf")]
        [System.Xml.Serialization.XmlElementAttribute("BootOrderSection", typeof(EvteTo.vCloud.Api.Schema.Ovf.BootOrderSection_Type), Namespace="http://www.evteto.com/schema/ovf")]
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
        public Collection<EvteTo.vCloud.Api.Schema.Ovf.Envelope.Section_Type> Section {
            get {
                return this._section;
            }
            set {
                this._section = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool SectionSpecified
        {
            get
            {
                return this.Section != null && 
                       this.Section.Count != 0;
            }
        }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("5.5 always A reference to the storage profile to be specified in the vApp template created by" +
                     " this capture. Ignored by vCloud Director 5.5 and later. false API_VERSION_POST9" +
                     "_1_UPDATE")]
        [System.Xml.Serialization.XmlElementAttribute("VdcStorageProfile")]
        public ReferenceType VdcStorageProfile {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("5.5 always To overwrite an existing vApp template with the one created by this capture, place " +
                     "a reference to the existing template here. Otherwise, the operation creates a ne" +
                     "w vApp template. false")]
        [System.Xml.Serialization.XmlElementAttribute("TargetCatalogItem")]
        public ReferenceType TargetCatalogItem {
            get;
            set;
        }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("37.2 always True if TPM device is copied to instantiated vApp from this template. False if a" +
                     " new TPM device is created for instantiated vApp. false")]
        [System.Xml.Serialization.XmlElementAttribute("CopyTpmOnInstantiate")]
        public bool CopyTpmOnInstantiate {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CopyTpmOnInstantiateSpecified {
            get;
            set;
        }
    }
}
