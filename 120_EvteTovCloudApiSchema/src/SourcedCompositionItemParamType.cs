namespace EvteTo.vCloud.Api.Schema {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SourcedCompositionItemParamType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("0.9 Represents a vApp, vApp template or Vm to include in a composed vApp.")]
    public class SourcedCompositionItemParamType : VCloudExtensibleType {
        
        private ReferenceType sourceField;
        
        private VmGeneralParamsType vmGeneralParamsField;
        
        private string vAppScopedLocalIdField;
        
        private InstantiationParamsType instantiationParamsField;
        
        private System.Collections.ObjectModel.Collection<NetworkAssignmentType> networkAssignmentField;
        
        private ReferenceType storageProfileField;
        
        private ReferenceType vdcComputePolicyField;
        
        private ComputePolicyType computePolicyField;
        
        private LocalityParamsType localityParamsField;

        private VmCapabilitiesType vmCapabilitiesField;

        private bool replaceTpmField;

        private bool replaceTpmFieldSpecified;

        private bool sourceDeleteField;
        
        private bool sourceDeleteFieldSpecified;
        
        public SourcedCompositionItemParamType() {
            this.networkAssignmentField = new System.Collections.ObjectModel.Collection<NetworkAssignmentType>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Source")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute(@"always A reference to a source object. One of:&lt;br&gt; vApp&lt;br&gt; vAppTemplate&lt;br&gt; Vm&lt;br&gt; Vms must be powered off and cannot have an independent disk attached. true")]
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
        [System.ComponentModel.DescriptionAttribute("5.6 always Specify name, description, and other properties of a VM during instantiation. false")]
        public VmGeneralParamsType VmGeneralParams {
            get {
                return this.vmGeneralParamsField;
            }
            set {
                this.vmGeneralParamsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("VAppScopedLocalId")]
        [System.ComponentModel.DescriptionAttribute("1.0 always If Source references a Vm, this value provides a unique identifier for the Vm in t" +
            "he scope of the composed vApp. false")]
        public string VAppScopedLocalId {
            get {
                return this.vAppScopedLocalIdField;
            }
            set {
                this.vAppScopedLocalIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("InstantiationParams")]
        [System.ComponentModel.DescriptionAttribute("always If Source references a Vm this can include any of the following OVF sections:&lt;br&gt; V" +
            "irtualHardwareSection&lt;br&gt; OperatingSystemSection&lt;br&gt; NetworkConnectionSection&lt;br&gt; Gu" +
            "estCustomizationSection. false")]
        public InstantiationParamsType InstantiationParams {
            get {
                return this.instantiationParamsField;
            }
            set {
                this.instantiationParamsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("NetworkAssignment")]
        [System.ComponentModel.DescriptionAttribute("always If Source references a Vm, this element maps a network name specified in the Vm to the" +
            " network name of a vApp network defined in the composed vApp. false")]
        public System.Collections.ObjectModel.Collection<NetworkAssignmentType> NetworkAssignment {
            get {
                return this.networkAssignmentField;
            }
            set {
                this.networkAssignmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NetworkAssignmentSpecified {
            get {
                return ((this.NetworkAssignment != null) 
                            && (0 != this.NetworkAssignment.Count));
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("StorageProfile")]
        [System.ComponentModel.DescriptionAttribute("always If Source references a Vm, this element contains a reference to a storage profile to b" +
            "e used for the Vm. The specified storage profile must exist in the organization vD" +
            "C that contains the composed vApp. If not specified, the default storage profile f" +
            "or the vDC is used. false")]
        public ReferenceType StorageProfile {
            get {
                return this.storageProfileField;
            }
            set {
                this.storageProfileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("VdcComputePolicy")]
        [System.ComponentModel.DescriptionAttribute("31.0 always 33.0 A reference to a vdc compute policy. A VM will always belong to vdc compute policy" +
            ". The specified vDC compute policy must exist in organization vDC. If not specified" +
            ", default vDC compute policy will be used. false")]
        public ReferenceType VdcComputePolicy {
            get {
                return this.vdcComputePolicyField;
            }
            set {
                this.vdcComputePolicyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("ComputePolicy")]
        [System.ComponentModel.DescriptionAttribute("VM_SIZING_POLICY always A reference to a vdc compute policy. This contains VM\'s actual" +
            " vdc compute policy reference and also optionally an add-on policy which always def" +
            "ines VM\'s sizing. false")]
        public ComputePolicyType ComputePolicy {
            get {
                return this.computePolicyField;
            }
            set {
                this.computePolicyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("LocalityParams")]
        [System.ComponentModel.DescriptionAttribute("5.6 always Locality parameters provide a hint that may help optimize placement of a VM and an" +
            " independent a Disk so that the VM can make efficient use of the disk. See &lt;a href" +
            "=\"http://kb.evteto.com/kb/2105352\"&gt;KB 2105352&lt;/a&gt;. false")]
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
        [System.ComponentModel.DescriptionAttribute("5.6 always If Source references a Vm, this element describes the capabilities (hot swap, etc.)" +
            " the instantiated VM should have. false")]
        public VmCapabilitiesType VmCapabilities {
            get {
                return this.vmCapabilitiesField;
            }
            set {
                this.vmCapabilitiesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("ReplaceTpm")]
        [System.ComponentModel.DescriptionAttribute("37.2 always True if the Trusted Platform Module should be replaced when copying the VM. fal" +
            "se")]
        public bool ReplaceTpm {
            get {
                return this.replaceTpmField;
            }
            set {
                this.replaceTpmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReplaceTpmSpecified {
            get {
                return this.replaceTpmFieldSpecified;
            }
            set {
                this.replaceTpmFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("1.0 always True if the source item should be deleted after composition is complete. false")]
        public bool sourceDelete {
            get {
                return this.sourceDeleteField;
            }
            set {
                this.sourceDeleteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sourceDeleteSpecified {
            get {
                return this.sourceDeleteFieldSpecified;
            }
            set {
                this.sourceDeleteFieldSpecified = value;
            }
        }
    }
}
