namespace EvteTo.vCloud.Api.Schema
{
    using System.Diagnostics;
    using System.Xml.Serialization;	
	using System.ComponentModel.DataAnnotations;	

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")] 
	[System.ComponentModel.DescriptionAttribute("0.9 Represents the user view of an organization vDC.")] 
    [System.Diagnostics.DebuggerStepThroughAttribute()] 
    [System.ComponentModel.DesignerCategoryAttribute("code")] 
    [System.Xml.Serialization.XmlTypeAttribute("VdcType", Namespace="http://www.evteto.com/vcloud/v1.5")] 
    [System.Xml.Serialization.XmlRootAttribute("Vdc", Namespace="http://www.evteto.com/vcloud/v1.5")] 
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(AdminVdcType))] 
    [System.SerializableAttribute()] 
    public class VdcType : EntityType
    {
        [System.ComponentModel.DescriptionAttribute("none A label which uniquely identifies the compute source of this VDC. false")] 
        [System.Xml.Serialization.XmlElementAttribute("ComputeProviderScope")] 
        public string ComputeProviderScope { get; set; }    
        [System.ComponentModel.DescriptionAttribute("none A label which uniquely identifies the network provider source of this VDC. false")] 
        [System.Xml.Serialization.XmlElementAttribute("NetworkProviderScope")] 
        public string NetworkProviderScope { get; set; }    
        [System.ComponentModel.DescriptionAttribute("always The allocation model used by this vDC. One of:&lt;br&gt; &lt;b&gt;AllocationVApp&lt;/b&gt; (Pay as you go. Resources are committed to a vDC only when vApps are created in it. When you use this allocation model, any Limit values you specify for Memory and CPU are ignored on create and returned as 0 on retrieve.)&lt;br&gt; &lt;b&gt;AllocationPool&lt;/b&gt; (Only a percentage of the resources you allocate are committed to the organization vDC.)&lt;br&gt; &lt;b&gt;ReservationPool&lt;/b&gt; (All the resources you allocate are committed as a pool to the organization vDC. vApps in vDCs that support this allocation model can specify values for resource and limit.)&lt;br&gt; &lt;b&gt;Flex&lt;/b&gt; (Only a percentage of the resources you allocate are committed to the organization vDC. You can allocate zero resources also and make it behave like a Pay-As-You-Go type. Based on the values chosen for allocated resources and limits, this vDC can be made to behave as any of the existing three types.) false")] 
        [System.Xml.Serialization.XmlElementAttribute("AllocationModel")] 
        public string AllocationModel { get; set; }    
        [System.ComponentModel.DescriptionAttribute("always The storage capacity allocated to this vDC. false")] 
        [System.Xml.Serialization.XmlElementAttribute("StorageCapacity")] 
        public CapacityWithUsageType StorageCapacity { get; set; }    
        [System.ComponentModel.DescriptionAttribute("always The compute capacity allocated to this vDC. false")] 
        [System.Xml.Serialization.XmlElementAttribute("ComputeCapacity")] 
        public ComputeCapacityType ComputeCapacity { get; set; }    
        [System.ComponentModel.DescriptionAttribute("38.1 none Read-only list of resource entities in this vDC. false")] 
        [System.Xml.Serialization.XmlElementAttribute("ResourceEntities")] 
        public ResourceEntitiesType ResourceEntities { get; set; }    
        [System.ComponentModel.DescriptionAttribute("none Read-only list of organization vDC networks in this vDC. false")] 
        [System.Xml.Serialization.XmlElementAttribute("AvailableNetworks")] 
        public AvailableNetworksType AvailableNetworks { get; set; }    
        [System.ComponentModel.DescriptionAttribute("none Read-only list of VM hardware capabilities supported in this vDC. false")] 
        [System.Xml.Serialization.XmlElementAttribute("Capabilities")] 
        public CapabilitiesType Capabilities { get; set; }    
        [System.ComponentModel.DescriptionAttribute("always Maximum number of virtual NICs allowed in this vDC. Defaults to 0, which specifies an unlimited number. false")] 
        [System.Xml.Serialization.XmlElementAttribute("NicQuota")] 
        public int NicQuota { get; set; }    
        [System.Xml.Serialization.XmlIgnore()] 
        public bool NicQuotaSpecified { get; set; }  
        [System.ComponentModel.DescriptionAttribute("always Maximum number of network objects that can be deployed in this vDC. Defaults to 0, which specifies an unlimited number. false")] 
        [System.Xml.Serialization.XmlElementAttribute("NetworkQuota")] 
        public int NetworkQuota { get; set; }    
        [System.Xml.Serialization.XmlIgnore()] 
        public bool NetworkQuotaSpecified { get; set; }  
        [System.ComponentModel.DescriptionAttribute("5.1 always Number of networks in use for/by this vDC. false")] 
        [System.Xml.Serialization.XmlElementAttribute("UsedNetworkCount")] 
        public int UsedNetworkCount { get; set; }    
        [System.Xml.Serialization.XmlIgnore()] 
        public bool UsedNetworkCountSpecified { get; set; }  
        [System.ComponentModel.DescriptionAttribute("always The quota of VMs that can be created in this vDC. Includes VMs in both vApps and vApp templates, deployed, or otherwise. Defaults to 0, which specifies an unlimited number. false")] 
        [System.Xml.Serialization.XmlElementAttribute("VmQuota")] 
        public int VmQuota { get; set; }    
        [System.Xml.Serialization.XmlIgnore()] 
        public bool VmQuotaSpecified { get; set; }  
        [System.ComponentModel.DescriptionAttribute("always True if this vDC is enabled for use. Read-only in the user view. Modifiable in the admin view. false")] 
        [System.Xml.Serialization.XmlElementAttribute("IsEnabled")] 
        public bool IsEnabled { get; set; }    
        [System.Xml.Serialization.XmlIgnore()] 
        public bool IsEnabledSpecified { get; set; }  
        [System.ComponentModel.DescriptionAttribute("none Storage profiles supported in this vDC. false")] 
        [System.Xml.Serialization.XmlElementAttribute("VdcStorageProfiles")] 
        public VdcStorageProfilesType VdcStorageProfiles { get; set; }    
        [System.ComponentModel.DescriptionAttribute("TENANT_VM_GROUP none Default vDC compute policy in this organization vDC. false")] 
        [System.Xml.Serialization.XmlElementAttribute("DefaultComputePolicy")] 
        public ReferenceType DefaultComputePolicy { get; set; }    
        [System.ComponentModel.DescriptionAttribute("GENERIC_VDC_TYPE none Max vDC compute policy in this organization vDC. false")] 
        [System.Xml.Serialization.XmlElementAttribute("MaxComputePolicy")] 
        public ReferenceType MaxComputePolicy { get; set; }    
        [System.ComponentModel.DescriptionAttribute("always Specifies the clock frequency, in Megahertz, for any virtual CPU that is allocated to a VM. A VM with 2 vCPUs will consume twice as much of this value. Ignored for ReservationPool. Required when AllocationModel is AllocationVApp or AllocationPool, and may not be less than 256 MHz. Defaults to 1000 MHz if the element is empty or missing. false")] 
        [System.Xml.Serialization.XmlElementAttribute("VCpuInMhz2")] 
        public long VCpuInMhz2 { get; set; }    
        [System.Xml.Serialization.XmlIgnoreAttribute()] 
        public bool VCpuInMhz2Specified { get; set; } 
        [System.ComponentModel.DescriptionAttribute("none Creation status of the vDC. One of:&lt;br&gt; 0 (The vDC is still being created)&lt;br&gt; 1 (The vDC is ready)&lt;br&gt; -1 (There was an error while creating the vDC). false")] 
        [System.Xml.Serialization.XmlAttributeAttribute("status")] 
        public int status { get; set; }    
        [System.Xml.Serialization.XmlIgnoreAttribute()] 
        public bool statusSpecified { get; set; } 
        [System.ComponentModel.DescriptionAttribute("none GENERIC_VDC_TYPE Whether the VDC type is Flex or a legacy one. true")] 
        [System.Xml.Serialization.XmlAttributeAttribute("isLegacyType")] 
        public bool isLegacyType { get; set; }    
        [System.Xml.Serialization.XmlIgnoreAttribute()] 
        public bool isLegacyTypeSpecified { get; set; } 
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")] 
	[System.ComponentModel.DescriptionAttribute("5.1 Vendor services available for service insertion on networks or edge gateways.")] 
    [System.Diagnostics.DebuggerStepThroughAttribute()] 
    [System.ComponentModel.DesignerCategoryAttribute("code")] 
    [System.Xml.Serialization.XmlTypeAttribute("VendorServicesType", Namespace="http://www.evteto.com/vcloud/v1.5")] 
    [System.Xml.Serialization.XmlRootAttribute("VendorServices", Namespace="http://www.evteto.com/vcloud/extension/v1.5")] 
    [System.SerializableAttribute()] 
	public class VendorServicesType 
    {
		
		[System.Xml.Serialization.XmlIgnore]
        private System.Collections.ObjectModel.Collection<NetworkServiceInsertionType> _networkServices;

        [System.ComponentModel.DescriptionAttribute("5.1 always A network service that is inserted and available for networks within an org vDC false")] 
        [System.Xml.Serialization.XmlElementAttribute("NetworkServices")] 
        public System.Collections.ObjectModel.Collection<NetworkServiceInsertionType> NetworkServices { 
            get {
                return _networkServices;
            }
            set {
                _networkServices = value;
            }    
        }
        
        [System.Xml.Serialization.XmlIgnore] 
        public bool NetworkServicesSpecified { 
            get { 
                return this.NetworkServices!=null && NetworkServices.Count != 0; 
            } 
        } 
		
		[System.Xml.Serialization.XmlIgnore]
        private System.Collections.ObjectModel.Collection<NetworkServiceInsertionType> _edgeGatewayServices;

        public VendorServicesType() {
            this._networkServices = new System.Collections.ObjectModel.Collection<NetworkServiceInsertionType>();
            this._edgeGatewayServices = new System.Collections.ObjectModel.Collection<NetworkServiceInsertionType>();
        }
        
        [System.ComponentModel.DescriptionAttribute("5.1 always An edge gateway service that is inserted and available for edge gateways within an org vDC false")] 
        [System.Xml.Serialization.XmlElementAttribute("EdgeGatewayServices")] 
        public System.Collections.ObjectModel.Collection<NetworkServiceInsertionType> EdgeGatewayServices { 
            get {
                return _edgeGatewayServices;
            }
            set {
                _edgeGatewayServices = value;
            }    
        }
        
        [System.Xml.Serialization.XmlIgnore] 
        public bool EdgeGatewayServicesSpecified { 
            get { 
                return this.EdgeGatewayServices!=null && EdgeGatewayServices.Count != 0; 
            } 
        } 
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")] 
	[System.ComponentModel.DescriptionAttribute("5.1 always Information about vendor template attributes")] 
    [System.Diagnostics.DebuggerStepThroughAttribute()] 
    [System.ComponentModel.DesignerCategoryAttribute("code")] 
    [System.Xml.Serialization.XmlTypeAttribute("VendorTemplateAttributesType", Namespace="http://www.evteto.com/vcloud/v1.5")] 
    [System.SerializableAttribute()] 
    public class VendorTemplateAttributesType : VCloudExtensibleType
    {
        [System.ComponentModel.DescriptionAttribute("5.1 always Name of the vendor template attribute. This is required. true")] 
        [System.Xml.Serialization.XmlElementAttribute("Name")] 
        public string Name { get; set; }    
        [System.ComponentModel.DescriptionAttribute("5.1 always Key of the vendor template attribute. This is required. true")] 
        [System.Xml.Serialization.XmlElementAttribute("Key")] 
        public string Key { get; set; }    
        [System.ComponentModel.DescriptionAttribute("5.1 always Value of the service template attribute. This is optional. false")] 
        [System.Xml.Serialization.XmlElementAttribute("Value")] 
        public string Value { get; set; } 
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")] 
	[System.ComponentModel.DescriptionAttribute("5.1 always Information about a vendor service template. This is optional.")] 
    [System.Diagnostics.DebuggerStepThroughAttribute()] 
    [System.ComponentModel.DesignerCategoryAttribute("code")] 
    [System.Xml.Serialization.XmlTypeAttribute("VendorTemplateType", Namespace="http://www.evteto.com/vcloud/v1.5")] 
    [System.SerializableAttribute()] 
    public class VendorTemplateType : VCloudExtensibleType
    {
		
		[System.Xml.Serialization.XmlIgnore]
        private System.Collections.ObjectModel.Collection<VendorTemplateAttributesType> _vendorTemplateAttributes;

        [System.ComponentModel.DescriptionAttribute("5.1 always Name of the vendor template. This is required. true")] 
        [System.Xml.Serialization.XmlElementAttribute("Name")] 
        public string Name { get; set; }    
        [System.ComponentModel.DescriptionAttribute("5.1 always ID of the vendor template. This is required. true")] 
        [System.Xml.Serialization.XmlElementAttribute("Id")] 
        public string Id { get; set; }    

        public VendorTemplateType() {
            this._vendorTemplateAttributes = new System.Collections.ObjectModel.Collection<VendorTemplateAttributesType>();
        }
        
        [System.ComponentModel.DescriptionAttribute("5.1 always Attributes in a vendor template. These are optional. false")] 
        [System.Xml.Serialization.XmlElementAttribute("VendorTemplateAttributes")] 
        public System.Collections.ObjectModel.Collection<VendorTemplateAttributesType> VendorTemplateAttributes { 
            get {
                return _vendorTemplateAttributes;
            }
            set {
                _vendorTemplateAttributes = value;
            }    
        }
        
        [System.Xml.Serialization.XmlIgnore] 
        public bool VendorTemplateAttributesSpecified { 
            get { 
                return this.VendorTemplateAttributes!=null && VendorTemplateAttributes.Count != 0; 
            } 
        } 
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")] 
	[System.ComponentModel.DescriptionAttribute("5.1 Represents a list of API versions supported by an ApiVendor.")] 
    [System.Diagnostics.DebuggerStepThroughAttribute()] 
    [System.ComponentModel.DesignerCategoryAttribute("code")] 
    [System.Xml.Serialization.XmlTypeAttribute("VersionsType", Namespace="http://www.evteto.com/vcloud/v1.5")] 
    [System.Xml.Serialization.XmlRootAttribute("VersionsType", Namespace="http://www.evteto.com/vcloud/v1.5")] 
    [System.SerializableAttribute()] 
    public class VersionsType : VCloudExtensibleType
    {
		
		[System.Xml.Serialization.XmlIgnore]
        private System.Collections.ObjectModel.Collection<string> _version;

        
        [System.ComponentModel.DescriptionAttribute("none Single API version supported by an ApiVendor. false")] 
        [System.Xml.Serialization.XmlElementAttribute("Version")] 
        public System.Collections.ObjectModel.Collection<string> Version { 
            get {
                return _version;
            }
            set {
                _version = value;
            }    
        }
        
        [System.Xml.Serialization.XmlIgnore] 
        public bool VersionSpecified { 
            get { 
                return this.Version!=null && this.Version.Count != 0; 
            } 
        } 

        public VersionsType() {
            this._version = new System.Collections.ObjectModel.Collection<string>();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")] 
	[System.ComponentModel.DescriptionAttribute("22.0 Represents the moref and the type of a caldeRex object.")] 
    [System.Diagnostics.DebuggerStepThroughAttribute()] 
    [System.ComponentModel.DesignerCategoryAttribute("code")] 
    [System.Xml.Serialization.XmlTypeAttribute("VimObjectRefType", Namespace="http://www.evteto.com/vcloud/v1.5")] 
    [System.SerializableAttribute()] 
    public class VimObjectRefType
    {
        [System.ComponentModel.DescriptionAttribute("none The vCenter server reference. true")] 
        [Required(AllowEmptyStrings = true)] 
        [System.Xml.Serialization.XmlElementAttribute("VimServerRef")] 
        public ReferenceType VimServerRef { get; set; }    
        [System.ComponentModel.DescriptionAttribute("none Managed object reference of the object. true")] 
        [Required(AllowEmptyStrings = true)] 
        [System.Xml.Serialization.XmlElementAttribute("MoRef")] 
        public string MoRef { get; set; }    
        [System.ComponentModel.DescriptionAttribute("none The caldeRex type of the object. One of: CLUSTER_COMPUTE_RESOURCE (The object is a caldeRex cluster compute resource.), RESOURCE_POOL (The object is a caldeRex resource pool.), DATASTORE (The object is a caldeRex datastore.), HOST (The object is an ESX/ESXi host.), VIRTUAL_MACHINE (The object is a caldeRex VM.), VIRTUAL_APP (The object is a caldeRex vApp.), NETWORK (The object is a caldeRex network.), DV_PORTGROUP (The object is a caldeRex distributed virtual portgroup.), DV_SWITCH (The object is a caldeRex distributed virtual switch.), DATASTORE_CLUSTER (The object is a caldeRex storage pod.) true")] 
        [Required(AllowEmptyStrings = true)] 
        [System.Xml.Serialization.XmlElementAttribute("VimObjectType")] 
        public string VimObjectType { get; set; } 
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")] 
	[System.ComponentModel.DescriptionAttribute("A single virtualCenter query result in reference format.")] 
    [System.Diagnostics.DebuggerStepThroughAttribute()] 
    [System.ComponentModel.DesignerCategoryAttribute("code")] 
    [System.Xml.Serialization.XmlRootAttribute("VirtualCenterReference", Namespace="http://www.evteto.com/vcloud/v1.5")] 
    [System.SerializableAttribute()] 
    public class VirtualCenterReference : ReferenceType { }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")] 
	[System.ComponentModel.DescriptionAttribute("A container for virtualCenter query results in references format.")] 
    [System.Diagnostics.DebuggerStepThroughAttribute()] 
    [System.ComponentModel.DesignerCategoryAttribute("code")] 
    [System.Xml.Serialization.XmlRootAttribute("VirtualCenterReferences", Namespace="http://www.evteto.com/vcloud/v1.5")] 
    [System.SerializableAttribute()] 
    public class VirtualCenterReferences : ReferencesType { }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")] 
	[System.ComponentModel.DescriptionAttribute("DYNAMIC_HW_VERSION_SUPPORT Represents the user view of a virtual hardware version.")] 
    [System.Diagnostics.DebuggerStepThroughAttribute()] 
    [System.ComponentModel.DesignerCategoryAttribute("code")] 
    [System.Xml.Serialization.XmlTypeAttribute("VirtualHardwareVersionType", Namespace="http://www.evteto.com/vcloud/v1.5")] 
    [System.Xml.Serialization.XmlRootAttribute("VirtualHardwareVersion", Namespace="http://www.evteto.com/vcloud/v1.5")] 
    [System.SerializableAttribute()] 
    public class VirtualHardwareVersionType : IdentifiableResourceType
    {
		
		[System.Xml.Serialization.XmlIgnore]
        private System.Collections.ObjectModel.Collection<long> _supportedMemorySizeGb;

		
		[System.Xml.Serialization.XmlIgnore]
        private System.Collections.ObjectModel.Collection<long> _supportedCoresPerSocket;

		
		[System.Xml.Serialization.XmlIgnore]
        private System.Collections.ObjectModel.Collection<HardDiskAdapterType> _hardDiskAdapter;

        [System.ComponentModel.DescriptionAttribute("always The name of the entity. false")] 
        [Required(AllowEmptyStrings = true)] 
        [System.Xml.Serialization.XmlElementAttribute("name")] 
        public string name { get; set; }    
        [System.ComponentModel.DescriptionAttribute("always Specifies the maximum number of cores per socket supported. false")] 
        [Required(AllowEmptyStrings = true)] 
        [System.Xml.Serialization.XmlElementAttribute("maxCoresPerSocket")] 
        public long maxCoresPerSocket { get; set; }    
        [System.ComponentModel.DescriptionAttribute("always Operating systems available for use on virtual machines at this virtual hardware version. false")] 
        [Required(AllowEmptyStrings = true)] 
        [System.Xml.Serialization.XmlElementAttribute("supportedOperatingSystems")] 
        public SupportedOperatingSystemsInfoType supportedOperatingSystems { get; set; }    
        [System.ComponentModel.DescriptionAttribute("always Specifies the maximum amount of memory supported (in MB). false")] 
        [Required(AllowEmptyStrings = true)] 
        [System.Xml.Serialization.XmlElementAttribute("maxMemorySizeMb")] 
        public long maxMemorySizeMb { get; set; }    
        [System.ComponentModel.DescriptionAttribute("always Specifies the maximum number of vCPUs supported. false")] 
        [Required(AllowEmptyStrings = true)] 
        [System.Xml.Serialization.XmlElementAttribute("maxCPUs")] 
        public long maxCPUs { get; set; }    
        [System.ComponentModel.DescriptionAttribute("always Specifies the maximum number of vNICs supported. false")] 
        [Required(AllowEmptyStrings = true)] 
        [System.Xml.Serialization.XmlElementAttribute("maxNICs")] 
        public long maxNICs { get; set; }    
        [System.ComponentModel.DescriptionAttribute("always Specifies nested virtualization is supported. false")] 
        [Required(AllowEmptyStrings = true)] 
        [System.Xml.Serialization.XmlElementAttribute("supportsNestedHV")] 
        public bool supportsNestedHV { get; set; }    
        [System.ComponentModel.DescriptionAttribute("always Specifies whether PCI hotplug is supported. false")] 
        [Required(AllowEmptyStrings = true)] 
        [System.Xml.Serialization.XmlElementAttribute("supportsHotPlugPCI")] 
        public bool supportsHotPlugPCI { get; set; }    
        [System.ComponentModel.DescriptionAttribute("always Specifies whether the hot-add memory and virtual CPU feature is supported. false")] 
        [Required(AllowEmptyStrings = true)] 
        [System.Xml.Serialization.XmlElementAttribute("supportsHotAdd")] 
        public bool supportsHotAdd { get; set; }    
        [System.ComponentModel.DescriptionAttribute("always Specifies the supported memory sizes (in GB). false")] 
        [Required(AllowEmptyStrings = true)] 
        [System.Xml.Serialization.XmlElementAttribute("supportedMemorySizeGb")] 
        public System.Collections.ObjectModel.Collection<long> supportedMemorySizeGb { 
            get {
                return _supportedMemorySizeGb;
            }
            set {
                _supportedMemorySizeGb = value;
            }    
        }  

        public VirtualHardwareVersionType() {
            this._supportedMemorySizeGb = new System.Collections.ObjectModel.Collection<long>();
            this._supportedCoresPerSocket = new System.Collections.ObjectModel.Collection<long>();
            this._hardDiskAdapter = new System.Collections.ObjectModel.Collection<HardDiskAdapterType>();
        }
        
        [System.ComponentModel.DescriptionAttribute("always Specifies the supported number of cores per socket combos. false")] 
        [Required(AllowEmptyStrings = true)] 
        [System.Xml.Serialization.XmlElementAttribute("supportedCoresPerSocket")] 
        public System.Collections.ObjectModel.Collection<long> supportedCoresPerSocket { 
            get {
                return _supportedCoresPerSocket;
            }
            set {
                _supportedCoresPerSocket = value;
            }    
        }
        
        [System.ComponentModel.DescriptionAttribute("none Supported hard disk controller types. true")] 
        [System.Xml.Serialization.XmlElementAttribute("HardDiskAdapter")] 
        public System.Collections.ObjectModel.Collection<HardDiskAdapterType> HardDiskAdapter { 
            get {
                return _hardDiskAdapter;
            }
            set {
                _hardDiskAdapter = value;
            }    
        }
        
        [System.Xml.Serialization.XmlIgnore] 
        public bool HardDiskAdapterSpecified { 
            get { 
                return this.HardDiskAdapter!=null && HardDiskAdapter.Count != 0; 
            } 
        } 
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")] 
	[System.ComponentModel.DescriptionAttribute("VM_AFFINITY_RULES always true The collection existing VM affinity rules available.")] 
    [System.Diagnostics.DebuggerStepThroughAttribute()] 
    [System.ComponentModel.DesignerCategoryAttribute("code")] 
    [System.Xml.Serialization.XmlTypeAttribute("VmAffinityRulesType", Namespace="http://www.evteto.com/vcloud/v1.5")] 
    [System.Xml.Serialization.XmlRootAttribute("VmAffinityRules", Namespace="http://www.evteto.com/vcloud/v1.5")] 
    [System.SerializableAttribute()] 
    public class VmAffinityRulesType : ResourceType
    {
		
		[System.Xml.Serialization.XmlIgnore]
        private System.Collections.ObjectModel.Collection<VmAffinityRuleType> _vmAffinityRule;

        public VmAffinityRulesType() {
            this._vmAffinityRule = new System.Collections.ObjectModel.Collection<VmAffinityRuleType>();
        }
        
        [System.ComponentModel.DescriptionAttribute("always A VM affinity rule applied to two or more VMs. true")] 
        [System.Xml.Serialization.XmlElementAttribute("VmAffinityRule")] 
        public System.Collections.ObjectModel.Collection<VmAffinityRuleType> VmAffinityRule { 
            get {
                return _vmAffinityRule;
            }
            set {
                _vmAffinityRule = value;
            }    
        }
        
        [System.Xml.Serialization.XmlIgnore] 
        public bool VmAffinityRuleSpecified { 
            get { 
                return this.VmAffinityRule!=null && VmAffinityRule.Count != 0; 
            } 
        } 
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")] 
	[System.ComponentModel.DescriptionAttribute("VM_AFFINITY_RULES A VM affinity rule to be applied to two or more VMs. A VM-VM affinity rule specifies whether selected individual virtual machines should run on the same host or be kept on separate hosts. An affinity rule tries to keep the specified virtual machines together on the same host while an anti-affinity rule tries to keep the specified virtual machines apart.")] 
    [System.Diagnostics.DebuggerStepThroughAttribute()] 
    [System.ComponentModel.DesignerCategoryAttribute("code")] 
    [System.Xml.Serialization.XmlTypeAttribute("VmAffinityRuleType", Namespace="http://www.evteto.com/vcloud/v1.5")] 
    [System.Xml.Serialization.XmlRootAttribute("VmAffinityRule", Namespace="http://www.evteto.com/vcloud/v1.5")] 
    [System.SerializableAttribute()] 
    public class VmAffinityRuleType : AffinityRuleType
    {

        [System.ComponentModel.DescriptionAttribute("always true This defines whether the rule can be applied on the basis of host or other group One of: &lt;br&gt;Host")] 
        [System.Xml.Serialization.XmlElementAttribute("Scope")] 
        public VmAffinityRuleTypeScope Scope { get; set; }    
        [System.Xml.Serialization.XmlIgnoreAttribute()] 
        public bool ScopeSpecified { get; set; }  
        [System.ComponentModel.DescriptionAttribute("always true A list of VMs under a specific VM affinity rule.")] 
        [Required(AllowEmptyStrings = true)] 
        [System.Xml.Serialization.XmlElementAttribute("VmReferences")] 
        public VmsType VmReferences { get; set; } 
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")] 
	[System.ComponentModel.DescriptionAttribute("5.1 Allows you to specify certain capabilities of this virtual machine.")] 
    [System.Diagnostics.DebuggerStepThroughAttribute()] 
    [System.ComponentModel.DesignerCategoryAttribute("code")] 
    [System.Xml.Serialization.XmlTypeAttribute("VmCapabilitiesType", Namespace="http://www.evteto.com/vcloud/v1.5")] 
    [System.Xml.Serialization.XmlRootAttribute("VmCapabilities", Namespace="http://www.evteto.com/vcloud/v1.5")] 
    [System.SerializableAttribute()] 
    public class VmCapabilitiesType : ResourceType
    {
        [System.ComponentModel.DescriptionAttribute("always True if the virtual machine supports addition of memory while powered on. false")] 
        [System.Xml.Serialization.XmlElementAttribute("MemoryHotAddEnabled")] 
        public bool MemoryHotAddEnabled { get; set; }    
        [System.Xml.Serialization.XmlIgnoreAttribute()] 
        public bool MemoryHotAddEnabledSpecified { get; set; }  
        [System.ComponentModel.DescriptionAttribute("always True if the virtual machine supports addition of virtual CPUs while powered on. false")] 
        [System.Xml.Serialization.XmlElementAttribute("CpuHotAddEnabled")] 
        public bool CpuHotAddEnabled { get; set; }    
        [System.Xml.Serialization.XmlIgnoreAttribute()] 
        public bool CpuHotAddEnabledSpecified { get; set; } 
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")] 
	[System.ComponentModel.DescriptionAttribute("13.0 Checks the status of if post guest customization script should be checked. Internal Use only.")] 
    [System.Diagnostics.DebuggerStepThroughAttribute()] 
    [System.ComponentModel.DesignerCategoryAttribute("code")] 
    [System.Xml.Serialization.XmlTypeAttribute("VmCheckPGCType", Namespace="http://www.evteto.com/vcloud/v1.5")] 
    [System.Xml.Serialization.XmlRootAttribute("VmCheckPGCType", Namespace="http://www.evteto.com/vcloud/v1.5")] 
    [System.SerializableAttribute()] 
    public class VmCheckPGCType : AbstractVAppType
    {
        [System.ComponentModel.DescriptionAttribute("always Checks the status of if post guest customization script would be added false")] 
        [System.Xml.Serialization.XmlElementAttribute("CheckPostGCStatus")] 
        public bool CheckPostGCStatus { get; set; }    
        [System.Xml.Serialization.XmlIgnoreAttribute()] 
        public bool CheckPostGCStatusSpecified { get; set; } 
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")] 
	[System.ComponentModel.DescriptionAttribute("REPLICATION_TRACKING Parameters for failover of a replication tracking VM.")] 
    [System.Diagnostics.DebuggerStepThroughAttribute()] 
    [System.ComponentModel.DesignerCategoryAttribute("code")] 
    [System.Xml.Serialization.XmlTypeAttribute("VmFailoverParamsType", Namespace="http://www.evteto.com/vcloud/v1.5")] 
    [System.Xml.Serialization.XmlRootAttribute("VmFailoverParams", Namespace="http://www.evteto.com/vcloud/v1.5")] 
    [System.SerializableAttribute()] 
    public class VmFailoverParamsType
    {
        [System.ComponentModel.DescriptionAttribute("REPLICATION_TRACKING True if the replication tracking VM should be promoted to a standard VM.")] 
        [Required(AllowEmptyStrings = true)] 
        [System.Xml.Serialization.XmlElementAttribute("Failover")] 
        public bool Failover { get; set; } 
    }
}
