namespace EvteTo.Vim25Api {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MarkPerenniallyReservedEx_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class MarkPerenniallyReservedEx_TaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("lunUuid")]
        public string[] lunUuid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public bool state;
        
        public MarkPerenniallyReservedEx_TaskRequest() {
        }
        
        public MarkPerenniallyReservedEx_TaskRequest(EvteTo.Vim25Api.ManagedObjectReference _this, string[] lunUuid, bool state) {
            this._this = _this;
            this.lunUuid = lunUuid;
            this.state = state;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MarkPerenniallyReservedEx_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class MarkPerenniallyReservedEx_TaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference returnval;
        
        public MarkPerenniallyReservedEx_TaskResponse() {
        }
        
        public MarkPerenniallyReservedEx_TaskResponse(EvteTo.Vim25Api.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConnectNvmeControllerEx_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ConnectNvmeControllerEx_TaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("connectSpec")]
        public EvteTo.Vim25Api.HostNvmeConnectSpec[] connectSpec;
        
        public ConnectNvmeControllerEx_TaskRequest() {
        }
        
        public ConnectNvmeControllerEx_TaskRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostNvmeConnectSpec[] connectSpec) {
            this._this = _this;
            this.connectSpec = connectSpec;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DisconnectNvmeControllerEx_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DisconnectNvmeControllerEx_TaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("disconnectSpec")]
        public EvteTo.Vim25Api.HostNvmeDisconnectSpec[] disconnectSpec;
        
        public DisconnectNvmeControllerEx_TaskRequest() {
        }
        
        public DisconnectNvmeControllerEx_TaskRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostNvmeDisconnectSpec[] disconnectSpec) {
            this._this = _this;
            this.disconnectSpec = disconnectSpec;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DisconnectNvmeControllerEx_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DisconnectNvmeControllerEx_TaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference returnval;
        
        public DisconnectNvmeControllerEx_TaskResponse() {
        }
        
        public DisconnectNvmeControllerEx_TaskResponse(EvteTo.Vim25Api.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConfigureVFlashResourceEx_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ConfigureVFlashResourceEx_TaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("devicePath")]
        public string[] devicePath;
        
        public ConfigureVFlashResourceEx_TaskRequest() {
        }
        
        public ConfigureVFlashResourceEx_TaskRequest(EvteTo.Vim25Api.ManagedObjectReference _this, string[] devicePath) {
            this._this = _this;
            this.devicePath = devicePath;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryCmmds", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class QueryCmmdsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("queries")]
        public EvteTo.Vim25Api.HostVsanInternalSystemCmmdsQuery[] queries;
        
        public QueryCmmdsRequest() {
        }
        
        public QueryCmmdsRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostVsanInternalSystemCmmdsQuery[] queries) {
            this._this = _this;
            this.queries = queries;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryPhysicalVsanDisks", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class QueryPhysicalVsanDisksRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("props")]
        public string[] props;
        
        public QueryPhysicalVsanDisksRequest() {
        }
        
        public QueryPhysicalVsanDisksRequest(EvteTo.Vim25Api.ManagedObjectReference _this, string[] props) {
            this._this = _this;
            this.props = props;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryPhysicalVsanDisksResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class QueryPhysicalVsanDisksResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public string returnval;
        
        public QueryPhysicalVsanDisksResponse() {
        }
        
        public QueryPhysicalVsanDisksResponse(string returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryVsanObjects", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class QueryVsanObjectsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("uuids")]
        public string[] uuids;
        
        public QueryVsanObjectsRequest() {
        }
        
        public QueryVsanObjectsRequest(EvteTo.Vim25Api.ManagedObjectReference _this, string[] uuids) {
            this._this = _this;
            this.uuids = uuids;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryObjectsOnPhysicalVsanDisk", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class QueryObjectsOnPhysicalVsanDiskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("disks")]
        public string[] disks;
        
        public QueryObjectsOnPhysicalVsanDiskRequest() {
        }
        
        public QueryObjectsOnPhysicalVsanDiskRequest(EvteTo.Vim25Api.ManagedObjectReference _this, string[] disks) {
            this._this = _this;
            this.disks = disks;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryObjectsOnPhysicalVsanDiskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class QueryObjectsOnPhysicalVsanDiskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public string returnval;
        
        public QueryObjectsOnPhysicalVsanDiskResponse() {
        }
        
        public QueryObjectsOnPhysicalVsanDiskResponse(string returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AbdicateDomOwnership", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class AbdicateDomOwnershipRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("uuids")]
        public string[] uuids;
        
        public AbdicateDomOwnershipRequest() {
        }
        
        public AbdicateDomOwnershipRequest(EvteTo.Vim25Api.ManagedObjectReference _this, string[] uuids) {
            this._this = _this;
            this.uuids = uuids;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AbdicateDomOwnershipResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class AbdicateDomOwnershipResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public string[] returnval;
        
        public AbdicateDomOwnershipResponse() {
        }
        
        public AbdicateDomOwnershipResponse(string[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryVsanStatistics", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class QueryVsanStatisticsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("labels")]
        public string[] labels;
        
        public QueryVsanStatisticsRequest() {
        }
        
        public QueryVsanStatisticsRequest(EvteTo.Vim25Api.ManagedObjectReference _this, string[] labels) {
            this._this = _this;
            this.labels = labels;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QuerySyncingVsanObjects", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class QuerySyncingVsanObjectsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("uuids")]
        public string[] uuids;
        
        public QuerySyncingVsanObjectsRequest() {
        }
        
        public QuerySyncingVsanObjectsRequest(EvteTo.Vim25Api.ManagedObjectReference _this, string[] uuids) {
            this._this = _this;
            this.uuids = uuids;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RunVsanPhysicalDiskDiagnostics", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class RunVsanPhysicalDiskDiagnosticsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("disks")]
        public string[] disks;
        
        public RunVsanPhysicalDiskDiagnosticsRequest() {
        }
        
        public RunVsanPhysicalDiskDiagnosticsRequest(EvteTo.Vim25Api.ManagedObjectReference _this, string[] disks) {
            this._this = _this;
            this.disks = disks;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RunVsanPhysicalDiskDiagnosticsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class RunVsanPhysicalDiskDiagnosticsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public EvteTo.Vim25Api.HostVsanInternalSystemVsanPhysicalDiskDiagnosticsResult[] returnval;
        
        public RunVsanPhysicalDiskDiagnosticsResponse() {
        }
        
        public RunVsanPhysicalDiskDiagnosticsResponse(EvteTo.Vim25Api.HostVsanInternalSystemVsanPhysicalDiskDiagnosticsResult[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetVsanObjExtAttrs", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class GetVsanObjExtAttrsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("uuids")]
        public string[] uuids;
        
        public GetVsanObjExtAttrsRequest() {
        }
        
        public GetVsanObjExtAttrsRequest(EvteTo.Vim25Api.ManagedObjectReference _this, string[] uuids) {
            this._this = _this;
            this.uuids = uuids;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReconfigurationSatisfiable", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ReconfigurationSatisfiableRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("pcbs")]
        public EvteTo.Vim25Api.VsanPolicyChangeBatch[] pcbs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public bool ignoreSatisfiability;
        
        public ReconfigurationSatisfiableRequest() {
        }
        
        public ReconfigurationSatisfiableRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.VsanPolicyChangeBatch[] pcbs, bool ignoreSatisfiability) {
            this._this = _this;
            this.pcbs = pcbs;
            this.ignoreSatisfiability = ignoreSatisfiability;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReconfigurationSatisfiableResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ReconfigurationSatisfiableResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public EvteTo.Vim25Api.VsanPolicySatisfiability[] returnval;
        
        public ReconfigurationSatisfiableResponse() {
        }
        
        public ReconfigurationSatisfiableResponse(EvteTo.Vim25Api.VsanPolicySatisfiability[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CanProvisionObjects", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class CanProvisionObjectsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("npbs")]
        public EvteTo.Vim25Api.VsanNewPolicyBatch[] npbs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public bool ignoreSatisfiability;
        
        public CanProvisionObjectsRequest() {
        }
        
        public CanProvisionObjectsRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.VsanNewPolicyBatch[] npbs, bool ignoreSatisfiability) {
            this._this = _this;
            this.npbs = npbs;
            this.ignoreSatisfiability = ignoreSatisfiability;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CanProvisionObjectsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class CanProvisionObjectsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public EvteTo.Vim25Api.VsanPolicySatisfiability[] returnval;
        
        public CanProvisionObjectsResponse() {
        }
        
        public CanProvisionObjectsResponse(EvteTo.Vim25Api.VsanPolicySatisfiability[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteVsanObjects", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class DeleteVsanObjectsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("uuids")]
        public string[] uuids;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public bool force;
        
        public DeleteVsanObjectsRequest() {
        }
        
        public DeleteVsanObjectsRequest(EvteTo.Vim25Api.ManagedObjectReference _this, string[] uuids, bool force) {
            this._this = _this;
            this.uuids = uuids;
            this.force = force;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteVsanObjectsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class DeleteVsanObjectsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public EvteTo.Vim25Api.HostVsanInternalSystemDeleteVsanObjectsResult[] returnval;
        
        public DeleteVsanObjectsResponse() {
        }
        
        public DeleteVsanObjectsResponse(EvteTo.Vim25Api.HostVsanInternalSystemDeleteVsanObjectsResult[] returnval) {
            this.returnval = returnval;
        }
    }
}
