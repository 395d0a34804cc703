/*
 * Forwards the service operations declared by the VsanhealthPortType contract to the WCF channel
 * held by ClientBase, and most of them come in both a blocking and a Task-returning form. There
 * are two calling shapes. Flattened operations pass their arguments straight to base.Channel and
 * return the channel's result unchanged. Wrapped operations use a hidden explicit interface member
 * that takes a request object. Public overloads build that request from plain arguments and route
 * it through the interface: the blocking overload unwraps returnval, and the async overload
 * returns the whole response task. The class keeps no state of its own, so each call depends only
 * on its arguments and the channel.
 */
namespace Evteto.Calderex.Vim {
    public partial class VsanhealthPortTypeClient : System.ServiceModel.ClientBase<VsanhealthPortType>, VsanhealthPortType {
        
        /// <summary>
        /// Task-returning convenience form. It packs _this and cluster into a new request object
        /// and dispatches it through the interface, so the call reaches the request-typed member
        /// rather than this two-argument overload. It returns the task of the whole response, so
        /// after awaiting, callers read the payload from the response themselves.
        /// </summary>
        public System.Threading.Tasks.Task<VsanQueryVcClusterSmartStatsSummaryResponse> VsanQueryVcClusterSmartStatsSummaryAsync(ManagedObjectReference _this, ManagedObjectReference cluster) {
            // A new request object is built for every call, so concurrent calls on one client do
            // not share a request instance.
            VsanQueryVcClusterSmartStatsSummaryRequest inValue = new VsanQueryVcClusterSmartStatsSummaryRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            // Explicitly implemented interface members can only be called through an
            // interface-typed reference, which is why this is cast before dispatch. Called by name
            // on the class, the call would find only public overloads whose parameter lists do not
            // accept a request object.
            return ((VsanhealthPortType)(this)).VsanQueryVcClusterSmartStatsSummaryAsync(inValue);
        }
        
        /// <summary>
        /// Flattened operation. The single reference argument goes to the channel proxy with no
        /// request wrapper, and the proxy configuration comes back as returned. Nothing here
        /// catches, so channel faults reach the caller directly.
        /// </summary>
        public VsanClusterTelemetryProxyConfig VsanHealthQueryVsanProxyConfig(ManagedObjectReference _this) {
            return base.Channel.VsanHealthQueryVsanProxyConfig(_this);
        }
        
        /// <summary>
        /// Non-blocking twin of the call above. It returns the channel's task without awaiting it,
        /// and that task yields the configuration object directly rather than a response wrapper.
        /// </summary>
        public System.Threading.Tasks.Task<VsanClusterTelemetryProxyConfig> VsanHealthQueryVsanProxyConfigAsync(ManagedObjectReference _this) {
            return base.Channel.VsanHealthQueryVsanProxyConfigAsync(_this);
        }
        
        /// <summary>
        /// Marked advanced so that editors hiding advanced members leave it out of completion
        /// lists. The two-argument public overloads below are the entry points meant for callers.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VsanQueryClusterHistoricalHealthResponse VsanhealthPortType.VsanQueryClusterHistoricalHealth(VsanQueryClusterHistoricalHealthRequest request) {
            // Hands the request object to the channel untouched. Both public overloads of this
            // operation funnel into it through the interface cast.
            return base.Channel.VsanQueryClusterHistoricalHealth(request);
        }
        
        /// <summary>
        /// Blocking wrapper. It builds the request from its two arguments, sends it through the
        /// explicit member above, and returns only the returnval array of health summaries. If the
        /// channel handed back a null response, reading returnval would throw a
        /// NullReferenceException here.
        /// </summary>
        public VsanClusterHealthSummary[] VsanQueryClusterHistoricalHealth(ManagedObjectReference _this, VsanHistoricalHealthQuerySpec spec) {
            VsanQueryClusterHistoricalHealthRequest inValue = new VsanQueryClusterHistoricalHealthRequest();
            inValue._this = _this;
            inValue.spec = spec;
            // Goes through the interface so that the request-typed explicit implementation runs,
            // and not a public overload with the same name.
            VsanQueryClusterHistoricalHealthResponse retVal = ((VsanhealthPortType)(this)).VsanQueryClusterHistoricalHealth(inValue);
            // Only the payload leaves this method; the rest of the response object is discarded.
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VsanQueryClusterHistoricalHealthResponse> VsanhealthPortType.VsanQueryClusterHistoricalHealthAsync(VsanQueryClusterHistoricalHealthRequest request) {
            // Returns the channel's task without awaiting, so no continuation is scheduled on this
            // client and exceptions surface when the caller awaits.
            return base.Channel.VsanQueryClusterHistoricalHealthAsync(request);
        }
        
        /// <summary>
        /// Unlike its blocking twin, this returns the task of the full response rather than the
        /// unwrapped array, so callers read returnval after awaiting. The request is filled in the
        /// same field order as the blocking form.
        /// </summary>
        public System.Threading.Tasks.Task<VsanQueryClusterHistoricalHealthResponse> VsanQueryClusterHistoricalHealthAsync(ManagedObjectReference _this, VsanHistoricalHealthQuerySpec spec) {
            VsanQueryClusterHistoricalHealthRequest inValue = new VsanQueryClusterHistoricalHealthRequest();
            inValue._this = _this;
            inValue.spec = spec;
            return ((VsanhealthPortType)(this)).VsanQueryClusterHistoricalHealthAsync(inValue);
        }
        
        /// <summary>
        /// The boolean comes straight from the channel. This layer gives no meaning to true or
        /// false and does not check spec before sending.
        /// </summary>
        public bool SetVsanVcgMappingForHwDevices(ManagedObjectReference _this, VsanHwToVcgInfoMappingSpec spec) {
            return base.Channel.SetVsanVcgMappingForHwDevices(_this, spec);
        }
        
        /// <summary>
        /// Task form of the mapping call. It yields the same boolean once the reply arrives.
        /// </summary>
        public System.Threading.Tasks.Task<bool> SetVsanVcgMappingForHwDevicesAsync(ManagedObjectReference _this, VsanHwToVcgInfoMappingSpec spec) {
            return base.Channel.SetVsanVcgMappingForHwDevicesAsync(_this, spec);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveAllFlashCapabilitiesResponse VsanhealthPortType.RetrieveAllFlashCapabilities(RetrieveAllFlashCapabilitiesRequest request) {
            // Request-typed member for the all-flash capability query. It passes the request
            // object to the channel as is.
            return base.Channel.RetrieveAllFlashCapabilities(request);
        }
        
        /// <summary>
        /// Blocking wrapper. It copies the service and cluster references into a fresh request,
        /// dispatches through the interface, and returns the capability array taken from returnval.
        /// </summary>
        public VimVsanHostVsanHostCapability[] RetrieveAllFlashCapabilities(ManagedObjectReference _this, ManagedObjectReference cluster) {
            RetrieveAllFlashCapabilitiesRequest inValue = new RetrieveAllFlashCapabilitiesRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            RetrieveAllFlashCapabilitiesResponse retVal = ((VsanhealthPortType)(this)).RetrieveAllFlashCapabilities(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RetrieveAllFlashCapabilitiesResponse> VsanhealthPortType.RetrieveAllFlashCapabilitiesAsync(RetrieveAllFlashCapabilitiesRequest request) {
            // Task form of the request-typed member. The task is returned unawaited.
            return base.Channel.RetrieveAllFlashCapabilitiesAsync(request);
        }
        
        /// <summary>
        /// Builds the same two-field request as the blocking wrapper but returns the response task,
        /// leaving the unwrap of returnval to the caller.
        /// </summary>
        public System.Threading.Tasks.Task<RetrieveAllFlashCapabilitiesResponse> RetrieveAllFlashCapabilitiesAsync(ManagedObjectReference _this, ManagedObjectReference cluster) {
            RetrieveAllFlashCapabilitiesRequest inValue = new RetrieveAllFlashCapabilitiesRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            return ((VsanhealthPortType)(this)).RetrieveAllFlashCapabilitiesAsync(inValue);
        }
        
        /// <summary>
        /// Flattened call. It returns whatever managed object reference the channel yields, and
        /// this layer neither waits on nor inspects what that reference points to.
        /// </summary>
        public ManagedObjectReference InitializeDiskMappings(ManagedObjectReference _this, VimVsanHostDiskMappingCreationSpec spec) {
            return base.Channel.InitializeDiskMappings(_this, spec);
        }
        
        /// <summary>
        /// Non-blocking form. The task completes with the reference once the channel replies.
        /// </summary>
        public System.Threading.Tasks.Task<ManagedObjectReference> InitializeDiskMappingsAsync(ManagedObjectReference _this, VimVsanHostDiskMappingCreationSpec spec) {
            return base.Channel.InitializeDiskMappingsAsync(_this, spec);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryDiskMappingsResponse VsanhealthPortType.QueryDiskMappings(QueryDiskMappingsRequest request) {
            // Request-typed disk mapping query, forwarded unchanged.
            return base.Channel.QueryDiskMappings(request);
        }
        
        /// <summary>
        /// Keyed by host rather than cluster. It fills the request's host field, dispatches through
        /// the interface, and returns the mapping array from returnval.
        /// </summary>
        public VimVsanHostDiskMapInfoEx[] QueryDiskMappings(ManagedObjectReference _this, ManagedObjectReference host) {
            QueryDiskMappingsRequest inValue = new QueryDiskMappingsRequest();
            inValue._this = _this;
            inValue.host = host;
            QueryDiskMappingsResponse retVal = ((VsanhealthPortType)(this)).QueryDiskMappings(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryDiskMappingsResponse> VsanhealthPortType.QueryDiskMappingsAsync(QueryDiskMappingsRequest request) {
            // Unawaited pass-through of the request-typed async call.
            return base.Channel.QueryDiskMappingsAsync(request);
        }
        
        /// <summary>
        /// Same request shape as the blocking overload. The returned task carries the whole
        /// response, so returnval must be read after awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<QueryDiskMappingsResponse> QueryDiskMappingsAsync(ManagedObjectReference _this, ManagedObjectReference host) {
            QueryDiskMappingsRequest inValue = new QueryDiskMappingsRequest();
            inValue._this = _this;
            inValue.host = host;
            return ((VsanhealthPortType)(this)).QueryDiskMappingsAsync(inValue);
        }
        
        /// <summary>
        /// All three arguments, including filterSpec, are forwarded in declared order. Any
        /// filtering of disks is left to the far side of the channel.
        /// </summary>
        public VimVsanHostVsanManagedDisksInfo QueryVsanManagedDisks(ManagedObjectReference _this, ManagedObjectReference host, VimVsanHostQueryVsanDisksSpec filterSpec) {
            return base.Channel.QueryVsanManagedDisks(_this, host, filterSpec);
        }
        
        /// <summary>
        /// Async twin with the same three arguments. The task yields the managed disks info object
        /// directly.
        /// </summary>
        public System.Threading.Tasks.Task<VimVsanHostVsanManagedDisksInfo> QueryVsanManagedDisksAsync(ManagedObjectReference _this, ManagedObjectReference host, VimVsanHostQueryVsanDisksSpec filterSpec) {
            return base.Channel.QueryVsanManagedDisksAsync(_this, host, filterSpec);
        }
        
        /// <summary>
        /// Cluster-level capacity state query. Arguments and result pass straight through the
        /// channel.
        /// </summary>
        public VimVsanDataEfficiencyCapacityState QueryClusterDataEfficiencyCapacityState(ManagedObjectReference _this, ManagedObjectReference cluster) {
            return base.Channel.QueryClusterDataEfficiencyCapacityState(_this, cluster);
        }
        
        /// <summary>
        /// Non-blocking form of the capacity state query.
        /// </summary>
        public System.Threading.Tasks.Task<VimVsanDataEfficiencyCapacityState> QueryClusterDataEfficiencyCapacityStateAsync(ManagedObjectReference _this, ManagedObjectReference cluster) {
            return base.Channel.QueryClusterDataEfficiencyCapacityStateAsync(_this, cluster);
        }
        
        /// <summary>
        /// Four arguments are forwarded in declared order. The host and mapping identify what is
        /// rebuilt, and maintenanceSpec travels alongside them without being checked here.
        /// </summary>
        public ManagedObjectReference RebuildDiskMapping(ManagedObjectReference _this, ManagedObjectReference host, VsanHostDiskMapping mapping, HostMaintenanceSpec maintenanceSpec) {
            return base.Channel.RebuildDiskMapping(_this, host, mapping, maintenanceSpec);
        }
        
        /// <summary>
        /// Task form that yields the same managed object reference as the blocking call.
        /// </summary>
        public System.Threading.Tasks.Task<ManagedObjectReference> RebuildDiskMappingAsync(ManagedObjectReference _this, ManagedObjectReference host, VsanHostDiskMapping mapping, HostMaintenanceSpec maintenanceSpec) {
            return base.Channel.RebuildDiskMappingAsync(_this, host, mapping, maintenanceSpec);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UnmountDiskMappingExResponse VsanhealthPortType.UnmountDiskMappingEx(UnmountDiskMappingExRequest request) {
            // Request-typed unmount call, forwarded without changes.
            return base.Channel.UnmountDiskMappingEx(request);
        }
        
        /// <summary>
        /// Copies all four arguments into the request, including the mappings array as given. Null
        /// or empty arrays are not rejected at this layer, so the service decides what they mean.
        /// The reference in returnval is what comes back.
        /// </summary>
        public ManagedObjectReference UnmountDiskMappingEx(ManagedObjectReference _this, ManagedObjectReference cluster, VsanHostDiskMapping[] mappings, HostMaintenanceSpec maintenanceSpec) {
            UnmountDiskMappingExRequest inValue = new UnmountDiskMappingExRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.mappings = mappings;
            inValue.maintenanceSpec = maintenanceSpec;
            UnmountDiskMappingExResponse retVal = ((VsanhealthPortType)(this)).UnmountDiskMappingEx(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UnmountDiskMappingExResponse> VsanhealthPortType.UnmountDiskMappingExAsync(UnmountDiskMappingExRequest request) {
            // Returns the channel's task for the request-typed unmount without awaiting it.
            return base.Channel.UnmountDiskMappingExAsync(request);
        }
        
        /// <summary>
        /// Fills the same four request fields as the blocking overload but returns the response
        /// task, so the returnval reference is read by the caller.
        /// </summary>
        public System.Threading.Tasks.Task<UnmountDiskMappingExResponse> UnmountDiskMappingExAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VsanHostDiskMapping[] mappings, HostMaintenanceSpec maintenanceSpec) {
            UnmountDiskMappingExRequest inValue = new UnmountDiskMappingExRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.mappings = mappings;
            inValue.maintenanceSpec = maintenanceSpec;
            return ((VsanhealthPortType)(this)).UnmountDiskMappingExAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveDiskMappingExResponse VsanhealthPortType.RemoveDiskMappingEx(RemoveDiskMappingExRequest request) {
            // Request-typed removal of disk mappings, forwarded to the channel.
            return base.Channel.RemoveDiskMappingEx(request);
        }
        
        /// <summary>
        /// Same shape as the unmount wrapper: cluster, a mappings array and a maintenance spec go
        /// into the request. Only the request and response types differ, and that is what selects
        /// the removal operation on the channel.
        /// </summary>
        public ManagedObjectReference RemoveDiskMappingEx(ManagedObjectReference _this, ManagedObjectReference cluster, VsanHostDiskMapping[] mappings, HostMaintenanceSpec maintenanceSpec) {
            RemoveDiskMappingExRequest inValue = new RemoveDiskMappingExRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.mappings = mappings;
            inValue.maintenanceSpec = maintenanceSpec;
            RemoveDiskMappingExResponse retVal = ((VsanhealthPortType)(this)).RemoveDiskMappingEx(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemoveDiskMappingExResponse> VsanhealthPortType.RemoveDiskMappingExAsync(RemoveDiskMappingExRequest request) {
            // Unawaited pass-through for the async removal request.
            return base.Channel.RemoveDiskMappingExAsync(request);
        }
        
        /// <summary>
        /// Async counterpart of the mapping removal. It hands back the full response task.
        /// </summary>
        public System.Threading.Tasks.Task<RemoveDiskMappingExResponse> RemoveDiskMappingExAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VsanHostDiskMapping[] mappings, HostMaintenanceSpec maintenanceSpec) {
            RemoveDiskMappingExRequest inValue = new RemoveDiskMappingExRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.mappings = mappings;
            inValue.maintenanceSpec = maintenanceSpec;
            return ((VsanhealthPortType)(this)).RemoveDiskMappingExAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveDiskExResponse VsanhealthPortType.RemoveDiskEx(RemoveDiskExRequest request) {
            // Request-typed disk removal, forwarded unchanged.
            return base.Channel.RemoveDiskEx(request);
        }
        
        /// <summary>
        /// Takes individual HostScsiDisk entries instead of mappings, and otherwise builds the
        /// request like the mapping removal. The returned reference comes from returnval.
        /// </summary>
        public ManagedObjectReference RemoveDiskEx(ManagedObjectReference _this, ManagedObjectReference cluster, HostScsiDisk[] disks, HostMaintenanceSpec maintenanceSpec) {
            RemoveDiskExRequest inValue = new RemoveDiskExRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.disks = disks;
            inValue.maintenanceSpec = maintenanceSpec;
            RemoveDiskExResponse retVal = ((VsanhealthPortType)(this)).RemoveDiskEx(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemoveDiskExResponse> VsanhealthPortType.RemoveDiskExAsync(RemoveDiskExRequest request) {
            // Task form of the request-typed disk removal.
            return base.Channel.RemoveDiskExAsync(request);
        }
        
        /// <summary>
        /// Builds the four-field request and returns the response task for the caller to unwrap.
        /// </summary>
        public System.Threading.Tasks.Task<RemoveDiskExResponse> RemoveDiskExAsync(ManagedObjectReference _this, ManagedObjectReference cluster, HostScsiDisk[] disks, HostMaintenanceSpec maintenanceSpec) {
            RemoveDiskExRequest inValue = new RemoveDiskExRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.disks = disks;
            inValue.maintenanceSpec = maintenanceSpec;
            return ((VsanhealthPortType)(this)).RemoveDiskExAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VsanAddStoragePoolDiskResponse VsanhealthPortType.VsanAddStoragePoolDisk(VsanAddStoragePoolDiskRequest request) {
            // Request-typed storage pool addition, forwarded to the channel.
            return base.Channel.VsanAddStoragePoolDisk(request);
        }
        
        /// <summary>
        /// The request carries only _this and the specs array; there is no separate cluster
        /// argument, so anything the service needs must arrive through the specs. The reference
        /// comes back from returnval.
        /// </summary>
        public ManagedObjectReference VsanAddStoragePoolDisk(ManagedObjectReference _this, VsanAddStoragePoolDiskSpec[] specs) {
            VsanAddStoragePoolDiskRequest inValue = new VsanAddStoragePoolDiskRequest();
            inValue._this = _this;
            inValue.specs = specs;
            VsanAddStoragePoolDiskResponse retVal = ((VsanhealthPortType)(this)).VsanAddStoragePoolDisk(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VsanAddStoragePoolDiskResponse> VsanhealthPortType.VsanAddStoragePoolDiskAsync(VsanAddStoragePoolDiskRequest request) {
            // Unawaited task for the request-typed storage pool addition.
            return base.Channel.VsanAddStoragePoolDiskAsync(request);
        }
        
        /// <summary>
        /// Two-field request as in the blocking form, returned as the full response task.
        /// </summary>
        public System.Threading.Tasks.Task<VsanAddStoragePoolDiskResponse> VsanAddStoragePoolDiskAsync(ManagedObjectReference _this, VsanAddStoragePoolDiskSpec[] specs) {
            VsanAddStoragePoolDiskRequest inValue = new VsanAddStoragePoolDiskRequest();
            inValue._this = _this;
            inValue.specs = specs;
            return ((VsanhealthPortType)(this)).VsanAddStoragePoolDiskAsync(inValue);
        }
        
        /// <summary>
        /// Flattened deletion call. Cluster and spec are passed straight through, and the reference
        /// the channel returns is handed back.
        /// </summary>
        public ManagedObjectReference VsanDeleteStoragePoolDisk(ManagedObjectReference _this, ManagedObjectReference cluster, VsanDeleteStoragePoolDiskSpec spec) {
            return base.Channel.VsanDeleteStoragePoolDisk(_this, cluster, spec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> VsanDeleteStoragePoolDiskAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VsanDeleteStoragePoolDiskSpec spec) {
            return base.Channel.VsanDeleteStoragePoolDiskAsync(_this, cluster, spec);
        }
        
        /// <summary>
        /// Reuses VsanDeleteStoragePoolDiskSpec for an unmount, so one spec type describes the
        /// disks for both delete and unmount. The channel operation name alone separates the two
        /// calls.
        /// </summary>
        public ManagedObjectReference VsanUnmountStoragePoolDisks(ManagedObjectReference _this, ManagedObjectReference cluster, VsanDeleteStoragePoolDiskSpec spec) {
            return base.Channel.VsanUnmountStoragePoolDisks(_this, cluster, spec);
        }
        
        /// <summary>
        /// Task form of the storage pool unmount.
        /// </summary>
        public System.Threading.Tasks.Task<ManagedObjectReference> VsanUnmountStoragePoolDisksAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VsanDeleteStoragePoolDiskSpec spec) {
            return base.Channel.VsanUnmountStoragePoolDisksAsync(_this, cluster, spec);
        }
        
        /// <summary>
        /// All seven arguments are forwarded in declared order. metadataMode is a non-nullable
        /// bool, so a value is sent on every call, while the reference-typed arguments may be null
        /// and are not checked here.
        /// </summary>
        public ManagedObjectReference VSANVcAddWitnessHost(ManagedObjectReference _this, ManagedObjectReference cluster, ManagedObjectReference witnessHost, string preferredFd, VsanHostDiskMapping diskMapping, bool metadataMode, VsanAddStoragePoolDiskSpec storagePoolSpec) {
            return base.Channel.VSANVcAddWitnessHost(_this, cluster, witnessHost, preferredFd, diskMapping, metadataMode, storagePoolSpec);
        }
        
        /// <summary>
        /// Non-blocking witness addition with the same seven arguments in the same order.
        /// </summary>
        public System.Threading.Tasks.Task<ManagedObjectReference> VSANVcAddWitnessHostAsync(ManagedObjectReference _this, ManagedObjectReference cluster, ManagedObjectReference witnessHost, string preferredFd, VsanHostDiskMapping diskMapping, bool metadataMode, VsanAddStoragePoolDiskSpec storagePoolSpec) {
            return base.Channel.VSANVcAddWitnessHostAsync(_this, cluster, witnessHost, preferredFd, diskMapping, metadataMode, storagePoolSpec);
        }
        
        /// <summary>
        /// witnessAddress is a plain string forwarded without validation, alongside the witness
        /// host reference.
        /// </summary>
        public ManagedObjectReference VSANVcRemoveWitnessHost(ManagedObjectReference _this, ManagedObjectReference cluster, ManagedObjectReference witnessHost, string witnessAddress) {
            return base.Channel.VSANVcRemoveWitnessHost(_this, cluster, witnessHost, witnessAddress);
        }
        
        /// <summary>
        /// Task form of witness removal.
        /// </summary>
        public System.Threading.Tasks.Task<ManagedObjectReference> VSANVcRemoveWitnessHostAsync(ManagedObjectReference _this, ManagedObjectReference cluster, ManagedObjectReference witnessHost, string witnessAddress) {
            return base.Channel.VSANVcRemoveWitnessHostAsync(_this, cluster, witnessHost, witnessAddress);
        }
        
        /// <summary>
        /// Conversion call. The fault domain configuration comes second, and the witness, preferred
        /// domain, disk mapping and storage pool spec follow in the order the channel expects.
        /// </summary>
        public ManagedObjectReference VSANVcConvertToStretchedCluster(ManagedObjectReference _this, ManagedObjectReference cluster, VimClusterVSANStretchedClusterFaultDomainConfig faultDomainConfig, ManagedObjectReference witnessHost, string preferredFd, VsanHostDiskMapping diskMapping, VsanAddStoragePoolDiskSpec storagePoolSpec) {
            return base.Channel.VSANVcConvertToStretchedCluster(_this, cluster, faultDomainConfig, witnessHost, preferredFd, diskMapping, storagePoolSpec);
        }
        
        /// <summary>
        /// Async conversion with identical argument order.
        /// </summary>
        public System.Threading.Tasks.Task<ManagedObjectReference> VSANVcConvertToStretchedClusterAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VimClusterVSANStretchedClusterFaultDomainConfig faultDomainConfig, ManagedObjectReference witnessHost, string preferredFd, VsanHostDiskMapping diskMapping, VsanAddStoragePoolDiskSpec storagePoolSpec) {
            return base.Channel.VSANVcConvertToStretchedClusterAsync(_this, cluster, faultDomainConfig, witnessHost, preferredFd, diskMapping, storagePoolSpec);
        }
        
        /// <summary>
        /// Here preferredFd comes before witnessHost, the reverse of the witness addition call.
        /// Because the two types differ (string and reference), swapping them by position fails to
        /// compile rather than silently misrouting.
        /// </summary>
        public ManagedObjectReference VSANVcSetPreferredFaultDomain(ManagedObjectReference _this, ManagedObjectReference cluster, string preferredFd, ManagedObjectReference witnessHost) {
            return base.Channel.VSANVcSetPreferredFaultDomain(_this, cluster, preferredFd, witnessHost);
        }
        
        /// <summary>
        /// Task form of setting the preferred fault domain.
        /// </summary>
        public System.Threading.Tasks.Task<ManagedObjectReference> VSANVcSetPreferredFaultDomainAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string preferredFd, ManagedObjectReference witnessHost) {
            return base.Channel.VSANVcSetPreferredFaultDomainAsync(_this, cluster, preferredFd, witnessHost);
        }
        
        /// <summary>
        /// Read-only query for a cluster's preferred fault domain information, returned as received
        /// from the channel.
        /// </summary>
        public VimClusterVSANPreferredFaultDomainInfo VSANVcGetPreferredFaultDomain(ManagedObjectReference _this, ManagedObjectReference cluster) {
            return base.Channel.VSANVcGetPreferredFaultDomain(_this, cluster);
        }
        
        /// <summary>
        /// Non-blocking form of the preferred fault domain query.
        /// </summary>
        public System.Threading.Tasks.Task<VimClusterVSANPreferredFaultDomainInfo> VSANVcGetPreferredFaultDomainAsync(ManagedObjectReference _this, ManagedObjectReference cluster) {
            return base.Channel.VSANVcGetPreferredFaultDomainAsync(_this, cluster);
        }
        
        /// <summary>
        /// Per-host check. The boolean is returned exactly as the channel gives it.
        /// </summary>
        public bool VSANVcIsWitnessHost(ManagedObjectReference _this, ManagedObjectReference host) {
            return base.Channel.VSANVcIsWitnessHost(_this, host);
        }
        
        /// <summary>
        /// Task form of the per-host witness check.
        /// </summary>
        public System.Threading.Tasks.Task<bool> VSANVcIsWitnessHostAsync(ManagedObjectReference _this, ManagedObjectReference host) {
            return base.Channel.VSANVcIsWitnessHostAsync(_this, host);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VSANVcGetWitnessHostsResponse VsanhealthPortType.VSANVcGetWitnessHosts(VSANVcGetWitnessHostsRequest request) {
            // Request-typed witness host listing, forwarded unchanged.
            return base.Channel.VSANVcGetWitnessHosts(request);
        }
        
        /// <summary>
        /// Wraps the cluster reference into a request and returns the witness host info array from
        /// returnval.
        /// </summary>
        public VimClusterVSANWitnessHostInfo[] VSANVcGetWitnessHosts(ManagedObjectReference _this, ManagedObjectReference cluster) {
            VSANVcGetWitnessHostsRequest inValue = new VSANVcGetWitnessHostsRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            VSANVcGetWitnessHostsResponse retVal = ((VsanhealthPortType)(this)).VSANVcGetWitnessHosts(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VSANVcGetWitnessHostsResponse> VsanhealthPortType.VSANVcGetWitnessHostsAsync(VSANVcGetWitnessHostsRequest request) {
            // Unawaited async pass-through for the witness listing request.
            return base.Channel.VSANVcGetWitnessHostsAsync(request);
        }
        
        /// <summary>
        /// Returns the full response task, so callers take the array from returnval after awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<VSANVcGetWitnessHostsResponse> VSANVcGetWitnessHostsAsync(ManagedObjectReference _this, ManagedObjectReference cluster) {
            VSANVcGetWitnessHostsRequest inValue = new VSANVcGetWitnessHostsRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            return ((VsanhealthPortType)(this)).VSANVcGetWitnessHostsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VSANVcRetrieveStretchedClusterVcCapabilityResponse VsanhealthPortType.VSANVcRetrieveStretchedClusterVcCapability(VSANVcRetrieveStretchedClusterVcCapabilityRequest request) {
            // Request-typed capability retrieval, forwarded to the channel.
            return base.Channel.VSANVcRetrieveStretchedClusterVcCapability(request);
        }
        
        /// <summary>
        /// verifyAllConnected is copied into the request next to the cluster. Whatever effect the
        /// flag has comes from the service, since this wrapper only carries it and unwraps the
        /// capability array.
        /// </summary>
        public VimClusterVSANStretchedClusterCapability[] VSANVcRetrieveStretchedClusterVcCapability(ManagedObjectReference _this, ManagedObjectReference cluster, bool verifyAllConnected) {
            VSANVcRetrieveStretchedClusterVcCapabilityRequest inValue = new VSANVcRetrieveStretchedClusterVcCapabilityRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.verifyAllConnected = verifyAllConnected;
            VSANVcRetrieveStretchedClusterVcCapabilityResponse retVal = ((VsanhealthPortType)(this)).VSANVcRetrieveStretchedClusterVcCapability(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VSANVcRetrieveStretchedClusterVcCapabilityResponse> VsanhealthPortType.VSANVcRetrieveStretchedClusterVcCapabilityAsync(VSANVcRetrieveStretchedClusterVcCapabilityRequest request) {
            // Task form of the request-typed capability retrieval.
            return base.Channel.VSANVcRetrieveStretchedClusterVcCapabilityAsync(request);
        }
        
        /// <summary>
        /// Sets the same three request fields and returns the response task instead of the
        /// unwrapped array.
        /// </summary>
        public System.Threading.Tasks.Task<VSANVcRetrieveStretchedClusterVcCapabilityResponse> VSANVcRetrieveStretchedClusterVcCapabilityAsync(ManagedObjectReference _this, ManagedObjectReference cluster, bool verifyAllConnected) {
            VSANVcRetrieveStretchedClusterVcCapabilityRequest inValue = new VSANVcRetrieveStretchedClusterVcCapabilityRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.verifyAllConnected = verifyAllConnected;
            return ((VsanhealthPortType)(this)).VSANVcRetrieveStretchedClusterVcCapabilityAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VSANIsWitnessVirtualApplianceResponse VsanhealthPortType.VSANIsWitnessVirtualAppliance(VSANIsWitnessVirtualApplianceRequest request) {
            // Request-typed appliance check, forwarded without changes.
            return base.Channel.VSANIsWitnessVirtualAppliance(request);
        }
        
        /// <summary>
        /// Accepts an array of host references in one request, so several hosts are checked in a
        /// single round trip. The per-host info array comes back from returnval.
        /// </summary>
        public VsanHostVirtualApplianceInfo[] VSANIsWitnessVirtualAppliance(ManagedObjectReference _this, ManagedObjectReference[] hosts) {
            VSANIsWitnessVirtualApplianceRequest inValue = new VSANIsWitnessVirtualApplianceRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            VSANIsWitnessVirtualApplianceResponse retVal = ((VsanhealthPortType)(this)).VSANIsWitnessVirtualAppliance(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VSANIsWitnessVirtualApplianceResponse> VsanhealthPortType.VSANIsWitnessVirtualApplianceAsync(VSANIsWitnessVirtualApplianceRequest request) {
            // Unawaited pass-through for the async appliance check.
            return base.Channel.VSANIsWitnessVirtualApplianceAsync(request);
        }
        
        /// <summary>
        /// Async batch form. The caller awaits and then reads returnval from the response.
        /// </summary>
        public System.Threading.Tasks.Task<VSANIsWitnessVirtualApplianceResponse> VSANIsWitnessVirtualApplianceAsync(ManagedObjectReference _this, ManagedObjectReference[] hosts) {
            VSANIsWitnessVirtualApplianceRequest inValue = new VSANIsWitnessVirtualApplianceRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            return ((VsanhealthPortType)(this)).VSANIsWitnessVirtualApplianceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QuerySharedWitnessCompatibilityResponse VsanhealthPortType.QuerySharedWitnessCompatibility(QuerySharedWitnessCompatibilityRequest request) {
            // Request-typed compatibility query, forwarded to the channel.
            return base.Channel.QuerySharedWitnessCompatibility(request);
        }
        
        /// <summary>
        /// Pairs one shared witness host with an array of cluster references in a single request.
        /// It returns one compatibility result object, not an array.
        /// </summary>
        public VSANSharedWitnessCompatibilityResult QuerySharedWitnessCompatibility(ManagedObjectReference _this, ManagedObjectReference sharedWitnessHost, ManagedObjectReference[] roboClusters) {
            QuerySharedWitnessCompatibilityRequest inValue = new QuerySharedWitnessCompatibilityRequest();
            inValue._this = _this;
            inValue.sharedWitnessHost = sharedWitnessHost;
            inValue.roboClusters = roboClusters;
            QuerySharedWitnessCompatibilityResponse retVal = ((VsanhealthPortType)(this)).QuerySharedWitnessCompatibility(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QuerySharedWitnessCompatibilityResponse> VsanhealthPortType.QuerySharedWitnessCompatibilityAsync(QuerySharedWitnessCompatibilityRequest request) {
            // Task form of the request-typed compatibility query.
            return base.Channel.QuerySharedWitnessCompatibilityAsync(request);
        }
        
        /// <summary>
        /// Fills sharedWitnessHost and roboClusters as the blocking overload does, and returns the
        /// response task.
        /// </summary>
        public System.Threading.Tasks.Task<QuerySharedWitnessCompatibilityResponse> QuerySharedWitnessCompatibilityAsync(ManagedObjectReference _this, ManagedObjectReference sharedWitnessHost, ManagedObjectReference[] roboClusters) {
            QuerySharedWitnessCompatibilityRequest inValue = new QuerySharedWitnessCompatibilityRequest();
            inValue._this = _this;
            inValue.sharedWitnessHost = sharedWitnessHost;
            inValue.roboClusters = roboClusters;
            return ((VsanhealthPortType)(this)).QuerySharedWitnessCompatibilityAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QuerySharedWitnessClusterInfoResponse VsanhealthPortType.QuerySharedWitnessClusterInfo(QuerySharedWitnessClusterInfoRequest request) {
            // Request-typed cluster info query for a witness host.
            return base.Channel.QuerySharedWitnessClusterInfo(request);
        }
        
        /// <summary>
        /// skipComponentsCount is carried into the request unchanged. The cluster runtime info
        /// array is then unwrapped from returnval.
        /// </summary>
        public ClusterRuntimeInfo[] QuerySharedWitnessClusterInfo(ManagedObjectReference _this, ManagedObjectReference witnessHost, bool skipComponentsCount) {
            QuerySharedWitnessClusterInfoRequest inValue = new QuerySharedWitnessClusterInfoRequest();
            inValue._this = _this;
            inValue.witnessHost = witnessHost;
            inValue.skipComponentsCount = skipComponentsCount;
            QuerySharedWitnessClusterInfoResponse retVal = ((VsanhealthPortType)(this)).QuerySharedWitnessClusterInfo(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QuerySharedWitnessClusterInfoResponse> VsanhealthPortType.QuerySharedWitnessClusterInfoAsync(QuerySharedWitnessClusterInfoRequest request) {
            // Unawaited async form of the request-typed cluster info query.
            return base.Channel.QuerySharedWitnessClusterInfoAsync(request);
        }
        
        /// <summary>
        /// Builds the three-field request and returns the response task for the caller to unwrap.
        /// </summary>
        public System.Threading.Tasks.Task<QuerySharedWitnessClusterInfoResponse> QuerySharedWitnessClusterInfoAsync(ManagedObjectReference _this, ManagedObjectReference witnessHost, bool skipComponentsCount) {
            QuerySharedWitnessClusterInfoRequest inValue = new QuerySharedWitnessClusterInfoRequest();
            inValue._this = _this;
            inValue.witnessHost = witnessHost;
            inValue.skipComponentsCount = skipComponentsCount;
            return ((VsanhealthPortType)(this)).QuerySharedWitnessClusterInfoAsync(inValue);
        }
        
        /// <summary>
        /// A single configSpec describes the replacement. The spec and the returned reference both
        /// pass through the channel untouched.
        /// </summary>
        public ManagedObjectReference VsanVcReplaceWitnessHostForClusters(ManagedObjectReference _this, VsanVcStretchedClusterConfigSpec configSpec) {
            return base.Channel.VsanVcReplaceWitnessHostForClusters(_this, configSpec);
        }
        
        /// <summary>
        /// Task form of the multi-cluster witness replacement.
        /// </summary>
        public System.Threading.Tasks.Task<ManagedObjectReference> VsanVcReplaceWitnessHostForClustersAsync(ManagedObjectReference _this, VsanVcStretchedClusterConfigSpec configSpec) {
            return base.Channel.VsanVcReplaceWitnessHostForClustersAsync(_this, configSpec);
        }
        
        /// <summary>
        /// Takes the same spec type as the replacement call, and only the channel operation chosen
        /// tells the two apart.
        /// </summary>
        public ManagedObjectReference VsanVcAddWitnessHostForClusters(ManagedObjectReference _this, VsanVcStretchedClusterConfigSpec configSpec) {
            return base.Channel.VsanVcAddWitnessHostForClusters(_this, configSpec);
        }
        
        /// <summary>
        /// Non-blocking form of adding a witness host for clusters.
        /// </summary>
        public System.Threading.Tasks.Task<ManagedObjectReference> VsanVcAddWitnessHostForClustersAsync(ManagedObjectReference _this, VsanVcStretchedClusterConfigSpec configSpec) {
            return base.Channel.VsanVcAddWitnessHostForClustersAsync(_this, configSpec);
        }
        
        /// <summary>
        /// Takes only the service object reference and returns the configuration object the channel
        /// produces.
        /// </summary>
        public VsanVumSystemConfig GetVsanVumConfig(ManagedObjectReference _this) {
            return base.Channel.GetVsanVumConfig(_this);
        }
        
        /// <summary>
        /// Task form of the configuration read.
        /// </summary>
        public System.Threading.Tasks.Task<VsanVumSystemConfig> GetVsanVumConfigAsync(ManagedObjectReference _this) {
            return base.Channel.GetVsanVumConfigAsync(_this);
        }
        
        /// <summary>
        /// Has no return value. username and password go to the channel as plain arguments, and
        /// this method neither stores nor logs them; success is shown only by returning without an
        /// exception.
        /// </summary>
        public void FetchIsoDepotCookie(ManagedObjectReference _this, string username, string password) {
            base.Channel.FetchIsoDepotCookie(_this, username, password);
        }
        
        /// <summary>
        /// Returns a non-generic task whose completion only signals that the call finished; any
        /// fault is observed when the task is awaited.
        /// </summary>
        public System.Threading.Tasks.Task FetchIsoDepotCookieAsync(ManagedObjectReference _this, string username, string password) {
            return base.Channel.FetchIsoDepotCookieAsync(_this, username, password);
        }
    }
}
