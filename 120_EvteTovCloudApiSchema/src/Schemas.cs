namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;
    using System.Xml.Schema;
    using System.ComponentModel;

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("ParamsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(CaptureVAppParamsType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(CaptureVmParamsType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(CloneMediaParamsType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(CloneVAppParamsType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(CloneVAppTemplateParamsType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(ComposeVAppParamsType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(CopyOrMoveCatalogItemParamsType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateSnapshotParamsType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateVdcParamsType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateVmParamsType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Extension.ImportMediaParamsType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Extension.ImportVmAsVAppParamsType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Extension.ImportVmAsVAppTemplateParamsType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Extension.ImportVmParamsType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(InstantiateOvfParamsType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(InstantiateVAppParamsType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(InstantiateVAppTemplateParamsType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(InstantiateVmTemplateParamsType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(MoveVAppParamsType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(RecomposeVAppParamsType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(RegisterVAppParamsType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Extension.TenantMigrationParamsType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Extension.UpdateProviderVdcStorageProfilesParamsType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Extension.UpdateResourcePoolSetParamsType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(UpdateVdcStorageProfilesType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(UploadVAppTemplateParamsType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(VAppCreationParamsType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Extension.VMWProviderVdcParamsType))]
[System.ComponentModel.DescriptionAttribute("0.9 A basic type used to specify request parameters.")]
public class ParamsType : VCloudExtensibleType {
    
    private string nameField;
    
    private string description;
    
    [System.ComponentModel.DescriptionAttribute("always Typically used to name or identify the subject of the request. For exa" +
        "mple, the name of the object being created or modified. false")]
    [System.Xml.Serialization.XmlAttributeAttribute("name")]
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    [System.ComponentModel.DescriptionAttribute("always Optional description. false")]
    [System.Xml.Serialization.XmlElementAttribute("Description")]
    public string Description {
        get {
            return this.description;
        }
        set {
            this.description = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("ProductSectionListType", Namespace="http://www.evteto.com/vcloud/v1.5")]
[System.Xml.Serialization.XmlRootAttribute("ProductSectionList", Namespace="http://www.evteto.com/vcloud/v1.5")]
[System.ComponentModel.DescriptionAttribute("Container for all ProductSection elements in a VAppTemplate, VApp, or Vm objec" +
    "t.")]
public class ProductSectionListType : ResourceType {
    
    private System.Collections.ObjectModel.Collection<EvteTo.vCloud.Api.Schema.Ovf.Envelope.ProductSection_Type> productSectionField;
    
    public ProductSectionListType() {
        this.productSectionField = new System.Collections.ObjectModel.Collection<EvteTo.vCloud.Api.Schema.Ovf.Envelope.ProductSection_Type>();
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ProductSection", Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
    [System.ComponentModel.DescriptionAttribute("false")]
    public System.Collections.ObjectModel.Collection<EvteTo.vCloud.Api.Schema.Ovf.Envelope.ProductSection_Type> ProductSection {
        get {
            return this.productSectionField;
        }
        set {
            this.productSectionField = value;
        }
    }

#region Display For Serialize Property

                [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProductSectionSpecified {
            get {
                return ((this.ProductSection != null) 
                            && (0 != this.ProductSection.Count));
            }
        }
                
#endregion Display For Serialize Property

}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("ProviderVdcStorageProfilesType", Namespace="http://www.evteto.com/vcloud/v1.5")]
[System.Xml.Serialization.XmlRootAttribute("ProviderVdcStorageProfiles", Namespace="http://www.evteto.com/vcloud/v1.5")]
[System.ComponentModel.DescriptionAttribute("5.1 Container for references to storage profiles associated with a Provider vDC.")]
public class ProviderVdcStorageProfilesType : VCloudExtensibleType {
    
    private System.Collections.ObjectModel.Collection<ReferenceType> providerVdcStorageProfileField;
    
    public ProviderVdcStorageProfilesType() {
        this.providerVdcStorageProfileField = new System.Collections.ObjectModel.Collection<ReferenceType>();
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ProviderVdcStorageProfile")]
    [System.ComponentModel.DescriptionAttribute("always A reference to a Provider vDC storage profile. false")]
    public System.Collections.ObjectModel.Collection<ReferenceType> ProviderVdcStorageProfile {
        get {
            return this.providerVdcStorageProfileField;
        }
        set {
            this.providerVdcStorageProfileField = value;
        }
    }

#region Display For Serialize Property

                [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProviderVdcStorageProfileSpecified {
            get {
                return ((this.ProviderVdcStorageProfile != null) 
                            && (0 != this.ProviderVdcStorageProfile.Count));
            }
        }
                
#endregion Display For Serialize Property

}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute("ProviderVdcStorageProfileReference", Namespace="http://www.evteto.com/vcloud/v1.5")]
[System.ComponentModel.DescriptionAttribute("A single providerVdcStorageProfile query result in reference format.")]
public class ProviderVdcStorageProfileReference : ReferenceType {
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute("ProviderVdcStorageProfileReferences", Namespace="http://www.evteto.com/vcloud/v1.5")]
[System.ComponentModel.DescriptionAttribute("A container for providerVdcStorageProfile query results in references format.")]
public class ProviderVdcStorageProfileReferences : ReferencesType {
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute("OrgVdcStorageProfileReference", Namespace="http://www.evteto.com/vcloud/v1.5")]
[System.ComponentModel.DescriptionAttribute("A single orgVdcStorageProfile query result in reference format.")]
public class OrgVdcStorageProfileReference : ReferenceType {
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute("OrgVdcStorageProfileReferences", Namespace="http://www.evteto.com/vcloud/v1.5")]
[System.ComponentModel.DescriptionAttribute("A container for orgVdcStorageProfile query results in references format.")]
public class OrgVdcStorageProfileReferences : ReferencesType {
}
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OrgVdcRollupType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OrgVdcRollup", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("ORG_VDC_ROLLUP Contains rolled-up summary information for all vDCs in this organ" +
        "ization. If a multisite request is made for this summary information, it will c" +
        "ontain combined summary information for the vDCs in this organization and any a" +
        "ssociated organizations.")]
    public class OrgVdcRollupType : VCloudExtensibleType {
        
        private System.Collections.ObjectModel.Collection<ReferenceType> siteReferenceField;

        private System.Collections.ObjectModel.Collection<ReferenceType> orgReferenceField;
        
        private System.Collections.ObjectModel.Collection<ReferenceType> orgVdcReferenceField;
        
        private int numberOfOrgsField;
        
        private bool numberOfOrgsFieldSpecified;
        
        private int numberOfPoweredOnVmsField;
        
        private int numberOfDeployedVAppsField;
        
        private int numberOfDeployedUnmanagedVAppsField;
        
        private bool numberOfDeployedUnmanagedVAppsFieldSpecified;
        
        private ReservationPoolVdcSummaryType reservationPoolVdcSummaryField;
        
        private AllocationPoolVdcSummaryType allocationPoolVdcSummaryField;
        
        private PayGoVdcSummaryType payGoVdcSummaryField;
        
        private FlexVdcSummaryType flexVdcSummaryField;
        
        public OrgVdcRollupType() {
            this.siteReferenceField = new System.Collections.ObjectModel.Collection<ReferenceType>();
            this.orgReferenceField = new System.Collections.ObjectModel.Collection<ReferenceType>();
            this.orgVdcReferenceField = new System.Collections.ObjectModel.Collection<ReferenceType>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SiteReference")]
        [System.ComponentModel.DescriptionAttribute("31.0 none A list of references to associated Site objects. false")]
        public System.Collections.ObjectModel.Collection<ReferenceType> SiteReference {
            get {
                return this.siteReferenceField;
            }
            set {
                this.siteReferenceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("OrgReference")]
        [System.ComponentModel.DescriptionAttribute("31.0 none A list of references to associated Organization objects. false")]
        public System.Collections.ObjectModel.Collection<ReferenceType> OrgReference {
            get {
                return this.orgReferenceField;
            }
            set {
                this.orgReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OrgVdcReference")]
        [System.ComponentModel.DescriptionAttribute("31.0 none A list of references to associated OrgVdc objects. false")]
        public System.Collections.ObjectModel.Collection<ReferenceType> OrgVdcReference {
            get {
                return this.orgVdcReferenceField;
            }
            set {
                this.orgVdcReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NumberOfOrgs")]
        [System.ComponentModel.DescriptionAttribute("31.0 none The number of organizations used to create this summary. false")]
        public int NumberOfOrgs {
            get {
                return this.numberOfOrgsField;
            }
            set {
                this.numberOfOrgsField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("NumberOfPoweredOnVms")]
        [System.ComponentModel.DescriptionAttribute("none The number of powered on VMs in this organization. true")]
        public int NumberOfPoweredOnVms {
            get {
                return this.numberOfPoweredOnVmsField;
            }
            set {
                this.numberOfPoweredOnVmsField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("NumberOfDeployedVApps")]
        [System.ComponentModel.DescriptionAttribute("none The number of deployed vApps in this organization (managed or unmanaged). t" +
            "rue")]
        public int NumberOfDeployedVApps {
            get {
                return this.numberOfDeployedVAppsField;
            }
            set {
                this.numberOfDeployedVAppsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NumberOfDeployedUnmanagedVApps")]
        [System.ComponentModel.DescriptionAttribute("none The number of deployed unmanaged vApps in this organization. true")]
        public int NumberOfDeployedUnmanagedVApps {
            get {
                return this.numberOfDeployedUnmanagedVAppsField;
            }
            set {
                this.numberOfDeployedUnmanagedVAppsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ReservationPoolVdcSummary")]
        [System.ComponentModel.DescriptionAttribute("none Represents the summation of consumed and reserved memory, CPU, and storage" +
            " for all vDCs using the Reservation Pool allocation model. true")]
        public ReservationPoolVdcSummaryType ReservationPoolVdcSummary {
            get {
                return this.reservationPoolVdcSummaryField;
            }
            set {
                this.reservationPoolVdcSummaryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AllocationPoolVdcSummary")]
        [System.ComponentModel.DescriptionAttribute("none Represents the summation of consumed and reserved memory, CPU, and storage" +
            " for a all vDCs using the Allocation Pool allocation model. true")]
        public AllocationPoolVdcSummaryType AllocationPoolVdcSummary {
            get {
                return this.allocationPoolVdcSummaryField;
            }
            set {
                this.allocationPoolVdcSummaryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PayGoVdcSummary")]
        [System.ComponentModel.DescriptionAttribute("none Represents the summation of consumed memory and storage for all vDCs using" +
            " the AllocationVApp (Pay-as-you-Go) allocation model. true")]
        public PayGoVdcSummaryType PayGoVdcSummary {
            get {
                return this.payGoVdcSummaryField;
            }
            set {
                this.payGoVdcSummaryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FlexVdcSummary")]
        [System.ComponentModel.DescriptionAttribute("none Represents the summation of consumed memory and storage for all vDCs using" +
            " the Flex allocation model. true")]
        public FlexVdcSummaryType FlexVdcSummary {
            get {
                return this.flexVdcSummaryField;
            }
            set {
                this.flexVdcSummaryField = value;
            }
        }

#region Display For Serialize Property

                [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SiteReferenceSpecified {
            get {
                return ((this.SiteReference != null) 
                            && (0 != this.SiteReference.Count));
            }
        }

                [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrgReferenceSpecified {
            get {
                return ((this.OrgReference != null) 
                            && (0 != this.OrgReference.Count));
            }
        }
                
                [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrgVdcReferenceSpecified {
            get {
                return ((this.OrgVdcReference != null) 
                            && (0 != this.OrgVdcReference.Count));
            }
        } 

                [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfOrgsSpecified {
            get {
                return this.numberOfOrgsFieldSpecified;
            }
            set {
                this.numberOfOrgsFieldSpecified = value;
            }
        }

                [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfDeployedUnmanagedVAppsSpecified {
            get {
                return this.numberOfDeployedUnmanagedVAppsFieldSpecified;
            }
            set {
                this.numberOfDeployedUnmanagedVAppsFieldSpecified = value;
            }
        }
                
#endregion Display For Serialize Property

    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PayGoVdcSummaryType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("ORG_VDC_ROLLUP Represents the summary of consumed CPU, memory, and storage for" +
        " a vDC using the AllocationVApp (Pay-as-you-Go) allocation model.")]
    public class PayGoVdcSummaryType : VCloudExtensibleType {
        
        private long memoryConsumptionMBField;
        
        private long cpuConsumptionMhzField;
        
        private long storageConsumptionMBField;
        
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("MemoryConsumptionMB")]
        [System.ComponentModel.DescriptionAttribute("none The amount of memory consumed in MB. true")]
        public long MemoryConsumptionMB {
            get {
                return this.memoryConsumptionMBField;
            }
            set {
                this.memoryConsumptionMBField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("CpuConsumptionMhz")]
        [System.ComponentModel.DescriptionAttribute("none The amount of CPU consumed in MHz. true")]
        public long CpuConsumptionMhz {
            get {
                return this.cpuConsumptionMhzField;
            }
            set {
                this.cpuConsumptionMhzField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("StorageConsumptionMB")]
        [System.ComponentModel.DescriptionAttribute("none The amount of storage consumed in MB. true")]
        public long StorageConsumptionMB {
            get {
                return this.storageConsumptionMBField;
            }
            set {
                this.storageConsumptionMBField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PhasesType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("OBJECT_EXTENSIBILITY An extensibility phase represents a point in a workflow w" +
        "here control can be passed to an extension. Each phase may define its own messag" +
        "e format for communicating with the extension.")]
    public class PhasesType {
        
        private System.Collections.ObjectModel.Collection<PhasesTypePhase> phaseField;
        
        public PhasesType() {
            this.phaseField = new System.Collections.ObjectModel.Collection<PhasesTypePhase>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Phase")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("A point in a workflow where object extensibility is supported. A phase " +
            "is identified by a URN of the form urn:extensionPoint:{entity}:{entity_operatio" +
            "n...}. A Phase can have a cardinality of 1-n selector extensions. This cardinal" +
            "ity is a property of the individual phase. always")]
        public System.Collections.ObjectModel.Collection<PhasesTypePhase> Phase {
            get {
                return this.phaseField;
            }
            set {
                this.phaseField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PhasesTypePhase", Namespace="http://www.evteto.com/vcloud/v1.5", AnonymousType=true)]
    public class PhasesTypePhase {
        
        private string nameField;
        
        private string typeField;
        
        private bool optionalField;
        
        public PhasesTypePhase() {
            this.optionalField = false;
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpression("urn:extensionPoint:.+")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpression(".+")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        [System.ComponentModel.DescriptionAttribute("always true Specifies how the system interacts with an extension point. One of: &lt;br&gt;" +
            "blocking &lt;br&gt;async &lt;br&gt;needsApproval true")]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Xml.Serialization.XmlAttributeAttribute("optional")]
        [System.ComponentModel.DescriptionAttribute("always false Indicates whether an unsuccessful execution of an extension can still" +
            " result in successful phase completion, either through an alternate extension, " +
            "or through default phase functionality (default: false) true")]
        public bool optional {
            get {
                return this.optionalField;
            }
            set {
                this.optionalField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OwnerType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("Owner", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("1.5 Represents the owner of this entity.")]
    public class OwnerType : ResourceType {
        
        private ReferenceType userField;
        
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("User")]
        [System.ComponentModel.DescriptionAttribute("0.9 none Reference to the user who is the owner of this entity. true")]
        public ReferenceType User {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ProviderVdcReferencesType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("0.9 Container for references to Provider vDCs.")]
    public class ProviderVdcReferencesType : VCloudExtensibleType {
        
        private System.Collections.ObjectModel.Collection<ReferenceType> providerVdcReferenceField;
        
        public ProviderVdcReferencesType() {
            this.providerVdcReferenceField = new System.Collections.ObjectModel.Collection<ReferenceType>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProviderVdcReference")]
        [System.ComponentModel.DescriptionAttribute("none A reference to a Provider vDC. false")]
        public System.Collections.ObjectModel.Collection<ReferenceType> ProviderVdcReference {
            get {
                return this.providerVdcReferenceField;
            }
            set {
                this.providerVdcReferenceField = value;
            }
        }

#region Display For Serialize Property

                [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProviderVdcReferenceSpecified {
            get {
                return ((this.ProviderVdcReference != null) 
                            && (0 != this.ProviderVdcReference.Count));
            }
        } 
                
#endregion Display For Serialize Property

    }

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute("OrgVdcTemplateReference", Namespace="http://www.evteto.com/vcloud/v1.5")]
[System.ComponentModel.DescriptionAttribute("A single orgVdcTemplate query result in reference format.")]
public class OrgVdcTemplateReference : ReferenceType {
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute("OrgVdcTemplateReferences", Namespace="http://www.evteto.com/vcloud/v1.5")]
[System.ComponentModel.DescriptionAttribute("A container for orgVdcTemplate query results in references format.")]
public class OrgVdcTemplateReferences : ReferencesType {
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("PropertyType", Namespace="http://www.evteto.com/vcloud/v1.5")]
[System.ComponentModel.DescriptionAttribute("0.9 Contains key/value pair as property.")]
public class PropertyType {
    
    private string keyField;

    private string valueField;
    
    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
    [System.Xml.Serialization.XmlAttributeAttribute("key")]
    [System.ComponentModel.DescriptionAttribute("always The key of the property. true")]
    public string key {
        get {
            return this.keyField;
        }
        set {
            this.keyField = value;
        }
    }
    
    [System.Xml.Serialization.XmlTextAttribute()]
    public string Value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ProviderVdcCapacityType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("0.9 Represents resource capacity in a Provider vDC.")]
    public class ProviderVdcCapacityType : VCloudExtensibleType {
        
        private string unitsField;
        
        private long allocationField;
        
        private bool allocationFieldSpecified;
        
        private long reservedField;
        
        private bool reservedFieldSpecified;
        
        private long totalField;
        
        private long usedField;
        
        private bool usedFieldSpecified;
        
        private long overheadField;
        
        private bool overheadFieldSpecified;
        
        private long totalReservationField;
        
        private bool totalReservationFieldSpecified;
        
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("Units")]
        [System.ComponentModel.DescriptionAttribute("none Units in which the capacity is measured. For CPU devices, this is always M" +
            "egahertz, represented by the string MHz. true")]
        public string Units {
            get {
                return this.unitsField;
            }
            set {
                this.unitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Allocation")]
        [System.ComponentModel.DescriptionAttribute("none Number of Units that have been allocated to consumers. false")]
        public long Allocation {
            get {
                return this.allocationField;
            }
            set {
                this.allocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Reserved")]
        [System.ComponentModel.DescriptionAttribute("5.1 none Number of Units that have been reserved. false")]
        public long Reserved {
            get {
                return this.reservedField;
            }
            set {
                this.reservedField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("Total")]
        [System.ComponentModel.DescriptionAttribute("1.0 none Total number of Units that can be allocated to all consumers. true")]
        public long Total {
            get {
                return this.totalField;
            }
            set {
                this.totalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Used")]
        [System.ComponentModel.DescriptionAttribute("1.0 none Percentage of the allocation in use. false")]
        public long Used {
            get {
                return this.usedField;
            }
            set {
                this.usedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Overhead")]
        [System.ComponentModel.DescriptionAttribute("1.0 none Number of Units allocated to system resources such as vShield Manager v" +
            "irtual machines and shadow virtual machines provisioned from this Provider vDC." +
            " false")]
        public long Overhead {
            get {
                return this.overheadField;
            }
            set {
                this.overheadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TotalReservation")]
        [System.ComponentModel.DescriptionAttribute("39.0 none Total number of Units that can be reserved to all consumers. true")]
        public long TotalReservation {
            get {
                return this.totalReservationField;
            }
            set {
                this.totalReservationField = value;
            }
        }

#region Display For Serialize Property

                [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllocationSpecified {
            get {
                return this.allocationFieldSpecified;
            }
            set {
                this.allocationFieldSpecified = value;
            }
        }

                [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReservedSpecified {
            get {
                return this.reservedFieldSpecified;
            }
            set {
                this.reservedFieldSpecified = value;
            }
        }

                [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UsedSpecified {
            get {
                return this.usedFieldSpecified;
            }
            set {
                this.usedFieldSpecified = value;
            }
        }

                [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OverheadSpecified {
            get {
                return this.overheadFieldSpecified;
            }
            set {
                this.overheadFieldSpecified = value;
            }
        }
                
                [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalReservationSpecified {
            get {
                return this.totalReservationFieldSpecified;
            }
            set {
                this.totalReservationFieldSpecified = value;
            }
        } 
                
#endregion Display For Serialize Property

    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OvfToVdcNetworkMapType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("always Map from OVF to Org networks.")]
    public class OvfToVdcNetworkMapType {
        
        private System.Collections.ObjectModel.Collection<OvfToVdcNetworkMapTypeEntry> entryField;

        public OvfToVdcNetworkMapType() {
            this.entryField = new System.Collections.ObjectModel.Collection<OvfToVdcNetworkMapTypeEntry>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Entry")]
        [System.ComponentModel.DescriptionAttribute("confirm")]
        public System.Collections.ObjectModel.Collection<OvfToVdcNetworkMapTypeEntry> Entry {
            get {
                return this.entryField;
            }
            set {
                this.entryField = value;
            }
        }

#region Display For Serialize Property

                [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EntrySpecified {
            get {
                return ((this.Entry != null) 
                            && (0 != this.Entry.Count));
            }
        }
                
#endregion Display For Serialize Property

    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OvfToVdcNetworkMapTypeEntry", Namespace="http://www.evteto.com/vcloud/v1.5", AnonymousType=true)]
    public class OvfToVdcNetworkMapTypeEntry {
        
        private string ovfNetworkField;
        
        private string vdcNetworkField;
        
        [System.Xml.Serialization.XmlAttributeAttribute("ovfNetwork")]
        [System.ComponentModel.DescriptionAttribute("always OVF network name.")]
        public string ovfNetwork {
            get {
                return this.ovfNetworkField;
            }
            set {
                this.ovfNetworkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("vdcNetwork")]
        [System.ComponentModel.DescriptionAttribute("always Name of organization network.")]
        public string vdcNetwork {
            get {
                return this.vdcNetworkField;
            }
            set {
                this.vdcNetworkField = value;
            }
        }
    }
}
