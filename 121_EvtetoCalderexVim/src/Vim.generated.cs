namespace Evteto.Calderex.Vim {
    /// <remarks/>
    /// <summary>
    /// Query the network offload specification supported by the DVS product
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QuerySupportedNetworkOffloadSpec", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QuerySupportedNetworkOffloadSpecRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public Evteto.Calderex.Vim.DistributedVirtualSwitchProductSpec switchProductSpec;
        
        public QuerySupportedNetworkOffloadSpecRequest() {
        }
        
        public QuerySupportedNetworkOffloadSpecRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.DistributedVirtualSwitchProductSpec switchProductSpec) {
            this._this = _this;
            this.switchProductSpec = switchProductSpec;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QuerySupportedNetworkOffloadSpecResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QuerySupportedNetworkOffloadSpecResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.DistributedVirtualSwitchNetworkOffloadSpec[] returnval;
        
        public QuerySupportedNetworkOffloadSpecResponse() {
        }
        
        public QuerySupportedNetworkOffloadSpecResponse(Evteto.Calderex.Vim.DistributedVirtualSwitchNetworkOffloadSpec[] returnval) {
            this.returnval = returnval;
        }
    }

    /// <remarks/>
    /// <summary>
    /// Query host vmnics compatible with a caldeRex Distributed Switch.
    /// 
    ///  This method will check if the listed hosts support creation of a caldeRex
    /// Distributed Switch from the uplink perspective. It
    /// does not check whether a specific caldeRex Distributed Switch is compatible with the host.
    /// Host-level issues lead to filtering out nics.
    /// 
    ///  If a caldeRex Distributed Switch is specified for filtering we exclude nics that moved to
    /// a different switch. However, we will include nics that are part of hosts that will be
    /// removed from the switch as part of an update call. Exclusion of vmnics that are part of
    /// hosts that will be removed is a burden for applications (see PR 661924).
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryCompatibleVmnicsFromHosts", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryCompatibleVmnicsFromHostsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("hosts")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] hosts;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public Evteto.Calderex.Vim.ManagedObjectReference dvs;
        
        public QueryCompatibleVmnicsFromHostsRequest() {
        }
        
        public QueryCompatibleVmnicsFromHostsRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] hosts, Evteto.Calderex.Vim.ManagedObjectReference dvs) {
            this._this = _this;
            this.hosts = hosts;
            this.dvs = dvs;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryCompatibleVmnicsFromHostsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryCompatibleVmnicsFromHostsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.DVSManagerPhysicalNicsList[] returnval;
        
        public QueryCompatibleVmnicsFromHostsResponse() {
        }
        
        public QueryCompatibleVmnicsFromHostsResponse(Evteto.Calderex.Vim.DVSManagerPhysicalNicsList[] returnval) {
            this.returnval = returnval;
        }
    }

    /// <remarks/>
    /// <summary>
    /// Query hosts compatible for creating a new caldeRex Distributed Switch. This
    /// method will query hosts that are connected to VC filtered by
    /// the container specification. The hosts that are incompatible with a new
    /// caldeRex Distributed Switch are not returned in the results.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryCompatibleHostForNewDvs", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryCompatibleHostForNewDvsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference container;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public bool recursive;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        public Evteto.Calderex.Vim.DistributedVirtualSwitchProductSpec switchProductSpec;
        
        public QueryCompatibleHostForNewDvsRequest() {
        }
        
        public QueryCompatibleHostForNewDvsRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference container, bool recursive, Evteto.Calderex.Vim.DistributedVirtualSwitchProductSpec switchProductSpec) {
            this._this = _this;
            this.container = container;
            this.recursive = recursive;
            this.switchProductSpec = switchProductSpec;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryCompatibleHostForNewDvsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryCompatibleHostForNewDvsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] returnval;
        
        public QueryCompatibleHostForNewDvsResponse() {
        }
        
        public QueryCompatibleHostForNewDvsResponse(Evteto.Calderex.Vim.ManagedObjectReference[] returnval) {
            this.returnval = returnval;
        }
    }

    /// <remarks/>
    /// <summary>
    /// Query hosts compatible for updating an existing caldeRex Distributed
    /// Switch. This method will query hosts that are connected to VC filtered by
    /// the container specification. The hosts that are incompatible with the
    /// existing caldeRex Distributed Switch are not returned in the results.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryCompatibleHostForExistingDvs", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryCompatibleHostForExistingDvsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference container;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public bool recursive;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        public Evteto.Calderex.Vim.ManagedObjectReference dvs;
        
        public QueryCompatibleHostForExistingDvsRequest() {
        }
        
        public QueryCompatibleHostForExistingDvsRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference container, bool recursive, Evteto.Calderex.Vim.ManagedObjectReference dvs) {
            this._this = _this;
            this.container = container;
            this.recursive = recursive;
            this.dvs = dvs;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryCompatibleHostForExistingDvsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryCompatibleHostForExistingDvsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] returnval;
        
        public QueryCompatibleHostForExistingDvsResponse() {
        }
        
        public QueryCompatibleHostForExistingDvsResponse(Evteto.Calderex.Vim.ManagedObjectReference[] returnval) {
            this.returnval = returnval;
        }
    }

    /// <remarks/>
    /// <summary>
    /// Given the proposed specification, return the compatible host specification. if the proposed
    /// specification is null (or unset), then return the list of all host configurations.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryDvsCompatibleHostSpec", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryDvsCompatibleHostSpecRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public Evteto.Calderex.Vim.DistributedVirtualSwitchProductSpec switchProductSpec;
        
        public QueryDvsCompatibleHostSpecRequest() {
        }
        
        public QueryDvsCompatibleHostSpecRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.DistributedVirtualSwitchProductSpec switchProductSpec) {
            this._this = _this;
            this.switchProductSpec = switchProductSpec;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryDvsCompatibleHostSpecResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryDvsCompatibleHostSpecResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.DistributedVirtualSwitchHostProductSpec[] returnval;
        
        public QueryDvsCompatibleHostSpecResponse() {
        }
        
        public QueryDvsCompatibleHostSpecResponse(Evteto.Calderex.Vim.DistributedVirtualSwitchHostProductSpec[] returnval) {
            this.returnval = returnval;
        }
    }

    /// <remarks/>
    /// <summary>
    /// Given the proposed specification, return the compatible host specification. if the proposed
    /// specification is null (or unset), then return the list of host configurations that can
    /// join the switch based on compatibility.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryDvsCheckCompatibility", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryDvsCheckCompatibilityRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public Evteto.Calderex.Vim.DistributedVirtualSwitchManagerHostContainer hostContainer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public Evteto.Calderex.Vim.DistributedVirtualSwitchManagerDvsProductSpec dvsProductSpec;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("hostFilterSpec")]
        public Evteto.Calderex.Vim.DistributedVirtualSwitchManagerHostDvsFilterSpec[] hostFilterSpec;
        
        public QueryDvsCheckCompatibilityRequest() {
        }
        
        public QueryDvsCheckCompatibilityRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.DistributedVirtualSwitchManagerHostContainer hostContainer, Evteto.Calderex.Vim.DistributedVirtualSwitchManagerDvsProductSpec dvsProductSpec, Evteto.Calderex.Vim.DistributedVirtualSwitchManagerHostDvsFilterSpec[] hostFilterSpec) {
            this._this = _this;
            this.hostContainer = hostContainer;
            this.dvsProductSpec = dvsProductSpec;
            this.hostFilterSpec = hostFilterSpec;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryDvsCheckCompatibilityResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryDvsCheckCompatibilityResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.DistributedVirtualSwitchManagerCompatibilityResult[] returnval;
        
        public QueryDvsCheckCompatibilityResponse() {
        }
        
        public QueryDvsCheckCompatibilityResponse(Evteto.Calderex.Vim.DistributedVirtualSwitchManagerCompatibilityResult[] returnval) {
            this.returnval = returnval;
        }
    }

    /// <remarks/>
    /// <summary>
    /// Rectifies a vds on one or multiple hosts.
    /// 
    ///  During some update flows communication with caldeRex hosts can fail and cause a
    /// *DvsNotAllHostsRespondError*. When that occurs applications can invoke this method to
    /// rectify the current switch on those hosts. This method uses the cached dvs
    /// configuration to resend configuration information to all hosts to rectify this faulty
    /// state.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RectifyDvsOnHost_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RectifyDvsOnHost_TaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("hosts")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] hosts;
        
        public RectifyDvsOnHost_TaskRequest() {
        }
        
        public RectifyDvsOnHost_TaskRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] hosts) {
            this._this = _this;
            this.hosts = hosts;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RectifyDvsOnHost_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RectifyDvsOnHost_TaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public RectifyDvsOnHost_TaskResponse() {
        }
        
        public RectifyDvsOnHost_TaskResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }

    /// <remarks/>
    /// <summary>
    /// Export entities in vmodl2 format.
    /// 
    ///  The API is used to export entity that are part of a caldeRex Distributed Switch.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DVSManagerExportEntity_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class DVSManagerExportEntity_TaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("selectionSet")]
        public Evteto.Calderex.Vim.SelectionSet[] selectionSet;
        
        public DVSManagerExportEntity_TaskRequest() {
        }
        
        public DVSManagerExportEntity_TaskRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.SelectionSet[] selectionSet) {
            this._this = _this;
            this.selectionSet = selectionSet;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DVSManagerExportEntity_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class DVSManagerExportEntity_TaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public DVSManagerExportEntity_TaskResponse() {
        }
        
        public DVSManagerExportEntity_TaskResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }

    /// <remarks/>
    /// <summary>
    /// Import entities in vmodl2 format.
    /// 
    ///  The API is invoked to restore entities (e.g. a caldeRex Distributed Switch) that belong to
    /// an instance of DVSManager. When this API is invoked, entity backup data in the form of
    /// vmodl2 string is used to restore the entities in the instance. If some other instance was given
    /// as a input which is in the entity backup data as well, this API performs a restore on
    /// that instance as well.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DVSManagerImportEntity_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class DVSManagerImportEntity_TaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("entityBackup")]
        public Evteto.Calderex.Vim.EntityBackupConfig[] entityBackup;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public string importType;
        
        public DVSManagerImportEntity_TaskRequest() {
        }
        
        public DVSManagerImportEntity_TaskRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.EntityBackupConfig[] entityBackup, string importType) {
            this._this = _this;
            this.entityBackup = entityBackup;
            this.importType = importType;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DVSManagerImportEntity_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class DVSManagerImportEntity_TaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public DVSManagerImportEntity_TaskResponse() {
        }
        
        public DVSManagerImportEntity_TaskResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }

    /// <remarks/>
    /// <summary>
    /// Update a set of lacp group configurations.
    /// 
    ///  Dependent on argument values this API can add new lacp groups, remove existing lacp groups
    /// or modify existing lacp groups. Argument values are dependent on operations to be
    /// performed. This function allows batch mode.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateDVSLacpGroupConfig_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdateDVSLacpGroupConfig_TaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("lacpGroupSpec")]
        public Evteto.Calderex.Vim.EvteToDvsLacpGroupSpec[] lacpGroupSpec;
        
        public UpdateDVSLacpGroupConfig_TaskRequest() {
        }
        
        public UpdateDVSLacpGroupConfig_TaskRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.EvteToDvsLacpGroupSpec[] lacpGroupSpec) {
            this._this = _this;
            this.lacpGroupSpec = lacpGroupSpec;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateDVSLacpGroupConfig_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UpdateDVSLacpGroupConfig_TaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public UpdateDVSLacpGroupConfig_TaskResponse() {
        }
        
        public UpdateDVSLacpGroupConfig_TaskResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }

    /// <remarks/>
    /// <summary>
    /// Adds keys (along with key ids) to the CryptoManager's repository of the host. Fails with AlreadyExists error if
    /// a key (or key id) already exists in the repository.
    /// 
    /// Note that the same mechanism can be used in ESX 5.5 to create encryption keys.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddKeys", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class AddKeysRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("keys")]
        public Evteto.Calderex.Vim.CryptoKeyPlain[] keys;
        
        public AddKeysRequest() {
        }
        
        public AddKeysRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CryptoKeyPlain[] keys) {
            this._this = _this;
            this.keys = keys;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddKeysResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class AddKeysResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.CryptoKeyResult[] returnval;
        
        public AddKeysResponse() {
        }
        
        public AddKeysResponse(Evteto.Calderex.Vim.CryptoKeyResult[] returnval) {
            this.returnval = returnval;
        }
    }

    /// <remarks/>
    /// <summary>
    /// Removes keys from the CryptoManager's repository of the host. Keys that don't exist are ignored.
    /// 
    /// Note that the same mechanism can be used in ESX 5.5 to remove encryption keys.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveKeys", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RemoveKeysRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("keys")]
        public Evteto.Calderex.Vim.CryptoKeyId[] keys;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public bool force;
        
        public RemoveKeysRequest() {
        }
        
        public RemoveKeysRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CryptoKeyId[] keys, bool force) {
            this._this = _this;
            this.keys = keys;
            this.force = force;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveKeysResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RemoveKeysResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.CryptoKeyResult[] returnval;
        
        public RemoveKeysResponse() {
        }
        
        public RemoveKeysResponse(Evteto.Calderex.Vim.CryptoKeyResult[] returnval) {
            this.returnval = returnval;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListKeys", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ListKeysRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public int limit;
        
        public ListKeysRequest() {
        }
        
        public ListKeysRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, int limit) {
            this._this = _this;
            this.limit = limit;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListKeysResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ListKeysResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.CryptoKeyId[] returnval;
        
        public ListKeysResponse() {
        }
        
        public ListKeysResponse(Evteto.Calderex.Vim.CryptoKeyId[] returnval) {
            this.returnval = returnval;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCryptoKeyStatus", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class GetCryptoKeyStatusRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("keys")]
        public Evteto.Calderex.Vim.CryptoKeyId[] keys;
        
        public GetCryptoKeyStatusRequest() {
        }
        
        public GetCryptoKeyStatusRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CryptoKeyId[] keys) {
            this._this = _this;
            this.keys = keys;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCryptoKeyStatusResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class GetCryptoKeyStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.CryptoManagerHostKeyStatus[] returnval;
        
        public GetCryptoKeyStatusResponse() {
        }
        
        public GetCryptoKeyStatusResponse(Evteto.Calderex.Vim.CryptoManagerHostKeyStatus[] returnval) {
            this.returnval = returnval;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListKmipServers", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ListKmipServersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public int limit;
        
        public ListKmipServersRequest() {
        }
        
        public ListKmipServersRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, int limit) {
            this._this = _this;
            this.limit = limit;
        }
    }
}
