namespace EvteTo.vCloud.Api.Schema {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AdminVdcStorageProfileType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("AdminVdcStorageProfile", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.1 Represents a storage profile in an organization vDC.")]
    public class AdminVdcStorageProfileType : EvteTo.vCloud.Api.Schema.VdcStorageProfileType {
        
        [System.Xml.Serialization.XmlElementAttribute("ProviderVdcStorageProfile")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always Reference to a Provider vDC storage profile. true")]
        public EvteTo.vCloud.Api.Schema.ReferenceType ProviderVdcStorageProfile {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AdminVdcType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("AdminVdc", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("0.9 Represents the admin view of an organization vDC.")]
    public class AdminVdcType : EvteTo.vCloud.Api.Schema.VdcType {
        
        private System.Collections.ObjectModel.Collection<EvteTo.vCloud.Api.Schema.Extension.VimObjectRefType> _resourcePoolRefs;

        private bool _overCommitAllowedField = true;

        private bool _isElasticField;

        private bool _includeMemoryOverheadField;

        private bool _vappNetworkStandbyEnabledField;

        private bool _vappNatTypeReflexiveEnabledField;

        private bool _networkingTenancyEnabledField;

        [System.Xml.Serialization.XmlElementAttribute("ResourceGuaranteedMemory")]
        [System.ComponentModel.DescriptionAttribute("1.0 always Percentage of allocated memory resources guaranteed to vApps deployed in this vDC. For exam" +
            "ple, if this value is 0.75, then 75% of allocated resources are guaranteed. Requi" +
            "red when AllocationModel is AllocationVApp or AllocationPool. Value defaults to 1" +
            ".0 if the element is empty. false")]
        public double ResourceGuaranteedMemory {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResourceGuaranteedMemorySpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ResourceGuaranteedCpu")]
        [System.ComponentModel.DescriptionAttribute("1.0 always Percentage of allocated CPU resources guaranteed to vApps deployed in this vDC. For ex" +
            "ample, if this value is 0.75, then 75% of allocated resources are guaranteed. Req" +
            "uired when AllocationModel is AllocationVApp or AllocationPool. Value defaults to" +
            " 1.0 if the element is empty. false")]
        public double ResourceGuaranteedCpu {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResourceGuaranteedCpuSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VCpuInMhz")]
        [System.ComponentModel.DescriptionAttribute("1.0 always Specifies the clock frequency, in Megahertz, for any virtual CPU that is allocat" +
            "ed to a VM. A VM with 2 vCPUs will consume twice as much of this value. Ignored f" +
            "or ReservationPool. Required when AllocationModel is AllocationVApp or Allocation" +
            "Pool, and may not be less than 256 MHz. Defaults to 1000 MHz if the element is e" +
            "mpty or missing. false")]
        public long VCpuInMhz {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VCpuInMhzSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IsThinProvision")]
        [System.ComponentModel.DescriptionAttribute("always Boolean to request thin provisioning. Request will be honored only if the underlying" +
            " datastore supports it. Thin provisioning saves storage space by committing it o" +
            "n demand. This allows over-allocation of storage. false")]
        public bool IsThinProvision {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsThinProvisionSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NetworkPoolReference")]
        [System.ComponentModel.DescriptionAttribute("always Reference to a network pool in the Provider vDC. false")]
        public EvteTo.vCloud.Api.Schema.ReferenceType NetworkPoolReference {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VendorServices")]
        [System.ComponentModel.DescriptionAttribute("5.1 none Vendor services defined for this org vDC. false")]
        public EvteTo.vCloud.Api.Schema.VendorServicesType VendorServices {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProviderVdcReference")]
        [System.ComponentModel.DescriptionAttribute("always A reference to the ProviderVdc from which this vDC is provisioned. false")]
        public EvteTo.vCloud.Api.Schema.ReferenceType ProviderVdcReference {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("ResourcePoolRefs")]
        [System.Xml.Serialization.XmlArrayItemAttribute("VimObjectRef", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
        [System.ComponentModel.DescriptionAttribute("none A set of references to the vCenter Resource Pools backing this VDC. false")]
        public System.Collections.ObjectModel.Collection<EvteTo.vCloud.Api.Schema.Extension.VimObjectRefType> ResourcePoolRefs {
            get {
                return _resourcePoolRefs;
            }
            set {
                _resourcePoolRefs = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResourcePoolRefsSpecified {
            get {
                return ((this.ResourcePoolRefs != null) 
                            && (this.ResourcePoolRefs.Count != 0));
            }
        }
        
        public AdminVdcType() {
            this._resourcePoolRefs = new System.Collections.ObjectModel.Collection<EvteTo.vCloud.Api.Schema.Extension.VimObjectRefType>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UsesFastProvisioning")]
        [System.ComponentModel.DescriptionAttribute("always Boolean to request fast provisioning. Request will be honored only if the underlying" +
            " datastore supports it. Fast provisioning can reduce the time it takes to create" +
            " virtual machines by using caldeRex linked clones. If you disable fast provisioni" +
            "ng, all provisioning operations will result in full clones. false")]
        public bool UsesFastProvisioning {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UsesFastProvisioningSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OverCommitAllowed")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        [System.ComponentModel.DescriptionAttribute("always Always null in the response to a GET request. On update, set to false to disallow t" +
            "he update if the AllocationModel is AllocationPool or ReservationPool and the Com" +
            "puteCapacity you specified is greater than what the backing Provider VDC can supp" +
            "ly. Defaults to true if empty or missing. false")]
        public bool OverCommitAllowed {
            get {
                return this._overCommitAllowedField;
            }
            set {
                this._overCommitAllowedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VmDiscoveryEnabled")]
        [System.ComponentModel.DescriptionAttribute("always True if discovery of vCenter VMs is enabled for resource pools backing this vDC. f" +
            "alse")]
        public bool VmDiscoveryEnabled {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VmDiscoveryEnabledSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UniversalNetworkPoolReference")]
        [System.ComponentModel.DescriptionAttribute("always Reference to a universal network pool. false")]
        public EvteTo.vCloud.Api.Schema.ReferenceType UniversalNetworkPoolReference {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IsElastic")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("GENERIC_VDC_TYPE always Set to true to indicate if the FLEX vDC is to be elastic. This is an" +
            " optional field and is useful only for FLEX vDC creation. false")]
        public bool IsElastic {
            get {
                return this._isElasticField;
            }
            set {
                this._isElasticField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IncludeMemoryOverhead")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("GENERIC_VDC_TYPE always Set to true to indicate if the FLEX vDC is to include memory overhead" +
            " into its accounting for admission control. This is an optional field a" +
            "nd is useful only for FLEX vDC creation. false")]
        public bool IncludeMemoryOverhead {
            get {
                return this._includeMemoryOverheadField;
            }
            set {
                this._includeMemoryOverheadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VappNetworkStandbyEnabled")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("38.0 always Whether vApp networks have Standby Relocation enabled in NSX-T. True means S" +
            "tandby Relocation in NSX-T is enabled in case of edge node failure. False means i" +
            "t is not enabled. Not required, default is false. false")]
        public bool VappNetworkStandbyEnabled {
            get {
                return this._vappNetworkStandbyEnabledField;
            }
            set {
                this._vappNetworkStandbyEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VappNatTypeReflexiveEnabled")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("38.0 always Whether vApp network NAT rules will be created using reflexive NAT or SNAT/DN" +
            "AT. True means vApp network NAT rules will use reflexive NAT. False means they wi" +
            "ll use a pair of SNAT and DNAT rules. If not set, this value defaults to false. f" +
            "alse")]
        public bool VappNatTypeReflexiveEnabled {
            get {
                return this._vappNatTypeReflexiveEnabledField;
            }
            set {
                this._vappNatTypeReflexiveEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NetworkingTenancyEnabled")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("none Whether this Org VDC is within a NSX Project. false")]
        public bool NetworkingTenancyEnabled {
            get {
                return this._networkingTenancyEnabledField;
            }
            set {
                this._networkingTenancyEnabledField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AffinityRuleType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmAffinityRuleType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Extension.VMWVmHostAffinityRuleType))]
    [System.ComponentModel.DescriptionAttribute("VM_AFFINITY_RULES Represents the base type for affinity and anti-affinity rules.")]
    public abstract class AffinityRuleType : EvteTo.vCloud.Api.Schema.IdentifiableResourceType {
        
        [System.Xml.Serialization.XmlElementAttribute("Name")]
        [System.ComponentModel.DescriptionAttribute("always true The name of this affinity rule.")]
        public string Name {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IsEnabled")]
        [System.ComponentModel.DescriptionAttribute("always true True if the affinity rule is enabled.")]
        public bool IsEnabled {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsEnabledSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IsMandatory")]
        [System.ComponentModel.DescriptionAttribute("always true True if this affinity rule is mandatory. When a rule is mandatory, a host failov" +
            "er will not power on the VM if doing so would violate the rule.")]
        public bool IsMandatory {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsMandatorySpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Polarity")]
        [System.ComponentModel.DescriptionAttribute("always true The polarity of this rule. One of: &lt;br&gt;Affinity &lt;br&gt;Anti-Affinit" +
            "y")]
        public AffinityRuleTypePolarity Polarity {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PolaritySpecified {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AllocatedIpAddressesType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("AllocatedIpAddresses", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.1 A list of information for allocated IP addresses.")]
    public class AllocatedIpAddressesType : EvteTo.vCloud.Api.Schema.ResourceType {
        
        private System.Collections.ObjectModel.Collection<AllocatedIpAddressType> _ipAddress;

        [System.Xml.Serialization.XmlElementAttribute("IpAddress")]
        [System.ComponentModel.DescriptionAttribute("5.1 IP Allocation info. false")]
        public System.Collections.ObjectModel.Collection<AllocatedIpAddressType> IpAddress {
            get {
                return _ipAddress;
            }
            set {
                _ipAddress = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IpAddressSpecified {
            get {
                return ((this.IpAddress != null) 
                            && (this.IpAddress.Count != 0));
            }
        }
        
        public AllocatedIpAddressesType() {
            this._ipAddress = new System.Collections.ObjectModel.Collection<AllocatedIpAddressType>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AllocatedIpAddressType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.1 Represents an information for allocated IP address")]
    public class AllocatedIpAddressType : EvteTo.vCloud.Api.Schema.ResourceType {
        
        [System.Xml.Serialization.XmlElementAttribute("IpAddress")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always Allocated IP address. false")]
        public string IpAddress {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("5.1 True if vApp is deployed. false")]
        public bool isDeployed {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDeployedSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always One of: vmAllocated (IP is allocated by VM), natRouted (IP is NAT routed) vsmAllo" +
            "cated (IP is allocated for vShieldManager) false")]
        public string allocationType {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AllocationPoolVdcSummaryType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("ORG_VDC_ROLLUP Represents the summary of consumed and reserved memory, CPU, and storag" +
        "e for a vDC using the Allocation Pool allocation model.")]
    public class AllocationPoolVdcSummaryType : EvteTo.vCloud.Api.Schema.VCloudExtensibleType {
        
        [System.Xml.Serialization.XmlElementAttribute("MemoryConsumptionMB")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("none The amount of memory consumed in MB. true")]
        public long MemoryConsumptionMB {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MemoryReservationMB")]
        [System.ComponentModel.DescriptionAttribute("none The amount of memory reserved in MB. false")]
        public long MemoryReservationMB {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MemoryReservationMBSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("StorageConsumptionMB")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("none The amount of storage consumed in MB. true")]
        public long StorageConsumptionMB {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CpuReservationMhz")]
        [System.ComponentModel.DescriptionAttribute("none The amount of CPU reserved in MHz. false")]
        public long CpuReservationMhz {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CpuReservationMhzSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CpuConsumptionMhz")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("none The amount of CPU consumed in MHz. true")]
        public long CpuConsumptionMhz {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AllocationPoolVdcTemplateSpecificationType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("Specification for a VDC template using the AllocationPool allocation model.")]
    public class AllocationPoolVdcTemplateSpecificationType : EvteTo.vCloud.Api.Schema.VdcTemplateSpecificationType, IAllocationPoolVdcSpecificationGroup {
        
        [System.Xml.Serialization.XmlElementAttribute("CpuAllocationMhz")]
        [System.ComponentModel.DescriptionAttribute("5.7 none CPU allocation in Mhz")]
        public long CpuAllocationMhz {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CpuAllocationMhzSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MemoryAllocationMB")]
        [System.ComponentModel.DescriptionAttribute("5.7 none Memory allocation in MB")]
        public long MemoryAllocationMB {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MemoryAllocationMBSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CpuGuaranteedPercentage")]
        [System.ComponentModel.DescriptionAttribute("always Percentage of allocated CPU resources guaranteed to vApps deployed in this vDC. Fo" +
            "r example, if this value is 75, then 75% of allocated resources are guaranteed. R" +
            "equired when AllocationModel is AllocationVApp or AllocationPool. Value defaults " +
            "to 100 if the element is empty. false")]
        public long CpuGuaranteedPercentage {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CpuGuaranteedPercentageSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VCpuInMhz")]
        [System.ComponentModel.DescriptionAttribute("always Specifies the clock frequency, in Megahertz, for any virtual CPU that is allocat" +
            "ed to a VM. A VM with 2 vCPUs will consume twice as much of this value. Ignored f" +
            "or ReservationPool. Required when AllocationModel is AllocationVApp or Allocation" +
            "Pool, and may not be less than 256 MHz. Defaults to 1000 MHz if the element is e" +
            "mpty or missing. false")]
        public long VCpuInMhz {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VCpuInMhzSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MemoryGuaranteedPercentage")]
        [System.ComponentModel.DescriptionAttribute("always Percentage of allocated memory resources guaranteed to vApps deployed in this vDC" +
            ". For example, if this value is 75, then 75% of allocated resources are guarantee" +
            "d. Required when AllocationModel is AllocationVApp or AllocationPool. Value default" +
            "s to 100 if the element is empty. false")]
        public long MemoryGuaranteedPercentage {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MemoryGuaranteedPercentageSpecified {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AllocationVappVdcTemplateSpecificationType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("Specification for a VDC template using the AllocationVApp allocation model.")]
    public class AllocationVappVdcTemplateSpecificationType : EvteTo.vCloud.Api.Schema.FlexVdcTemplateSpecificationType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AmqpBrokerConfigurationType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("AmqpBrokerConfiguration", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.8 Represents configuration for an AMQP broker 5.8")]
    public class AmqpBrokerConfigurationType : EvteTo.vCloud.Api.Schema.ResourceType {
        
        [System.Xml.Serialization.XmlElementAttribute("AmqpHost")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always Hostname of the AMQP broker. true")]
        public string AmqpHost {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AmqpPort")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always Port used by the AMQP broker. true")]
        public int AmqpPort {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AmqpUsername")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always Username for the AMQP broker. true")]
        public string AmqpUsername {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AmqpPassword")]
        [System.ComponentModel.DescriptionAttribute("always Password for the AMQP broker. false")]
        public string AmqpPassword {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AmqpVHost")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always Virtual host for the AMQP broker. true")]
        public string AmqpVHost {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AmqpUseSSL")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always Use SSL for communication with the AMQP broker. true")]
        public bool AmqpUseSSL {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AmqpSslAcceptAll")]
        [System.ComponentModel.DescriptionAttribute("always This version of EvteTo Cloud Director will always verify the certificates of the AMQP server if SSL is enabled. false 36.0 36.0")]
        public bool AmqpSslAcceptAll {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AmqpSslAcceptAllSpecified {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AmqpBrokersType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("AmqpBrokers", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.8 Represents a list of AMQP broker configurations. 5.8")]
    public class AmqpBrokersType : EvteTo.vCloud.Api.Schema.ResourceType {
        
        private System.Collections.ObjectModel.Collection<AmqpBrokerConfigurationType> _amqpBrokerConfiguration;

        [System.Xml.Serialization.XmlElementAttribute("AmqpBrokerConfiguration")]
        [System.ComponentModel.DescriptionAttribute("none Reference to an AMQP Configuration item. false")]
        public System.Collections.ObjectModel.Collection<AmqpBrokerConfigurationType> AmqpBrokerConfiguration {
            get {
                return _amqpBrokerConfiguration;
            }
            set {
                _amqpBrokerConfiguration = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AmqpBrokerConfigurationSpecified {
            get {
                return ((this.AmqpBrokerConfiguration != null) 
                            && (this.AmqpBrokerConfiguration.Count != 0));
            }
        }
        
        public AmqpBrokersType() {
            this._amqpBrokerConfiguration = new System.Collections.ObjectModel.Collection<AmqpBrokerConfigurationType>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AmqpComponentConfigurationsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("AmqpComponentConfigurations", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.8 Represents an AMQP Component Configuration list 5.8")]
    public class AmqpComponentConfigurationsType : EvteTo.vCloud.Api.Schema.ResourceType {
        
        private System.Collections.ObjectModel.Collection<AmqpComponentConfigurationType> _amqpComponentConfiguration;

        [System.Xml.Serialization.XmlElementAttribute("AmqpComponentConfiguration")]
        [System.ComponentModel.DescriptionAttribute("none AMQP Component Configuration. false")]
        public System.Collections.ObjectModel.Collection<AmqpComponentConfigurationType> AmqpComponentConfiguration {
            get {
                return _amqpComponentConfiguration;
            }
            set {
                _amqpComponentConfiguration = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AmqpComponentConfigurationSpecified {
            get {
                return ((this.AmqpComponentConfiguration != null) 
                            && (this.AmqpComponentConfiguration.Count != 0));
            }
        }
        
        public AmqpComponentConfigurationsType() {
            this._amqpComponentConfiguration = new System.Collections.ObjectModel.Collection<AmqpComponentConfigurationType>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AmqpComponentConfigurationType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("AmqpComponentConfiguration", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.8 Represents an AMQP Component Configuration. 5.8")]
    public class AmqpComponentConfigurationType : EvteTo.vCloud.Api.Schema.ResourceType {
        
        [System.Xml.Serialization.XmlElementAttribute("AmqpConfigList")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always List of AMQP config entries for a component. true")]
        public AmqpConfigListType AmqpConfigList {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always Name of AMQP configuration component. true")]
        public string name {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AmqpConfigEntryType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("AmqpConfigEntry", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.8 AMQP Component config entry. 5.8")]
    public class AmqpConfigEntryType {
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always A key value pair in a config entry. This element contains the value for th" +
            "e named key. true")]
        public string key {
            get;
            set;
        }
    }
}
