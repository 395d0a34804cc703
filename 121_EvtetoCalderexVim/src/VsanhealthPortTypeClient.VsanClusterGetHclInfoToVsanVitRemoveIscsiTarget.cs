/*
 * Exposes remote service operations as ordinary methods on a ClientBase-derived client, each one
 * forwarding to the channel that ClientBase builds for the VsanhealthPortType contract. Two call
 * shapes appear. Operations whose contract takes a wrapped request message get two kinds of
 * member: a hidden explicit interface member that hands the message to the channel, and public
 * overloads that take flat parameters, fill a new request object and call back through the
 * interface. The other operations pass their flat parameters straight to the channel. No state is
 * kept beyond the inherited channel, no argument is checked and no exception is caught, so nulls
 * go to the service as they are and channel faults reach the caller unchanged.
 */
namespace Evteto.Calderex.Vim {
    public partial class VsanhealthPortTypeClient : System.ServiceModel.ClientBase<VsanhealthPortType>, VsanhealthPortType {
        
        /// <summary>
        /// Copies the four flat arguments into a new request object and sends it through the
        /// interface, so the call reaches the explicit request-taking implementation of this
        /// operation. The arrays are stored in the request by reference, not copied. The task
        /// yields the whole response object rather than an unwrapped value, so callers read the
        /// payload from that response after awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<VsanRepairClusterImmediateObjectsResponse> VsanRepairClusterImmediateObjectsAsync(ManagedObjectReference _this, string[] hosts, string esxRootPassword, string[] uuids) {
            VsanRepairClusterImmediateObjectsRequest inValue = new VsanRepairClusterImmediateObjectsRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.esxRootPassword = esxRootPassword;
            inValue.uuids = uuids;
            // The cast is needed because an explicit interface member can be reached only through
            // an interface-typed reference; calling the request overload on this directly would
            // not compile.
            return ((VsanhealthPortType)(this)).VsanRepairClusterImmediateObjectsAsync(inValue);
        }
        
        /// <summary>
        /// Explicit implementation of the wrapped-message contract member. EditorBrowsable Advanced
        /// keeps it out of default IntelliSense listings so callers see the flat overload first. It
        /// adds nothing to the request and returns the channel's response object as it is.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VsanClusterGetHclInfoResponse VsanhealthPortType.VsanClusterGetHclInfo(VsanClusterGetHclInfoRequest request) {
            return base.Channel.VsanClusterGetHclInfo(request);
        }
        
        /// <summary>
        /// Synchronous flat overload: packs _this, hosts and esxRootPassword into a request, sends
        /// it through the explicit member, and returns only the response's returnval. The password
        /// string goes into the request exactly as given; this class does not transform it.
        /// </summary>
        public VsanClusterHclInfo VsanClusterGetHclInfo(ManagedObjectReference _this, string[] hosts, string esxRootPassword) {
            VsanClusterGetHclInfoRequest inValue = new VsanClusterGetHclInfoRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.esxRootPassword = esxRootPassword;
            // Routed through the interface cast so this overload and the request-based member
            // share one path to the channel.
            VsanClusterGetHclInfoResponse retVal = ((VsanhealthPortType)(this)).VsanClusterGetHclInfo(inValue);
            // Only returnval reaches the caller. If the channel call throws, control never gets
            // here and the exception passes straight up.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Asynchronous twin of the explicit member. It returns the channel's task without awaiting
        /// it, so no continuation runs in this class and any fault shows up when the caller awaits
        /// the task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VsanClusterGetHclInfoResponse> VsanhealthPortType.VsanClusterGetHclInfoAsync(VsanClusterGetHclInfoRequest request) {
            return base.Channel.VsanClusterGetHclInfoAsync(request);
        }
        
        /// <summary>
        /// Unlike the synchronous overload, this returns a task of the whole response, so the
        /// caller must take returnval itself, for example (await
        /// client.VsanClusterGetHclInfoAsync(mor, hosts, pwd)).returnval.
        /// </summary>
        public System.Threading.Tasks.Task<VsanClusterGetHclInfoResponse> VsanClusterGetHclInfoAsync(ManagedObjectReference _this, string[] hosts, string esxRootPassword) {
            VsanClusterGetHclInfoRequest inValue = new VsanClusterGetHclInfoRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.esxRootPassword = esxRootPassword;
            // Same interface cast as the synchronous path, here resolving to the explicit
            // asynchronous member.
            return ((VsanhealthPortType)(this)).VsanClusterGetHclInfoAsync(inValue);
        }
        
        /// <summary>
        /// Non-wrapped operation: the contract method takes flat parameters, so no request object
        /// is built and the channel's result is returned as is. The same one-line shape recurs for
        /// the remediate, cluster power, trace policy, IoInsight delete and rename, and several
        /// iSCSI target operations.
        /// </summary>
        public ManagedObjectReference VsanRemediateVsanCluster(ManagedObjectReference _this, ManagedObjectReference cluster) {
            return base.Channel.VsanRemediateVsanCluster(_this, cluster);
        }
        
        /// <summary>
        /// The task already carries the payload type, so unlike the wrapped operations the awaited
        /// value needs no unwrapping.
        /// </summary>
        public System.Threading.Tasks.Task<ManagedObjectReference> VsanRemediateVsanClusterAsync(ManagedObjectReference _this, ManagedObjectReference cluster) {
            return base.Channel.VsanRemediateVsanClusterAsync(_this, cluster);
        }
        
        /// <summary>
        /// Same pass-through shape as the cluster variant, with a host reference in place of the
        /// cluster reference.
        /// </summary>
        public ManagedObjectReference VsanRemediateVsanHost(ManagedObjectReference _this, ManagedObjectReference host) {
            return base.Channel.VsanRemediateVsanHost(_this, host);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> VsanRemediateVsanHostAsync(ManagedObjectReference _this, ManagedObjectReference host) {
            return base.Channel.VsanRemediateVsanHostAsync(_this, host);
        }
        
        /// <summary>
        /// spec is forwarded untouched; any checking of its contents happens on the service side,
        /// not here.
        /// </summary>
        public ManagedObjectReference PerformClusterPowerAction(ManagedObjectReference _this, ManagedObjectReference cluster, PerformClusterPowerActionSpec spec) {
            return base.Channel.PerformClusterPowerAction(_this, cluster, spec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> PerformClusterPowerActionAsync(ManagedObjectReference _this, ManagedObjectReference cluster, PerformClusterPowerActionSpec spec) {
            return base.Channel.PerformClusterPowerActionAsync(_this, cluster, spec);
        }
        
        /// <summary>
        /// Returns the service's ClusterPowerContext object directly; this class neither caches nor
        /// reuses it between calls.
        /// </summary>
        public ClusterPowerContext QueryClusterPowerContext(ManagedObjectReference _this, ManagedObjectReference cluster) {
            return base.Channel.QueryClusterPowerContext(_this, cluster);
        }
        
        public System.Threading.Tasks.Task<ClusterPowerContext> QueryClusterPowerContextAsync(ManagedObjectReference _this, ManagedObjectReference cluster) {
            return base.Channel.QueryClusterPowerContextAsync(_this, cluster);
        }
        
        /// <summary>
        /// status is a free-form string that the client does not check, and the bool result comes
        /// straight from the service reply.
        /// </summary>
        public bool UpdateClusterPowerStatus(ManagedObjectReference _this, ManagedObjectReference cluster, string status) {
            return base.Channel.UpdateClusterPowerStatus(_this, cluster, status);
        }
        
        public System.Threading.Tasks.Task<bool> UpdateClusterPowerStatusAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string status) {
            return base.Channel.UpdateClusterPowerStatusAsync(_this, cluster, status);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VsanQueryNetworkDiagnosticsResponse VsanhealthPortType.VsanQueryNetworkDiagnostics(VsanQueryNetworkDiagnosticsRequest request) {
            return base.Channel.VsanQueryNetworkDiagnostics(request);
        }
        
        /// <summary>
        /// Both cluster and host go into the request side by side. Nothing here requires either one
        /// or chooses between them, so a null for one of them is sent as null. The returned array
        /// is whatever returnval holds in the reply.
        /// </summary>
        public VsanNetworkDiagnostics[] VsanQueryNetworkDiagnostics(ManagedObjectReference _this, ManagedObjectReference cluster, ManagedObjectReference host) {
            VsanQueryNetworkDiagnosticsRequest inValue = new VsanQueryNetworkDiagnosticsRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.host = host;
            VsanQueryNetworkDiagnosticsResponse retVal = ((VsanhealthPortType)(this)).VsanQueryNetworkDiagnostics(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VsanQueryNetworkDiagnosticsResponse> VsanhealthPortType.VsanQueryNetworkDiagnosticsAsync(VsanQueryNetworkDiagnosticsRequest request) {
            return base.Channel.VsanQueryNetworkDiagnosticsAsync(request);
        }
        
        /// <summary>
        /// Asynchronous form: builds the same request but returns the response task, leaving
        /// returnval to the caller.
        /// </summary>
        public System.Threading.Tasks.Task<VsanQueryNetworkDiagnosticsResponse> VsanQueryNetworkDiagnosticsAsync(ManagedObjectReference _this, ManagedObjectReference cluster, ManagedObjectReference host) {
            VsanQueryNetworkDiagnosticsRequest inValue = new VsanQueryNetworkDiagnosticsRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.host = host;
            return ((VsanhealthPortType)(this)).VsanQueryNetworkDiagnosticsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VsanGetThresholdsResponse VsanhealthPortType.VsanGetThresholds(VsanGetThresholdsRequest request) {
            return base.Channel.VsanGetThresholds(request);
        }
        
        /// <summary>
        /// entityType and metric are plain strings sent without checks. The result is the returnval
        /// array of thresholds taken from the response.
        /// </summary>
        public VsanDiagnosticsThreshold[] VsanGetThresholds(ManagedObjectReference _this, ManagedObjectReference cluster, string entityType, string metric) {
            VsanGetThresholdsRequest inValue = new VsanGetThresholdsRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.entityType = entityType;
            inValue.metric = metric;
            VsanGetThresholdsResponse retVal = ((VsanhealthPortType)(this)).VsanGetThresholds(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VsanGetThresholdsResponse> VsanhealthPortType.VsanGetThresholdsAsync(VsanGetThresholdsRequest request) {
            return base.Channel.VsanGetThresholdsAsync(request);
        }
        
        /// <summary>
        /// Mirrors the synchronous threshold query, but returns the response task instead of the
        /// unwrapped array.
        /// </summary>
        public System.Threading.Tasks.Task<VsanGetThresholdsResponse> VsanGetThresholdsAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string entityType, string metric) {
            VsanGetThresholdsRequest inValue = new VsanGetThresholdsRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.entityType = entityType;
            inValue.metric = metric;
            return ((VsanhealthPortType)(this)).VsanGetThresholdsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VsanSetThresholdsResponse VsanhealthPortType.VsanSetThresholds(VsanSetThresholdsRequest request) {
            return base.Channel.VsanSetThresholds(request);
        }
        
        /// <summary>
        /// Void wrapper: builds the request and sends it, then discards the response returned by
        /// the explicit member. An exception from the channel is therefore the only failure signal
        /// a caller gets.
        /// </summary>
        public void VsanSetThresholds(ManagedObjectReference _this, ManagedObjectReference cluster, VsanDiagnosticsThreshold[] thresholds) {
            VsanSetThresholdsRequest inValue = new VsanSetThresholdsRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.thresholds = thresholds;
            ((VsanhealthPortType)(this)).VsanSetThresholds(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VsanSetThresholdsResponse> VsanhealthPortType.VsanSetThresholdsAsync(VsanSetThresholdsRequest request) {
            return base.Channel.VsanSetThresholdsAsync(request);
        }
        
        /// <summary>
        /// The returned task is useful for completion and faults; its response object is returned
        /// to the caller rather than dropped.
        /// </summary>
        public System.Threading.Tasks.Task<VsanSetThresholdsResponse> VsanSetThresholdsAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VsanDiagnosticsThreshold[] thresholds) {
            VsanSetThresholdsRequest inValue = new VsanSetThresholdsRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.thresholds = thresholds;
            return ((VsanhealthPortType)(this)).VsanSetThresholdsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StartIODiagnosticsTaskResponse VsanhealthPortType.StartIODiagnosticsTask(StartIODiagnosticsTaskRequest request) {
            return base.Channel.StartIODiagnosticsTask(request);
        }
        
        /// <summary>
        /// duration is a long passed through unchanged; this code applies no unit or range to it.
        /// The result is the ManagedObjectReference found in the response's returnval.
        /// </summary>
        public ManagedObjectReference StartIODiagnosticsTask(ManagedObjectReference _this, VsanIODiagnosticsTarget[] targets, ManagedObjectReference cluster, long duration) {
            StartIODiagnosticsTaskRequest inValue = new StartIODiagnosticsTaskRequest();
            inValue._this = _this;
            inValue.targets = targets;
            inValue.cluster = cluster;
            inValue.duration = duration;
            StartIODiagnosticsTaskResponse retVal = ((VsanhealthPortType)(this)).StartIODiagnosticsTask(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<StartIODiagnosticsTaskResponse> VsanhealthPortType.StartIODiagnosticsTaskAsync(StartIODiagnosticsTaskRequest request) {
            return base.Channel.StartIODiagnosticsTaskAsync(request);
        }
        
        /// <summary>
        /// Parameter order here is targets, cluster, duration, matching the synchronous overload
        /// and the order of the request fields.
        /// </summary>
        public System.Threading.Tasks.Task<StartIODiagnosticsTaskResponse> StartIODiagnosticsTaskAsync(ManagedObjectReference _this, VsanIODiagnosticsTarget[] targets, ManagedObjectReference cluster, long duration) {
            StartIODiagnosticsTaskRequest inValue = new StartIODiagnosticsTaskRequest();
            inValue._this = _this;
            inValue.targets = targets;
            inValue.cluster = cluster;
            inValue.duration = duration;
            return ((VsanhealthPortType)(this)).StartIODiagnosticsTaskAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryIODiagnosticsInstancesResponse VsanhealthPortType.QueryIODiagnosticsInstances(QueryIODiagnosticsInstancesRequest request) {
            return base.Channel.QueryIODiagnosticsInstances(request);
        }
        
        /// <summary>
        /// querySpec comes before cluster in this signature, which is the reverse of most methods
        /// here. The two have different types, so a swapped call fails to compile rather than
        /// sending the wrong values.
        /// </summary>
        public VsanIODiagnosticsInstance[] QueryIODiagnosticsInstances(ManagedObjectReference _this, VsanIODiagnosticsInstanceQuerySpec querySpec, ManagedObjectReference cluster) {
            QueryIODiagnosticsInstancesRequest inValue = new QueryIODiagnosticsInstancesRequest();
            inValue._this = _this;
            inValue.querySpec = querySpec;
            inValue.cluster = cluster;
            QueryIODiagnosticsInstancesResponse retVal = ((VsanhealthPortType)(this)).QueryIODiagnosticsInstances(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryIODiagnosticsInstancesResponse> VsanhealthPortType.QueryIODiagnosticsInstancesAsync(QueryIODiagnosticsInstancesRequest request) {
            return base.Channel.QueryIODiagnosticsInstancesAsync(request);
        }
        
        /// <summary>
        /// Builds the same request as the synchronous query but leaves returnval inside the awaited
        /// response.
        /// </summary>
        public System.Threading.Tasks.Task<QueryIODiagnosticsInstancesResponse> QueryIODiagnosticsInstancesAsync(ManagedObjectReference _this, VsanIODiagnosticsInstanceQuerySpec querySpec, ManagedObjectReference cluster) {
            QueryIODiagnosticsInstancesRequest inValue = new QueryIODiagnosticsInstancesRequest();
            inValue._this = _this;
            inValue.querySpec = querySpec;
            inValue.cluster = cluster;
            return ((VsanhealthPortType)(this)).QueryIODiagnosticsInstancesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryIODiagnosticsStatsResponse VsanhealthPortType.QueryIODiagnosticsStats(QueryIODiagnosticsStatsRequest request) {
            return base.Channel.QueryIODiagnosticsStats(request);
        }
        
        /// <summary>
        /// instanceName is a string sent as is. This class keeps no list of instances, so the
        /// caller supplies a name from its own records or from a prior instance query.
        /// </summary>
        public VsanIODiagnosticsTargetStats[] QueryIODiagnosticsStats(ManagedObjectReference _this, string instanceName, ManagedObjectReference cluster) {
            QueryIODiagnosticsStatsRequest inValue = new QueryIODiagnosticsStatsRequest();
            inValue._this = _this;
            inValue.instanceName = instanceName;
            inValue.cluster = cluster;
            QueryIODiagnosticsStatsResponse retVal = ((VsanhealthPortType)(this)).QueryIODiagnosticsStats(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryIODiagnosticsStatsResponse> VsanhealthPortType.QueryIODiagnosticsStatsAsync(QueryIODiagnosticsStatsRequest request) {
            return base.Channel.QueryIODiagnosticsStatsAsync(request);
        }
        
        public System.Threading.Tasks.Task<QueryIODiagnosticsStatsResponse> QueryIODiagnosticsStatsAsync(ManagedObjectReference _this, string instanceName, ManagedObjectReference cluster) {
            QueryIODiagnosticsStatsRequest inValue = new QueryIODiagnosticsStatsRequest();
            inValue._this = _this;
            inValue.instanceName = instanceName;
            inValue.cluster = cluster;
            return ((VsanhealthPortType)(this)).QueryIODiagnosticsStatsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateIOTripAnalyzerRecurrencesResponse VsanhealthPortType.CreateIOTripAnalyzerRecurrences(CreateIOTripAnalyzerRecurrencesRequest request) {
            return base.Channel.CreateIOTripAnalyzerRecurrences(request);
        }
        
        /// <summary>
        /// The recurrences array is placed in the request by reference, and the returned array
        /// comes from the response's returnval, so it is a separate array from the one passed in.
        /// </summary>
        public VsanIOTripAnalyzerRecurrence[] CreateIOTripAnalyzerRecurrences(ManagedObjectReference _this, ManagedObjectReference cluster, VsanIOTripAnalyzerRecurrence[] recurrences) {
            CreateIOTripAnalyzerRecurrencesRequest inValue = new CreateIOTripAnalyzerRecurrencesRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.recurrences = recurrences;
            CreateIOTripAnalyzerRecurrencesResponse retVal = ((VsanhealthPortType)(this)).CreateIOTripAnalyzerRecurrences(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreateIOTripAnalyzerRecurrencesResponse> VsanhealthPortType.CreateIOTripAnalyzerRecurrencesAsync(CreateIOTripAnalyzerRecurrencesRequest request) {
            return base.Channel.CreateIOTripAnalyzerRecurrencesAsync(request);
        }
        
        /// <summary>
        /// Asynchronous create: the awaited response holds the resulting recurrences in returnval.
        /// </summary>
        public System.Threading.Tasks.Task<CreateIOTripAnalyzerRecurrencesResponse> CreateIOTripAnalyzerRecurrencesAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VsanIOTripAnalyzerRecurrence[] recurrences) {
            CreateIOTripAnalyzerRecurrencesRequest inValue = new CreateIOTripAnalyzerRecurrencesRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.recurrences = recurrences;
            return ((VsanhealthPortType)(this)).CreateIOTripAnalyzerRecurrencesAsync(inValue);
        }
        
        /// <summary>
        /// Non-wrapped read of the scheduler config; only the cluster reference and _this are sent.
        /// </summary>
        public VsanIOTripAnalyzerConfig GetIOTripAnalyzerSchedulerConfig(ManagedObjectReference _this, ManagedObjectReference cluster) {
            return base.Channel.GetIOTripAnalyzerSchedulerConfig(_this, cluster);
        }
        
        public System.Threading.Tasks.Task<VsanIOTripAnalyzerConfig> GetIOTripAnalyzerSchedulerConfigAsync(ManagedObjectReference _this, ManagedObjectReference cluster) {
            return base.Channel.GetIOTripAnalyzerSchedulerConfigAsync(_this, cluster);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EditIOTripAnalyzerRecurrencesResponse VsanhealthPortType.EditIOTripAnalyzerRecurrences(EditIOTripAnalyzerRecurrencesRequest request) {
            return base.Channel.EditIOTripAnalyzerRecurrences(request);
        }
        
        /// <summary>
        /// Same shape as the create operation: it takes and returns recurrence arrays, and differs
        /// only in request type and the operation it invokes. Because the two signatures match,
        /// calling the wrong one still compiles.
        /// </summary>
        public VsanIOTripAnalyzerRecurrence[] EditIOTripAnalyzerRecurrences(ManagedObjectReference _this, ManagedObjectReference cluster, VsanIOTripAnalyzerRecurrence[] recurrences) {
            EditIOTripAnalyzerRecurrencesRequest inValue = new EditIOTripAnalyzerRecurrencesRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.recurrences = recurrences;
            EditIOTripAnalyzerRecurrencesResponse retVal = ((VsanhealthPortType)(this)).EditIOTripAnalyzerRecurrences(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EditIOTripAnalyzerRecurrencesResponse> VsanhealthPortType.EditIOTripAnalyzerRecurrencesAsync(EditIOTripAnalyzerRecurrencesRequest request) {
            return base.Channel.EditIOTripAnalyzerRecurrencesAsync(request);
        }
        
        /// <summary>
        /// Returns the edit response task; the edited recurrences are in its returnval once
        /// awaited.
        /// </summary>
        public System.Threading.Tasks.Task<EditIOTripAnalyzerRecurrencesResponse> EditIOTripAnalyzerRecurrencesAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VsanIOTripAnalyzerRecurrence[] recurrences) {
            EditIOTripAnalyzerRecurrencesRequest inValue = new EditIOTripAnalyzerRecurrencesRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.recurrences = recurrences;
            return ((VsanhealthPortType)(this)).EditIOTripAnalyzerRecurrencesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveIOTripAnalyzerRecurrencesResponse VsanhealthPortType.RemoveIOTripAnalyzerRecurrences(RemoveIOTripAnalyzerRecurrencesRequest request) {
            return base.Channel.RemoveIOTripAnalyzerRecurrences(request);
        }
        
        /// <summary>
        /// Void wrapper like the threshold setter: the names array is sent and the response from
        /// the explicit member is thrown away, so success shows only as the absence of an
        /// exception.
        /// </summary>
        public void RemoveIOTripAnalyzerRecurrences(ManagedObjectReference _this, ManagedObjectReference cluster, string[] names) {
            RemoveIOTripAnalyzerRecurrencesRequest inValue = new RemoveIOTripAnalyzerRecurrencesRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.names = names;
            ((VsanhealthPortType)(this)).RemoveIOTripAnalyzerRecurrences(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemoveIOTripAnalyzerRecurrencesResponse> VsanhealthPortType.RemoveIOTripAnalyzerRecurrencesAsync(RemoveIOTripAnalyzerRecurrencesRequest request) {
            return base.Channel.RemoveIOTripAnalyzerRecurrencesAsync(request);
        }
        
        /// <summary>
        /// Asynchronous removal returns the response task; the caller awaits it mainly for
        /// completion or faults.
        /// </summary>
        public System.Threading.Tasks.Task<RemoveIOTripAnalyzerRecurrencesResponse> RemoveIOTripAnalyzerRecurrencesAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string[] names) {
            RemoveIOTripAnalyzerRecurrencesRequest inValue = new RemoveIOTripAnalyzerRecurrencesRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.names = names;
            return ((VsanhealthPortType)(this)).RemoveIOTripAnalyzerRecurrencesAsync(inValue);
        }
        
        /// <summary>
        /// Non-wrapped call that sends the trace object UUID string and the profile spec unchanged;
        /// the bool result is the service's answer, not a check made here.
        /// </summary>
        public bool VsanSetTraceObjectPolicy(ManagedObjectReference _this, ManagedObjectReference cluster, string traceObjectUuid, VirtualMachineProfileSpec profile) {
            return base.Channel.VsanSetTraceObjectPolicy(_this, cluster, traceObjectUuid, profile);
        }
        
        public System.Threading.Tasks.Task<bool> VsanSetTraceObjectPolicyAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string traceObjectUuid, VirtualMachineProfileSpec profile) {
            return base.Channel.VsanSetTraceObjectPolicyAsync(_this, cluster, traceObjectUuid, profile);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StartIoInsightResponse VsanhealthPortType.StartIoInsight(StartIoInsightRequest request) {
            return base.Channel.StartIoInsight(request);
        }
        
        /// <summary>
        /// Packs six arguments into the request. durationSec is a long, and the two target arrays
        /// are sent as given, so for example StartIoInsight(svc, cl, "run1", 60, hosts, null) sends
        /// a null VM list rather than an empty one. The result is the reference in returnval.
        /// </summary>
        public ManagedObjectReference StartIoInsight(ManagedObjectReference _this, ManagedObjectReference cluster, string runName, long durationSec, ManagedObjectReference[] targetHosts, ManagedObjectReference[] targetVMs) {
            StartIoInsightRequest inValue = new StartIoInsightRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.runName = runName;
            inValue.durationSec = durationSec;
            inValue.targetHosts = targetHosts;
            inValue.targetVMs = targetVMs;
            StartIoInsightResponse retVal = ((VsanhealthPortType)(this)).StartIoInsight(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<StartIoInsightResponse> VsanhealthPortType.StartIoInsightAsync(StartIoInsightRequest request) {
            return base.Channel.StartIoInsightAsync(request);
        }
        
        /// <summary>
        /// Same request as the synchronous start, with the response task returned unopened.
        /// </summary>
        public System.Threading.Tasks.Task<StartIoInsightResponse> StartIoInsightAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string runName, long durationSec, ManagedObjectReference[] targetHosts, ManagedObjectReference[] targetVMs) {
            StartIoInsightRequest inValue = new StartIoInsightRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.runName = runName;
            inValue.durationSec = durationSec;
            inValue.targetHosts = targetHosts;
            inValue.targetVMs = targetVMs;
            return ((VsanhealthPortType)(this)).StartIoInsightAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StopIoInsightResponse VsanhealthPortType.StopIoInsight(StopIoInsightRequest request) {
            return base.Channel.StopIoInsight(request);
        }
        
        /// <summary>
        /// runName picks out the run on the service side; this class keeps no record of runs it
        /// started, so the caller must pass the name again along with any per-host info array.
        /// </summary>
        public ManagedObjectReference StopIoInsight(ManagedObjectReference _this, ManagedObjectReference cluster, string runName, VsanHostIoInsightInfo[] hostsIoInsightInfos) {
            StopIoInsightRequest inValue = new StopIoInsightRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.runName = runName;
            inValue.hostsIoInsightInfos = hostsIoInsightInfos;
            StopIoInsightResponse retVal = ((VsanhealthPortType)(this)).StopIoInsight(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<StopIoInsightResponse> VsanhealthPortType.StopIoInsightAsync(StopIoInsightRequest request) {
            return base.Channel.StopIoInsightAsync(request);
        }
        
        /// <summary>
        /// Asynchronous stop; returnval inside the awaited response carries the reference the
        /// service sends back.
        /// </summary>
        public System.Threading.Tasks.Task<StopIoInsightResponse> StopIoInsightAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string runName, VsanHostIoInsightInfo[] hostsIoInsightInfos) {
            StopIoInsightRequest inValue = new StopIoInsightRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.runName = runName;
            inValue.hostsIoInsightInfos = hostsIoInsightInfos;
            return ((VsanhealthPortType)(this)).StopIoInsightAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryIoInsightInstancesResponse VsanhealthPortType.QueryIoInsightInstances(QueryIoInsightInstancesRequest request) {
            return base.Channel.QueryIoInsightInstances(request);
        }
        
        /// <summary>
        /// Same argument order as the IO diagnostics instance query, querySpec before cluster. It
        /// returns the returnval array of instances.
        /// </summary>
        public VsanIoInsightInstance[] QueryIoInsightInstances(ManagedObjectReference _this, VsanIoInsightInstanceQuerySpec querySpec, ManagedObjectReference cluster) {
            QueryIoInsightInstancesRequest inValue = new QueryIoInsightInstancesRequest();
            inValue._this = _this;
            inValue.querySpec = querySpec;
            inValue.cluster = cluster;
            QueryIoInsightInstancesResponse retVal = ((VsanhealthPortType)(this)).QueryIoInsightInstances(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryIoInsightInstancesResponse> VsanhealthPortType.QueryIoInsightInstancesAsync(QueryIoInsightInstancesRequest request) {
            return base.Channel.QueryIoInsightInstancesAsync(request);
        }
        
        /// <summary>
        /// Leaves the instance array inside the response for the caller to read after awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<QueryIoInsightInstancesResponse> QueryIoInsightInstancesAsync(ManagedObjectReference _this, VsanIoInsightInstanceQuerySpec querySpec, ManagedObjectReference cluster) {
            QueryIoInsightInstancesRequest inValue = new QueryIoInsightInstancesRequest();
            inValue._this = _this;
            inValue.querySpec = querySpec;
            inValue.cluster = cluster;
            return ((VsanhealthPortType)(this)).QueryIoInsightInstancesAsync(inValue);
        }
        
        /// <summary>
        /// Non-wrapped void call. runName comes before cluster in this signature, and nothing is
        /// returned, so a failure shows only as an exception from the channel.
        /// </summary>
        public void DeleteIoInsightInstance(ManagedObjectReference _this, string runName, ManagedObjectReference cluster) {
            base.Channel.DeleteIoInsightInstance(_this, runName, cluster);
        }
        
        /// <summary>
        /// Returns a plain Task, since the operation has no result value.
        /// </summary>
        public System.Threading.Tasks.Task DeleteIoInsightInstanceAsync(ManagedObjectReference _this, string runName, ManagedObjectReference cluster) {
            return base.Channel.DeleteIoInsightInstanceAsync(_this, runName, cluster);
        }
        
        /// <summary>
        /// oldRunName and newRunName are both strings, so swapping them still compiles and would
        /// rename in the opposite direction. The order is old name first, then new name.
        /// </summary>
        public void RenameIoInsightInstance(ManagedObjectReference _this, string oldRunName, string newRunName, ManagedObjectReference cluster) {
            base.Channel.RenameIoInsightInstance(_this, oldRunName, newRunName, cluster);
        }
        
        public System.Threading.Tasks.Task RenameIoInsightInstanceAsync(ManagedObjectReference _this, string oldRunName, string newRunName, ManagedObjectReference cluster) {
            return base.Channel.RenameIoInsightInstanceAsync(_this, oldRunName, newRunName, cluster);
        }
        
        /// <summary>
        /// Takes only _this and returns the string from the service directly; there is no cluster
        /// argument.
        /// </summary>
        public string VsanVitQueryIscsiTargetServiceVersion(ManagedObjectReference _this) {
            return base.Channel.VsanVitQueryIscsiTargetServiceVersion(_this);
        }
        
        public System.Threading.Tasks.Task<string> VsanVitQueryIscsiTargetServiceVersionAsync(ManagedObjectReference _this) {
            return base.Channel.VsanVitQueryIscsiTargetServiceVersionAsync(_this);
        }
        
        /// <summary>
        /// Non-wrapped call returning the service's VsanObjectInformation for the given cluster.
        /// </summary>
        public VsanObjectInformation VsanVitGetHomeObject(ManagedObjectReference _this, ManagedObjectReference cluster) {
            return base.Channel.VsanVitGetHomeObject(_this, cluster);
        }
        
        public System.Threading.Tasks.Task<VsanObjectInformation> VsanVitGetHomeObjectAsync(ManagedObjectReference _this, ManagedObjectReference cluster) {
            return base.Channel.VsanVitGetHomeObjectAsync(_this, cluster);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VsanVitGetIscsiTargetsResponse VsanhealthPortType.VsanVitGetIscsiTargets(VsanVitGetIscsiTargetsRequest request) {
            return base.Channel.VsanVitGetIscsiTargets(request);
        }
        
        /// <summary>
        /// The list form is wrapped and unwraps returnval, while the single-target lookup below
        /// takes flat parameters. Both reach the same channel.
        /// </summary>
        public VsanIscsiTarget[] VsanVitGetIscsiTargets(ManagedObjectReference _this, ManagedObjectReference cluster) {
            VsanVitGetIscsiTargetsRequest inValue = new VsanVitGetIscsiTargetsRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            VsanVitGetIscsiTargetsResponse retVal = ((VsanhealthPortType)(this)).VsanVitGetIscsiTargets(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VsanVitGetIscsiTargetsResponse> VsanhealthPortType.VsanVitGetIscsiTargetsAsync(VsanVitGetIscsiTargetsRequest request) {
            return base.Channel.VsanVitGetIscsiTargetsAsync(request);
        }
        
        /// <summary>
        /// Returns the response task; the target array stays in returnval until the caller reads
        /// it.
        /// </summary>
        public System.Threading.Tasks.Task<VsanVitGetIscsiTargetsResponse> VsanVitGetIscsiTargetsAsync(ManagedObjectReference _this, ManagedObjectReference cluster) {
            VsanVitGetIscsiTargetsRequest inValue = new VsanVitGetIscsiTargetsRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            return ((VsanhealthPortType)(this)).VsanVitGetIscsiTargetsAsync(inValue);
        }
        
        /// <summary>
        /// Looks up one target by the alias string, which is sent unchecked; the result is whatever
        /// single target object the service returns.
        /// </summary>
        public VsanIscsiTarget VsanVitGetIscsiTarget(ManagedObjectReference _this, ManagedObjectReference cluster, string targetAlias) {
            return base.Channel.VsanVitGetIscsiTarget(_this, cluster, targetAlias);
        }
        
        public System.Threading.Tasks.Task<VsanIscsiTarget> VsanVitGetIscsiTargetAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string targetAlias) {
            return base.Channel.VsanVitGetIscsiTargetAsync(_this, cluster, targetAlias);
        }
        
        /// <summary>
        /// Add and edit have identical parameter lists, so choosing the wrong one compiles fine.
        /// Each returns the ManagedObjectReference the service gives back.
        /// </summary>
        public ManagedObjectReference VsanVitAddIscsiTarget(ManagedObjectReference _this, ManagedObjectReference cluster, VsanIscsiTargetSpec targetSpec) {
            return base.Channel.VsanVitAddIscsiTarget(_this, cluster, targetSpec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> VsanVitAddIscsiTargetAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VsanIscsiTargetSpec targetSpec) {
            return base.Channel.VsanVitAddIscsiTargetAsync(_this, cluster, targetSpec);
        }
        
        /// <summary>
        /// Same pass-through as add, sending targetSpec unchanged to the edit operation.
        /// </summary>
        public ManagedObjectReference VsanVitEditIscsiTarget(ManagedObjectReference _this, ManagedObjectReference cluster, VsanIscsiTargetSpec targetSpec) {
            return base.Channel.VsanVitEditIscsiTarget(_this, cluster, targetSpec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> VsanVitEditIscsiTargetAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VsanIscsiTargetSpec targetSpec) {
            return base.Channel.VsanVitEditIscsiTargetAsync(_this, cluster, targetSpec);
        }
        
        /// <summary>
        /// Removal is keyed by alias, like the single-target lookup, and returns the service's
        /// ManagedObjectReference directly.
        /// </summary>
        public ManagedObjectReference VsanVitRemoveIscsiTarget(ManagedObjectReference _this, ManagedObjectReference cluster, string targetAlias) {
            return base.Channel.VsanVitRemoveIscsiTarget(_this, cluster, targetAlias);
        }
    }
}
