namespace EvteTo.vCloud.Api.Schema.Extension
{
    using System.ComponentModel;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System;
    
    
    /// <summary>
    /// 0.9 Represents vCenter server information.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VimServerType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VimServer", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.Description("0.9 Represents vCenter server information.")]
    public class VimServerType : ServerType {
        
        [System.Xml.Serialization.XmlElementAttribute("IsEnabled")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("always True if the vCenter server is enabled for use with vCloud Director. true")]
        public bool IsEnabled {
            get;
            set;
        }
        
        /// <summary>
        /// vCenter root folder in which the vCloud Director system folder will be created. 
        ///             This parameter only takes the folder name and not directory structure.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("rootFolder")]
        [System.ComponentModel.Description("none vCenter root folder in which the vCloud Director system folder will be created. This parameter only takes the folder name and not directory structure. false")]
        public string rootFolder {
            get;
            set;
        }
        
        /// <summary>
        /// Network in Vcenter to be used as 'NONE' network by vCD
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("vcNoneNetwork")]
        [System.ComponentModel.Description("none Network in Vcenter to be used as 'NONE' network by vCD. false")]
        public string vcNoneNetwork {
            get;
            set;
        }
        
        /// <summary>
        /// Public label of this vCenter server visible to all tenants. If this
        /// is changed, the compute provider scope of all child Provider VDCs
        /// will be reset to the new value.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("ComputeProviderScope")]
        [System.ComponentModel.Description("none Public label of this vCenter server visible to all tenants. If this is changed, the compute provider scope of all child Provider VDCs will be reset to the new value. false")]
        public string ComputeProviderScope {
            get;
            set;
        }
        
        /// <summary>
        /// True if the vCenter server is connected. 
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("IsConnected")]
        [System.ComponentModel.Description("1.0 none True if the vCenter server is connected. false")]
        public bool IsConnected {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsConnectedSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// vShield manager IP address or fully qualified domain name.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("ShieldManagerHost")]
        [System.ComponentModel.Description("1.0 none vShield manager IP address or fully qualified domain name. false")]
        public string ShieldManagerHost {
            get;
            set;
        }
        
        /// <summary>
        /// vShield manager user name.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("ShieldManagerUserName")]
        [System.ComponentModel.Description("1.0 none vShield manager user name. false")]
        public string ShieldManagerUserName {
            get;
            set;
        }
        
        /// <summary>
        /// Version of the NSX-V Manager
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("VsmVersion")]
        [System.ComponentModel.Description("always Version of the NSX-V Manager false")]
        public string VsmVersion {
            get;
            set;
        }
        
        /// <summary>
        /// The instance UUID property of the vCenter server.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("Uuid")]
        [System.ComponentModel.Description("1.5 none The instance UUID property of the vCenter server. false")]
        public string Uuid {
            get;
            set;
        }
        
        /// <summary>
        /// Deprecated.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("VcProxy")]
        [System.ComponentModel.Description("none Deprecated. false 37.1")]
        public string VcProxy {
            get;
            set;
        }
        
        /// <summary>
        /// The version of the VIM server.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("VcVersion")]
        [System.ComponentModel.Description("none The version of the VIM server. false")]
        public string VcVersion {
            get;
            set;
        }
        
        /// <summary>
        /// If true, use the caldeRex Lookup Service to get the caldeRex web client
        ///             server URL. Otherwise use the value of CalderexWebClienServerUrl.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("UseCalderexService")]
        [System.ComponentModel.Description("always If true, use the caldeRex Lookup Service to get the caldeRex web client server URL. Otherwise use the value of CalderexWebClienServerUrl. false")]
        public bool UseCalderexService {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseCalderexServiceSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// The URL of CaldeRex web client server.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("CalderexWebClientServerUrl")]
        [System.ComponentModel.Description("always The URL of CaldeRex web client server. false")]
        public string CalderexWebClientServerUrl {
            get;
            set;
        }
        
        /// <summary>
        /// True if the VIM server is scoped to tenants. Setting this to true when
        ///             registering a vCenter will result in the vCenter being scoped
        ///             as a dedicated vCenter (SDDC). After the vCenter is registered,
        ///             this is a read-only field and ignored on update.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("tenantScoped")]
        [System.ComponentModel.Description("none True if the VIM server is scoped to tenants. Setting this to true when registering a vCenter will result in the vCenter being scoped as a dedicated vCenter (SDDC). After the vCenter is registered, this is a read-only field and ignored on update. false")]
        public bool tenantScoped {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tenantScopedSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// True if the VIM server is scoped to provider. 
        ///             This is a read-only field, and ignored on update/edit.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("providerScoped")]
        [System.ComponentModel.Description("none True if the VIM server is scoped to provider. This is a read-only field, and ignored on update/edit. false")]
        public bool providerScoped {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool providerScopedSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// The vcenter listener state. One of { INITIAL, INVALID_SETTINGS, UNSUPPORTED, DISCONNECTED, CONNECTING, CONNECTED_SYNCING, CONNECTED, STOP_REQ, STOP_AND_PURGE_REQ, STOP_ACK }.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("listenerState")]
        [System.ComponentModel.Description("none The vcenter listener state. One of { INITIAL, INVALID_SETTINGS, UNSUPPORTED, DISCONNECTED, CONNECTING, CONNECTED_SYNCING, CONNECTED, STOP_REQ, STOP_AND_PURGE_REQ, STOP_ACK }. false")]
        public string listenerState {
            get;
            set;
        }
        
        /// <summary>
        /// The overall health status of clusters in this vCenter. One of {GRAY, RED, YELLOW, GREEN}.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("clusterHealthStatus")]
        [System.ComponentModel.Description("none The overall health status of clusters in this vCenter. One of {GRAY, RED, YELLOW, GREEN}. false")]
        public string clusterHealthStatus {
            get;
            set;
        }
        
        /// <summary>
        /// When present, indicates that a proxy exists within vCloud Director that proxies this vCenter server for access by authorized      end-users.  Setting this field to true when registering a vCenter      server will result in a proxy being created for the vCenter      server, and another for the corresponding SSO endpoint (if different from the       vCenter server's endpoint).  This field is immutable after the     vCenter Server is registered, and will be updated by the system when/if the        proxy is removed.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("proxyEnabled")]
        [System.ComponentModel.Description("always When present, indicates that a proxy exists within vCloud Director that proxies this vCenter server for access by authorized end-users. Setting this field to true when registering a vCenter server will result in a proxy being created for the vCenter server, and another for the corresponding SSO endpoint (if different from the vCenter server's endpoint). This field is immutable after the vCenter Server is registered, and will be updated by the system when/if the proxy is removed. false")]
        public bool proxyEnabled {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool proxyEnabledSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// The number of clusters in this vCenter.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("clustersCount")]
        [System.ComponentModel.Description("33.0 none The number of clusters in this vCenter. false")]
        public int clustersCount {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clustersCountSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// The number of VMs in this vCenter.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("totalVmCount")]
        [System.ComponentModel.Description("33.0 none The number of VMs in this vCenter. false")]
        public int totalVmCount {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalVmCountSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// The number of powered-on VMs in this vCenter.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("poweredOnVmCount")]
        [System.ComponentModel.Description("33.0 none The number of powered-on VMs in this vCenter. false")]
        public int poweredOnVmCount {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool poweredOnVmCountSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// The total memory (in MB) in this vCenter.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("totalMemMb")]
        [System.ComponentModel.Description("33.0 none The total memory (in MB) in this vCenter. false")]
        public int totalMemMb {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalMemMbSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// The reserved memory (in MB) in this vCenter.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("reservedMemMb")]
        [System.ComponentModel.Description("33.0 none The reserved memory (in MB) in this vCenter. false")]
        public int reservedMemMb {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reservedMemMbSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// The demanded memory (in MB) in this vCenter.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("demandedMemMb")]
        [System.ComponentModel.Description("33.0 none The demanded memory (in MB) in this vCenter. false")]
        public int demandedMemMb {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool demandedMemMbSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// The total CPU (in MHz) in this vCenter.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("totalCpuMhz")]
        [System.ComponentModel.Description("33.0 none The total CPU (in MHz) in this vCenter. false")]
        public int totalCpuMhz {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalCpuMhzSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// The reserved CPU (in MHz) in this vCenter.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("reservedCpuMhz")]
        [System.ComponentModel.Description("33.0 none The reserved CPU (in MHz) in this vCenter. false")]
        public int reservedCpuMhz {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reservedCpuMhzSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// The demanded CPU (in MHz) in this vCenter.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("demandedCpuMhz")]
        [System.ComponentModel.Description("33.0 none The demanded CPU (in MHz) in this vCenter. false")]
        public int demandedCpuMhz {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool demandedCpuMhzSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// Total size (in MB) of all datastores in this vCenter.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("totalStorageMb")]
        [System.ComponentModel.Description("33.0 none The size (in MB) of all datastores in this vCenter. false")]
        public int totalStorageMb {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalStorageMbSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// The size of free storage (in MB) of all datastores in this vCenter.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("freeStorageMb")]
        [System.ComponentModel.Description("33.0 none The size of free storage (in MB) of all datastores in this vCenter. false")]
        public int freeStorageMb {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool freeStorageMbSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// The size of uncommitted storage (in MB) of all datastores in this vCenter.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("uncommittedStorageMb")]
        [System.ComponentModel.Description("33.0 none The size of uncommitted storage (in MB) of all datastores in this vCenter. false")]
        public int uncommittedStorageMb {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool uncommittedStorageMbSpecified {
            get;
            set;
        }
    }
    
    /// <summary>
    /// 1.0 Represents a network pool backed by one or more caldeRex VLANs.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VlanPoolType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.Description("1.0 Represents a network pool backed by one or more caldeRex VLANs.")]
    public class VlanPoolType : VMWNetworkPoolType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<NumericRangeType> _vlanRange;
        
        public VlanPoolType() {
            this._vlanRange = new System.Collections.ObjectModel.Collection<NumericRangeType>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VlanRange")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("always VLAN range used for this pool. true")]
        public System.Collections.ObjectModel.Collection<NumericRangeType> VlanRange {
            get {
                return this._vlanRange;
            }
            set {
                this._vlanRange = value;
            }
        }
        
        /// <summary>
        /// Reference to the caldeRex switch which is used for this pool.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("VimSwitchRef")]
        [System.ComponentModel.Description("none Reference to the caldeRex switch which is used for this pool. false")]
        public VimObjectRefType VimSwitchRef {
            get;
            set;
        }
        
        /// <summary>
        /// This is a read-only indication of how many networks in this pool are
        ///             in use.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("UsedNetworksCount")]
        [System.ComponentModel.Description("none This is a read-only indication of how many networks in this pool are in use. false")]
        public int UsedNetworksCount {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UsedNetworksCountSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PromiscuousMode")]
        [System.ComponentModel.Description("Internal use only. false")]
        public bool PromiscuousMode {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PromiscuousModeSpecified {
            get;
            set;
        }
    }
    
    /// <summary>
    /// 1.0 A list of references to virtual machines in vCenter inventory.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VmObjectRefsListType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VmObjectRefsList", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.Description("1.0 A list of references to virtual machines in vCenter inventory.")]
    public class VmObjectRefsListType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<VmObjectRefType> _vmObjectRef;
        
        public VmObjectRefsListType() {
            this._vmObjectRef = new System.Collections.ObjectModel.Collection<VmObjectRefType>();
        }
        
        /// <summary>
        /// A reference to a virtual machine in vCenter inventory.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("VmObjectRef")]
        [System.ComponentModel.Description("none A reference to a virtual machine in vCenter inventory. false")]
        public System.Collections.ObjectModel.Collection<VmObjectRefType> VmObjectRef {
            get {
                return this._vmObjectRef;
            }
            set {
                this._vmObjectRef = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VmObjectRefSpecified {
            get {
                return ((this.VmObjectRef != null) 
                            && (0 != this.VmObjectRef.Count));
            }
        }
        
        /// <summary>
        /// The total number of pages in the response.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfPages")]
        [System.ComponentModel.Description("none The total number of pages in the response. false")]
        public int numberOfPages {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfPagesSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// The current page number. The first page is page number 1.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("page")]
        [System.ComponentModel.Description("none The current page number. The first page is page number 1. false")]
        public int page {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pageSpecified {
            get;
            set;
        }
    }
    
    /// <summary>
    /// 1.0 A reference to a virtual machine in vCenter inventory.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VmObjectRefType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.Description("1.0 A reference to a virtual machine in vCenter inventory.")]
    public class VmObjectRefType : VimObjectRefType {
        
        /// <summary>
        /// The name of the virtual machine.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.Description("always The name of the virtual machine. false")]
        public string name {
            get;
            set;
        }
    }
    
    /// <summary>
    /// 1.5 Represents a caldeRex VM information.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VmVimInfoType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VmVimInfo", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.Description("1.5 Represents a caldeRex VM information.")]
    public class VmVimInfoType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DiskDatastoreType> _vmDiskDatastores;
        
        public VmVimInfoType() {
            this._vmDiskDatastores = new System.Collections.ObjectModel.Collection<DiskDatastoreType>();
        }
        
        /// <summary>
        /// Reference to a vim vm object.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("VmVimObjectRef")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("none Reference to a vim vm object. true")]
        public VimObjectRefType VmVimObjectRef {
            get;
            set;
        }
        
        /// <summary>
        /// The datastore where the VM's configuration files are stored.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("DatastoreVimObjectRef")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("none The datastore where the VM's configuration files are stored. true")]
        public VimObjectRefType DatastoreVimObjectRef {
            get;
            set;
        }
        
        /// <summary>
        /// 5.6The datastore where the VM disk's files are stored.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("VmDiskDatastores")]
        [System.ComponentModel.Description("none 5.6 The datastore where the VM disk's files are stored. true")]
        public System.Collections.ObjectModel.Collection<DiskDatastoreType> VmDiskDatastores {
            get {
                return this._vmDiskDatastores;
            }
            set {
                this._vmDiskDatastores = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VmDiskDatastoresSpecified {
            get {
                return ((this.VmDiskDatastores != null) 
                            && (0 != this.VmDiskDatastores.Count));
            }
        }
        
        /// <summary>
        /// The host for this VM.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("HostVimObjectRef")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("none The host for this VM. true")]
        public VimObjectRefType HostVimObjectRef {
            get;
            set;
        }
        
        /// <summary>
        /// The maximum chain length of the VM's virtual disks.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("VirtualDisksMaxChainLength")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("none The maximum chain length of the VM's virtual disks. true")]
        public int VirtualDisksMaxChainLength {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Specification for a VDC template using the AllocationPool allocation model.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VMWAllocationPoolVdcTemplateSpecificationType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.Description("Specification for a VDC template using the AllocationPool allocation model.")]
    public class VMWAllocationPoolVdcTemplateSpecificationType : VMWVdcTemplateSpecificationType, IAllocationPoolVdcSpecificationGroup {
        
        [System.Xml.Serialization.XmlElementAttribute("CpuAllocationMhz", Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.ComponentModel.Description("5.7 none CPU allocation in Mhz")]
        public long CpuAllocationMhz {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CpuAllocationMhzSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MemoryAllocationMB", Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.ComponentModel.Description("5.7 none Memory allocation in MB")]
        public long MemoryAllocationMB {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MemoryAllocationMBSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CpuGuaranteedPercentage", Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.ComponentModel.Description("always Percentage of allocated CPU resources guaranteed to vApps deployed in this vDC. For example, if this value is 75, then 75% of allocated resources are guaranteed. Required when AllocationModel is AllocationVApp or AllocationPool. Value defaults to 100 if the element is empty. false")]
        public long CpuGuaranteedPercentage {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CpuGuaranteedPercentageSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// Specifies the clock frequency, in Megahertz, for any virtual CPU that is allocated to a VM. A VM with 2 vCPUs will consume twice as much of this value. Ignored for ReservationPool. Required when AllocationModel is AllocationVApp or AllocationPool, and may not be less than 256 MHz. Defaults to 1000 MHz if the element is empty or missing.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("VCpuInMhz", Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.ComponentModel.Description("always Specifies the clock frequency, in Megahertz, for any virtual CPU that is allocated to a VM. A VM with 2 vCPUs will consume twice as much of this value. Ignored for ReservationPool. Required when AllocationModel is AllocationVApp or AllocationPool, and may not be less than 256 MHz. Defaults to 1000 MHz if the element is empty or missing. false")]
        public long VCpuInMhz {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VCpuInMhzSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MemoryGuaranteedPercentage", Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.ComponentModel.Description("always Percentage of allocated memory resources guaranteed to vApps deployed in this vDC. For example, if this value is 75, then 75% of allocated resources are guaranteed. Required when AllocationModel is AllocationVApp or AllocationPool. Value defaults to 100 if the element is empty. false")]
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
    
    /// <summary>
    /// Specification for a VDC template using the AllocationVApp allocation model.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VMWAllocationVappVdcTemplateSpecificationType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.Description("Specification for a VDC template using the AllocationVApp allocation model.")]
    public class VMWAllocationVappVdcTemplateSpecificationType : VMWVdcTemplateSpecificationType, IAllocationVAppVdcSpecificationGroup {
        
        [System.Xml.Serialization.XmlElementAttribute("CpuAllocationMhz", Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.ComponentModel.Description("5.7 none CPU allocation in Mhz")]
        public long CpuAllocationMhz {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CpuAllocationMhzSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CpuLimitMhzPerVcpu", Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.ComponentModel.Description("5.7 none vCPU speed in Mhz")]
        public long CpuLimitMhzPerVcpu {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CpuLimitMhzPerVcpuSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CpuLimitMhz", Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.ComponentModel.Description("35.2 35.2 none CPU limit in Mhz")]
        public long CpuLimitMhz {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CpuLimitMhzSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MemoryAllocationMB", Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.ComponentModel.Description("5.7 none Memory allocation in MB")]
        public long MemoryAllocationMB {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MemoryAllocationMBSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MemoryLimitMb", Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.ComponentModel.Description("35.2 35.2 none Memory limit in Mb")]
        public long MemoryLimitMb {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MemoryLimitMbSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CpuGuaranteedPercentage", Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.ComponentModel.Description("always Percentage of allocated CPU resources guaranteed to vApps deployed in this vDC. For example, if this value is 75, then 75% of allocated resources are guaranteed. Required when AllocationModel is AllocationVApp or AllocationPool. Value defaults to 100 if the element is empty. false")]
        public long CpuGuaranteedPercentage {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CpuGuaranteedPercentageSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MemoryGuaranteedPercentage", Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.ComponentModel.Description("always Percentage of allocated memory resources guaranteed to vApps deployed in this vDC. For example, if this value is 75, then 75% of allocated resources are guaranteed. Required when AllocationModel is AllocationVApp or AllocationPool. Value defaults to 100 if the element is empty. false")]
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
    
    /// <summary>
    /// VDC_ADOPT_RP A list of vCenter Resource Pools that are valid for adoption by VDCs.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VMWDiscoveredResourcePoolsType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VMWDiscoveredResourcePools", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.Description("VDC_ADOPT_RP A list of vCenter Resource Pools that are valid for adoption by VDCs.")]
    public class VMWDiscoveredResourcePoolsType : ResourceType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<VMWDiscoveredResourcePoolType> _vMWDiscoveredResourcePool;
        
        public VMWDiscoveredResourcePoolsType() {
            this._vMWDiscoveredResourcePool = new System.Collections.ObjectModel.Collection<VMWDiscoveredResourcePoolType>();
        }
        
        /// <summary>
        /// A reference to a vCenter Resource Pool valid for adoption by a VDC.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("VMWDiscoveredResourcePool")]
        [System.ComponentModel.Description("A reference to a vCenter Resource Pool valid for adoption by a VDC. false")]
        public System.Collections.ObjectModel.Collection<VMWDiscoveredResourcePoolType> VMWDiscoveredResourcePool {
            get {
                return this._vMWDiscoveredResourcePool;
            }
            set {
                this._vMWDiscoveredResourcePool = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VMWDiscoveredResourcePoolSpecified {
            get {
                return ((this.VMWDiscoveredResourcePool != null) 
                            && (0 != this.VMWDiscoveredResourcePool.Count));
            }
        }
    }
    
    /// <summary>
    /// VDC_ADOPT_RP Represents a Resource Pool that is a candidate for adoption by a VDC.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VMWDiscoveredResourcePoolType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.Description("VDC_ADOPT_RP Represents a Resource Pool that is a candidate for adoption by a VDC.")]
    public class VMWDiscoveredResourcePoolType : ResourceType {
        
        /// <summary>
        /// Vim object reference to resource pool
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("ResourcePoolVimObjectRef")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("Vim object reference to resource pool true")]
        public VimObjectRefType ResourcePoolVimObjectRef {
            get;
            set;
        }
        
        /// <summary>
        /// The name of the vCenter Resource Pool.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("none The name of the vCenter Resource Pool. true")]
        public string name {
            get;
            set;
        }
        
        /// <summary>
        /// Whether this resource satisfies the vCD rules that makes it a valid candidate to back an Organization VDC.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("validCandidate")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("none Whether this resource satisfies the vCD rules that makes it a valid candidate to back an Organization VDC. true")]
        public bool validCandidate {
            get;
            set;
        }
    }
    
    /// <summary>
    /// 1.0 List links to extension operations and entities.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VMWExtensionType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VMWExtension", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.Description("1.0 List links to extension operations and entities.")]
    public class VMWExtensionType : ResourceType {
    }
    
    /// <summary>
    /// 1.0 Represents a list of available external networks.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VMWExternalNetworkReferencesType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VMWExternalNetworkReferences", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.Description("1.0 Represents a list of available external networks.")]
    public class VMWExternalNetworkReferencesType : ResourceType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ReferenceType> _externalNetworkReference;
        
        public VMWExternalNetworkReferencesType() {
            this._externalNetworkReference = new System.Collections.ObjectModel.Collection<ReferenceType>();
        }
        
        /// <summary>
        /// Reference to an external network.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("ExternalNetworkReference")]
        [System.ComponentModel.Description("none Reference to an external network. false")]
        public System.Collections.ObjectModel.Collection<ReferenceType> ExternalNetworkReference {
            get {
                return this._externalNetworkReference;
            }
            set {
                this._externalNetworkReference = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExternalNetworkReferenceSpecified {
            get {
                return ((this.ExternalNetworkReference != null) 
                            && (0 != this.ExternalNetworkReference.Count));
            }
        }
    }
}
