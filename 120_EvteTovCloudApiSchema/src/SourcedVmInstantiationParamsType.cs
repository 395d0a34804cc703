namespace EvteTo.vCloud.Api.Schema {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SourcedVmInstantiationParamsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.1 5.6 API_VERSION_POST9_1_UPDATE Represents instantiation parameters. Deprecated" +
        " in favor of SourcedCompositionItemParamType")]
    public class SourcedVmInstantiationParamsType : VCloudExtensibleType {
        
        private ReferenceType sourceField;
        
        private ReferenceType storageProfileField;
        
        private LocalityParamsType localityParamsField;
        
        private InstantiateVmHardwareCustomizationParamsType hardwareCustomizationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Source")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute(@"always A reference to a source Vm. true")]
        public ReferenceType Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("StorageProfile")]
        [System.ComponentModel.DescriptionAttribute("always A reference to a storage profile to be used for this object. The specified stora" +
            "ge profile must exist in the organization vDC that contains the object. If not spe" +
            "cified, the default storage profile for the vDC is used. false")]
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
        [System.ComponentModel.DescriptionAttribute("always Locality parameters provide a hint that may help optimize placement of a VM with" +
            " respect to another VM or an independent disk. See &lt;a href=\"http://kb.evteto.com/k" +
            "b/2105352\"&gt;KB 2105352&lt;/a&gt;. false")]
        public LocalityParamsType LocalityParams {
            get {
                return this.localityParamsField;
            }
            set {
                this.localityParamsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("HardwareCustomization")]
        [System.ComponentModel.DescriptionAttribute("Specification of common hardware parameters that should be applied to the VM upon in" +
            "stantiation. This only applies when instantiating a vApp template and is otherwise" +
            " ignored. 5.5 always false")]
        public InstantiateVmHardwareCustomizationParamsType HardwareCustomization {
            get {
                return this.hardwareCustomizationField;
            }
            set {
                this.hardwareCustomizationField = value;
            }
        }
    }
}
