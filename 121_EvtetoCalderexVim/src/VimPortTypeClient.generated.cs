/*
 * Exposes a client for a service port in which every operation is relayed over the channel that
 * System.ServiceModel.ClientBase provides. Operations take one of two paths. Some public methods
 * pass their arguments straight to base.Channel. Others pack the arguments into a per-operation
 * request object, call an explicit VimPortType member that sends that object, and read returnval
 * from the response. Each operation has a blocking form and a Task-returning form, and for
 * request-object operations the Task form yields the whole response rather than returnval. Every
 * public method takes _this as its first argument, and none checks, alters or caches any value
 * before or after the call.
 */
namespace Evteto.Calderex.Vim {
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {

        /// <summary>
        /// Direct path: the three arguments go to the channel in the same order, and the channel's
        /// result is returned unchanged. A null or empty stableName is sent as given, because
        /// nothing here inspects it.
        /// </summary>
        public DatastoreNamespaceManagerDirectoryInfo QueryDirectoryInfo(ManagedObjectReference _this, ManagedObjectReference datacenter, string stableName) {
            return base.Channel.QueryDirectoryInfo(_this, datacenter, stableName);
        }

        /// <summary>
        /// Returns the channel's Task without awaiting it, so the caller decides when to observe
        /// the result or any failure. No continuation or unwrapping is added on this side.
        /// </summary>
        public System.Threading.Tasks.Task<DatastoreNamespaceManagerDirectoryInfo> QueryDirectoryInfoAsync(ManagedObjectReference _this, ManagedObjectReference datacenter, string stableName) {
            return base.Channel.QueryDirectoryInfoAsync(_this, datacenter, stableName);
        }

        /// <summary>
        /// Explicit interface member that sends a complete QueryDescriptionsRequest. It can be
        /// reached only through a VimPortType reference, and the attribute marks it as advanced for
        /// editor listings. The public overload below funnels into it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryDescriptionsResponse VimPortType.QueryDescriptions(QueryDescriptionsRequest request) {
            return base.Channel.QueryDescriptions(request);
        }

        /// <summary>
        /// Builds the request from its two arguments and returns returnval, so callers get the
        /// DiagnosticManagerLogDescriptor array without handling the request or response types.
        /// </summary>
        public DiagnosticManagerLogDescriptor[] QueryDescriptions(ManagedObjectReference _this, ManagedObjectReference host) {
            QueryDescriptionsRequest inValue = new QueryDescriptionsRequest();
            inValue._this = _this;
            inValue.host = host;
            // The cast is required because an explicitly implemented interface member cannot be
            // named through the class type. Without it, this call would not resolve to the
            // request-taking QueryDescriptions. With it, the call lands on the explicit member
            // above rather than recursing into this overload.
            return ((VimPortType)(this)).QueryDescriptions(inValue).returnval;
        }

        /// <summary>
        /// Async counterpart of the explicit member above. It hands back the channel's
        /// Task&lt;QueryDescriptionsResponse&gt; as is.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryDescriptionsResponse> VimPortType.QueryDescriptionsAsync(QueryDescriptionsRequest request) {
            return base.Channel.QueryDescriptionsAsync(request);
        }

        /// <summary>
        /// Unlike the blocking overload, this returns the Task of the full response. After
        /// awaiting, the caller reads returnval to get the descriptor array.
        /// </summary>
        public System.Threading.Tasks.Task<QueryDescriptionsResponse> QueryDescriptionsAsync(ManagedObjectReference _this, ManagedObjectReference host) {
            QueryDescriptionsRequest inValue = new QueryDescriptionsRequest();
            inValue._this = _this;
            inValue.host = host;
            return ((VimPortType)(this)).QueryDescriptionsAsync(inValue);
        }

        /// <summary>
        /// Passes key, start and lines to the channel untouched. No range is enforced here: for
        /// example, start = -1 and lines = 0 reach the service exactly as written, and the
        /// resulting header is returned as received.
        /// </summary>
        public DiagnosticManagerLogHeader BrowseDiagnosticLog(ManagedObjectReference _this, ManagedObjectReference host, string key, int start, int lines) {
            return base.Channel.BrowseDiagnosticLog(_this, host, key, start, lines);
        }

        /// <summary>
        /// Same direct path as BrowseDiagnosticLog, returning the channel's Task unawaited.
        /// </summary>
        public System.Threading.Tasks.Task<DiagnosticManagerLogHeader> BrowseDiagnosticLogAsync(ManagedObjectReference _this, ManagedObjectReference host, string key, int start, int lines) {
            return base.Channel.BrowseDiagnosticLogAsync(_this, host, key, start, lines);
        }

        /// <summary>
        /// Request-object path for GenerateLogBundles_Task. The two public overloads that follow
        /// build its request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GenerateLogBundles_TaskResponse VimPortType.GenerateLogBundles_Task(GenerateLogBundles_TaskRequest request) {
            return base.Channel.GenerateLogBundles_Task(request);
        }

        /// <summary>
        /// Stores includeDefault and the host array reference in the request. For example,
        /// includeDefault = true with host = null produces a request with host left null, since
        /// nothing substitutes an empty array. The ManagedObjectReference in returnval is returned
        /// as soon as the channel call returns.
        /// </summary>
        public ManagedObjectReference GenerateLogBundles_Task(ManagedObjectReference _this, bool includeDefault, ManagedObjectReference[] host) {
            GenerateLogBundles_TaskRequest inValue = new GenerateLogBundles_TaskRequest();
            inValue._this = _this;
            inValue.includeDefault = includeDefault;
            inValue.host = host;
            return ((VimPortType)(this)).GenerateLogBundles_Task(inValue).returnval;
        }

        /// <summary>
        /// Async form of the request path. It is reachable only after casting the client to
        /// VimPortType.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GenerateLogBundles_TaskResponse> VimPortType.GenerateLogBundles_TaskAsync(GenerateLogBundles_TaskRequest request) {
            return base.Channel.GenerateLogBundles_TaskAsync(request);
        }

        /// <summary>
        /// Returns Task&lt;GenerateLogBundles_TaskResponse&gt;. Awaiting it and reading returnval
        /// gives the same kind of reference that the blocking overload returns directly.
        /// </summary>
        public System.Threading.Tasks.Task<GenerateLogBundles_TaskResponse> GenerateLogBundles_TaskAsync(ManagedObjectReference _this, bool includeDefault, ManagedObjectReference[] host) {
            GenerateLogBundles_TaskRequest inValue = new GenerateLogBundles_TaskRequest();
            inValue._this = _this;
            inValue.includeDefault = includeDefault;
            inValue.host = host;
            return ((VimPortType)(this)).GenerateLogBundles_TaskAsync(inValue);
        }

        /// <summary>
        /// Sends only the token passed in. This client keeps no token between calls, so any paging
        /// or continuation across calls is left to the caller.
        /// </summary>
        public DiagnosticManagerAuditRecordResult FetchAuditRecords(ManagedObjectReference _this, string token) {
            return base.Channel.FetchAuditRecords(_this, token);
        }

        public System.Threading.Tasks.Task<DiagnosticManagerAuditRecordResult> FetchAuditRecordsAsync(ManagedObjectReference _this, string token) {
            return base.Channel.FetchAuditRecordsAsync(_this, token);
        }

        /// <summary>
        /// No result comes back. Completion of the channel call is the only signal, and any
        /// exception raised by the channel propagates because nothing here catches it.
        /// </summary>
        public void EmitSyslogMark(ManagedObjectReference _this, string message) {
            base.Channel.EmitSyslogMark(_this, message);
        }

        /// <summary>
        /// Returns a non-generic Task, so awaiting it reports completion or failure only.
        /// </summary>
        public System.Threading.Tasks.Task EmitSyslogMarkAsync(ManagedObjectReference _this, string message) {
            return base.Channel.EmitSyslogMarkAsync(_this, message);
        }

        /// <summary>
        /// Returns the string the channel yields for the create spec. Nothing here records it, so
        /// the caller holds the only copy.
        /// </summary>
        public string DirectPathProfileManagerCreate(ManagedObjectReference _this, DirectPathProfileManagerCreateSpec spec) {
            return base.Channel.DirectPathProfileManagerCreate(_this, spec);
        }

        /// <summary>
        /// Direct async path, returning the channel's Task&lt;string&gt; unawaited.
        /// </summary>
        public System.Threading.Tasks.Task<string> DirectPathProfileManagerCreateAsync(ManagedObjectReference _this, DirectPathProfileManagerCreateSpec spec) {
            return base.Channel.DirectPathProfileManagerCreateAsync(_this, spec);
        }

        /// <summary>
        /// Update and delete take the string id separately from _this. Both return nothing, so
        /// success is shown only by the call completing without an exception.
        /// </summary>
        public void DirectPathProfileManagerUpdate(ManagedObjectReference _this, string id, DirectPathProfileManagerUpdateSpec spec) {
            base.Channel.DirectPathProfileManagerUpdate(_this, id, spec);
        }

        public System.Threading.Tasks.Task DirectPathProfileManagerUpdateAsync(ManagedObjectReference _this, string id, DirectPathProfileManagerUpdateSpec spec) {
            return base.Channel.DirectPathProfileManagerUpdateAsync(_this, id, spec);
        }

        /// <summary>
        /// Sends _this and id as given. A null or empty id is not rejected here.
        /// </summary>
        public void DirectPathProfileManagerDelete(ManagedObjectReference _this, string id) {
            base.Channel.DirectPathProfileManagerDelete(_this, id);
        }

        public System.Threading.Tasks.Task DirectPathProfileManagerDeleteAsync(ManagedObjectReference _this, string id) {
            return base.Channel.DirectPathProfileManagerDeleteAsync(_this, id);
        }

        /// <summary>
        /// Request-object path for listing. The public overloads below fill _this and filterSpec.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DirectPathProfileManagerListResponse VimPortType.DirectPathProfileManagerList(DirectPathProfileManagerListRequest request) {
            return base.Channel.DirectPathProfileManagerList(request);
        }

        /// <summary>
        /// Wraps filterSpec into the request and returns returnval. A null filterSpec is placed in
        /// the request unchanged.
        /// </summary>
        public DirectPathProfileInfo[] DirectPathProfileManagerList(ManagedObjectReference _this, DirectPathProfileManagerFilterSpec filterSpec) {
            DirectPathProfileManagerListRequest inValue = new DirectPathProfileManagerListRequest();
            inValue._this = _this;
            inValue.filterSpec = filterSpec;
            return ((VimPortType)(this)).DirectPathProfileManagerList(inValue).returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DirectPathProfileManagerListResponse> VimPortType.DirectPathProfileManagerListAsync(DirectPathProfileManagerListRequest request) {
            return base.Channel.DirectPathProfileManagerListAsync(request);
        }

        /// <summary>
        /// Returns the Task of the whole response. The profile array is in returnval after
        /// awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<DirectPathProfileManagerListResponse> DirectPathProfileManagerListAsync(ManagedObjectReference _this, DirectPathProfileManagerFilterSpec filterSpec) {
            DirectPathProfileManagerListRequest inValue = new DirectPathProfileManagerListRequest();
            inValue._this = _this;
            inValue.filterSpec = filterSpec;
            return ((VimPortType)(this)).DirectPathProfileManagerListAsync(inValue);
        }

        /// <summary>
        /// Request-object path for the capacity query, carrying _this, target and querySpec in one
        /// request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DirectPathProfileManagerQueryCapacityResponse VimPortType.DirectPathProfileManagerQueryCapacity(DirectPathProfileManagerQueryCapacityRequest request) {
            return base.Channel.DirectPathProfileManagerQueryCapacity(request);
        }

        /// <summary>
        /// Packs target and the querySpec array together and returns the result array from
        /// returnval. No count or ordering relation between querySpec entries and result entries is
        /// checked on this side.
        /// </summary>
        public DirectPathProfileManagerCapacityResult[] DirectPathProfileManagerQueryCapacity(ManagedObjectReference _this, DirectPathProfileManagerTargetEntity target, DirectPathProfileManagerCapacityQuerySpec[] querySpec) {
            DirectPathProfileManagerQueryCapacityRequest inValue = new DirectPathProfileManagerQueryCapacityRequest();
            inValue._this = _this;
            inValue.target = target;
            inValue.querySpec = querySpec;
            return ((VimPortType)(this)).DirectPathProfileManagerQueryCapacity(inValue).returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DirectPathProfileManagerQueryCapacityResponse> VimPortType.DirectPathProfileManagerQueryCapacityAsync(DirectPathProfileManagerQueryCapacityRequest request) {
            return base.Channel.DirectPathProfileManagerQueryCapacityAsync(request);
        }

        /// <summary>
        /// Async form of the capacity query. The caller reads returnval from the awaited response.
        /// </summary>
        public System.Threading.Tasks.Task<DirectPathProfileManagerQueryCapacityResponse> DirectPathProfileManagerQueryCapacityAsync(ManagedObjectReference _this, DirectPathProfileManagerTargetEntity target, DirectPathProfileManagerCapacityQuerySpec[] querySpec) {
            DirectPathProfileManagerQueryCapacityRequest inValue = new DirectPathProfileManagerQueryCapacityRequest();
            inValue._this = _this;
            inValue.target = target;
            inValue.querySpec = querySpec;
            return ((VimPortType)(this)).DirectPathProfileManagerQueryCapacityAsync(inValue);
        }

        /// <summary>
        /// Request-object path for FetchDVPortKeys.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FetchDVPortKeysResponse VimPortType.FetchDVPortKeys(FetchDVPortKeysRequest request) {
            return base.Channel.FetchDVPortKeys(request);
        }

        /// <summary>
        /// Takes the same criteria type as FetchDVPorts below, but returns only string keys from
        /// returnval rather than DistributedVirtualPort objects.
        /// </summary>
        public string[] FetchDVPortKeys(ManagedObjectReference _this, DistributedVirtualSwitchPortCriteria criteria) {
            FetchDVPortKeysRequest inValue = new FetchDVPortKeysRequest();
            inValue._this = _this;
            inValue.criteria = criteria;
            return ((VimPortType)(this)).FetchDVPortKeys(inValue).returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<FetchDVPortKeysResponse> VimPortType.FetchDVPortKeysAsync(FetchDVPortKeysRequest request) {
            return base.Channel.FetchDVPortKeysAsync(request);
        }

        /// <summary>
        /// Async form. The awaited response's returnval holds the key strings.
        /// </summary>
        public System.Threading.Tasks.Task<FetchDVPortKeysResponse> FetchDVPortKeysAsync(ManagedObjectReference _this, DistributedVirtualSwitchPortCriteria criteria) {
            FetchDVPortKeysRequest inValue = new FetchDVPortKeysRequest();
            inValue._this = _this;
            inValue.criteria = criteria;
            return ((VimPortType)(this)).FetchDVPortKeysAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FetchDVPortsResponse VimPortType.FetchDVPorts(FetchDVPortsRequest request) {
            return base.Channel.FetchDVPorts(request);
        }

        /// <summary>
        /// Same request shape as FetchDVPortKeys. Here returnval is a DistributedVirtualPort array.
        /// </summary>
        public DistributedVirtualPort[] FetchDVPorts(ManagedObjectReference _this, DistributedVirtualSwitchPortCriteria criteria) {
            FetchDVPortsRequest inValue = new FetchDVPortsRequest();
            inValue._this = _this;
            inValue.criteria = criteria;
            return ((VimPortType)(this)).FetchDVPorts(inValue).returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<FetchDVPortsResponse> VimPortType.FetchDVPortsAsync(FetchDVPortsRequest request) {
            return base.Channel.FetchDVPortsAsync(request);
        }

        public System.Threading.Tasks.Task<FetchDVPortsResponse> FetchDVPortsAsync(ManagedObjectReference _this, DistributedVirtualSwitchPortCriteria criteria) {
            FetchDVPortsRequest inValue = new FetchDVPortsRequest();
            inValue._this = _this;
            inValue.criteria = criteria;
            return ((VimPortType)(this)).FetchDVPortsAsync(inValue);
        }

        /// <summary>
        /// Request-object path for a request that carries only _this.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryUsedVlanIdInDvsResponse VimPortType.QueryUsedVlanIdInDvs(QueryUsedVlanIdInDvsRequest request) {
            return base.Channel.QueryUsedVlanIdInDvs(request);
        }

        /// <summary>
        /// Even with no argument besides _this, the call still goes through
        /// QueryUsedVlanIdInDvsRequest, because the interface member takes that type. returnval is
        /// an int array, returned as received.
        /// </summary>
        public int[] QueryUsedVlanIdInDvs(ManagedObjectReference _this) {
            QueryUsedVlanIdInDvsRequest inValue = new QueryUsedVlanIdInDvsRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).QueryUsedVlanIdInDvs(inValue).returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryUsedVlanIdInDvsResponse> VimPortType.QueryUsedVlanIdInDvsAsync(QueryUsedVlanIdInDvsRequest request) {
            return base.Channel.QueryUsedVlanIdInDvsAsync(request);
        }

        /// <summary>
        /// Async form. The int array is in returnval of the awaited response.
        /// </summary>
        public System.Threading.Tasks.Task<QueryUsedVlanIdInDvsResponse> QueryUsedVlanIdInDvsAsync(ManagedObjectReference _this) {
            QueryUsedVlanIdInDvsRequest inValue = new QueryUsedVlanIdInDvsRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).QueryUsedVlanIdInDvsAsync(inValue);
        }

        /// <summary>
        /// ReconfigureDvs_Task, PerformDvsProductSpecOperation_Task and MergeDvs_Task use the
        /// direct path. Arguments go straight to the channel and the ManagedObjectReference comes
        /// back unchanged.
        /// </summary>
        public ManagedObjectReference ReconfigureDvs_Task(ManagedObjectReference _this, DVSConfigSpec spec) {
            return base.Channel.ReconfigureDvs_Task(_this, spec);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> ReconfigureDvs_TaskAsync(ManagedObjectReference _this, DVSConfigSpec spec) {
            return base.Channel.ReconfigureDvs_TaskAsync(_this, spec);
        }

        /// <summary>
        /// operation is an arbitrary string passed through untouched. No set of allowed values is
        /// checked on the client.
        /// </summary>
        public ManagedObjectReference PerformDvsProductSpecOperation_Task(ManagedObjectReference _this, string operation, DistributedVirtualSwitchProductSpec productSpec) {
            return base.Channel.PerformDvsProductSpecOperation_Task(_this, operation, productSpec);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> PerformDvsProductSpecOperation_TaskAsync(ManagedObjectReference _this, string operation, DistributedVirtualSwitchProductSpec productSpec) {
            return base.Channel.PerformDvsProductSpecOperation_TaskAsync(_this, operation, productSpec);
        }

        /// <summary>
        /// Both parameters are ManagedObjectReference values, so argument order matters. Swapping
        /// _this and dvs compiles but sends a different request.
        /// </summary>
        public ManagedObjectReference MergeDvs_Task(ManagedObjectReference _this, ManagedObjectReference dvs) {
            return base.Channel.MergeDvs_Task(_this, dvs);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> MergeDvs_TaskAsync(ManagedObjectReference _this, ManagedObjectReference dvs) {
            return base.Channel.MergeDvs_TaskAsync(_this, dvs);
        }

        /// <summary>
        /// Request-object path for AddDVPortgroup_Task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddDVPortgroup_TaskResponse VimPortType.AddDVPortgroup_Task(AddDVPortgroup_TaskRequest request) {
            return base.Channel.AddDVPortgroup_Task(request);
        }

        /// <summary>
        /// Takes an array of specs, unlike CreateDVPortgroup_Task further down, which sends a
        /// single DVPortgroupConfigSpec through the direct path.
        /// </summary>
        public ManagedObjectReference AddDVPortgroup_Task(ManagedObjectReference _this, DVPortgroupConfigSpec[] spec) {
            AddDVPortgroup_TaskRequest inValue = new AddDVPortgroup_TaskRequest();
            inValue._this = _this;
            inValue.spec = spec;
            return ((VimPortType)(this)).AddDVPortgroup_Task(inValue).returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddDVPortgroup_TaskResponse> VimPortType.AddDVPortgroup_TaskAsync(AddDVPortgroup_TaskRequest request) {
            return base.Channel.AddDVPortgroup_TaskAsync(request);
        }

        /// <summary>
        /// Async form. The reference is in returnval of the awaited response.
        /// </summary>
        public System.Threading.Tasks.Task<AddDVPortgroup_TaskResponse> AddDVPortgroup_TaskAsync(ManagedObjectReference _this, DVPortgroupConfigSpec[] spec) {
            AddDVPortgroup_TaskRequest inValue = new AddDVPortgroup_TaskRequest();
            inValue._this = _this;
            inValue.spec = spec;
            return ((VimPortType)(this)).AddDVPortgroup_TaskAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveDVPort_TaskResponse VimPortType.MoveDVPort_Task(MoveDVPort_TaskRequest request) {
            return base.Channel.MoveDVPort_Task(request);
        }

        /// <summary>
        /// Stores the portKey array and destinationPortgroupKey in the request as given, then
        /// returns returnval. An empty portKey array is not rejected here.
        /// </summary>
        public ManagedObjectReference MoveDVPort_Task(ManagedObjectReference _this, string[] portKey, string destinationPortgroupKey) {
            MoveDVPort_TaskRequest inValue = new MoveDVPort_TaskRequest();
            inValue._this = _this;
            inValue.portKey = portKey;
            inValue.destinationPortgroupKey = destinationPortgroupKey;
            return ((VimPortType)(this)).MoveDVPort_Task(inValue).returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MoveDVPort_TaskResponse> VimPortType.MoveDVPort_TaskAsync(MoveDVPort_TaskRequest request) {
            return base.Channel.MoveDVPort_TaskAsync(request);
        }

        /// <summary>
        /// Async form of the move. It returns the response Task instead of the reference.
        /// </summary>
        public System.Threading.Tasks.Task<MoveDVPort_TaskResponse> MoveDVPort_TaskAsync(ManagedObjectReference _this, string[] portKey, string destinationPortgroupKey) {
            MoveDVPort_TaskRequest inValue = new MoveDVPort_TaskRequest();
            inValue._this = _this;
            inValue.portKey = portKey;
            inValue.destinationPortgroupKey = destinationPortgroupKey;
            return ((VimPortType)(this)).MoveDVPort_TaskAsync(inValue);
        }

        /// <summary>
        /// Direct void call. A failure from the channel propagates as an exception because nothing
        /// here catches it.
        /// </summary>
        public void UpdateDvsCapability(ManagedObjectReference _this, DVSCapability capability) {
            base.Channel.UpdateDvsCapability(_this, capability);
        }

        public System.Threading.Tasks.Task UpdateDvsCapabilityAsync(ManagedObjectReference _this, DVSCapability capability) {
            return base.Channel.UpdateDvsCapabilityAsync(_this, capability);
        }

        /// <summary>
        /// Request-object path for reconfiguring ports.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReconfigureDVPort_TaskResponse VimPortType.ReconfigureDVPort_Task(ReconfigureDVPort_TaskRequest request) {
            return base.Channel.ReconfigureDVPort_Task(request);
        }

        /// <summary>
        /// The array is passed under the request field named port, and returnval is the resulting
        /// ManagedObjectReference.
        /// </summary>
        public ManagedObjectReference ReconfigureDVPort_Task(ManagedObjectReference _this, DVPortConfigSpec[] port) {
            ReconfigureDVPort_TaskRequest inValue = new ReconfigureDVPort_TaskRequest();
            inValue._this = _this;
            inValue.port = port;
            return ((VimPortType)(this)).ReconfigureDVPort_Task(inValue).returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ReconfigureDVPort_TaskResponse> VimPortType.ReconfigureDVPort_TaskAsync(ReconfigureDVPort_TaskRequest request) {
            return base.Channel.ReconfigureDVPort_TaskAsync(request);
        }

        public System.Threading.Tasks.Task<ReconfigureDVPort_TaskResponse> ReconfigureDVPort_TaskAsync(ManagedObjectReference _this, DVPortConfigSpec[] port) {
            ReconfigureDVPort_TaskRequest inValue = new ReconfigureDVPort_TaskRequest();
            inValue._this = _this;
            inValue.port = port;
            return ((VimPortType)(this)).ReconfigureDVPort_TaskAsync(inValue);
        }

        /// <summary>
        /// Request-object path whose response is still returned by the explicit member, even though
        /// the blocking public overload ignores it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RefreshDVPortStateResponse VimPortType.RefreshDVPortState(RefreshDVPortStateRequest request) {
            return base.Channel.RefreshDVPortState(request);
        }

        /// <summary>
        /// The blocking overload discards the RefreshDVPortStateResponse, so callers of this form
        /// see only completion or an exception. Use the async overload below to obtain the response
        /// object.
        /// </summary>
        public void RefreshDVPortState(ManagedObjectReference _this, string[] portKeys) {
            RefreshDVPortStateRequest inValue = new RefreshDVPortStateRequest();
            inValue._this = _this;
            inValue.portKeys = portKeys;
            ((VimPortType)(this)).RefreshDVPortState(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RefreshDVPortStateResponse> VimPortType.RefreshDVPortStateAsync(RefreshDVPortStateRequest request) {
            return base.Channel.RefreshDVPortStateAsync(request);
        }

        /// <summary>
        /// Returns the Task of the full response, unlike the void blocking overload above.
        /// </summary>
        public System.Threading.Tasks.Task<RefreshDVPortStateResponse> RefreshDVPortStateAsync(ManagedObjectReference _this, string[] portKeys) {
            RefreshDVPortStateRequest inValue = new RefreshDVPortStateRequest();
            inValue._this = _this;
            inValue.portKeys = portKeys;
            return ((VimPortType)(this)).RefreshDVPortStateAsync(inValue);
        }

        /// <summary>
        /// Request-object path for RectifyDvsHost_Task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RectifyDvsHost_TaskResponse VimPortType.RectifyDvsHost_Task(RectifyDvsHost_TaskRequest request) {
            return base.Channel.RectifyDvsHost_Task(request);
        }

        /// <summary>
        /// Stores the hosts array reference in the request and returns returnval. Null or empty
        /// arrays are sent unchanged.
        /// </summary>
        public ManagedObjectReference RectifyDvsHost_Task(ManagedObjectReference _this, ManagedObjectReference[] hosts) {
            RectifyDvsHost_TaskRequest inValue = new RectifyDvsHost_TaskRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            return ((VimPortType)(this)).RectifyDvsHost_Task(inValue).returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RectifyDvsHost_TaskResponse> VimPortType.RectifyDvsHost_TaskAsync(RectifyDvsHost_TaskRequest request) {
            return base.Channel.RectifyDvsHost_TaskAsync(request);
        }

        public System.Threading.Tasks.Task<RectifyDvsHost_TaskResponse> RectifyDvsHost_TaskAsync(ManagedObjectReference _this, ManagedObjectReference[] hosts) {
            RectifyDvsHost_TaskRequest inValue = new RectifyDvsHost_TaskRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            return ((VimPortType)(this)).RectifyDvsHost_TaskAsync(inValue);
        }

        /// <summary>
        /// Request-object path for updating network resource pools.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateNetworkResourcePoolResponse VimPortType.UpdateNetworkResourcePool(UpdateNetworkResourcePoolRequest request) {
            return base.Channel.UpdateNetworkResourcePool(request);
        }

        /// <summary>
        /// Update, Add and Remove for network resource pools all discard their response in the
        /// blocking form, and all return the full response Task in the async form.
        /// </summary>
        public void UpdateNetworkResourcePool(ManagedObjectReference _this, DVSNetworkResourcePoolConfigSpec[] configSpec) {
            UpdateNetworkResourcePoolRequest inValue = new UpdateNetworkResourcePoolRequest();
            inValue._this = _this;
            inValue.configSpec = configSpec;
            ((VimPortType)(this)).UpdateNetworkResourcePool(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdateNetworkResourcePoolResponse> VimPortType.UpdateNetworkResourcePoolAsync(UpdateNetworkResourcePoolRequest request) {
            return base.Channel.UpdateNetworkResourcePoolAsync(request);
        }

        public System.Threading.Tasks.Task<UpdateNetworkResourcePoolResponse> UpdateNetworkResourcePoolAsync(ManagedObjectReference _this, DVSNetworkResourcePoolConfigSpec[] configSpec) {
            UpdateNetworkResourcePoolRequest inValue = new UpdateNetworkResourcePoolRequest();
            inValue._this = _this;
            inValue.configSpec = configSpec;
            return ((VimPortType)(this)).UpdateNetworkResourcePoolAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddNetworkResourcePoolResponse VimPortType.AddNetworkResourcePool(AddNetworkResourcePoolRequest request) {
            return base.Channel.AddNetworkResourcePool(request);
        }

        /// <summary>
        /// Sends the same DVSNetworkResourcePoolConfigSpec array type as UpdateNetworkResourcePool.
        /// Only the operation invoked differs.
        /// </summary>
        public void AddNetworkResourcePool(ManagedObjectReference _this, DVSNetworkResourcePoolConfigSpec[] configSpec) {
            AddNetworkResourcePoolRequest inValue = new AddNetworkResourcePoolRequest();
            inValue._this = _this;
            inValue.configSpec = configSpec;
            ((VimPortType)(this)).AddNetworkResourcePool(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddNetworkResourcePoolResponse> VimPortType.AddNetworkResourcePoolAsync(AddNetworkResourcePoolRequest request) {
            return base.Channel.AddNetworkResourcePoolAsync(request);
        }

        public System.Threading.Tasks.Task<AddNetworkResourcePoolResponse> AddNetworkResourcePoolAsync(ManagedObjectReference _this, DVSNetworkResourcePoolConfigSpec[] configSpec) {
            AddNetworkResourcePoolRequest inValue = new AddNetworkResourcePoolRequest();
            inValue._this = _this;
            inValue.configSpec = configSpec;
            return ((VimPortType)(this)).AddNetworkResourcePoolAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveNetworkResourcePoolResponse VimPortType.RemoveNetworkResourcePool(RemoveNetworkResourcePoolRequest request) {
            return base.Channel.RemoveNetworkResourcePool(request);
        }

        /// <summary>
        /// Removal is keyed by a string array rather than by config specs. The array reference is
        /// placed in the request unchanged.
        /// </summary>
        public void RemoveNetworkResourcePool(ManagedObjectReference _this, string[] key) {
            RemoveNetworkResourcePoolRequest inValue = new RemoveNetworkResourcePoolRequest();
            inValue._this = _this;
            inValue.key = key;
            ((VimPortType)(this)).RemoveNetworkResourcePool(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemoveNetworkResourcePoolResponse> VimPortType.RemoveNetworkResourcePoolAsync(RemoveNetworkResourcePoolRequest request) {
            return base.Channel.RemoveNetworkResourcePoolAsync(request);
        }

        public System.Threading.Tasks.Task<RemoveNetworkResourcePoolResponse> RemoveNetworkResourcePoolAsync(ManagedObjectReference _this, string[] key) {
            RemoveNetworkResourcePoolRequest inValue = new RemoveNetworkResourcePoolRequest();
            inValue._this = _this;
            inValue.key = key;
            return ((VimPortType)(this)).RemoveNetworkResourcePoolAsync(inValue);
        }

        /// <summary>
        /// Request-object path for DvsReconfigureVmVnicNetworkResourcePool_Task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DvsReconfigureVmVnicNetworkResourcePool_TaskResponse VimPortType.DvsReconfigureVmVnicNetworkResourcePool_Task(DvsReconfigureVmVnicNetworkResourcePool_TaskRequest request) {
            return base.Channel.DvsReconfigureVmVnicNetworkResourcePool_Task(request);
        }

        /// <summary>
        /// Wraps the DvsVmVnicResourcePoolConfigSpec array and returns the ManagedObjectReference
        /// from returnval.
        /// </summary>
        public ManagedObjectReference DvsReconfigureVmVnicNetworkResourcePool_Task(ManagedObjectReference _this, DvsVmVnicResourcePoolConfigSpec[] configSpec) {
            DvsReconfigureVmVnicNetworkResourcePool_TaskRequest inValue = new DvsReconfigureVmVnicNetworkResourcePool_TaskRequest();
            inValue._this = _this;
            inValue.configSpec = configSpec;
            return ((VimPortType)(this)).DvsReconfigureVmVnicNetworkResourcePool_Task(inValue).returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DvsReconfigureVmVnicNetworkResourcePool_TaskResponse> VimPortType.DvsReconfigureVmVnicNetworkResourcePool_TaskAsync(DvsReconfigureVmVnicNetworkResourcePool_TaskRequest request) {
            return base.Channel.DvsReconfigureVmVnicNetworkResourcePool_TaskAsync(request);
        }

        /// <summary>
        /// Async form. The reference is read from returnval after awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<DvsReconfigureVmVnicNetworkResourcePool_TaskResponse> DvsReconfigureVmVnicNetworkResourcePool_TaskAsync(ManagedObjectReference _this, DvsVmVnicResourcePoolConfigSpec[] configSpec) {
            DvsReconfigureVmVnicNetworkResourcePool_TaskRequest inValue = new DvsReconfigureVmVnicNetworkResourcePool_TaskRequest();
            inValue._this = _this;
            inValue.configSpec = configSpec;
            return ((VimPortType)(this)).DvsReconfigureVmVnicNetworkResourcePool_TaskAsync(inValue);
        }

        /// <summary>
        /// The bool is forwarded as given. Both true and false use this same call, as no separate
        /// disable method exists in this class.
        /// </summary>
        public void EnableNetworkResourceManagement(ManagedObjectReference _this, bool enable) {
            base.Channel.EnableNetworkResourceManagement(_this, enable);
        }

        public System.Threading.Tasks.Task EnableNetworkResourceManagementAsync(ManagedObjectReference _this, bool enable) {
            return base.Channel.EnableNetworkResourceManagementAsync(_this, enable);
        }

        /// <summary>
        /// Passes entityBackup straight to the channel. A null value is not replaced or checked
        /// here.
        /// </summary>
        public ManagedObjectReference DVSRollback_Task(ManagedObjectReference _this, EntityBackupConfig entityBackup) {
            return base.Channel.DVSRollback_Task(_this, entityBackup);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> DVSRollback_TaskAsync(ManagedObjectReference _this, EntityBackupConfig entityBackup) {
            return base.Channel.DVSRollback_TaskAsync(_this, entityBackup);
        }

        /// <summary>
        /// Direct path with a single spec, in contrast to the array-based AddDVPortgroup_Task
        /// above.
        /// </summary>
        public ManagedObjectReference CreateDVPortgroup_Task(ManagedObjectReference _this, DVPortgroupConfigSpec spec) {
            return base.Channel.CreateDVPortgroup_Task(_this, spec);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> CreateDVPortgroup_TaskAsync(ManagedObjectReference _this, DVPortgroupConfigSpec spec) {
            return base.Channel.CreateDVPortgroup_TaskAsync(_this, spec);
        }

        /// <summary>
        /// Request-object path for the health-check update.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateDVSHealthCheckConfig_TaskResponse VimPortType.UpdateDVSHealthCheckConfig_Task(UpdateDVSHealthCheckConfig_TaskRequest request) {
            return base.Channel.UpdateDVSHealthCheckConfig_Task(request);
        }

        /// <summary>
        /// Wraps the DVSHealthCheckConfig array into the request and returns returnval.
        /// </summary>
        public ManagedObjectReference UpdateDVSHealthCheckConfig_Task(ManagedObjectReference _this, DVSHealthCheckConfig[] healthCheckConfig) {
            UpdateDVSHealthCheckConfig_TaskRequest inValue = new UpdateDVSHealthCheckConfig_TaskRequest();
            inValue._this = _this;
            inValue.healthCheckConfig = healthCheckConfig;
            return ((VimPortType)(this)).UpdateDVSHealthCheckConfig_Task(inValue).returnval;
        }

        /// <summary>
        /// Async request path. As with the other explicit members, code holding the client must
        /// cast to VimPortType to call it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdateDVSHealthCheckConfig_TaskResponse> VimPortType.UpdateDVSHealthCheckConfig_TaskAsync(UpdateDVSHealthCheckConfig_TaskRequest request) {
            return base.Channel.UpdateDVSHealthCheckConfig_TaskAsync(request);
        }
    }
}
