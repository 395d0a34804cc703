using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema {
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("CreateVdcParamsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [XmlRootAttribute("CreateVdcParams", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("5.1 Parameters for creating an organization vDC.")]
    public class CreateVdcParamsType : ParamsType {
        
        [XmlIgnoreAttribute()]
        private Collection<VdcStorageProfileParamsType> _vdcStorageProfile;

        [XmlIgnoreAttribute()]
        private Collection<EvteTo.vCloud.Api.Schema.Extension.VimObjectRefType> _resourcePoolRefs;

        [XmlIgnoreAttribute()]
        private bool _overCommitAllowed = true;
        [XmlIgnoreAttribute()]
        private bool _isElastic = false;
        [XmlIgnoreAttribute()]
        private bool _includeMemoryOverhead = false;
        [XmlIgnoreAttribute()]
        private bool _vappNetworkStandbyEnabled = false;
        [XmlIgnoreAttribute()]
        private bool _vappNatTypeReflexiveEnabled = false;
        [XmlIgnoreAttribute()]
        private bool _networkingTenancyEnabled = false;

        public CreateVdcParamsType() {
            this._vdcStorageProfile = new Collection<VdcStorageProfileParamsType>();
            this._resourcePoolRefs = new Collection<EvteTo.vCloud.Api.Schema.Extension.VimObjectRefType>();
        }
        
        [XmlElementAttribute("AllocationModel")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [DescriptionAttribute("always The allocation model used by this vDC. One of:&lt;br&gt; &lt;b&gt;AllocationVApp&lt;/b&gt; (Pay as you go. Resources are committed to a vDC only when vApps are created in it. When you use this allocation model, any Limit values you specify for Memory and CPU are ignored on create and returned as 0 on retrieve.)&lt;br&gt; &lt;b&gt;AllocationPool&lt;/b&gt; (Only a percentage of the resources you allocate are committed to the organization vDC.)&lt;br&gt; &lt;b&gt;ReservationPool&lt;/b&gt; (All the resources you allocate are committed as a pool to the organization vDC. vApps in vDCs that support this allocation model can specify values for resource and limit.)&lt;br&gt; &lt;b&gt;FLEX&lt;/b&gt; (A generic type of VDC where all the settings are in full control of the creator.) true")]
        public string AllocationModel {
            get;
            set;
        }
        
        [XmlElementAttribute("ComputeCapacity")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [DescriptionAttribute("always The compute capacity allocated to this vDC. true")]
        public ComputeCapacityType ComputeCapacity {
            get;
            set;
        }
        
        [XmlElementAttribute("ResourceGuaranteedMemory")]
        [DescriptionAttribute("always Percentage of allocated memory resources guaranteed to vApps deployed in this vDC. For example, if this value is 0.75, then 75% of allocated resources are guaranteed. Required when AllocationModel is AllocationVApp or AllocationPool. Value defaults to 1.0 if the element is empty. false")]
        public double ResourceGuaranteedMemory {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool ResourceGuaranteedMemorySpecified {
            get;
            set;
        }
        
        [XmlElementAttribute("ResourceGuaranteedCpu")]
        [DescriptionAttribute("always Percentage of allocated CPU resources guaranteed to vApps deployed in this vDC. For example, if this value is 0.75, then 75% of allocated resources are guaranteed. Required when AllocationModel is AllocationVApp or AllocationPool. Value defaults to 1.0 if the element is empty. false")]
        public double ResourceGuaranteedCpu {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool ResourceGuaranteedCpuSpecified {
            get;
            set;
        }
        
        [XmlElementAttribute("VCpuInMhz")]
        [DescriptionAttribute("always Specifies the clock frequency, in Megahertz, for any virtual CPU that is allocated to a VM. A VM with 2 vCPUs will consume twice as much of this value. Ignored for ReservationPool. Required when AllocationModel is AllocationVApp or AllocationPool, and may not be less than 256 MHz. Defaults to 1000 MHz if the element is empty or missing. As of API version 5.7 this element became redundant with the \"VCpuInMhz2\" element in VdcType. Both elements are set to the same value in responses. However, on requests this element's value is the one that's used. false")]
        public long VCpuInMhz {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool VCpuInMhzSpecified {
            get;
            set;
        }
        
        [XmlElementAttribute("IsThinProvision")]
        [DescriptionAttribute("always Boolean to request thin provisioning. Request will be honored only if the underlying datastore supports it. Thin provisioning saves storage space by committing it on demand. This allows over-allocation of storage. false")]
        public bool IsThinProvision {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool IsThinProvisionSpecified {
            get;
            set;
        }
        
        [XmlElementAttribute("UsesFastProvisioning")]
        [DescriptionAttribute("always Boolean to request fast provisioning. Request will be honored only if the underlying datastore supports it. Fast provisioning can reduce the time it takes to create virtual machines by using caldeRex linked clones. If you disable fast provisioning, all provisioning operations will result in full clones. false")]
        public bool UsesFastProvisioning {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool UsesFastProvisioningSpecified {
            get;
            set;
        }

        [XmlElementAttribute("NicQuota")]
        [DescriptionAttribute("always Maximum number of virtual NICs allowed in this vDC. Defaults to 0, which specifies an unlimited number. false")]
        public int NicQuota {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool NicQuotaSpecified {
            get;
            set;
        }
        
        [XmlElementAttribute("NetworkQuota")]
        [DescriptionAttribute("always Maximum number of network objects that can be deployed in this vDC. Defaults to 0, which means no networks can be deployed. false")]
        public int NetworkQuota {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool NetworkQuotaSpecified {
            get;
            set;
        }
        
        [XmlElementAttribute("VmQuota")]
        [DescriptionAttribute("always The maximum number of VMs that can be created in this vDC. Includes deployed and undeployed VMs in vApps and vApp templates. Defaults to 0, which specifies an unlimited number. false")]
        public int VmQuota {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool VmQuotaSpecified {
            get;
            set;
        }

        [XmlElementAttribute("NetworkPoolReference")]
        [DescriptionAttribute("always Reference to a network pool in the Provider vDC. Required if this vDC will contain routed or isolated networks. false")]
        public ReferenceType NetworkPoolReference {
            get;
            set;
        }

        [XmlElementAttribute("ProviderVdcReference")]
        [DescriptionAttribute("always A reference to the Provider vDC from which this organization vDC is provisioned. true")]
        public ReferenceType ProviderVdcReference {
            get;
            set;
        }

        [XmlElementAttribute("IsEnabled")]
        [DescriptionAttribute("always True if this vDC is enabled for use by the organization vDCs. A vDC is always enabled on creation. false")]
        public bool IsEnabled {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool IsEnabledSpecified {
            get;
            set;
        }

        [XmlElementAttribute("VdcStorageProfile")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [DescriptionAttribute("none Storage profiles supported by this vDC. true")]
        public Collection<VdcStorageProfileParamsType> VdcStorageProfile {
            get {
                return this._vdcStorageProfile;
            }
            set {
                this._vdcStorageProfile = value;
            }
        }

        [XmlArrayAttribute("ResourcePoolRefs")]
        [XmlArrayItemAttribute("VimObjectRef", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
        [DescriptionAttribute("none Optional list of additional resource pools to back this Organization vDC. Specified resource pools must be backed by different clusters, and must not back an existing Organization vDC. false")]
        public Collection<EvteTo.vCloud.Api.Schema.Extension.VimObjectRefType> ResourcePoolRefs {
            get {
                return this._resourcePoolRefs;
            }
            set {
                this._resourcePoolRefs = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool ResourcePoolRefsSpecified {
            get {
                return ((this.ResourcePoolRefs != null) 
                            && (0 != this.ResourcePoolRefs.Count));
            }
        }

        [XmlElementAttribute("OverCommitAllowed")]
        [DefaultValueAttribute(true)]
        [DescriptionAttribute("always Set to false to disallow creation of the VDC if the AllocationModel is AllocationPool or ReservationPool and the ComputeCapacity you specified is greater than what the backing Provider VDC can supply. Defaults to true if empty or missing. false")]
        public bool OverCommitAllowed {
            get {
                return this._overCommitAllowed;
            }
            set {
                this._overCommitAllowed = value;
            }
        }

        [XmlElementAttribute("VmDiscoveryEnabled")]
        [DescriptionAttribute("always True if discovery of vCenter VMs is enabled for resource pools backing this vDC. If left unspecified, the actual behaviour depends on enablement at the organization level and at the system level. false")]
        public bool VmDiscoveryEnabled {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool VmDiscoveryEnabledSpecified {
            get;
            set;
        }

        [XmlElementAttribute("DefaultComputePolicy")]
        [DescriptionAttribute("GENERIC_VDC_TYPE none Default vDC compute policy in this vDC. It is mandatory for FLEX type of VDCs. false")]
        public ReferenceType DefaultComputePolicy {
            get;
            set;
        }

        [XmlElementAttribute("MaxComputePolicy")]
        [DescriptionAttribute("GENERIC_VDC_TYPE none Maximum compute policy in this vDC. If not specified then the default policy would also be considered as maximum policy. false")]
        public ReferenceType MaxComputePolicy {
            get;
            set;
        }

        [XmlElementAttribute("IsElastic")]
        [DefaultValueAttribute(false)]
        [DescriptionAttribute("GENERIC_VDC_TYPE always Set to true to indicate if the FLEX vDC is to be elastic. This is an optional field and is useful only for FLEX vDC creation. false")]
        public bool IsElastic {
            get {
                return this._isElastic;
            }
            set {
                this._isElastic = value;
            }
        }

        [XmlElementAttribute("IncludeMemoryOverhead")]
        [DefaultValueAttribute(false)]
        [DescriptionAttribute("GENERIC_VDC_TYPE always Set to true to indicate if the FLEX vDC is to include memory overhead into its accounting for admission control. This is an optional field and is useful only for FLEX vDC creation. false")]
        public bool IncludeMemoryOverhead {
            get {
                return this._includeMemoryOverhead;
            }
            set {
                this._includeMemoryOverhead = value;
            }
        }

        [XmlElementAttribute("VappNetworkStandbyEnabled")]
        [DefaultValueAttribute(false)]
        [DescriptionAttribute("38.0 always Whether vApp networks have Standby Relocation enabled in NSX-T. True means Standby Relocation in NSX-T is enabled in case of edge node failure. False means it is not enabled. Not required, default is false. false")]
        public bool VappNetworkStandbyEnabled {
            get {
                return this._vappNetworkStandbyEnabled;
            }
            set {
                this._vappNetworkStandbyEnabled = value;
            }
        }

        [XmlElementAttribute("VappNatTypeReflexiveEnabled")]
        [DefaultValueAttribute(false)]
        [DescriptionAttribute("38.0 always Whether vApp network NAT rules will be created using reflexive NAT or SNAT/DNAT. True means vApp network NAT rules will use reflexive NAT. False means they will use a pair of SNAT and DNAT rules. If not set, this value defaults to false. false")]
        public bool VappNatTypeReflexiveEnabled {
            get {
                return this._vappNatTypeReflexiveEnabled;
            }
            set {
                this._vappNatTypeReflexiveEnabled = value;
            }
        }

        [XmlElementAttribute("NetworkingTenancyEnabled")]
        [DescriptionAttribute("38.1 always Whether this Org VDC is within a NSX Project. If not set, this value defaults to the Org Networking Setting for NSX Tenancy, but will only be enabled if the Provider VDC supports NSX Tenancy. If enabled, the network pool is configured automatically and cannot be manually specified. false")]
        public bool NetworkingTenancyEnabled {
            get {
                return this._networkingTenancyEnabled;
            }
            set {
                this._networkingTenancyEnabled = value;
                this.NetworkingTenancyEnabledSpecified = true;
            }
        }

        [XmlIgnoreAttribute()]
        public bool NetworkingTenancyEnabledSpecified {
            get;
            set;
        }
    }
}
