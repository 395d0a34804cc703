namespace EvteTo.Vim25Api
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;

[System.ServiceModel.MessageContractAttribute(WrapperName="UpdateCounterLevelMapping", WrapperNamespace="urn:vim25", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class UpdateCounterLevelMappingRequest
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
    public EvteTo.Vim25Api.ManagedObjectReference _this;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
    [System.Xml.Serialization.XmlElementAttribute("counterLevelMap")]
    public EvteTo.Vim25Api.PerformanceManagerCounterLevelMapping[] counterLevelMap;
    
    public UpdateCounterLevelMappingRequest()
    {
    }
    
    public UpdateCounterLevelMappingRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.PerformanceManagerCounterLevelMapping[] counterLevelMap)
    {
        this._this = _this;
        this.counterLevelMap = counterLevelMap;
    }
}

[System.ServiceModel.MessageContractAttribute(WrapperName="ResetCounterLevelMapping", WrapperNamespace="urn:vim25", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class ResetCounterLevelMappingRequest
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
    public EvteTo.Vim25Api.ManagedObjectReference _this;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
    [System.Xml.Serialization.XmlElementAttribute("counters")]
    public int[] counters;
    
    public ResetCounterLevelMappingRequest()
    {
    }
    
    public ResetCounterLevelMappingRequest(EvteTo.Vim25Api.ManagedObjectReference _this, int[] counters)
    {
        this._this = _this;
        this.counters = counters;
    }
}

[System.ServiceModel.MessageContractAttribute(WrapperName="MoveIntoResourcePool", WrapperNamespace="urn:vim25", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class MoveIntoResourcePoolRequest
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
    public EvteTo.Vim25Api.ManagedObjectReference _this;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
    [System.Xml.Serialization.XmlElementAttribute("list")]
    public EvteTo.Vim25Api.ManagedObjectReference[] list;
    
    public MoveIntoResourcePoolRequest()
    {
    }
    
    public MoveIntoResourcePoolRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference[] list)
    {
        this._this = _this;
        this.list = list;
    }
}

[System.ServiceModel.MessageContractAttribute(WrapperName="UpdateChildResourceConfiguration", WrapperNamespace="urn:vim25", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class UpdateChildResourceConfigurationRequest
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
    public EvteTo.Vim25Api.ManagedObjectReference _this;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
    [System.Xml.Serialization.XmlElementAttribute("spec")]
    public EvteTo.Vim25Api.ResourceConfigSpec[] spec;
    
    public UpdateChildResourceConfigurationRequest()
    {
    }
    
    public UpdateChildResourceConfigurationRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ResourceConfigSpec[] spec)
    {
        this._this = _this;
        this.spec = spec;
    }
}

[System.ServiceModel.MessageContractAttribute(WrapperName="FindAllByUuid", WrapperNamespace="urn:vim25", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class FindAllByUuidRequest
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
    public EvteTo.Vim25Api.ManagedObjectReference _this;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
    public EvteTo.Vim25Api.ManagedObjectReference datacenter;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
    public string uuid;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
    public bool vmSearch;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=4)]
    public bool instanceUuid;
    
    public FindAllByUuidRequest()
    {
    }
    
    public FindAllByUuidRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datacenter, string uuid, bool vmSearch, bool instanceUuid)
    {
        this._this = _this;
        this.datacenter = datacenter;
        this.uuid = uuid;
        this.vmSearch = vmSearch;
        this.instanceUuid = instanceUuid;
    }
}

[System.ServiceModel.MessageContractAttribute(WrapperName="FindAllByUuidResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class FindAllByUuidResponse
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
    [System.Xml.Serialization.XmlElementAttribute("returnval")]
    public EvteTo.Vim25Api.ManagedObjectReference[] returnval;
    
    public FindAllByUuidResponse()
    {
    }
    
    public FindAllByUuidResponse(EvteTo.Vim25Api.ManagedObjectReference[] returnval)
    {
        this.returnval = returnval;
    }
}

[System.ServiceModel.MessageContractAttribute(WrapperName="FindAllByDnsName", WrapperNamespace="urn:vim25", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class FindAllByDnsNameRequest
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
    public EvteTo.Vim25Api.ManagedObjectReference _this;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
    public EvteTo.Vim25Api.ManagedObjectReference datacenter;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
    public string dnsName;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
    public bool vmSearch;
    
    public FindAllByDnsNameRequest()
    {
    }
    
    public FindAllByDnsNameRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datacenter, string dnsName, bool vmSearch)
    {
        this._this = _this;
        this.datacenter = datacenter;
        this.dnsName = dnsName;
        this.vmSearch = vmSearch;
    }
}

[System.ServiceModel.MessageContractAttribute(WrapperName="FindAllByDnsNameResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class FindAllByDnsNameResponse
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
    [System.Xml.Serialization.XmlElementAttribute("returnval")]
    public EvteTo.Vim25Api.ManagedObjectReference[] returnval;
    
    public FindAllByDnsNameResponse()
    {
    }
    
    public FindAllByDnsNameResponse(EvteTo.Vim25Api.ManagedObjectReference[] returnval)
    {
        this.returnval = returnval;
    }
}

[System.ServiceModel.MessageContractAttribute(WrapperName="FindAllByIp", WrapperNamespace="urn:vim25", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class FindAllByIpRequest
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
    public EvteTo.Vim25Api.ManagedObjectReference _this;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
    public EvteTo.Vim25Api.ManagedObjectReference datacenter;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
    public string ip;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
    public bool vmSearch;
    
    public FindAllByIpRequest()
    {
    }
    
    public FindAllByIpRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datacenter, string ip, bool vmSearch)
    {
        this._this = _this;
        this.datacenter = datacenter;
        this.ip = ip;
        this.vmSearch = vmSearch;
    }
}

[System.ServiceModel.MessageContractAttribute(WrapperName="FindAllByIpResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class FindAllByIpResponse
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
    [System.Xml.Serialization.XmlElementAttribute("returnval")]
    public EvteTo.Vim25Api.ManagedObjectReference[] returnval;
    
    public FindAllByIpResponse()
    {
    }
    
    public FindAllByIpResponse(EvteTo.Vim25Api.ManagedObjectReference[] returnval)
    {
        this.returnval = returnval;
    }
}

[System.ServiceModel.MessageContractAttribute(WrapperName="ValidateMigration", WrapperNamespace="urn:vim25", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class ValidateMigrationRequest
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
    public EvteTo.Vim25Api.ManagedObjectReference _this;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
    [System.Xml.Serialization.XmlElementAttribute("vm")]
    public EvteTo.Vim25Api.ManagedObjectReference[] vm;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
    public EvteTo.Vim25Api.VirtualMachinePowerState state;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
    [System.Xml.Serialization.XmlElementAttribute("testType")]
    public string[] testType;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=4)]
    public EvteTo.Vim25Api.ManagedObjectReference pool;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=5)]
    public EvteTo.Vim25Api.ManagedObjectReference host;
    
    public ValidateMigrationRequest()
    {
    }
    
    public ValidateMigrationRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference[] vm, EvteTo.Vim25Api.VirtualMachinePowerState state, string[] testType, EvteTo.Vim25Api.ManagedObjectReference pool, EvteTo.Vim25Api.ManagedObjectReference host)
    {
        this._this = _this;
        this.vm = vm;
        this.state = state;
        this.testType = testType;
        this.pool = pool;
        this.host = host;
    }
}

[System.ServiceModel.MessageContractAttribute(WrapperName="ValidateMigrationResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class ValidateMigrationResponse
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
    [System.Xml.Serialization.XmlElementAttribute("returnval")]
    public EvteTo.Vim25Api.Event[] returnval;
    
    public ValidateMigrationResponse()
    {
    }
    
    public ValidateMigrationResponse(EvteTo.Vim25Api.Event[] returnval)
    {
        this.returnval = returnval;
    }
}

[System.ServiceModel.MessageContractAttribute(WrapperName="QueryVMotionCompatibility", WrapperNamespace="urn:vim25", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class QueryVMotionCompatibilityRequest
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
    public EvteTo.Vim25Api.ManagedObjectReference _this;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
    public EvteTo.Vim25Api.ManagedObjectReference vm;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
    [System.Xml.Serialization.XmlElementAttribute("host")]
    public EvteTo.Vim25Api.ManagedObjectReference[] host;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
    [System.Xml.Serialization.XmlElementAttribute("compatibility")]
    public string[] compatibility;
    
    public QueryVMotionCompatibilityRequest()
    {
    }
    
    public QueryVMotionCompatibilityRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.ManagedObjectReference[] host, string[] compatibility)
    {
        this._this = _this;
        this.vm = vm;
        this.host = host;
        this.compatibility = compatibility;
    }
}

[System.ServiceModel.MessageContractAttribute(WrapperName="QueryVMotionCompatibilityResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class QueryVMotionCompatibilityResponse
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
    [System.Xml.Serialization.XmlElementAttribute("returnval")]
    public EvteTo.Vim25Api.HostVMotionCompatibility[] returnval;
    
    public QueryVMotionCompatibilityResponse()
    {
    }
    
    public QueryVMotionCompatibilityResponse(EvteTo.Vim25Api.HostVMotionCompatibility[] returnval)
    {
        this.returnval = returnval;
    }
}

[System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveProductComponents", WrapperNamespace="urn:vim25", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class RetrieveProductComponentsRequest
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
    public EvteTo.Vim25Api.ManagedObjectReference _this;
    
    public RetrieveProductComponentsRequest()
    {
    }
    
    public RetrieveProductComponentsRequest(EvteTo.Vim25Api.ManagedObjectReference _this)
    {
        this._this = _this;
    }
}

[System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveProductComponentsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class RetrieveProductComponentsResponse
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
    [System.Xml.Serialization.XmlElementAttribute("returnval")]
    public EvteTo.Vim25Api.ProductComponentInfo[] returnval;
    
    public RetrieveProductComponentsResponse()
    {
    }
    
    public RetrieveProductComponentsResponse(EvteTo.Vim25Api.ProductComponentInfo[] returnval)
    {
        this.returnval = returnval;
    }
}

[System.ServiceModel.MessageContractAttribute(WrapperName="QueryServiceList", WrapperNamespace="urn:vim25", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class QueryServiceListRequest
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
    public EvteTo.Vim25Api.ManagedObjectReference _this;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
    public string serviceName;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
    [System.Xml.Serialization.XmlElementAttribute("location")]
    public string[] location;
    
    public QueryServiceListRequest()
    {
    }
    
    public QueryServiceListRequest(EvteTo.Vim25Api.ManagedObjectReference _this, string serviceName, string[] location)
    {
        this._this = _this;
        this.serviceName = serviceName;
        this.location = location;
    }
}

[System.ServiceModel.MessageContractAttribute(WrapperName="QueryServiceListResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class QueryServiceListResponse
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
    [System.Xml.Serialization.XmlElementAttribute("returnval")]
    public EvteTo.Vim25Api.ServiceManagerServiceInfo[] returnval;
    
    public QueryServiceListResponse()
    {
    }
    
    public QueryServiceListResponse(EvteTo.Vim25Api.ServiceManagerServiceInfo[] returnval)
    {
        this.returnval = returnval;
    }
}

[System.ServiceModel.MessageContractAttribute(WrapperName="TerminateSession", WrapperNamespace="urn:vim25", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class TerminateSessionRequest
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
    public EvteTo.Vim25Api.ManagedObjectReference _this;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
    [System.Xml.Serialization.XmlElementAttribute("sessionId")]
    public string[] sessionId;
    
    public TerminateSessionRequest()
    {
    }
    
    public TerminateSessionRequest(EvteTo.Vim25Api.ManagedObjectReference _this, string[] sessionId)
    {
        this._this = _this;
        this.sessionId = sessionId;
    }
}

[System.ServiceModel.MessageContractAttribute(WrapperName="ExecuteSimpleCommand", WrapperNamespace="urn:vim25", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class ExecuteSimpleCommandRequest
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
    public EvteTo.Vim25Api.ManagedObjectReference _this;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
    [System.Xml.Serialization.XmlElementAttribute("arguments")]
    public string[] arguments;
    
    public ExecuteSimpleCommandRequest()
    {
    }
    
    public ExecuteSimpleCommandRequest(EvteTo.Vim25Api.ManagedObjectReference _this, string[] arguments)
    {
        this._this = _this;
        this.arguments = arguments;
    }
}

[System.ServiceModel.MessageContractAttribute(WrapperName="QueryHostsWithAttachedLun", WrapperNamespace="urn:vim25", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class QueryHostsWithAttachedLunRequest
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
    public EvteTo.Vim25Api.ManagedObjectReference _this;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
    public string lunUuid;
    
    public QueryHostsWithAttachedLunRequest()
    {
    }
    
    public QueryHostsWithAttachedLunRequest(EvteTo.Vim25Api.ManagedObjectReference _this, string lunUuid)
    {
        this._this = _this;
        this.lunUuid = lunUuid;
    }
}

[System.ServiceModel.MessageContractAttribute(WrapperName="QueryDatastorePerformanceSummary", WrapperNamespace="urn:vim25", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class QueryDatastorePerformanceSummaryRequest
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
    public EvteTo.Vim25Api.ManagedObjectReference _this;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
    public EvteTo.Vim25Api.ManagedObjectReference datastore;
    
    public QueryDatastorePerformanceSummaryRequest()
    {
    }
    
    public QueryDatastorePerformanceSummaryRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore)
    {
        this._this = _this;
        this.datastore = datastore;
    }
}

[System.ServiceModel.MessageContractAttribute(WrapperName="QueryDatastorePerformanceSummaryResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class QueryDatastorePerformanceSummaryResponse
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
    [System.Xml.Serialization.XmlElementAttribute("returnval")]
    public EvteTo.Vim25Api.StoragePerformanceSummary[] returnval;
    
    public QueryDatastorePerformanceSummaryResponse()
    {
    }
    
    public QueryDatastorePerformanceSummaryResponse(EvteTo.Vim25Api.StoragePerformanceSummary[] returnval)
    {
        this.returnval = returnval;
    }
}

[System.ServiceModel.MessageContractAttribute(WrapperName="ApplyStorageDrsRecommendation_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class ApplyStorageDrsRecommendation_TaskRequest
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
    public EvteTo.Vim25Api.ManagedObjectReference _this;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
    [System.Xml.Serialization.XmlElementAttribute("key")]
    public string[] key;
    
    public ApplyStorageDrsRecommendation_TaskRequest()
    {
    }
    
    public ApplyStorageDrsRecommendation_TaskRequest(EvteTo.Vim25Api.ManagedObjectReference _this, string[] key)
    {
        this._this = _this;
        this.key = key;
    }
}

[System.ServiceModel.MessageContractAttribute(WrapperName="ApplyStorageDrsRecommendation_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class ApplyStorageDrsRecommendation_TaskResponse
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
    public EvteTo.Vim25Api.ManagedObjectReference returnval;
    
    public ApplyStorageDrsRecommendation_TaskResponse()
    {
    }
    
    public ApplyStorageDrsRecommendation_TaskResponse(EvteTo.Vim25Api.ManagedObjectReference returnval)
    {
        this.returnval = returnval;
    }
}

[System.ServiceModel.MessageContractAttribute(WrapperName="CancelStorageDrsRecommendation", WrapperNamespace="urn:vim25", IsWrapped=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public partial class CancelStorageDrsRecommendationRequest
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
    public EvteTo.Vim25Api.ManagedObjectReference _this;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
    [System.Xml.Serialization.XmlElementAttribute("key")]
    public string[] key;
    
    public CancelStorageDrsRecommendationRequest()
    {
    }
    
    public CancelStorageDrsRecommendationRequest(EvteTo.Vim25Api.ManagedObjectReference _this, string[] key)
    {
        this._this = _this;
        this.key = key;
    }
}
}
