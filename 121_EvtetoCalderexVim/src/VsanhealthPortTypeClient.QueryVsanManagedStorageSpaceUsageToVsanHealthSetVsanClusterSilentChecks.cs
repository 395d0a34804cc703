/*
 * Makes remote calls for a cluster-facing service through a WCF client whose only shared state is
 * the channel that ClientBase supplies. Operations follow one of two shapes. Wrapped ones have a
 * public overload that copies loose arguments into a request object, sends it through the
 * interface cast to a hidden explicit implementation, and hands it to base.Channel; the
 * synchronous overload then returns only the response's returnval. Unwrapped ones pass their
 * arguments straight to the matching channel method. No method here catches exceptions, so faults,
 * timeouts and communication errors reach the caller as the channel raises them.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;
namespace Evteto.Calderex.Vim
{
    public partial class VsanhealthPortTypeClient : ClientBase<VsanhealthPortType>, VsanhealthPortType
    {
        /// <summary>
        /// Builds the space-usage request and dispatches it through the interface, so it reaches
        /// whichever VsanhealthPortType implementation this partial class provides for the
        /// request-object overload. The Task it returns completes with the whole response object,
        /// so callers read returnval themselves after awaiting.
        /// </summary>
        public Task<VsanQuerySpaceUsageResponse> VsanQuerySpaceUsageAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VirtualMachineProfileSpec[] storagePolicies, bool whatifCapacityOnly)
        {
            // Every argument, null or not, is copied into the request as given, with no checks and
            // no defaults. For example, whatifCapacityOnly=false and a null storagePolicies arrive
            // in the request as false and null.
            VsanQuerySpaceUsageRequest inValue = new VsanQuerySpaceUsageRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.storagePolicies = storagePolicies;
            inValue.whatifCapacityOnly = whatifCapacityOnly;
            // The cast is required because explicit interface members can only be reached through
            // the interface type. Calling the same name on the class would find only the public
            // overload with its loose parameters, not the request-object version.
            return ((VsanhealthPortType)this).VsanQuerySpaceUsageAsync(inValue);
        }

        /// <summary>
        /// EditorBrowsable Advanced hides this member from ordinary IntelliSense lists. Because it
        /// is also an explicit implementation, it is reachable only through a VsanhealthPortType
        /// reference, such as the cast in the public overload below.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        QueryVsanManagedStorageSpaceUsageResponse VsanhealthPortType.QueryVsanManagedStorageSpaceUsage(QueryVsanManagedStorageSpaceUsageRequest request)
        {
            // Forwards the already-built request unchanged. Any exception from the channel
            // propagates to the caller, because nothing here catches it.
            return base.Channel.QueryVsanManagedStorageSpaceUsage(request);
        }

        /// <summary>
        /// Synchronous convenience form: packs the three arguments into a request, sends it through
        /// the explicit implementation above, and returns only the payload array rather than the
        /// response wrapper.
        /// </summary>
        public VsanSpaceUsageWithDatastoreType[] QueryVsanManagedStorageSpaceUsage(ManagedObjectReference _this, ManagedObjectReference cluster, QueryVsanManagedStorageSpaceUsageSpec querySpec)
        {
            QueryVsanManagedStorageSpaceUsageRequest inValue = new QueryVsanManagedStorageSpaceUsageRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.querySpec = querySpec;
            // Blocks until the channel returns a response or throws. If it throws, the next line
            // never runs.
            QueryVsanManagedStorageSpaceUsageResponse inValue2 = ((VsanhealthPortType)this).QueryVsanManagedStorageSpaceUsage(inValue);
            // Unwraps the payload, so callers never see the response type. The array is returned
            // as deserialized, which may include null or empty, since nothing here normalizes it.
            return inValue2.returnval;
        }

        /// <summary>
        /// The asynchronous counterpart of the hidden forwarder: it returns the channel's Task
        /// directly without awaiting it, so a fault surfaces when the caller awaits the Task.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<QueryVsanManagedStorageSpaceUsageResponse> VsanhealthPortType.QueryVsanManagedStorageSpaceUsageAsync(QueryVsanManagedStorageSpaceUsageRequest request)
        {
            return base.Channel.QueryVsanManagedStorageSpaceUsageAsync(request);
        }

        /// <summary>
        /// Unlike its synchronous sibling, this overload yields the full response object rather
        /// than the array. Callers must read returnval from the awaited result.
        /// </summary>
        public Task<QueryVsanManagedStorageSpaceUsageResponse> QueryVsanManagedStorageSpaceUsageAsync(ManagedObjectReference _this, ManagedObjectReference cluster, QueryVsanManagedStorageSpaceUsageSpec querySpec)
        {
            QueryVsanManagedStorageSpaceUsageRequest inValue = new QueryVsanManagedStorageSpaceUsageRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.querySpec = querySpec;
            // Goes through the interface cast to reach the explicit async implementation. Without
            // the cast, the call would not compile against the class type.
            return ((VsanhealthPortType)this).QueryVsanManagedStorageSpaceUsageAsync(inValue);
        }

        /// <summary>
        /// Hidden forwarder for the entity space-usage query. The public overload below is the
        /// intended entry point, and it builds the request this method receives.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        VsanQueryEntitySpaceUsageResponse VsanhealthPortType.VsanQueryEntitySpaceUsage(VsanQueryEntitySpaceUsageRequest request)
        {
            return base.Channel.VsanQueryEntitySpaceUsage(request);
        }

        /// <summary>
        /// Copies _this, cluster and querySpec into a request, calls the hidden forwarder
        /// synchronously, and returns the per-entity array taken from the response.
        /// </summary>
        public VsanEntitySpaceUsage[] VsanQueryEntitySpaceUsage(ManagedObjectReference _this, ManagedObjectReference cluster, VsanSpaceQuerySpec querySpec)
        {
            VsanQueryEntitySpaceUsageRequest inValue = new VsanQueryEntitySpaceUsageRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.querySpec = querySpec;
            VsanQueryEntitySpaceUsageResponse inValue2 = ((VsanhealthPortType)this).VsanQueryEntitySpaceUsage(inValue);
            // Only returnval is exposed; every other part of the response wrapper is dropped at
            // this point.
            return inValue2.returnval;
        }

        /// <summary>
        /// Returns the channel Task as is, so completion, cancellation and fault behaviour are
        /// exactly those of the underlying channel call.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<VsanQueryEntitySpaceUsageResponse> VsanhealthPortType.VsanQueryEntitySpaceUsageAsync(VsanQueryEntitySpaceUsageRequest request)
        {
            return base.Channel.VsanQueryEntitySpaceUsageAsync(request);
        }

        /// <summary>
        /// Async overload that resolves to the response wrapper, not the unwrapped array. This
        /// mirrors the other async overloads in the class.
        /// </summary>
        public Task<VsanQueryEntitySpaceUsageResponse> VsanQueryEntitySpaceUsageAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VsanSpaceQuerySpec querySpec)
        {
            VsanQueryEntitySpaceUsageRequest inValue = new VsanQueryEntitySpaceUsageRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.querySpec = querySpec;
            return ((VsanhealthPortType)this).VsanQueryEntitySpaceUsageAsync(inValue);
        }

        /// <summary>
        /// Unwrapped operation: the channel method takes the loose parameters directly, so no
        /// request object is built. The returned ManagedObjectReference comes straight from the
        /// channel.
        /// </summary>
        public ManagedObjectReference VsanClusterReconfig(ManagedObjectReference _this, ManagedObjectReference cluster, VimVsanReconfigSpec vsanReconfigSpec)
        {
            return base.Channel.VsanClusterReconfig(_this, cluster, vsanReconfigSpec);
        }

        /// <summary>
        /// Async form of the reconfiguration call. It returns the channel's
        /// Task&lt;ManagedObjectReference&gt; directly, with no wrapper to unwrap.
        /// </summary>
        public Task<ManagedObjectReference> VsanClusterReconfigAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VimVsanReconfigSpec vsanReconfigSpec)
        {
            return base.Channel.VsanClusterReconfigAsync(_this, cluster, vsanReconfigSpec);
        }

        /// <summary>
        /// Direct pass-through that returns the configuration object produced by the channel. No
        /// request wrapper is involved, because the channel signature takes loose parameters.
        /// </summary>
        public VsanConfigInfoEx VsanClusterGetConfig(ManagedObjectReference _this, ManagedObjectReference cluster)
        {
            return base.Channel.VsanClusterGetConfig(_this, cluster);
        }

        public Task<VsanConfigInfoEx> VsanClusterGetConfigAsync(ManagedObjectReference _this, ManagedObjectReference cluster)
        {
            return base.Channel.VsanClusterGetConfigAsync(_this, cluster);
        }

        /// <summary>
        /// Passes both boolean flags unchanged, for example deepRekey=true and
        /// allowReducedRedundancy=false. The return value is a reference that the channel produces,
        /// not a result payload.
        /// </summary>
        public ManagedObjectReference VsanEncryptedClusterRekey_Task(ManagedObjectReference _this, ManagedObjectReference encryptedCluster, bool deepRekey, bool allowReducedRedundancy)
        {
            return base.Channel.VsanEncryptedClusterRekey_Task(_this, encryptedCluster, deepRekey, allowReducedRedundancy);
        }

        public Task<ManagedObjectReference> VsanEncryptedClusterRekey_TaskAsync(ManagedObjectReference _this, ManagedObjectReference encryptedCluster, bool deepRekey, bool allowReducedRedundancy)
        {
            return base.Channel.VsanEncryptedClusterRekey_TaskAsync(_this, encryptedCluster, deepRekey, allowReducedRedundancy);
        }

        /// <summary>
        /// Hidden forwarder for the runtime statistics request; reachable only through the
        /// VsanhealthPortType interface.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        VsanClusterGetRuntimeStatsResponse VsanhealthPortType.VsanClusterGetRuntimeStats(VsanClusterGetRuntimeStatsRequest request)
        {
            return base.Channel.VsanClusterGetRuntimeStats(request);
        }

        /// <summary>
        /// The stats string array goes into the request as given: an empty array stays empty and
        /// null stays null. The per-host map array comes back from returnval.
        /// </summary>
        public VsanRuntimeStatsHostMap[] VsanClusterGetRuntimeStats(ManagedObjectReference _this, ManagedObjectReference cluster, string[] stats)
        {
            VsanClusterGetRuntimeStatsRequest inValue = new VsanClusterGetRuntimeStatsRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.stats = stats;
            VsanClusterGetRuntimeStatsResponse inValue2 = ((VsanhealthPortType)this).VsanClusterGetRuntimeStats(inValue);
            return inValue2.returnval;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<VsanClusterGetRuntimeStatsResponse> VsanhealthPortType.VsanClusterGetRuntimeStatsAsync(VsanClusterGetRuntimeStatsRequest request)
        {
            return base.Channel.VsanClusterGetRuntimeStatsAsync(request);
        }

        /// <summary>
        /// Builds the same request as the synchronous form. It returns the Task of the full
        /// response, so callers unwrap returnval after awaiting.
        /// </summary>
        public Task<VsanClusterGetRuntimeStatsResponse> VsanClusterGetRuntimeStatsAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string[] stats)
        {
            VsanClusterGetRuntimeStatsRequest inValue = new VsanClusterGetRuntimeStatsRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.stats = stats;
            return ((VsanhealthPortType)this).VsanClusterGetRuntimeStatsAsync(inValue);
        }

        /// <summary>
        /// Hidden synchronous forwarder for the per-cluster statistics query named after DRS.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        VsanQueryClusterDrsStatsResponse VsanhealthPortType.VsanQueryClusterDrsStats(VsanQueryClusterDrsStatsRequest request)
        {
            return base.Channel.VsanQueryClusterDrsStats(request);
        }

        /// <summary>
        /// The vms array of references is stored unchanged in the request. Whatever the channel
        /// returns in returnval is handed back without filtering.
        /// </summary>
        public VsanHostDrsStats[] VsanQueryClusterDrsStats(ManagedObjectReference _this, ManagedObjectReference cluster, ManagedObjectReference[] vms)
        {
            VsanQueryClusterDrsStatsRequest inValue = new VsanQueryClusterDrsStatsRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.vms = vms;
            VsanQueryClusterDrsStatsResponse inValue2 = ((VsanhealthPortType)this).VsanQueryClusterDrsStats(inValue);
            return inValue2.returnval;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<VsanQueryClusterDrsStatsResponse> VsanhealthPortType.VsanQueryClusterDrsStatsAsync(VsanQueryClusterDrsStatsRequest request)
        {
            return base.Channel.VsanQueryClusterDrsStatsAsync(request);
        }

        /// <summary>
        /// Async overload: it builds the request identically to the synchronous method and
        /// dispatches through the interface cast to the hidden async forwarder.
        /// </summary>
        public Task<VsanQueryClusterDrsStatsResponse> VsanQueryClusterDrsStatsAsync(ManagedObjectReference _this, ManagedObjectReference cluster, ManagedObjectReference[] vms)
        {
            VsanQueryClusterDrsStatsRequest inValue = new VsanQueryClusterDrsStatsRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.vms = vms;
            return ((VsanhealthPortType)this).VsanQueryClusterDrsStatsAsync(inValue);
        }

        /// <summary>
        /// Hidden forwarder for spec validation; it receives the request object that the public
        /// overloads below construct.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        VsanValidateConfigSpecResponse VsanhealthPortType.VsanValidateConfigSpec(VsanValidateConfigSpecRequest request)
        {
            return base.Channel.VsanValidateConfigSpec(request);
        }

        /// <summary>
        /// Sends the proposed reconfiguration spec for validation and returns the array of
        /// validation results. The spec type matches the one VsanClusterReconfig accepts, so the
        /// same object can be passed to both calls.
        /// </summary>
        public ClusterComputeResourceValidationResultBase[] VsanValidateConfigSpec(ManagedObjectReference _this, ManagedObjectReference cluster, VimVsanReconfigSpec vsanReconfigSpec)
        {
            VsanValidateConfigSpecRequest inValue = new VsanValidateConfigSpecRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.vsanReconfigSpec = vsanReconfigSpec;
            VsanValidateConfigSpecResponse inValue2 = ((VsanhealthPortType)this).VsanValidateConfigSpec(inValue);
            return inValue2.returnval;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<VsanValidateConfigSpecResponse> VsanhealthPortType.VsanValidateConfigSpecAsync(VsanValidateConfigSpecRequest request)
        {
            return base.Channel.VsanValidateConfigSpecAsync(request);
        }

        /// <summary>
        /// Async validation overload that completes with the response wrapper; returnval holds the
        /// result array.
        /// </summary>
        public Task<VsanValidateConfigSpecResponse> VsanValidateConfigSpecAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VimVsanReconfigSpec vsanReconfigSpec)
        {
            VsanValidateConfigSpecRequest inValue = new VsanValidateConfigSpecRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.vsanReconfigSpec = vsanReconfigSpec;
            return ((VsanhealthPortType)this).VsanValidateConfigSpecAsync(inValue);
        }

        /// <summary>
        /// Unwrapped pass-through: cluster and the check spec go straight to the channel, and its
        /// result object is returned unchanged.
        /// </summary>
        public VsanVcLifecycleCheckResult RunLifecycleCheck(ManagedObjectReference _this, ManagedObjectReference cluster, VsanVcLifecycleCheckSpec vsanLifecycleCheckSpec)
        {
            return base.Channel.RunLifecycleCheck(_this, cluster, vsanLifecycleCheckSpec);
        }

        public Task<VsanVcLifecycleCheckResult> RunLifecycleCheckAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VsanVcLifecycleCheckSpec vsanLifecycleCheckSpec)
        {
            return base.Channel.RunLifecycleCheckAsync(_this, cluster, vsanLifecycleCheckSpec);
        }

        /// <summary>
        /// Returns the channel's long result directly. Because the value type cannot be null, any
        /// failure reaches the caller as an exception rather than as a missing value.
        /// </summary>
        public long VsanClusterGetClaimedCapacity(ManagedObjectReference _this, ManagedObjectReference cluster)
        {
            return base.Channel.VsanClusterGetClaimedCapacity(_this, cluster);
        }

        public Task<long> VsanClusterGetClaimedCapacityAsync(ManagedObjectReference _this, ManagedObjectReference cluster)
        {
            return base.Channel.VsanClusterGetClaimedCapacityAsync(_this, cluster);
        }

        /// <summary>
        /// Direct pass-through with only _this and cluster. The result object comes from the
        /// channel without any post-processing.
        /// </summary>
        public VsanClusterHealthSystemVersionResult VsanVcClusterQueryVerifyHealthSystemVersions(ManagedObjectReference _this, ManagedObjectReference cluster)
        {
            return base.Channel.VsanVcClusterQueryVerifyHealthSystemVersions(_this, cluster);
        }

        public Task<VsanClusterHealthSystemVersionResult> VsanVcClusterQueryVerifyHealthSystemVersionsAsync(ManagedObjectReference _this, ManagedObjectReference cluster)
        {
            return base.Channel.VsanVcClusterQueryVerifyHealthSystemVersionsAsync(_this, cluster);
        }

        /// <summary>
        /// Both include flags are forwarded verbatim. For example, passing false and true sends
        /// exactly those values, and nothing here picks defaults.
        /// </summary>
        public VsanClusterFileServiceHealthSummary VsanClusterQueryFileServiceHealthSummary(ManagedObjectReference _this, ManagedObjectReference cluster, bool includeFileServerHealth, bool includeFileShareHealth)
        {
            return base.Channel.VsanClusterQueryFileServiceHealthSummary(_this, cluster, includeFileServerHealth, includeFileShareHealth);
        }

        public Task<VsanClusterFileServiceHealthSummary> VsanClusterQueryFileServiceHealthSummaryAsync(ManagedObjectReference _this, ManagedObjectReference cluster, bool includeFileServerHealth, bool includeFileShareHealth)
        {
            return base.Channel.VsanClusterQueryFileServiceHealthSummaryAsync(_this, cluster, includeFileServerHealth, includeFileShareHealth);
        }

        /// <summary>
        /// The timeout integer and datastore reference pass through unchanged. Nothing here checks
        /// whether timeout is zero or negative; the channel receives whatever value is supplied.
        /// </summary>
        public VsanClusterCreateVmHealthTestResult VsanQueryVcClusterCreateVmHealthTest(ManagedObjectReference _this, ManagedObjectReference cluster, int timeout, ManagedObjectReference datastore)
        {
            return base.Channel.VsanQueryVcClusterCreateVmHealthTest(_this, cluster, timeout, datastore);
        }

        public Task<VsanClusterCreateVmHealthTestResult> VsanQueryVcClusterCreateVmHealthTestAsync(ManagedObjectReference _this, ManagedObjectReference cluster, int timeout, ManagedObjectReference datastore)
        {
            return base.Channel.VsanQueryVcClusterCreateVmHealthTestAsync(_this, cluster, timeout, datastore);
        }

        /// <summary>
        /// Hidden forwarder for the largest wrapped request in the class, which has ten fields
        /// built by the overloads below.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        VsanQueryVcClusterHealthSummaryResponse VsanhealthPortType.VsanQueryVcClusterHealthSummary(VsanQueryVcClusterHealthSummaryRequest request)
        {
            return base.Channel.VsanQueryVcClusterHealthSummary(request);
        }

        /// <summary>
        /// Copies all ten arguments into the request one by one. The assignment order has no
        /// effect, because each one sets a separate field. A null objUuids, fields or hosts array
        /// is sent as null, and includeObjUuids or fetchFromCache are sent as given, with nothing
        /// inferred from other arguments.
        /// </summary>
        public VsanClusterHealthSummary VsanQueryVcClusterHealthSummary(ManagedObjectReference _this, ManagedObjectReference cluster, int vmCreateTimeout, string[] objUuids, bool includeObjUuids, string[] fields, bool fetchFromCache, string perspective, ManagedObjectReference[] hosts, VsanClusterHealthQuerySpec spec)
        {
            VsanQueryVcClusterHealthSummaryRequest inValue = new VsanQueryVcClusterHealthSummaryRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.vmCreateTimeout = vmCreateTimeout;
            inValue.objUuids = objUuids;
            inValue.includeObjUuids = includeObjUuids;
            inValue.fields = fields;
            inValue.fetchFromCache = fetchFromCache;
            inValue.perspective = perspective;
            inValue.hosts = hosts;
            inValue.spec = spec;
            // Sends through the explicit implementation and blocks for the reply. Only the summary
            // in returnval is returned to the caller.
            VsanQueryVcClusterHealthSummaryResponse inValue2 = ((VsanhealthPortType)this).VsanQueryVcClusterHealthSummary(inValue);
            return inValue2.returnval;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<VsanQueryVcClusterHealthSummaryResponse> VsanhealthPortType.VsanQueryVcClusterHealthSummaryAsync(VsanQueryVcClusterHealthSummaryRequest request)
        {
            return base.Channel.VsanQueryVcClusterHealthSummaryAsync(request);
        }

        /// <summary>
        /// Same ten-field packing as the synchronous overload, but it returns the Task of the whole
        /// response. A change to either overload's field list should be mirrored in the other so
        /// that both send the same request.
        /// </summary>
        public Task<VsanQueryVcClusterHealthSummaryResponse> VsanQueryVcClusterHealthSummaryAsync(ManagedObjectReference _this, ManagedObjectReference cluster, int vmCreateTimeout, string[] objUuids, bool includeObjUuids, string[] fields, bool fetchFromCache, string perspective, ManagedObjectReference[] hosts, VsanClusterHealthQuerySpec spec)
        {
            VsanQueryVcClusterHealthSummaryRequest inValue = new VsanQueryVcClusterHealthSummaryRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.vmCreateTimeout = vmCreateTimeout;
            inValue.objUuids = objUuids;
            inValue.includeObjUuids = includeObjUuids;
            inValue.fields = fields;
            inValue.fetchFromCache = fetchFromCache;
            inValue.perspective = perspective;
            inValue.hosts = hosts;
            inValue.spec = spec;
            return ((VsanhealthPortType)this).VsanQueryVcClusterHealthSummaryAsync(inValue);
        }

        /// <summary>
        /// Hidden forwarder for the task-form health summary request.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        VsanQueryVcClusterHealthSummaryTaskResponse VsanhealthPortType.VsanQueryVcClusterHealthSummaryTask(VsanQueryVcClusterHealthSummaryTaskRequest request)
        {
            return base.Channel.VsanQueryVcClusterHealthSummaryTask(request);
        }

        /// <summary>
        /// Packs hosts and the two include flags, then returns the ManagedObjectReference found in
        /// returnval, not a summary object.
        /// </summary>
        public ManagedObjectReference VsanQueryVcClusterHealthSummaryTask(ManagedObjectReference _this, ManagedObjectReference cluster, ManagedObjectReference[] hosts, bool includeDataProtectionHealth, bool includeOnlineHealth)
        {
            VsanQueryVcClusterHealthSummaryTaskRequest inValue = new VsanQueryVcClusterHealthSummaryTaskRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.hosts = hosts;
            inValue.includeDataProtectionHealth = includeDataProtectionHealth;
            inValue.includeOnlineHealth = includeOnlineHealth;
            VsanQueryVcClusterHealthSummaryTaskResponse inValue2 = ((VsanhealthPortType)this).VsanQueryVcClusterHealthSummaryTask(inValue);
            return inValue2.returnval;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<VsanQueryVcClusterHealthSummaryTaskResponse> VsanhealthPortType.VsanQueryVcClusterHealthSummaryTaskAsync(VsanQueryVcClusterHealthSummaryTaskRequest request)
        {
            return base.Channel.VsanQueryVcClusterHealthSummaryTaskAsync(request);
        }

        /// <summary>
        /// Async counterpart: it resolves to the response wrapper, whose returnval holds the same
        /// reference the synchronous overload returns.
        /// </summary>
        public Task<VsanQueryVcClusterHealthSummaryTaskResponse> VsanQueryVcClusterHealthSummaryTaskAsync(ManagedObjectReference _this, ManagedObjectReference cluster, ManagedObjectReference[] hosts, bool includeDataProtectionHealth, bool includeOnlineHealth)
        {
            VsanQueryVcClusterHealthSummaryTaskRequest inValue = new VsanQueryVcClusterHealthSummaryTaskRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.hosts = hosts;
            inValue.includeDataProtectionHealth = includeDataProtectionHealth;
            inValue.includeOnlineHealth = includeOnlineHealth;
            return ((VsanhealthPortType)this).VsanQueryVcClusterHealthSummaryTaskAsync(inValue);
        }

        /// <summary>
        /// Hidden forwarder for the object extended-attributes query.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        VsanQueryVcClusterObjExtAttrsResponse VsanhealthPortType.VsanQueryVcClusterObjExtAttrs(VsanQueryVcClusterObjExtAttrsRequest request)
        {
            return base.Channel.VsanQueryVcClusterObjExtAttrs(request);
        }

        /// <summary>
        /// The uuids array is forwarded unchanged, including when it is empty or null. The result
        /// array comes from returnval.
        /// </summary>
        public VsanClusterObjectExtAttrs[] VsanQueryVcClusterObjExtAttrs(ManagedObjectReference _this, ManagedObjectReference cluster, string[] uuids)
        {
            VsanQueryVcClusterObjExtAttrsRequest inValue = new VsanQueryVcClusterObjExtAttrsRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.uuids = uuids;
            VsanQueryVcClusterObjExtAttrsResponse inValue2 = ((VsanhealthPortType)this).VsanQueryVcClusterObjExtAttrs(inValue);
            return inValue2.returnval;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<VsanQueryVcClusterObjExtAttrsResponse> VsanhealthPortType.VsanQueryVcClusterObjExtAttrsAsync(VsanQueryVcClusterObjExtAttrsRequest request)
        {
            return base.Channel.VsanQueryVcClusterObjExtAttrsAsync(request);
        }

        public Task<VsanQueryVcClusterObjExtAttrsResponse> VsanQueryVcClusterObjExtAttrsAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string[] uuids)
        {
            VsanQueryVcClusterObjExtAttrsRequest inValue = new VsanQueryVcClusterObjExtAttrsRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.uuids = uuids;
            return ((VsanhealthPortType)this).VsanQueryVcClusterObjExtAttrsAsync(inValue);
        }

        /// <summary>
        /// Hidden forwarder for the supported-checks request, which carries only _this.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        VsanQueryAllSupportedHealthChecksResponse VsanhealthPortType.VsanQueryAllSupportedHealthChecks(VsanQueryAllSupportedHealthChecksRequest request)
        {
            return base.Channel.VsanQueryAllSupportedHealthChecks(request);
        }

        /// <summary>
        /// The only wrapped call here without a cluster argument: the request holds just _this. The
        /// array of check descriptions comes from returnval.
        /// </summary>
        public VsanClusterHealthCheckInfo[] VsanQueryAllSupportedHealthChecks(ManagedObjectReference _this)
        {
            VsanQueryAllSupportedHealthChecksRequest inValue = new VsanQueryAllSupportedHealthChecksRequest();
            inValue._this = _this;
            VsanQueryAllSupportedHealthChecksResponse inValue2 = ((VsanhealthPortType)this).VsanQueryAllSupportedHealthChecks(inValue);
            return inValue2.returnval;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<VsanQueryAllSupportedHealthChecksResponse> VsanhealthPortType.VsanQueryAllSupportedHealthChecksAsync(VsanQueryAllSupportedHealthChecksRequest request)
        {
            return base.Channel.VsanQueryAllSupportedHealthChecksAsync(request);
        }

        /// <summary>
        /// Async form of the supported-checks query. It resolves to the response wrapper rather
        /// than the array.
        /// </summary>
        public Task<VsanQueryAllSupportedHealthChecksResponse> VsanQueryAllSupportedHealthChecksAsync(ManagedObjectReference _this)
        {
            VsanQueryAllSupportedHealthChecksRequest inValue = new VsanQueryAllSupportedHealthChecksRequest();
            inValue._this = _this;
            return ((VsanhealthPortType)this).VsanQueryAllSupportedHealthChecksAsync(inValue);
        }

        /// <summary>
        /// Unwrapped pass-through: the multicast flag and durationSec go directly to the channel,
        /// with no range check on the duration in this method.
        /// </summary>
        public VsanClusterNetworkLoadTestResult VsanQueryVcClusterNetworkPerfTest(ManagedObjectReference _this, ManagedObjectReference cluster, bool multicast, int durationSec)
        {
            return base.Channel.VsanQueryVcClusterNetworkPerfTest(_this, cluster, multicast, durationSec);
        }

        public Task<VsanClusterNetworkLoadTestResult> VsanQueryVcClusterNetworkPerfTestAsync(ManagedObjectReference _this, ManagedObjectReference cluster, bool multicast, int durationSec)
        {
            return base.Channel.VsanQueryVcClusterNetworkPerfTestAsync(_this, cluster, multicast, durationSec);
        }

        /// <summary>
        /// Forwards the spec object unchanged and returns the reference the channel produces.
        /// </summary>
        public ManagedObjectReference VsanQueryVcClusterNetworkPerfTask(ManagedObjectReference _this, ManagedObjectReference cluster, VsanClusterNetworkPerfTaskSpec spec)
        {
            return base.Channel.VsanQueryVcClusterNetworkPerfTask(_this, cluster, spec);
        }

        public Task<ManagedObjectReference> VsanQueryVcClusterNetworkPerfTaskAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VsanClusterNetworkPerfTaskSpec spec)
        {
            return base.Channel.VsanQueryVcClusterNetworkPerfTaskAsync(_this, cluster, spec);
        }

        /// <summary>
        /// Hidden forwarder for the load-test request assembled by the overloads below.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        VsanVcClusterRunVmdkLoadTestResponse VsanhealthPortType.VsanVcClusterRunVmdkLoadTest(VsanVcClusterRunVmdkLoadTestRequest request)
        {
            return base.Channel.VsanVcClusterRunVmdkLoadTest(request);
        }

        /// <summary>
        /// Packs the run name, duration, spec array and action string into a request, unchecked.
        /// For example, durationSec=0 or a null action are sent as is. The returned reference is
        /// read from returnval.
        /// </summary>
        public ManagedObjectReference VsanVcClusterRunVmdkLoadTest(ManagedObjectReference _this, ManagedObjectReference cluster, string runname, int durationSec, VsanVmdkLoadTestSpec[] specs, string action)
        {
            VsanVcClusterRunVmdkLoadTestRequest inValue = new VsanVcClusterRunVmdkLoadTestRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.runname = runname;
            inValue.durationSec = durationSec;
            inValue.specs = specs;
            inValue.action = action;
            VsanVcClusterRunVmdkLoadTestResponse inValue2 = ((VsanhealthPortType)this).VsanVcClusterRunVmdkLoadTest(inValue);
            return inValue2.returnval;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<VsanVcClusterRunVmdkLoadTestResponse> VsanhealthPortType.VsanVcClusterRunVmdkLoadTestAsync(VsanVcClusterRunVmdkLoadTestRequest request)
        {
            return base.Channel.VsanVcClusterRunVmdkLoadTestAsync(request);
        }

        /// <summary>
        /// Async load-test overload with the same six-field packing. It resolves to the response
        /// wrapper, so callers read returnval after awaiting.
        /// </summary>
        public Task<VsanVcClusterRunVmdkLoadTestResponse> VsanVcClusterRunVmdkLoadTestAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string runname, int durationSec, VsanVmdkLoadTestSpec[] specs, string action)
        {
            VsanVcClusterRunVmdkLoadTestRequest inValue = new VsanVcClusterRunVmdkLoadTestRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.runname = runname;
            inValue.durationSec = durationSec;
            inValue.specs = specs;
            inValue.action = action;
            return ((VsanhealthPortType)this).VsanVcClusterRunVmdkLoadTestAsync(inValue);
        }

        /// <summary>
        /// Direct pass-through returning the channel's health-config object for the cluster.
        /// </summary>
        public VsanClusterHealthConfigs VsanHealthQueryVsanClusterHealthConfig(ManagedObjectReference _this, ManagedObjectReference cluster)
        {
            return base.Channel.VsanHealthQueryVsanClusterHealthConfig(_this, cluster);
        }

        public Task<VsanClusterHealthConfigs> VsanHealthQueryVsanClusterHealthConfigAsync(ManagedObjectReference _this, ManagedObjectReference cluster)
        {
            return base.Channel.VsanHealthQueryVsanClusterHealthConfigAsync(_this, cluster);
        }

        /// <summary>
        /// Returns the channel's int result directly. It pairs with the setter below, which sends
        /// an int of the same meaning.
        /// </summary>
        public int VsanHealthQueryVsanClusterHealthCheckInterval(ManagedObjectReference _this, ManagedObjectReference cluster)
        {
            return base.Channel.VsanHealthQueryVsanClusterHealthCheckInterval(_this, cluster);
        }

        public Task<int> VsanHealthQueryVsanClusterHealthCheckIntervalAsync(ManagedObjectReference _this, ManagedObjectReference cluster)
        {
            return base.Channel.VsanHealthQueryVsanClusterHealthCheckIntervalAsync(_this, cluster);
        }

        /// <summary>
        /// Void pass-through: the interval is sent unchanged, and success is signalled only by
        /// returning without an exception.
        /// </summary>
        public void VsanHealthSetVsanClusterHealthCheckInterval(ManagedObjectReference _this, ManagedObjectReference cluster, int vsanClusterHealthCheckInterval)
        {
            base.Channel.VsanHealthSetVsanClusterHealthCheckInterval(_this, cluster, vsanClusterHealthCheckInterval);
        }

        /// <summary>
        /// Returns the non-generic channel Task. Awaiting it surfaces any fault, and no value is
        /// produced.
        /// </summary>
        public Task VsanHealthSetVsanClusterHealthCheckIntervalAsync(ManagedObjectReference _this, ManagedObjectReference cluster, int vsanClusterHealthCheckInterval)
        {
            return base.Channel.VsanHealthSetVsanClusterHealthCheckIntervalAsync(_this, cluster, vsanClusterHealthCheckInterval);
        }

        /// <summary>
        /// Hidden forwarder for reading the cluster's silent-check list.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        VsanHealthGetVsanClusterSilentChecksResponse VsanhealthPortType.VsanHealthGetVsanClusterSilentChecks(VsanHealthGetVsanClusterSilentChecksRequest request)
        {
            return base.Channel.VsanHealthGetVsanClusterSilentChecks(request);
        }

        /// <summary>
        /// Builds a two-field request and returns the string array from returnval. Those strings
        /// are the form the setter below accepts in its add and remove lists.
        /// </summary>
        public string[] VsanHealthGetVsanClusterSilentChecks(ManagedObjectReference _this, ManagedObjectReference cluster)
        {
            VsanHealthGetVsanClusterSilentChecksRequest inValue = new VsanHealthGetVsanClusterSilentChecksRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            VsanHealthGetVsanClusterSilentChecksResponse inValue2 = ((VsanhealthPortType)this).VsanHealthGetVsanClusterSilentChecks(inValue);
            return inValue2.returnval;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<VsanHealthGetVsanClusterSilentChecksResponse> VsanhealthPortType.VsanHealthGetVsanClusterSilentChecksAsync(VsanHealthGetVsanClusterSilentChecksRequest request)
        {
            return base.Channel.VsanHealthGetVsanClusterSilentChecksAsync(request);
        }

        /// <summary>
        /// Async read of the silent checks that resolves to the response wrapper rather than the
        /// bare array.
        /// </summary>
        public Task<VsanHealthGetVsanClusterSilentChecksResponse> VsanHealthGetVsanClusterSilentChecksAsync(ManagedObjectReference _this, ManagedObjectReference cluster)
        {
            VsanHealthGetVsanClusterSilentChecksRequest inValue = new VsanHealthGetVsanClusterSilentChecksRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            return ((VsanhealthPortType)this).VsanHealthGetVsanClusterSilentChecksAsync(inValue);
        }

        /// <summary>
        /// Hidden forwarder for updating silent checks; it receives the request carrying both the
        /// add and remove arrays.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        VsanHealthSetVsanClusterSilentChecksResponse VsanhealthPortType.VsanHealthSetVsanClusterSilentChecks(VsanHealthSetVsanClusterSilentChecksRequest request)
        {
            return base.Channel.VsanHealthSetVsanClusterSilentChecks(request);
        }

        /// <summary>
        /// Sends the add and remove lists in one request, each unchanged; null or empty arrays pass
        /// through as given. The boolean result is returned as the channel reports it.
        /// </summary>
        public bool VsanHealthSetVsanClusterSilentChecks(ManagedObjectReference _this, ManagedObjectReference cluster, string[] addSilentChecks, string[] removeSilentChecks)
        {
            VsanHealthSetVsanClusterSilentChecksRequest inValue = new VsanHealthSetVsanClusterSilentChecksRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.addSilentChecks = addSilentChecks;
            inValue.removeSilentChecks = removeSilentChecks;
            VsanHealthSetVsanClusterSilentChecksResponse inValue2 = ((VsanhealthPortType)this).VsanHealthSetVsanClusterSilentChecks(inValue);
            // Returns only the boolean payload. Any reason for a false result is not visible here,
            // because the rest of the response is discarded.
            return inValue2.returnval;
        }

        /// <summary>
        /// Hidden async forwarder that returns the channel's Task unawaited, so faults surface when
        /// the caller awaits it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<VsanHealthSetVsanClusterSilentChecksResponse> VsanhealthPortType.VsanHealthSetVsanClusterSilentChecksAsync(VsanHealthSetVsanClusterSilentChecksRequest request)
        {
            return base.Channel.VsanHealthSetVsanClusterSilentChecksAsync(request);
        }
    }
}
