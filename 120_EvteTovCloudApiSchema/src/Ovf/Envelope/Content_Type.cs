namespace EvteTo.vCloud.Api.Schema.Ovf.Envelope {
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;
    using System;
    
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSystem_Type))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSystemCollection_Type))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Content_Type", Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
    [System.Xml.Serialization.XmlRootAttribute("Content", Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
    [System.ComponentModel.Description("Base class for content Base element for content types. This is the head the subs" +
        "itution group")]
    public abstract class Content_Type {
        
        [System.Xml.Serialization.XmlElementAttribute("Info")]
        [System.ComponentModel.Description("Info element describes the meaning of the content, this is typically shown if the type is not understood by an application")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public Msg_Type Info {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Name")]
        [System.ComponentModel.Description("An optional localizable display name of the content")]
        public Msg_Type Name {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Section_Type> _section;
        
        [System.Xml.Serialization.XmlElementAttribute("AnnotationSection", typeof(AnnotationSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("ProductSection", typeof(ProductSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("NetworkSection", typeof(NetworkSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("DiskSection", typeof(DiskSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("OperatingSystemSection", typeof(OperatingSystemSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("EulaSection", typeof(EulaSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("VirtualHardwareSection", typeof(VirtualHardwareSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("ResourceAllocationSection", typeof(ResourceAllocationSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("InstallSection", typeof(InstallSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("StartupSection", typeof(StartupSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("DeploymentOptionSection", typeof(DeploymentOptionSection_Type), Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.Xml.Serialization.XmlElementAttribute("IpAssignmentSection", typeof(IpAssignmentSection_Type), Namespace="http://www.evteto.com/schema/ovf")]
        [System.Xml.Serialization.XmlElementAttribute("CpuCompatibilitySection", typeof(CpuCompatibilitySection_Type), Namespace="http://www.evteto.com/schema/ovf")]
        [System.Xml.Serialization.XmlElementAttribute("StorageGroupSection", typeof(StorageGroupSection_Type), Namespace="http://www.evteto.com/schema/ovf")]
        [System.Xml.Serialization.XmlElementAttribute("StorageSection", typeof(StorageSection_Type), Namespace="http://www.evteto.com/schema/ovf")]
        [System.Xml.Serialization.XmlElementAttribute("BootOrderSection", typeof(BootOrderSection_Type), Namespace="http://www.evteto.com/schema/ovf")]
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
        [System.Xml.Serialization.XmlElementAttribute("Section")]
        [System.ComponentModel.Description("Content body is a list of Sections")]
        public System.Collections.ObjectModel.Collection<Section_Type> Section {
            get {
                return this._section;
            }
            set {
                this._section = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SectionSpecified {
            get {
                return this.Section != null
                    && this.Section.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute> _anyAttribute;
        
        public Content_Type() {
            this._section = new System.Collections.ObjectModel.Collection<Section_Type>();
            this._anyAttribute = new System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute>();
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string id {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute> AnyAttribute {
            get {
                return this._anyAttribute;
            }
            set {
                this._anyAttribute = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnyAttributeSpecified {
            get {
                return this.AnyAttribute != null
                    && this.AnyAttribute.Count != 0;
            }
        }
    }
}
