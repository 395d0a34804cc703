namespace EvteTo.vCloud.Api.Schema {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SourcedVmTemplateParamsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("INSTANTIATE_VM_TEMPLATE Represents an existing VM template from a Catalog.")]
    public class SourcedVmTemplateParamsType : VCloudExtensibleType {
        
        private ReferenceType sourceField;
        
        private VmGeneralParamsType vmGeneralParamsField;
        
        private InstantiationParamsType vmTemplateInstantiationParamsField;
        
        private ReferenceType storageProfileField;
        
        private LocalityParamsType localityParamsField;
        
        private VmCapabilitiesType vmCapabilitiesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Source")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always A reference to an existing VM template. true")]
        public ReferenceType Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("VmGeneralParams")]
        [System.ComponentModel.DescriptionAttribute("INSTANTIATE_VM_TEMPLATE always Specify name, description, and other properties of a VM duri" +
            "ng instantiation. false")]
        public VmGeneralParamsType VmGeneralParams {
            get {
                return this.vmGeneralParamsField;
            }
            set {
                this.vmGeneralParamsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("VmTemplateInstantiationParams")]
        [System.ComponentModel.DescriptionAttribute("always This can include any of the following OVF sections and more:&lt;br&gt; NetworkConnecti" +
            "onSection&lt;br&gt; LeaseSettingsSection&lt;br&gt; GuestCustomizationSection. false")]
        public InstantiationParamsType VmTemplateInstantiationParams {
            get {
                return this.vmTemplateInstantiationParamsField;
            }
            set {
                this.vmTemplateInstantiationParamsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("StorageProfile")]
        [System.ComponentModel.DescriptionAttribute("INSTANTIATE_VM_TEMPLATE always A reference to a storage profile to be used for the Vm. T" +
            "he specified storage profile must exist in the organization vDC that contains the" +
            " composed vApp. If not specified, the default storage profile for the vDC is used." +
            " false")]
        public ReferenceType StorageProfile {
            get {
                return this.storageProfileField;
            }
            set {
                this.storageProfileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("LocalityParams")]
        [System.ComponentModel.DescriptionAttribute("INSTANTIATE_VM_TEMPLATE always Locality parameters provide a hint that may help optimize" +
            " placement of a VM and an independent a Disk so that the VM can make efficient us" +
            "e of the disk. See &lt;a href=\"http://kb.evteto.com/kb/2105352\"&gt;KB 2105352&lt;/a&gt;. false")]
        public LocalityParamsType LocalityParams {
            get {
                return this.localityParamsField;
            }
            set {
                this.localityParamsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("VmCapabilities")]
        [System.ComponentModel.DescriptionAttribute("INSTANTIATE_VM_TEMPLATE always Describes the capabilities (hot swap, etc.) the instantia" +
            "ted VM should have. false")]
        public VmCapabilitiesType VmCapabilities {
            get {
                return this.vmCapabilitiesField;
            }
            set {
                this.vmCapabilitiesField = value;
            }
        }
    }
}
