namespace Evteto.Calderex.Vim {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindAllByUuidResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class FindAllByUuidResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] returnval;
        
        public FindAllByUuidResponse() {
        }
        
        public FindAllByUuidResponse(Evteto.Calderex.Vim.ManagedObjectReference[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindAllByDnsName", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class FindAllByDnsNameRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference datacenter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public string dnsName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        public bool vmSearch;
        
        public FindAllByDnsNameRequest() {
        }
        
        public FindAllByDnsNameRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference datacenter, string dnsName, bool vmSearch) {
            this._this = _this;
            this.datacenter = datacenter;
            this.dnsName = dnsName;
            this.vmSearch = vmSearch;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindAllByDnsNameResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class FindAllByDnsNameResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] returnval;
        
        public FindAllByDnsNameResponse() {
        }
        
        public FindAllByDnsNameResponse(Evteto.Calderex.Vim.ManagedObjectReference[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindAllByIp", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class FindAllByIpRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference datacenter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public string ip;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        public bool vmSearch;
        
        public FindAllByIpRequest() {
        }
        
        public FindAllByIpRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference datacenter, string ip, bool vmSearch) {
            this._this = _this;
            this.datacenter = datacenter;
            this.ip = ip;
            this.vmSearch = vmSearch;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindAllByIpResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class FindAllByIpResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] returnval;
        
        public FindAllByIpResponse() {
        }
        
        public FindAllByIpResponse(Evteto.Calderex.Vim.ManagedObjectReference[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ValidateMigration", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ValidateMigrationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("vm")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] vm;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public Evteto.Calderex.Vim.VirtualMachinePowerState state;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("testType")]
        public string[] testType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=4)]
        public Evteto.Calderex.Vim.ManagedObjectReference pool;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=5)]
        public Evteto.Calderex.Vim.ManagedObjectReference host;
        
        public ValidateMigrationRequest() {
        }
        
        public ValidateMigrationRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] vm, Evteto.Calderex.Vim.VirtualMachinePowerState state, string[] testType, Evteto.Calderex.Vim.ManagedObjectReference pool, Evteto.Calderex.Vim.ManagedObjectReference host) {
            this._this = _this;
            this.vm = vm;
            this.state = state;
            this.testType = testType;
            this.pool = pool;
            this.host = host;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ValidateMigrationResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ValidateMigrationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.Event[] returnval;
        
        public ValidateMigrationResponse() {
        }
        
        public ValidateMigrationResponse(Evteto.Calderex.Vim.Event[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryVMotionCompatibility", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class QueryVMotionCompatibilityRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference vm;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("host")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] host;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("compatibility")]
        public string[] compatibility;
        
        public QueryVMotionCompatibilityRequest() {
        }
        
        public QueryVMotionCompatibilityRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference vm, Evteto.Calderex.Vim.ManagedObjectReference[] host, string[] compatibility) {
            this._this = _this;
            this.vm = vm;
            this.host = host;
            this.compatibility = compatibility;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryVMotionCompatibilityResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class QueryVMotionCompatibilityResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.HostVMotionCompatibility[] returnval;
        
        public QueryVMotionCompatibilityResponse() {
        }
        
        public QueryVMotionCompatibilityResponse(Evteto.Calderex.Vim.HostVMotionCompatibility[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveProductComponents", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class RetrieveProductComponentsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        public RetrieveProductComponentsRequest() {
        }
        
        public RetrieveProductComponentsRequest(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            this._this = _this;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveProductComponentsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class RetrieveProductComponentsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.ProductComponentInfo[] returnval;
        
        public RetrieveProductComponentsResponse() {
        }
        
        public RetrieveProductComponentsResponse(Evteto.Calderex.Vim.ProductComponentInfo[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryServiceList", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class QueryServiceListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public string serviceName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("location")]
        public string[] location;
        
        public QueryServiceListRequest() {
        }
        
        public QueryServiceListRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, string serviceName, string[] location) {
            this._this = _this;
            this.serviceName = serviceName;
            this.location = location;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryServiceListResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class QueryServiceListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.ServiceManagerServiceInfo[] returnval;
        
        public QueryServiceListResponse() {
        }
        
        public QueryServiceListResponse(Evteto.Calderex.Vim.ServiceManagerServiceInfo[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TerminateSession", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class TerminateSessionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("sessionId")]
        public string[] sessionId;

        public TerminateSessionRequest() {
        }

        public TerminateSessionRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] sessionId) {
            this._this = _this;
            this.sessionId = sessionId;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TerminateSessionResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class TerminateSessionResponse {
        
        public TerminateSessionResponse() {
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecuteSimpleCommand", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ExecuteSimpleCommandRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("arguments")]
        public string[] arguments;
        
        public ExecuteSimpleCommandRequest() {
        }
        
        public ExecuteSimpleCommandRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] arguments) {
            this._this = _this;
            this.arguments = arguments;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecuteSimpleCommandResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ExecuteSimpleCommandResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public string returnval;
        
        public ExecuteSimpleCommandResponse() {
        }
        
        public ExecuteSimpleCommandResponse(string returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryHostsWithAttachedLun", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class QueryHostsWithAttachedLunRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public string lunUuid;
        
        public QueryHostsWithAttachedLunRequest() {
        }
        
        public QueryHostsWithAttachedLunRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, string lunUuid) {
            this._this = _this;
            this.lunUuid = lunUuid;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryHostsWithAttachedLunResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class QueryHostsWithAttachedLunResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] returnval;
        
        public QueryHostsWithAttachedLunResponse() {
        }
        
        public QueryHostsWithAttachedLunResponse(Evteto.Calderex.Vim.ManagedObjectReference[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryDatastorePerformanceSummary", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class QueryDatastorePerformanceSummaryRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference datastore;
        
        public QueryDatastorePerformanceSummaryRequest() {
        }
        
        public QueryDatastorePerformanceSummaryRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference datastore) {
            this._this = _this;
            this.datastore = datastore;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryDatastorePerformanceSummaryResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class QueryDatastorePerformanceSummaryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.StoragePerformanceSummary[] returnval;
        
        public QueryDatastorePerformanceSummaryResponse() {
        }
        
        public QueryDatastorePerformanceSummaryResponse(Evteto.Calderex.Vim.StoragePerformanceSummary[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ApplyStorageDrsRecommendation_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ApplyStorageDrsRecommendation_TaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("key")]
        public string[] key;
        
        public ApplyStorageDrsRecommendation_TaskRequest() {
        }
        
        public ApplyStorageDrsRecommendation_TaskRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] key) {
            this._this = _this;
            this.key = key;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ApplyStorageDrsRecommendation_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ApplyStorageDrsRecommendation_TaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public ApplyStorageDrsRecommendation_TaskResponse() {
        }
        
        public ApplyStorageDrsRecommendation_TaskResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelStorageDrsRecommendation", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class CancelStorageDrsRecommendationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("key")]
        public string[] key;
        
        public CancelStorageDrsRecommendationRequest() {
        }
        
        public CancelStorageDrsRecommendationRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] key) {
            this._this = _this;
            this.key = key;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelStorageDrsRecommendationResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class CancelStorageDrsRecommendationResponse {
        
        public CancelStorageDrsRecommendationResponse() {
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReadNextTasks", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ReadNextTasksRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public int maxCount;

        public ReadNextTasksRequest() {
        }

        public ReadNextTasksRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, int maxCount) {
            this._this = _this;
            this.maxCount = maxCount;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReadNextTasksResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ReadNextTasksResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.TaskInfo[] returnval;
        
        public ReadNextTasksResponse() {
        }

        public ReadNextTasksResponse(Evteto.Calderex.Vim.TaskInfo[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReadPreviousTasks", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ReadPreviousTasksRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public int maxCount;

        public ReadPreviousTasksRequest() {
        }

        public ReadPreviousTasksRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, int maxCount) {
            this._this = _this;
            this.maxCount = maxCount;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReadPreviousTasksResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ReadPreviousTasksResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.TaskInfo[] returnval;
        
        public ReadPreviousTasksResponse() {
        }

        public ReadPreviousTasksResponse(Evteto.Calderex.Vim.TaskInfo[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReadNextTasksByViewSpec", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ReadNextTasksByViewSpecRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public Evteto.Calderex.Vim.TaskManagerTaskViewSpec viewSpec;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public Evteto.Calderex.Vim.TaskFilterSpec filterSpec;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        public Evteto.Calderex.Vim.TaskInfoFilterSpec infoFilterSpec;
        
        public ReadNextTasksByViewSpecRequest() {
        }

        public ReadNextTasksByViewSpecRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.TaskManagerTaskViewSpec viewSpec, Evteto.Calderex.Vim.TaskFilterSpec filterSpec, Evteto.Calderex.Vim.TaskInfoFilterSpec infoFilterSpec) {
            this._this = _this;
            this.viewSpec = viewSpec;
            this.filterSpec = filterSpec;
            this.infoFilterSpec = infoFilterSpec;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReadNextTasksByViewSpecResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ReadNextTasksByViewSpecResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.TaskInfo[] returnval;
        
        public ReadNextTasksByViewSpecResponse() {
        }

        public ReadNextTasksByViewSpecResponse(Evteto.Calderex.Vim.TaskInfo[] returnval) {
            this.returnval = returnval;
        }
    }
}
