/*
 * Turns typed C# calls for performance queries, diagnosis, stats objects, time ranges, remote
 * datastore sources and space usage into calls on the WCF channel that ClientBase exposes, with no
 * logic beyond packing and unpacking messages. Operations with a request/response message contract
 * come in two layers. An explicit interface member passes the message straight to Channel, and a
 * public overload builds that message from loose arguments and dispatches through the explicit
 * member. The other operations hand their arguments to Channel directly. No exception is caught
 * anywhere, so channel and service faults reach the caller unchanged.
 */
using System.ComponentModel;
using System.ServiceModel;
using System.Threading.Tasks;

namespace Evteto.Calderex.Vim;

public partial class VsanhealthPortTypeClient : ClientBase<VsanhealthPortType>, VsanhealthPortType {
    /// <summary>
    /// Explicit implementation of the contract member, reachable only through a VsanhealthPortType
    /// reference. EditorBrowsableState.Advanced hides it from default IntelliSense lists, so
    /// callers normally see the loose-argument overload below. It hands the request message to the
    /// channel unchanged and returns the whole response object.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    VsanPerfDiagnoseResponse VsanhealthPortType.VsanPerfDiagnose(VsanPerfDiagnoseRequest request) {
        // Calls base.Channel, not this: invoking the interface member on this would land back in
        // this same method and recurse without end.
        return base.Channel.VsanPerfDiagnose(request);
    }

    /// <summary>
    /// Builds the request from three arguments, sends it synchronously and returns only returnval.
    /// The array is declared nullable, so callers must handle null as well as an empty array.
    /// </summary>
    public VsanPerfDiagnosticResult[]? VsanPerfDiagnose(
        ManagedObjectReference _this,
        VsanPerfDiagnoseQuerySpec perfDiagnoseQuery,
        ManagedObjectReference cluster) {
        VsanPerfDiagnoseRequest inValue = new VsanPerfDiagnoseRequest();
        // Fields are set one by one after construction; a field left unassigned keeps its default
        // value and is sent that way.
        inValue._this = _this;
        inValue.perfDiagnoseQuery = perfDiagnoseQuery;
        inValue.cluster = cluster;
        // The cast is required because an explicit implementation cannot be called on this
        // directly. Routing through it gives the sync overload and the explicit member one shared
        // path to the channel. Everything in the response except returnval is dropped.
        return ((VsanhealthPortType)this).VsanPerfDiagnose(inValue).returnval;
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    Task<VsanPerfDiagnoseResponse> VsanhealthPortType.VsanPerfDiagnoseAsync(VsanPerfDiagnoseRequest request) {
        // Returns the channel's task without awaiting it, so completion and any fault show up only
        // when the caller awaits.
        return base.Channel.VsanPerfDiagnoseAsync(request);
    }

    /// <summary>
    /// Unlike the synchronous overload, this returns the whole response task rather than unwrapping
    /// returnval. For example, awaiting it and reading result.returnval gives the same array the
    /// synchronous form would have returned.
    /// </summary>
    public Task<VsanPerfDiagnoseResponse> VsanPerfDiagnoseAsync(
        ManagedObjectReference _this,
        VsanPerfDiagnoseQuerySpec perfDiagnoseQuery,
        ManagedObjectReference cluster) {
        VsanPerfDiagnoseRequest inValue = new VsanPerfDiagnoseRequest();
        inValue._this = _this;
        inValue.perfDiagnoseQuery = perfDiagnoseQuery;
        inValue.cluster = cluster;
        // Goes through the interface cast to the explicit async member, which in turn forwards to
        // the channel.
        return ((VsanhealthPortType)this).VsanPerfDiagnoseAsync(inValue);
    }

    /// <summary>
    /// The contract for this operation takes loose parameters, so there is no request wrapper and
    /// no explicit member. The three arguments go to the channel as received, and the
    /// ManagedObjectReference comes back unchanged.
    /// </summary>
    public ManagedObjectReference VsanPerfDiagnoseTask(
        ManagedObjectReference _this,
        VsanPerfDiagnoseQuerySpec perfDiagnoseQuery,
        ManagedObjectReference cluster) {
        return base.Channel.VsanPerfDiagnoseTask(_this, perfDiagnoseQuery, cluster);
    }

    /// <summary>
    /// The task yields a ManagedObjectReference, the same type GetVsanPerfDiagnosisResult accepts
    /// as its task parameter.
    /// </summary>
    public Task<ManagedObjectReference> VsanPerfDiagnoseTaskAsync(
        ManagedObjectReference _this,
        VsanPerfDiagnoseQuerySpec perfDiagnoseQuery,
        ManagedObjectReference cluster) {
        return base.Channel.VsanPerfDiagnoseTaskAsync(_this, perfDiagnoseQuery, cluster);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    GetVsanPerfDiagnosisResultResponse VsanhealthPortType.GetVsanPerfDiagnosisResult(GetVsanPerfDiagnosisResultRequest request) {
        // Pass-through of the diagnosis-result message; no fields are read or altered on the way
        // in or out.
        return base.Channel.GetVsanPerfDiagnosisResult(request);
    }

    /// <summary>
    /// Packs _this, task and cluster into a GetVsanPerfDiagnosisResultRequest, then unwraps the
    /// nullable returnval array from the synchronous response.
    /// </summary>
    public VsanPerfDiagnosticResult[]? GetVsanPerfDiagnosisResult(
        ManagedObjectReference _this,
        ManagedObjectReference task,
        ManagedObjectReference cluster) {
        GetVsanPerfDiagnosisResultRequest inValue = new GetVsanPerfDiagnosisResultRequest();
        inValue._this = _this;
        inValue.task = task;
        inValue.cluster = cluster;
        // A channel or service fault thrown by this call propagates straight to the caller, since
        // this class wraps nothing in try/catch.
        return ((VsanhealthPortType)this).GetVsanPerfDiagnosisResult(inValue).returnval;
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    Task<GetVsanPerfDiagnosisResultResponse> VsanhealthPortType.GetVsanPerfDiagnosisResultAsync(GetVsanPerfDiagnosisResultRequest request) {
        return base.Channel.GetVsanPerfDiagnosisResultAsync(request);
    }

    /// <summary>
    /// Returns the full response task; the caller reads returnval after it completes.
    /// </summary>
    public Task<GetVsanPerfDiagnosisResultResponse> GetVsanPerfDiagnosisResultAsync(
        ManagedObjectReference _this,
        ManagedObjectReference task,
        ManagedObjectReference cluster) {
        GetVsanPerfDiagnosisResultRequest inValue = new GetVsanPerfDiagnosisResultRequest();
        inValue._this = _this;
        inValue.task = task;
        inValue.cluster = cluster;
        return ((VsanhealthPortType)this).GetVsanPerfDiagnosisResultAsync(inValue);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    VsanPerfQueryPerfResponse VsanhealthPortType.VsanPerfQueryPerf(VsanPerfQueryPerfRequest request) {
        // Forwards the performance query message as is; batching and result shape are decided by
        // the channel contract, not here.
        return base.Channel.VsanPerfQueryPerf(request);
    }

    /// <summary>
    /// querySpecs is an array, so several metric queries travel in one message. Passing two specs
    /// sends one request holding both, not two calls. The nullable result holds
    /// VsanPerfEntityMetricCSV entries.
    /// </summary>
    public VsanPerfEntityMetricCSV[]? VsanPerfQueryPerf(
        ManagedObjectReference _this,
        VsanPerfQuerySpec[] querySpecs,
        ManagedObjectReference cluster) {
        VsanPerfQueryPerfRequest inValue = new VsanPerfQueryPerfRequest();
        inValue._this = _this;
        // Assigned without any null or length check, so a null or empty querySpecs is handed on as
        // passed.
        inValue.querySpecs = querySpecs;
        inValue.cluster = cluster;
        return ((VsanhealthPortType)this).VsanPerfQueryPerf(inValue).returnval;
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    Task<VsanPerfQueryPerfResponse> VsanhealthPortType.VsanPerfQueryPerfAsync(VsanPerfQueryPerfRequest request) {
        return base.Channel.VsanPerfQueryPerfAsync(request);
    }

    /// <summary>
    /// Async twin of the loose-argument form; it builds the same request but leaves unwrapping of
    /// returnval to the caller.
    /// </summary>
    public Task<VsanPerfQueryPerfResponse> VsanPerfQueryPerfAsync(
        ManagedObjectReference _this,
        VsanPerfQuerySpec[] querySpecs,
        ManagedObjectReference cluster) {
        VsanPerfQueryPerfRequest inValue = new VsanPerfQueryPerfRequest();
        inValue._this = _this;
        inValue.querySpecs = querySpecs;
        inValue.cluster = cluster;
        return ((VsanhealthPortType)this).VsanPerfQueryPerfAsync(inValue);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    VsanPerfQueryNodeInformationResponse VsanhealthPortType.VsanPerfQueryNodeInformation(VsanPerfQueryNodeInformationRequest request) {
        // Pass-through for the node-information message.
        return base.Channel.VsanPerfQueryNodeInformation(request);
    }

    /// <summary>
    /// Two-argument form: the request holds only _this and cluster, and the unwrapped returnval is
    /// a nullable VsanPerfNodeInformation array.
    /// </summary>
    public VsanPerfNodeInformation[]? VsanPerfQueryNodeInformation(
        ManagedObjectReference _this,
        ManagedObjectReference cluster) {
        VsanPerfQueryNodeInformationRequest inValue = new VsanPerfQueryNodeInformationRequest();
        inValue._this = _this;
        inValue.cluster = cluster;
        return ((VsanhealthPortType)this).VsanPerfQueryNodeInformation(inValue).returnval;
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    Task<VsanPerfQueryNodeInformationResponse> VsanhealthPortType.VsanPerfQueryNodeInformationAsync(VsanPerfQueryNodeInformationRequest request) {
        return base.Channel.VsanPerfQueryNodeInformationAsync(request);
    }

    /// <summary>
    /// Returns the response task; returnval is not unwrapped here.
    /// </summary>
    public Task<VsanPerfQueryNodeInformationResponse> VsanPerfQueryNodeInformationAsync(
        ManagedObjectReference _this,
        ManagedObjectReference cluster) {
        VsanPerfQueryNodeInformationRequest inValue = new VsanPerfQueryNodeInformationRequest();
        inValue._this = _this;
        inValue.cluster = cluster;
        return ((VsanhealthPortType)this).VsanPerfQueryNodeInformationAsync(inValue);
    }

    /// <summary>
    /// No request wrapper is involved. The nullable string result comes straight from the channel,
    /// and profile, also nullable, is passed on even when null.
    /// </summary>
    public string? VsanPerfCreateStatsObject(
        ManagedObjectReference _this,
        ManagedObjectReference cluster,
        VirtualMachineProfileSpec? profile) {
        return base.Channel.VsanPerfCreateStatsObject(_this, cluster, profile);
    }

    /// <summary>
    /// Task result is the same nullable string the synchronous form returns.
    /// </summary>
    public Task<string?> VsanPerfCreateStatsObjectAsync(
        ManagedObjectReference _this,
        ManagedObjectReference cluster,
        VirtualMachineProfileSpec? profile) {
        return base.Channel.VsanPerfCreateStatsObjectAsync(_this, cluster, profile);
    }

    /// <summary>
    /// The Task-suffixed form of the same call gets a ManagedObjectReference from the channel
    /// instead of the string result.
    /// </summary>
    public ManagedObjectReference VsanPerfCreateStatsObjectTask(
        ManagedObjectReference _this,
        ManagedObjectReference cluster,
        VirtualMachineProfileSpec? profile) {
        return base.Channel.VsanPerfCreateStatsObjectTask(_this, cluster, profile);
    }

    public Task<ManagedObjectReference> VsanPerfCreateStatsObjectTaskAsync(
        ManagedObjectReference _this,
        ManagedObjectReference cluster,
        VirtualMachineProfileSpec? profile) {
        return base.Channel.VsanPerfCreateStatsObjectTaskAsync(_this, cluster, profile);
    }

    /// <summary>
    /// The channel's bool is returned as is; this class attaches no meaning to false and throws
    /// nothing of its own.
    /// </summary>
    public bool VsanPerfDeleteStatsObject(
        ManagedObjectReference _this,
        ManagedObjectReference cluster) {
        return base.Channel.VsanPerfDeleteStatsObject(_this, cluster);
    }

    public Task<bool> VsanPerfDeleteStatsObjectAsync(
        ManagedObjectReference _this,
        ManagedObjectReference cluster) {
        return base.Channel.VsanPerfDeleteStatsObjectAsync(_this, cluster);
    }

    /// <summary>
    /// Task-suffixed variant: same two arguments, but the channel returns a ManagedObjectReference
    /// rather than a bool.
    /// </summary>
    public ManagedObjectReference VsanPerfDeleteStatsObjectTask(
        ManagedObjectReference _this,
        ManagedObjectReference cluster) {
        return base.Channel.VsanPerfDeleteStatsObjectTask(_this, cluster);
    }

    public Task<ManagedObjectReference> VsanPerfDeleteStatsObjectTaskAsync(
        ManagedObjectReference _this,
        ManagedObjectReference cluster) {
        return base.Channel.VsanPerfDeleteStatsObjectTaskAsync(_this, cluster);
    }

    /// <summary>
    /// profile is non-nullable in this signature, unlike in VsanPerfCreateStatsObject. Nullable
    /// annotations only produce compiler warnings, so a null passed anyway still reaches the
    /// channel.
    /// </summary>
    public bool VsanPerfSetStatsObjectPolicy(
        ManagedObjectReference _this,
        ManagedObjectReference cluster,
        VirtualMachineProfileSpec profile) {
        return base.Channel.VsanPerfSetStatsObjectPolicy(_this, cluster, profile);
    }

    public Task<bool> VsanPerfSetStatsObjectPolicyAsync(
        ManagedObjectReference _this,
        ManagedObjectReference cluster,
        VirtualMachineProfileSpec profile) {
        return base.Channel.VsanPerfSetStatsObjectPolicyAsync(_this, cluster, profile);
    }

    /// <summary>
    /// Returns a single nullable VsanObjectInformation rather than an array, taken directly from
    /// the channel.
    /// </summary>
    public VsanObjectInformation? VsanPerfQueryStatsObjectInformation(
        ManagedObjectReference _this,
        ManagedObjectReference cluster) {
        return base.Channel.VsanPerfQueryStatsObjectInformation(_this, cluster);
    }

    public Task<VsanObjectInformation?> VsanPerfQueryStatsObjectInformationAsync(
        ManagedObjectReference _this,
        ManagedObjectReference cluster) {
        return base.Channel.VsanPerfQueryStatsObjectInformationAsync(_this, cluster);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    VsanPerfQueryClusterHealthResponse VsanhealthPortType.VsanPerfQueryClusterHealth(VsanPerfQueryClusterHealthRequest request) {
        // Pass-through for the cluster health message.
        return base.Channel.VsanPerfQueryClusterHealth(request);
    }

    /// <summary>
    /// Unwraps returnval into a nullable array of VsanClusterHealthGroup; the request carries only
    /// _this and cluster.
    /// </summary>
    public VsanClusterHealthGroup[]? VsanPerfQueryClusterHealth(
        ManagedObjectReference _this,
        ManagedObjectReference cluster) {
        VsanPerfQueryClusterHealthRequest inValue = new VsanPerfQueryClusterHealthRequest();
        inValue._this = _this;
        inValue.cluster = cluster;
        return ((VsanhealthPortType)this).VsanPerfQueryClusterHealth(inValue).returnval;
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    Task<VsanPerfQueryClusterHealthResponse> VsanhealthPortType.VsanPerfQueryClusterHealthAsync(VsanPerfQueryClusterHealthRequest request) {
        return base.Channel.VsanPerfQueryClusterHealthAsync(request);
    }

    /// <summary>
    /// Same request as the synchronous form, returned as a response task for the caller to unwrap.
    /// </summary>
    public Task<VsanPerfQueryClusterHealthResponse> VsanPerfQueryClusterHealthAsync(
        ManagedObjectReference _this,
        ManagedObjectReference cluster) {
        VsanPerfQueryClusterHealthRequest inValue = new VsanPerfQueryClusterHealthRequest();
        inValue._this = _this;
        inValue.cluster = cluster;
        return ((VsanhealthPortType)this).VsanPerfQueryClusterHealthAsync(inValue);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    VsanPerfQueryTimeRangesResponse VsanhealthPortType.VsanPerfQueryTimeRanges(VsanPerfQueryTimeRangesRequest request) {
        // Pass-through for the time-range query message.
        return base.Channel.VsanPerfQueryTimeRanges(request);
    }

    /// <summary>
    /// querySpec is optional; passing null leaves the request's querySpec null, and the message is
    /// still sent.
    /// </summary>
    public VsanPerfTimeRange[]? VsanPerfQueryTimeRanges(
        ManagedObjectReference _this,
        ManagedObjectReference cluster,
        VsanPerfTimeRangeQuerySpec? querySpec) {
        VsanPerfQueryTimeRangesRequest inValue = new VsanPerfQueryTimeRangesRequest();
        inValue._this = _this;
        inValue.cluster = cluster;
        inValue.querySpec = querySpec;
        return ((VsanhealthPortType)this).VsanPerfQueryTimeRanges(inValue).returnval;
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    Task<VsanPerfQueryTimeRangesResponse> VsanhealthPortType.VsanPerfQueryTimeRangesAsync(VsanPerfQueryTimeRangesRequest request) {
        return base.Channel.VsanPerfQueryTimeRangesAsync(request);
    }

    /// <summary>
    /// Async form with the same optional querySpec; the caller reads returnval from the awaited
    /// response.
    /// </summary>
    public Task<VsanPerfQueryTimeRangesResponse> VsanPerfQueryTimeRangesAsync(
        ManagedObjectReference _this,
        ManagedObjectReference cluster,
        VsanPerfTimeRangeQuerySpec? querySpec) {
        VsanPerfQueryTimeRangesRequest inValue = new VsanPerfQueryTimeRangesRequest();
        inValue._this = _this;
        inValue.cluster = cluster;
        inValue.querySpec = querySpec;
        return ((VsanhealthPortType)this).VsanPerfQueryTimeRangesAsync(inValue);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    VsanPerfSaveTimeRangesResponse VsanhealthPortType.VsanPerfSaveTimeRanges(VsanPerfSaveTimeRangesRequest request) {
        // Pass-through for the save message; the response object is returned even though the
        // public overload ignores it.
        return base.Channel.VsanPerfSaveTimeRanges(request);
    }

    /// <summary>
    /// Returns nothing, because the response from the explicit member is discarded. Success is
    /// signalled only by returning without an exception.
    /// </summary>
    public void VsanPerfSaveTimeRanges(
        ManagedObjectReference _this,
        ManagedObjectReference cluster,
        VsanPerfTimeRange[]? timeRanges) {
        VsanPerfSaveTimeRangesRequest inValue = new VsanPerfSaveTimeRangesRequest();
        inValue._this = _this;
        inValue.cluster = cluster;
        // Once this field is set, the next statement dispatches the request and drops its
        // VsanPerfSaveTimeRangesResponse.
        inValue.timeRanges = timeRanges;
        ((VsanhealthPortType)this).VsanPerfSaveTimeRanges(inValue);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    Task<VsanPerfSaveTimeRangesResponse> VsanhealthPortType.VsanPerfSaveTimeRangesAsync(VsanPerfSaveTimeRangesRequest request) {
        return base.Channel.VsanPerfSaveTimeRangesAsync(request);
    }

    /// <summary>
    /// Unlike the void synchronous form, this hands back the response task, which the caller should
    /// still await to observe faults.
    /// </summary>
    public Task<VsanPerfSaveTimeRangesResponse> VsanPerfSaveTimeRangesAsync(
        ManagedObjectReference _this,
        ManagedObjectReference cluster,
        VsanPerfTimeRange[]? timeRanges) {
        VsanPerfSaveTimeRangesRequest inValue = new VsanPerfSaveTimeRangesRequest();
        inValue._this = _this;
        inValue.cluster = cluster;
        inValue.timeRanges = timeRanges;
        return ((VsanhealthPortType)this).VsanPerfSaveTimeRangesAsync(inValue);
    }

    /// <summary>
    /// Nothing is returned; a failed delete can only show up as an exception from the channel.
    /// </summary>
    public void VsanPerfDeleteTimeRange(
        ManagedObjectReference _this,
        ManagedObjectReference cluster,
        string name) {
        base.Channel.VsanPerfDeleteTimeRange(_this, cluster, name);
    }

    /// <summary>
    /// A plain Task with no result; awaiting it is the only way to learn whether the call failed.
    /// </summary>
    public Task VsanPerfDeleteTimeRangeAsync(
        ManagedObjectReference _this,
        ManagedObjectReference cluster,
        string name) {
        return base.Channel.VsanPerfDeleteTimeRangeAsync(_this, cluster, name);
    }

    /// <summary>
    /// verboseMode is forwarded unchanged; this method neither reads the current mode nor inverts
    /// anything.
    /// </summary>
    public void VsanPerfToggleVerboseMode(
        ManagedObjectReference _this,
        ManagedObjectReference cluster,
        bool verboseMode) {
        base.Channel.VsanPerfToggleVerboseMode(_this, cluster, verboseMode);
    }

    /// <summary>
    /// Async form; the returned Task carries no value, only completion or fault.
    /// </summary>
    public Task VsanPerfToggleVerboseModeAsync(
        ManagedObjectReference _this,
        ManagedObjectReference cluster,
        bool verboseMode) {
        return base.Channel.VsanPerfToggleVerboseModeAsync(_this, cluster, verboseMode);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    VsanPerfGetSupportedEntityTypesResponse VsanhealthPortType.VsanPerfGetSupportedEntityTypes(VsanPerfGetSupportedEntityTypesRequest request) {
        return base.Channel.VsanPerfGetSupportedEntityTypes(request);
    }

    /// <summary>
    /// Only _this is needed; no cluster goes into this request.
    /// </summary>
    public VsanPerfEntityType[]? VsanPerfGetSupportedEntityTypes(ManagedObjectReference _this) {
        VsanPerfGetSupportedEntityTypesRequest inValue = new VsanPerfGetSupportedEntityTypesRequest();
        inValue._this = _this;
        // Returns the nullable returnval array of VsanPerfEntityType from the synchronous
        // response.
        return ((VsanhealthPortType)this).VsanPerfGetSupportedEntityTypes(inValue).returnval;
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    Task<VsanPerfGetSupportedEntityTypesResponse> VsanhealthPortType.VsanPerfGetSupportedEntityTypesAsync(VsanPerfGetSupportedEntityTypesRequest request) {
        return base.Channel.VsanPerfGetSupportedEntityTypesAsync(request);
    }

    /// <summary>
    /// Returns the response task; returnval stays inside it.
    /// </summary>
    public Task<VsanPerfGetSupportedEntityTypesResponse> VsanPerfGetSupportedEntityTypesAsync(ManagedObjectReference _this) {
        VsanPerfGetSupportedEntityTypesRequest inValue = new VsanPerfGetSupportedEntityTypesRequest();
        inValue._this = _this;
        return ((VsanhealthPortType)this).VsanPerfGetSupportedEntityTypesAsync(inValue);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    VsanPerfGetSupportedDiagnosticExceptionsResponse VsanhealthPortType.VsanPerfGetSupportedDiagnosticExceptions(VsanPerfGetSupportedDiagnosticExceptionsRequest request) {
        return base.Channel.VsanPerfGetSupportedDiagnosticExceptions(request);
    }

    /// <summary>
    /// Single-argument request like VsanPerfGetSupportedEntityTypes, but the result is an array of
    /// VsanPerfDiagnosticException.
    /// </summary>
    public VsanPerfDiagnosticException[]? VsanPerfGetSupportedDiagnosticExceptions(ManagedObjectReference _this) {
        VsanPerfGetSupportedDiagnosticExceptionsRequest inValue = new VsanPerfGetSupportedDiagnosticExceptionsRequest();
        inValue._this = _this;
        return ((VsanhealthPortType)this).VsanPerfGetSupportedDiagnosticExceptions(inValue).returnval;
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    Task<VsanPerfGetSupportedDiagnosticExceptionsResponse> VsanhealthPortType.VsanPerfGetSupportedDiagnosticExceptionsAsync(VsanPerfGetSupportedDiagnosticExceptionsRequest request) {
        return base.Channel.VsanPerfGetSupportedDiagnosticExceptionsAsync(request);
    }

    /// <summary>
    /// Async counterpart; builds the same single-field request and returns the response task.
    /// </summary>
    public Task<VsanPerfGetSupportedDiagnosticExceptionsResponse> VsanPerfGetSupportedDiagnosticExceptionsAsync(ManagedObjectReference _this) {
        VsanPerfGetSupportedDiagnosticExceptionsRequest inValue = new VsanPerfGetSupportedDiagnosticExceptionsRequest();
        inValue._this = _this;
        return ((VsanhealthPortType)this).VsanPerfGetSupportedDiagnosticExceptionsAsync(inValue);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    VsanPerfGetAggregatedEntityTypesResponse VsanhealthPortType.VsanPerfGetAggregatedEntityTypes(VsanPerfGetAggregatedEntityTypesRequest request) {
        return base.Channel.VsanPerfGetAggregatedEntityTypes(request);
    }

    /// <summary>
    /// Returns the same element type, VsanPerfEntityType, as VsanPerfGetSupportedEntityTypes, but
    /// through a separate request type and channel operation. The two lists therefore come from
    /// different service calls.
    /// </summary>
    public VsanPerfEntityType[]? VsanPerfGetAggregatedEntityTypes(ManagedObjectReference _this) {
        VsanPerfGetAggregatedEntityTypesRequest inValue = new VsanPerfGetAggregatedEntityTypesRequest();
        inValue._this = _this;
        return ((VsanhealthPortType)this).VsanPerfGetAggregatedEntityTypes(inValue).returnval;
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    Task<VsanPerfGetAggregatedEntityTypesResponse> VsanhealthPortType.VsanPerfGetAggregatedEntityTypesAsync(VsanPerfGetAggregatedEntityTypesRequest request) {
        return base.Channel.VsanPerfGetAggregatedEntityTypesAsync(request);
    }

    /// <summary>
    /// Async counterpart returning the whole response for the caller to unwrap.
    /// </summary>
    public Task<VsanPerfGetAggregatedEntityTypesResponse> VsanPerfGetAggregatedEntityTypesAsync(ManagedObjectReference _this) {
        VsanPerfGetAggregatedEntityTypesRequest inValue = new VsanPerfGetAggregatedEntityTypesRequest();
        inValue._this = _this;
        return ((VsanhealthPortType)this).VsanPerfGetAggregatedEntityTypesAsync(inValue);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    QueryRemoteServerClustersResponse VsanhealthPortType.QueryRemoteServerClusters(QueryRemoteServerClustersRequest request) {
        return base.Channel.QueryRemoteServerClusters(request);
    }

    /// <summary>
    /// querySpec may be null and is set on the request either way; the result is a nullable string
    /// array unwrapped from returnval.
    /// </summary>
    public string[]? QueryRemoteServerClusters(
        ManagedObjectReference _this,
        ManagedObjectReference cluster,
        VsanRemoteClusterQuerySpec? querySpec) {
        QueryRemoteServerClustersRequest inValue = new QueryRemoteServerClustersRequest();
        inValue._this = _this;
        inValue.cluster = cluster;
        inValue.querySpec = querySpec;
        return ((VsanhealthPortType)this).QueryRemoteServerClusters(inValue).returnval;
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    Task<QueryRemoteServerClustersResponse> VsanhealthPortType.QueryRemoteServerClustersAsync(QueryRemoteServerClustersRequest request) {
        return base.Channel.QueryRemoteServerClustersAsync(request);
    }

    /// <summary>
    /// Builds the same three-field request as the synchronous form and returns the response task.
    /// </summary>
    public Task<QueryRemoteServerClustersResponse> QueryRemoteServerClustersAsync(
        ManagedObjectReference _this,
        ManagedObjectReference cluster,
        VsanRemoteClusterQuerySpec? querySpec) {
        QueryRemoteServerClustersRequest inValue = new QueryRemoteServerClustersRequest();
        inValue._this = _this;
        inValue.cluster = cluster;
        inValue.querySpec = querySpec;
        return ((VsanhealthPortType)this).QueryRemoteServerClustersAsync(inValue);
    }

    /// <summary>
    /// Loose-parameter operation with four arguments. They reach the channel in the order received,
    /// and the nullable precheck result is returned as is.
    /// </summary>
    public VsanMountPrecheckResult? MountPrecheck(
        ManagedObjectReference _this,
        ManagedObjectReference cluster,
        ManagedObjectReference datastore,
        VcRemoteVsanServerClusterInfo serverClusterInfo) {
        return base.Channel.MountPrecheck(_this, cluster, datastore, serverClusterInfo);
    }

    /// <summary>
    /// Task result is the same nullable VsanMountPrecheckResult, with no unwrapping step.
    /// </summary>
    public Task<VsanMountPrecheckResult?> MountPrecheckAsync(
        ManagedObjectReference _this,
        ManagedObjectReference cluster,
        ManagedObjectReference datastore,
        VcRemoteVsanServerClusterInfo serverClusterInfo) {
        return base.Channel.MountPrecheckAsync(_this, cluster, datastore, serverClusterInfo);
    }

    /// <summary>
    /// Same result type as MountPrecheck, but takes a VsanXVCDatastoreInfo in place of the
    /// datastore and serverClusterInfo arguments.
    /// </summary>
    public VsanMountPrecheckResult? RemoteVcMountPrecheck(
        ManagedObjectReference _this,
        ManagedObjectReference cluster,
        VsanXVCDatastoreInfo xvcDatastore) {
        return base.Channel.RemoteVcMountPrecheck(_this, cluster, xvcDatastore);
    }

    public Task<VsanMountPrecheckResult?> RemoteVcMountPrecheckAsync(
        ManagedObjectReference _this,
        ManagedObjectReference cluster,
        VsanXVCDatastoreInfo xvcDatastore) {
        return base.Channel.RemoteVcMountPrecheckAsync(_this, cluster, xvcDatastore);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    VsanQueryDatastoreSourceResponse VsanhealthPortType.VsanQueryDatastoreSource(VsanQueryDatastoreSourceRequest request) {
        // Pass-through for the datastore-source query message.
        return base.Channel.VsanQueryDatastoreSource(request);
    }

    /// <summary>
    /// vcHosts goes into the request with no null or length check, and the result is a nullable
    /// array of VsanHciMeshDatastoreSource.
    /// </summary>
    public VsanHciMeshDatastoreSource[]? VsanQueryDatastoreSource(ManagedObjectReference _this, string[] vcHosts) {
        VsanQueryDatastoreSourceRequest inValue = new VsanQueryDatastoreSourceRequest();
        inValue._this = _this;
        inValue.vcHosts = vcHosts;
        return ((VsanhealthPortType)this).VsanQueryDatastoreSource(inValue).returnval;
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    Task<VsanQueryDatastoreSourceResponse> VsanhealthPortType.VsanQueryDatastoreSourceAsync(VsanQueryDatastoreSourceRequest request) {
        return base.Channel.VsanQueryDatastoreSourceAsync(request);
    }

    /// <summary>
    /// Async form; returnval must be read from the awaited response.
    /// </summary>
    public Task<VsanQueryDatastoreSourceResponse> VsanQueryDatastoreSourceAsync(ManagedObjectReference _this, string[] vcHosts) {
        VsanQueryDatastoreSourceRequest inValue = new VsanQueryDatastoreSourceRequest();
        inValue._this = _this;
        inValue.vcHosts = vcHosts;
        return ((VsanhealthPortType)this).VsanQueryDatastoreSourceAsync(inValue);
    }

    /// <summary>
    /// operation is a plain string passed straight through; this method does not validate it
    /// against any set of values.
    /// </summary>
    public VsanDatastoreSourcePrecheckResult? VsanPrecheckDatastoreSource(
        ManagedObjectReference _this,
        VsanHciMeshDatastoreSource datastoreSource,
        string operation) {
        return base.Channel.VsanPrecheckDatastoreSource(_this, datastoreSource, operation);
    }

    public Task<VsanDatastoreSourcePrecheckResult?> VsanPrecheckDatastoreSourceAsync(
        ManagedObjectReference _this,
        VsanHciMeshDatastoreSource datastoreSource,
        string operation) {
        return base.Channel.VsanPrecheckDatastoreSourceAsync(_this, datastoreSource, operation);
    }

    /// <summary>
    /// Create, update and destroy share one shape: each takes a VsanHciMeshDatastoreSource and
    /// returns the channel's ManagedObjectReference unchanged.
    /// </summary>
    public ManagedObjectReference VsanCreateDatastoreSource(
        ManagedObjectReference _this,
        VsanHciMeshDatastoreSource datastoreSource) {
        return base.Channel.VsanCreateDatastoreSource(_this, datastoreSource);
    }

    public Task<ManagedObjectReference> VsanCreateDatastoreSourceAsync(
        ManagedObjectReference _this,
        VsanHciMeshDatastoreSource datastoreSource) {
        return base.Channel.VsanCreateDatastoreSourceAsync(_this, datastoreSource);
    }

    /// <summary>
    /// VsanPrecheckDatastoreSource accepts the same source type plus an operation string, so a
    /// caller can run it before this. Nothing here enforces that order.
    /// </summary>
    public ManagedObjectReference VsanUpdateDatastoreSource(
        ManagedObjectReference _this,
        VsanHciMeshDatastoreSource datastoreSource) {
        return base.Channel.VsanUpdateDatastoreSource(_this, datastoreSource);
    }

    public Task<ManagedObjectReference> VsanUpdateDatastoreSourceAsync(
        ManagedObjectReference _this,
        VsanHciMeshDatastoreSource datastoreSource) {
        return base.Channel.VsanUpdateDatastoreSourceAsync(_this, datastoreSource);
    }

    /// <summary>
    /// No local check that the source exists; the channel receives the object exactly as given.
    /// </summary>
    public ManagedObjectReference VsanDestroyDatastoreSource(
        ManagedObjectReference _this,
        VsanHciMeshDatastoreSource datastoreSource) {
        return base.Channel.VsanDestroyDatastoreSource(_this, datastoreSource);
    }

    public Task<ManagedObjectReference> VsanDestroyDatastoreSourceAsync(
        ManagedObjectReference _this,
        VsanHciMeshDatastoreSource datastoreSource) {
        return base.Channel.VsanDestroyDatastoreSourceAsync(_this, datastoreSource);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    VsanQueryHciMeshDatastoresResponse VsanhealthPortType.VsanQueryHciMeshDatastores(VsanQueryHciMeshDatastoresRequest request) {
        // Pass-through for the remote datastore query message.
        return base.Channel.VsanQueryHciMeshDatastores(request);
    }

    /// <summary>
    /// querySpecs is non-nullable in the signature while extraVcInfos is nullable. Both go into the
    /// request as passed, and returnval is a nullable array of VsanXvcQueryResultSet.
    /// </summary>
    public VsanXvcQueryResultSet[]? VsanQueryHciMeshDatastores(
        ManagedObjectReference _this,
        VsanXvcQuerySpec[] querySpecs,
        VsanRemoteVcInfo[]? extraVcInfos) {
        VsanQueryHciMeshDatastoresRequest inValue = new VsanQueryHciMeshDatastoresRequest();
        inValue._this = _this;
        inValue.querySpecs = querySpecs;
        inValue.extraVcInfos = extraVcInfos;
        return ((VsanhealthPortType)this).VsanQueryHciMeshDatastores(inValue).returnval;
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    Task<VsanQueryHciMeshDatastoresResponse> VsanhealthPortType.VsanQueryHciMeshDatastoresAsync(VsanQueryHciMeshDatastoresRequest request) {
        return base.Channel.VsanQueryHciMeshDatastoresAsync(request);
    }

    /// <summary>
    /// Async form building the same three-field request; the caller unwraps returnval.
    /// </summary>
    public Task<VsanQueryHciMeshDatastoresResponse> VsanQueryHciMeshDatastoresAsync(
        ManagedObjectReference _this,
        VsanXvcQuerySpec[] querySpecs,
        VsanRemoteVcInfo[]? extraVcInfos) {
        VsanQueryHciMeshDatastoresRequest inValue = new VsanQueryHciMeshDatastoresRequest();
        inValue._this = _this;
        inValue.querySpecs = querySpecs;
        inValue.extraVcInfos = extraVcInfos;
        return ((VsanhealthPortType)this).VsanQueryHciMeshDatastoresAsync(inValue);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    VsanQuerySpaceUsageResponse VsanhealthPortType.VsanQuerySpaceUsage(VsanQuerySpaceUsageRequest request) {
        // Pass-through for the space usage message.
        return base.Channel.VsanQuerySpaceUsage(request);
    }

    /// <summary>
    /// Unlike the array-returning wrappers here, the declared result is a non-nullable
    /// VsanSpaceUsage, so the compiler gives callers no null warning. storagePolicies may be null.
    /// </summary>
    public VsanSpaceUsage VsanQuerySpaceUsage(
        ManagedObjectReference _this,
        ManagedObjectReference cluster,
        VirtualMachineProfileSpec[]? storagePolicies,
        bool whatifCapacityOnly) {
        VsanQuerySpaceUsageRequest inValue = new VsanQuerySpaceUsageRequest();
        inValue._this = _this;
        inValue.cluster = cluster;
        inValue.storagePolicies = storagePolicies;
        // whatifCapacityOnly is a value type, so the request always carries true or false and has
        // no unset state.
        inValue.whatifCapacityOnly = whatifCapacityOnly;
        // Unwraps returnval from the synchronous response; any fault raised by the call propagates
        // before this value is read.
        return ((VsanhealthPortType)this).VsanQuerySpaceUsage(inValue).returnval;
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    Task<VsanQuerySpaceUsageResponse> VsanhealthPortType.VsanQuerySpaceUsageAsync(VsanQuerySpaceUsageRequest request) {
        // Returns the channel's task for the full response; the caller awaits it and reads
        // returnval.
        return base.Channel.VsanQuerySpaceUsageAsync(request);
    }
}
