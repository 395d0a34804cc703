/*
 * Exposes vSAN health service operations (telemetry settings, object repair, history tests, HCL
 * data, rebalancing, log level and SMART statistics) as methods on a WCF client. Every call ends
 * on the channel that ClientBase supplies. Some public methods pass their arguments straight to
 * base.Channel. Others pack the arguments into a Request object, reach an explicit interface
 * implementation by casting this to VsanhealthPortType, and unwrap the Response's returnval. For
 * those wrapped operations the synchronous form returns the unwrapped value, but the Async form
 * returns a task of the whole Response.
 */
namespace Evteto.Calderex.Vim {
    public partial class VsanhealthPortTypeClient : System.ServiceModel.ClientBase<VsanhealthPortType>, VsanhealthPortType {
        
        /// <summary>
        /// Packs the service reference, the cluster and both check-name arrays into one request. It
        /// dispatches the request through the interface cast, so the call lands on the explicit
        /// Async member rather than on this overload. The task yields the whole response, not an
        /// unwrapped value.
        /// </summary>
        public System.Threading.Tasks.Task<VsanHealthSetVsanClusterSilentChecksResponse> VsanHealthSetVsanClusterSilentChecksAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string[] addSilentChecks, string[] removeSilentChecks) {
            VsanHealthSetVsanClusterSilentChecksRequest inValue = new VsanHealthSetVsanClusterSilentChecksRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.addSilentChecks = addSilentChecks;
            inValue.removeSilentChecks = removeSilentChecks;
            // The cast is required because an explicit interface member cannot be called through
            // the class type. Without the cast, the name would resolve only to public overloads
            // with a different parameter list, and the call would not compile.
            return ((VsanhealthPortType)(this)).VsanHealthSetVsanClusterSilentChecksAsync(inValue);
        }
        
        /// <summary>
        /// Telemetry config is one of the unwrapped operations, so the three arguments go to the
        /// channel as separate parameters with no request object. The method returns nothing, so
        /// any failure can only come out of the channel call itself.
        /// </summary>
        public void VsanHealthSetVsanClusterTelemetryConfig(ManagedObjectReference _this, ManagedObjectReference cluster, VsanClusterHealthConfigs vsanClusterHealthConfig) {
            base.Channel.VsanHealthSetVsanClusterTelemetryConfig(_this, cluster, vsanClusterHealthConfig);
        }
        
        /// <summary>
        /// Hands back the channel's task unchanged and awaits nothing itself. A caller must await
        /// or observe the task to see completion or a fault.
        /// </summary>
        public System.Threading.Tasks.Task VsanHealthSetVsanClusterTelemetryConfigAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VsanClusterHealthConfigs vsanClusterHealthConfig) {
            return base.Channel.VsanHealthSetVsanClusterTelemetryConfigAsync(_this, cluster, vsanClusterHealthConfig);
        }
        
        /// <summary>
        /// The bool is the service's reply for the given proxy configuration. This method neither
        /// checks proxyConfig nor interprets the result, so both are exactly what crosses the
        /// channel.
        /// </summary>
        public bool VsanHealthTestVsanClusterTelemetryProxy(ManagedObjectReference _this, VsanClusterTelemetryProxyConfig proxyConfig) {
            return base.Channel.VsanHealthTestVsanClusterTelemetryProxy(_this, proxyConfig);
        }
        
        /// <summary>
        /// Asynchronous twin of the proxy test. The bool arrives as the task's result rather than
        /// being unwrapped from a response type, because this operation goes to the channel
        /// directly.
        /// </summary>
        public System.Threading.Tasks.Task<bool> VsanHealthTestVsanClusterTelemetryProxyAsync(ManagedObjectReference _this, VsanClusterTelemetryProxyConfig proxyConfig) {
            return base.Channel.VsanHealthTestVsanClusterTelemetryProxyAsync(_this, proxyConfig);
        }
        
        /// <summary>
        /// Only the service reference and the cluster reference are passed. Both are forwarded
        /// untouched, so any handling of null references is left to the channel and the service.
        /// </summary>
        public void VsanHealthSendVsanTelemetry(ManagedObjectReference _this, ManagedObjectReference cluster) {
            base.Channel.VsanHealthSendVsanTelemetry(_this, cluster);
        }
        
        /// <summary>
        /// Returns the channel's task directly, with no continuation or error handling attached
        /// here.
        /// </summary>
        public System.Threading.Tasks.Task VsanHealthSendVsanTelemetryAsync(ManagedObjectReference _this, ManagedObjectReference cluster) {
            return base.Channel.VsanHealthSendVsanTelemetryAsync(_this, cluster);
        }
        
        /// <summary>
        /// This is the explicit implementation for the wrapped request shape, and the public
        /// overloads below reach it through the interface cast. EditorBrowsableState.Advanced keeps
        /// it out of default IntelliSense listings; it is callable only through a
        /// VsanhealthPortType reference.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VsanHealthRepairClusterObjectsImmediateResponse VsanhealthPortType.VsanHealthRepairClusterObjectsImmediate(VsanHealthRepairClusterObjectsImmediateRequest request) {
            return base.Channel.VsanHealthRepairClusterObjectsImmediate(request);
        }
        
        /// <summary>
        /// Copies the three arguments onto a new request and sends it synchronously through the
        /// explicit implementation. It returns only the response's returnval, a managed object
        /// reference. The uuids array is stored by reference, so the request holds the caller's own
        /// array.
        /// </summary>
        public ManagedObjectReference VsanHealthRepairClusterObjectsImmediate(ManagedObjectReference _this, ManagedObjectReference cluster, string[] uuids) {
            VsanHealthRepairClusterObjectsImmediateRequest inValue = new VsanHealthRepairClusterObjectsImmediateRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.uuids = uuids;
            VsanHealthRepairClusterObjectsImmediateResponse retVal = ((VsanhealthPortType)(this)).VsanHealthRepairClusterObjectsImmediate(inValue);
            // Only returnval leaves this method. Anything else the response type may carry is
            // dropped at this point.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Explicit Async counterpart of the repair call. It passes the caller's request object to
        /// the channel as is.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VsanHealthRepairClusterObjectsImmediateResponse> VsanhealthPortType.VsanHealthRepairClusterObjectsImmediateAsync(VsanHealthRepairClusterObjectsImmediateRequest request) {
            return base.Channel.VsanHealthRepairClusterObjectsImmediateAsync(request);
        }
        
        /// <summary>
        /// Builds the same request as the synchronous overload, but returns the task of the whole
        /// response. After awaiting, a caller gets a
        /// VsanHealthRepairClusterObjectsImmediateResponse and must read returnval itself to obtain
        /// the reference.
        /// </summary>
        public System.Threading.Tasks.Task<VsanHealthRepairClusterObjectsImmediateResponse> VsanHealthRepairClusterObjectsImmediateAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string[] uuids) {
            VsanHealthRepairClusterObjectsImmediateRequest inValue = new VsanHealthRepairClusterObjectsImmediateRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.uuids = uuids;
            return ((VsanhealthPortType)(this)).VsanHealthRepairClusterObjectsImmediateAsync(inValue);
        }
        
        /// <summary>
        /// Unwrapped operation: the two references go directly to the channel, and the managed
        /// object reference in its reply is returned unchanged.
        /// </summary>
        public ManagedObjectReference VsanHealthUpdateDefaultDSPolicyRecommendation(ManagedObjectReference _this, ManagedObjectReference cluster) {
            return base.Channel.VsanHealthUpdateDefaultDSPolicyRecommendation(_this, cluster);
        }
        
        /// <summary>
        /// Returns the channel's task of the reference directly. No request or response wrapper is
        /// involved, unlike the repair call above.
        /// </summary>
        public System.Threading.Tasks.Task<ManagedObjectReference> VsanHealthUpdateDefaultDSPolicyRecommendationAsync(ManagedObjectReference _this, ManagedObjectReference cluster) {
            return base.Channel.VsanHealthUpdateDefaultDSPolicyRecommendationAsync(_this, cluster);
        }
        
        /// <summary>
        /// Explicit implementation for the VM-creation history query. The wrapped request goes
        /// straight to the channel, and the full response comes back to the calling overload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VsanQueryVcClusterCreateVmHealthHistoryTestResponse VsanhealthPortType.VsanQueryVcClusterCreateVmHealthHistoryTest(VsanQueryVcClusterCreateVmHealthHistoryTestRequest request) {
            return base.Channel.VsanQueryVcClusterCreateVmHealthHistoryTest(request);
        }
        
        /// <summary>
        /// Places cluster, count and datastore in the request without checking them. A count of
        /// zero or a negative count reaches the service exactly as given. The result array is
        /// whatever returnval holds, returned with no null or empty substitution.
        /// </summary>
        public VsanClusterCreateVmHealthTestResult[] VsanQueryVcClusterCreateVmHealthHistoryTest(ManagedObjectReference _this, ManagedObjectReference cluster, int count, ManagedObjectReference datastore) {
            VsanQueryVcClusterCreateVmHealthHistoryTestRequest inValue = new VsanQueryVcClusterCreateVmHealthHistoryTestRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.count = count;
            inValue.datastore = datastore;
            // The interface cast routes this call to the explicit member above rather than to this
            // overload, which would otherwise be the only accessible candidate and has a different
            // signature.
            VsanQueryVcClusterCreateVmHealthHistoryTestResponse retVal = ((VsanhealthPortType)(this)).VsanQueryVcClusterCreateVmHealthHistoryTest(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Explicit Async form; the channel's task of the full response is returned unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VsanQueryVcClusterCreateVmHealthHistoryTestResponse> VsanhealthPortType.VsanQueryVcClusterCreateVmHealthHistoryTestAsync(VsanQueryVcClusterCreateVmHealthHistoryTestRequest request) {
            return base.Channel.VsanQueryVcClusterCreateVmHealthHistoryTestAsync(request);
        }
        
        /// <summary>
        /// Fills the same four fields as the synchronous overload, but its task yields the response
        /// object. The caller reads returnval to get the VsanClusterCreateVmHealthTestResult array.
        /// </summary>
        public System.Threading.Tasks.Task<VsanQueryVcClusterCreateVmHealthHistoryTestResponse> VsanQueryVcClusterCreateVmHealthHistoryTestAsync(ManagedObjectReference _this, ManagedObjectReference cluster, int count, ManagedObjectReference datastore) {
            VsanQueryVcClusterCreateVmHealthHistoryTestRequest inValue = new VsanQueryVcClusterCreateVmHealthHistoryTestRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.count = count;
            inValue.datastore = datastore;
            return ((VsanhealthPortType)(this)).VsanQueryVcClusterCreateVmHealthHistoryTestAsync(inValue);
        }
        
        /// <summary>
        /// Explicit implementation for the network performance history query. It forwards the
        /// caller's request object to the channel without alteration.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VsanQueryVcClusterNetworkPerfHistoryTestResponse VsanhealthPortType.VsanQueryVcClusterNetworkPerfHistoryTest(VsanQueryVcClusterNetworkPerfHistoryTestRequest request) {
            return base.Channel.VsanQueryVcClusterNetworkPerfHistoryTest(request);
        }
        
        /// <summary>
        /// Same pattern as the VM-creation history query, except that a
        /// VsanClusterNetworkPerfTaskSpec replaces the datastore. The spec is stored by reference
        /// in the request, and count is not range-checked here.
        /// </summary>
        public VsanClusterNetworkLoadTestResult[] VsanQueryVcClusterNetworkPerfHistoryTest(ManagedObjectReference _this, ManagedObjectReference cluster, int count, VsanClusterNetworkPerfTaskSpec spec) {
            VsanQueryVcClusterNetworkPerfHistoryTestRequest inValue = new VsanQueryVcClusterNetworkPerfHistoryTestRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.count = count;
            inValue.spec = spec;
            // The response is fetched through the explicit member so that this overload and the
            // interface share one path to the channel.
            VsanQueryVcClusterNetworkPerfHistoryTestResponse retVal = ((VsanhealthPortType)(this)).VsanQueryVcClusterNetworkPerfHistoryTest(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Explicit Async form of the network performance query; it passes the request through to
        /// the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VsanQueryVcClusterNetworkPerfHistoryTestResponse> VsanhealthPortType.VsanQueryVcClusterNetworkPerfHistoryTestAsync(VsanQueryVcClusterNetworkPerfHistoryTestRequest request) {
            return base.Channel.VsanQueryVcClusterNetworkPerfHistoryTestAsync(request);
        }
        
        /// <summary>
        /// Its task yields the whole VsanQueryVcClusterNetworkPerfHistoryTestResponse, so awaiting
        /// it does not give the result array directly.
        /// </summary>
        public System.Threading.Tasks.Task<VsanQueryVcClusterNetworkPerfHistoryTestResponse> VsanQueryVcClusterNetworkPerfHistoryTestAsync(ManagedObjectReference _this, ManagedObjectReference cluster, int count, VsanClusterNetworkPerfTaskSpec spec) {
            VsanQueryVcClusterNetworkPerfHistoryTestRequest inValue = new VsanQueryVcClusterNetworkPerfHistoryTestRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.count = count;
            inValue.spec = spec;
            return ((VsanhealthPortType)(this)).VsanQueryVcClusterNetworkPerfHistoryTestAsync(inValue);
        }
        
        /// <summary>
        /// Explicit implementation for the VMDK load history query, forwarding the wrapped request
        /// to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VsanQueryVcClusterVmdkLoadHistoryTestResponse VsanhealthPortType.VsanQueryVcClusterVmdkLoadHistoryTest(VsanQueryVcClusterVmdkLoadHistoryTestRequest request) {
            return base.Channel.VsanQueryVcClusterVmdkLoadHistoryTest(request);
        }
        
        /// <summary>
        /// Besides cluster and count, this query carries a taskId string. It is copied into the
        /// request as given, so a null or empty value goes to the service unchanged.
        /// </summary>
        public VsanClusterVmdkLoadTestResult[] VsanQueryVcClusterVmdkLoadHistoryTest(ManagedObjectReference _this, ManagedObjectReference cluster, int count, string taskId) {
            VsanQueryVcClusterVmdkLoadHistoryTestRequest inValue = new VsanQueryVcClusterVmdkLoadHistoryTestRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.count = count;
            inValue.taskId = taskId;
            // Unwraps returnval into a VsanClusterVmdkLoadTestResult array. The response object
            // itself does not leave this method.
            VsanQueryVcClusterVmdkLoadHistoryTestResponse retVal = ((VsanhealthPortType)(this)).VsanQueryVcClusterVmdkLoadHistoryTest(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Explicit Async member for the VMDK load history query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VsanQueryVcClusterVmdkLoadHistoryTestResponse> VsanhealthPortType.VsanQueryVcClusterVmdkLoadHistoryTestAsync(VsanQueryVcClusterVmdkLoadHistoryTestRequest request) {
            return base.Channel.VsanQueryVcClusterVmdkLoadHistoryTestAsync(request);
        }
        
        /// <summary>
        /// Builds the same four-field request as the synchronous overload and returns the response
        /// task rather than the array.
        /// </summary>
        public System.Threading.Tasks.Task<VsanQueryVcClusterVmdkLoadHistoryTestResponse> VsanQueryVcClusterVmdkLoadHistoryTestAsync(ManagedObjectReference _this, ManagedObjectReference cluster, int count, string taskId) {
            VsanQueryVcClusterVmdkLoadHistoryTestRequest inValue = new VsanQueryVcClusterVmdkLoadHistoryTestRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.count = count;
            inValue.taskId = taskId;
            return ((VsanhealthPortType)(this)).VsanQueryVcClusterVmdkLoadHistoryTestAsync(inValue);
        }
        
        /// <summary>
        /// Explicit implementation for the workload type query; it relays the request to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VsanQueryVcClusterVmdkWorkloadTypesResponse VsanhealthPortType.VsanQueryVcClusterVmdkWorkloadTypes(VsanQueryVcClusterVmdkWorkloadTypesRequest request) {
            return base.Channel.VsanQueryVcClusterVmdkWorkloadTypes(request);
        }
        
        /// <summary>
        /// The request here carries only _this, and no cluster or filter is passed. The returned
        /// workload types therefore depend only on the service object referenced.
        /// </summary>
        public VsanStorageWorkloadType[] VsanQueryVcClusterVmdkWorkloadTypes(ManagedObjectReference _this) {
            VsanQueryVcClusterVmdkWorkloadTypesRequest inValue = new VsanQueryVcClusterVmdkWorkloadTypesRequest();
            inValue._this = _this;
            // Going through the interface cast keeps this overload on the same explicit member
            // that interface callers use.
            VsanQueryVcClusterVmdkWorkloadTypesResponse retVal = ((VsanhealthPortType)(this)).VsanQueryVcClusterVmdkWorkloadTypes(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Explicit Async form of the workload type query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VsanQueryVcClusterVmdkWorkloadTypesResponse> VsanhealthPortType.VsanQueryVcClusterVmdkWorkloadTypesAsync(VsanQueryVcClusterVmdkWorkloadTypesRequest request) {
            return base.Channel.VsanQueryVcClusterVmdkWorkloadTypesAsync(request);
        }
        
        /// <summary>
        /// Its task yields the response wrapper, so callers unwrap returnval to reach the
        /// VsanStorageWorkloadType array.
        /// </summary>
        public System.Threading.Tasks.Task<VsanQueryVcClusterVmdkWorkloadTypesResponse> VsanQueryVcClusterVmdkWorkloadTypesAsync(ManagedObjectReference _this) {
            VsanQueryVcClusterVmdkWorkloadTypesRequest inValue = new VsanQueryVcClusterVmdkWorkloadTypesRequest();
            inValue._this = _this;
            return ((VsanhealthPortType)(this)).VsanQueryVcClusterVmdkWorkloadTypesAsync(inValue);
        }
        
        /// <summary>
        /// Explicit implementation for the support-request attachment history, forwarding the
        /// request unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VsanQueryAttachToSrHistoryResponse VsanhealthPortType.VsanQueryAttachToSrHistory(VsanQueryAttachToSrHistoryRequest request) {
            return base.Channel.VsanQueryAttachToSrHistory(request);
        }
        
        /// <summary>
        /// Has the same argument shape as the VMDK load history query: cluster, count and taskId
        /// all go into the request unvalidated. It returns the VsanAttachToSrOperation array from
        /// returnval.
        /// </summary>
        public VsanAttachToSrOperation[] VsanQueryAttachToSrHistory(ManagedObjectReference _this, ManagedObjectReference cluster, int count, string taskId) {
            VsanQueryAttachToSrHistoryRequest inValue = new VsanQueryAttachToSrHistoryRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.count = count;
            inValue.taskId = taskId;
            VsanQueryAttachToSrHistoryResponse retVal = ((VsanhealthPortType)(this)).VsanQueryAttachToSrHistory(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Explicit Async member of the attachment history query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VsanQueryAttachToSrHistoryResponse> VsanhealthPortType.VsanQueryAttachToSrHistoryAsync(VsanQueryAttachToSrHistoryRequest request) {
            return base.Channel.VsanQueryAttachToSrHistoryAsync(request);
        }
        
        /// <summary>
        /// Returns the response task. Callers must read returnval after awaiting to get the
        /// operation records.
        /// </summary>
        public System.Threading.Tasks.Task<VsanQueryAttachToSrHistoryResponse> VsanQueryAttachToSrHistoryAsync(ManagedObjectReference _this, ManagedObjectReference cluster, int count, string taskId) {
            VsanQueryAttachToSrHistoryRequest inValue = new VsanQueryAttachToSrHistoryRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.count = count;
            inValue.taskId = taskId;
            return ((VsanhealthPortType)(this)).VsanQueryAttachToSrHistoryAsync(inValue);
        }
        
        /// <summary>
        /// Unwrapped operation: the srNumber string goes directly to the channel with the two
        /// references. The managed object reference the service returns is handed back as is.
        /// </summary>
        public ManagedObjectReference VsanAttachVsanSupportBundleToSr(ManagedObjectReference _this, ManagedObjectReference cluster, string srNumber) {
            return base.Channel.VsanAttachVsanSupportBundleToSr(_this, cluster, srNumber);
        }
        
        /// <summary>
        /// Async form of the bundle attachment; the task of the reference comes straight from the
        /// channel.
        /// </summary>
        public System.Threading.Tasks.Task<ManagedObjectReference> VsanAttachVsanSupportBundleToSrAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string srNumber) {
            return base.Channel.VsanAttachVsanSupportBundleToSrAsync(_this, cluster, srNumber);
        }
        
        /// <summary>
        /// Forwards all six arguments to the channel in their declared order. The two bool flags
        /// and the release string are passed exactly as supplied, with no defaults filled in here.
        /// </summary>
        public VsanClusterHclInfo VsanVcClusterGetHclInfo(ManagedObjectReference _this, ManagedObjectReference cluster, bool includeHostsResult, bool includeVendorInfo, string esxRelease, VsanHclQuerySpec querySpec) {
            return base.Channel.VsanVcClusterGetHclInfo(_this, cluster, includeHostsResult, includeVendorInfo, esxRelease, querySpec);
        }
        
        /// <summary>
        /// Async twin of the cluster HCL query, returning the channel's task of VsanClusterHclInfo
        /// directly.
        /// </summary>
        public System.Threading.Tasks.Task<VsanClusterHclInfo> VsanVcClusterGetHclInfoAsync(ManagedObjectReference _this, ManagedObjectReference cluster, bool includeHostsResult, bool includeVendorInfo, string esxRelease, VsanHclQuerySpec querySpec) {
            return base.Channel.VsanVcClusterGetHclInfoAsync(_this, cluster, includeHostsResult, includeVendorInfo, esxRelease, querySpec);
        }
        
        /// <summary>
        /// Needs no cluster argument; only the service reference and the query spec reach the
        /// channel.
        /// </summary>
        public VsanClusterHclInfo VsanGetHclInfoForEligibleDisks(ManagedObjectReference _this, VsanHclQuerySpec querySpec) {
            return base.Channel.VsanGetHclInfoForEligibleDisks(_this, querySpec);
        }
        
        /// <summary>
        /// Async form; the task result is the same VsanClusterHclInfo type as the synchronous call.
        /// </summary>
        public System.Threading.Tasks.Task<VsanClusterHclInfo> VsanGetHclInfoForEligibleDisksAsync(ManagedObjectReference _this, VsanHclQuerySpec querySpec) {
            return base.Channel.VsanGetHclInfoForEligibleDisksAsync(_this, querySpec);
        }
        
        /// <summary>
        /// Explicit implementation for the HCL file download, forwarding the wrapped request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VsanDownloadHclFile_TaskResponse VsanhealthPortType.VsanDownloadHclFile_Task(VsanDownloadHclFile_TaskRequest request) {
            return base.Channel.VsanDownloadHclFile_Task(request);
        }
        
        /// <summary>
        /// Puts the sha1sums array into the request by reference and returns the managed object
        /// reference from returnval. The method does not wait for the referenced work to complete.
        /// </summary>
        public ManagedObjectReference VsanDownloadHclFile_Task(ManagedObjectReference _this, string[] sha1sums) {
            VsanDownloadHclFile_TaskRequest inValue = new VsanDownloadHclFile_TaskRequest();
            inValue._this = _this;
            inValue.sha1sums = sha1sums;
            VsanDownloadHclFile_TaskResponse retVal = ((VsanhealthPortType)(this)).VsanDownloadHclFile_Task(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Explicit Async member for the HCL file download.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VsanDownloadHclFile_TaskResponse> VsanhealthPortType.VsanDownloadHclFile_TaskAsync(VsanDownloadHclFile_TaskRequest request) {
            return base.Channel.VsanDownloadHclFile_TaskAsync(request);
        }
        
        /// <summary>
        /// Returns the response task, not the reference, so the caller unwraps returnval after
        /// awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<VsanDownloadHclFile_TaskResponse> VsanDownloadHclFile_TaskAsync(ManagedObjectReference _this, string[] sha1sums) {
            VsanDownloadHclFile_TaskRequest inValue = new VsanDownloadHclFile_TaskRequest();
            inValue._this = _this;
            inValue.sha1sums = sha1sums;
            return ((VsanhealthPortType)(this)).VsanDownloadHclFile_TaskAsync(inValue);
        }
        
        /// <summary>
        /// Unwrapped operation: cluster and release go directly to the channel, and the reply is a
        /// single VsanHclReleaseConstraint.
        /// </summary>
        public VsanHclReleaseConstraint VsanGetHclConstraints(ManagedObjectReference _this, ManagedObjectReference cluster, string release) {
            return base.Channel.VsanGetHclConstraints(_this, cluster, release);
        }
        
        /// <summary>
        /// Async form of the release constraint query, passed straight through to the channel.
        /// </summary>
        public System.Threading.Tasks.Task<VsanHclReleaseConstraint> VsanGetHclConstraintsAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string release) {
            return base.Channel.VsanGetHclConstraintsAsync(_this, cluster, release);
        }
        
        /// <summary>
        /// Explicit implementation for the per-disk constraint query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VsanGetDiskHclConstraintsResponse VsanhealthPortType.VsanGetDiskHclConstraints(VsanGetDiskHclConstraintsRequest request) {
            return base.Channel.VsanGetDiskHclConstraints(request);
        }
        
        /// <summary>
        /// Takes no cluster argument. The release string and the diskModels array form the request,
        /// and the method returns the VsanHclDiskConstraint array from returnval.
        /// </summary>
        public VsanHclDiskConstraint[] VsanGetDiskHclConstraints(ManagedObjectReference _this, string release, VsanDiskModelInfo[] diskModels) {
            VsanGetDiskHclConstraintsRequest inValue = new VsanGetDiskHclConstraintsRequest();
            inValue._this = _this;
            inValue.release = release;
            inValue.diskModels = diskModels;
            VsanGetDiskHclConstraintsResponse retVal = ((VsanhealthPortType)(this)).VsanGetDiskHclConstraints(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Explicit Async member for the per-disk constraint query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VsanGetDiskHclConstraintsResponse> VsanhealthPortType.VsanGetDiskHclConstraintsAsync(VsanGetDiskHclConstraintsRequest request) {
            return base.Channel.VsanGetDiskHclConstraintsAsync(request);
        }
        
        /// <summary>
        /// Its task yields VsanGetDiskHclConstraintsResponse, so the constraints must be read from
        /// returnval once the task completes.
        /// </summary>
        public System.Threading.Tasks.Task<VsanGetDiskHclConstraintsResponse> VsanGetDiskHclConstraintsAsync(ManagedObjectReference _this, string release, VsanDiskModelInfo[] diskModels) {
            VsanGetDiskHclConstraintsRequest inValue = new VsanGetDiskHclConstraintsRequest();
            inValue._this = _this;
            inValue.release = release;
            inValue.diskModels = diskModels;
            return ((VsanhealthPortType)(this)).VsanGetDiskHclConstraintsAsync(inValue);
        }
        
        /// <summary>
        /// Explicit implementation for the release recommendation query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VsanGetReleaseRecommendationResponse VsanhealthPortType.VsanGetReleaseRecommendation(VsanGetReleaseRecommendationRequest request) {
            return base.Channel.VsanGetReleaseRecommendation(request);
        }
        
        /// <summary>
        /// The minor and major string arrays are stored in the request as given, and an empty or
        /// null array is not replaced. The recommendations come back as an array of
        /// VsanHclReleaseConstraint.
        /// </summary>
        public VsanHclReleaseConstraint[] VsanGetReleaseRecommendation(ManagedObjectReference _this, ManagedObjectReference cluster, string[] minor, string[] major) {
            VsanGetReleaseRecommendationRequest inValue = new VsanGetReleaseRecommendationRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.minor = minor;
            inValue.major = major;
            VsanGetReleaseRecommendationResponse retVal = ((VsanhealthPortType)(this)).VsanGetReleaseRecommendation(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Explicit Async member for the release recommendation query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VsanGetReleaseRecommendationResponse> VsanhealthPortType.VsanGetReleaseRecommendationAsync(VsanGetReleaseRecommendationRequest request) {
            return base.Channel.VsanGetReleaseRecommendationAsync(request);
        }
        
        /// <summary>
        /// Returns the response task built from the same four fields as the synchronous overload.
        /// </summary>
        public System.Threading.Tasks.Task<VsanGetReleaseRecommendationResponse> VsanGetReleaseRecommendationAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string[] minor, string[] major) {
            VsanGetReleaseRecommendationRequest inValue = new VsanGetReleaseRecommendationRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.minor = minor;
            inValue.major = major;
            return ((VsanhealthPortType)(this)).VsanGetReleaseRecommendationAsync(inValue);
        }
        
        /// <summary>
        /// Explicit implementation for purging HCL files; its response is returned to whoever calls
        /// it through the interface.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VsanPurgeHclFilesResponse VsanhealthPortType.VsanPurgeHclFiles(VsanPurgeHclFilesRequest request) {
            return base.Channel.VsanPurgeHclFiles(request);
        }
        
        /// <summary>
        /// The public overload calls the explicit member but never reads its response, so the void
        /// signature discards whatever VsanPurgeHclFilesResponse holds.
        /// </summary>
        public void VsanPurgeHclFiles(ManagedObjectReference _this, string[] sha1sums) {
            VsanPurgeHclFilesRequest inValue = new VsanPurgeHclFilesRequest();
            inValue._this = _this;
            inValue.sha1sums = sha1sums;
            ((VsanhealthPortType)(this)).VsanPurgeHclFiles(inValue);
        }
        
        /// <summary>
        /// Explicit Async member for the purge operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VsanPurgeHclFilesResponse> VsanhealthPortType.VsanPurgeHclFilesAsync(VsanPurgeHclFilesRequest request) {
            return base.Channel.VsanPurgeHclFilesAsync(request);
        }
        
        /// <summary>
        /// Unlike the synchronous overload, this one returns the task of the response. An awaiting
        /// caller can still inspect the result that the void form drops.
        /// </summary>
        public System.Threading.Tasks.Task<VsanPurgeHclFilesResponse> VsanPurgeHclFilesAsync(ManagedObjectReference _this, string[] sha1sums) {
            VsanPurgeHclFilesRequest inValue = new VsanPurgeHclFilesRequest();
            inValue._this = _this;
            inValue.sha1sums = sha1sums;
            return ((VsanhealthPortType)(this)).VsanPurgeHclFilesAsync(inValue);
        }
        
        /// <summary>
        /// Unwrapped operation taking only the two references. The reference the service returns is
        /// passed back untouched.
        /// </summary>
        public ManagedObjectReference VsanDownloadAndInstallVendorTool_Task(ManagedObjectReference _this, ManagedObjectReference cluster) {
            return base.Channel.VsanDownloadAndInstallVendorTool_Task(_this, cluster);
        }
        
        /// <summary>
        /// Async form of the vendor tool operation, relayed directly to the channel.
        /// </summary>
        public System.Threading.Tasks.Task<ManagedObjectReference> VsanDownloadAndInstallVendorTool_TaskAsync(ManagedObjectReference _this, ManagedObjectReference cluster) {
            return base.Channel.VsanDownloadAndInstallVendorTool_TaskAsync(_this, cluster);
        }
        
        /// <summary>
        /// The db string travels whole as one channel argument, and the bool reply is returned as
        /// the service sent it.
        /// </summary>
        public bool VsanVcUploadHclDb(ManagedObjectReference _this, string db) {
            return base.Channel.VsanVcUploadHclDb(_this, db);
        }
        
        /// <summary>
        /// Async form of the database upload, returning the channel's task of bool.
        /// </summary>
        public System.Threading.Tasks.Task<bool> VsanVcUploadHclDbAsync(ManagedObjectReference _this, string db) {
            return base.Channel.VsanVcUploadHclDbAsync(_this, db);
        }
        
        /// <summary>
        /// The url string is forwarded without parsing or checks; any validation of it happens
        /// beyond this method.
        /// </summary>
        public bool VsanVcUpdateHclDbFromWeb(ManagedObjectReference _this, string url) {
            return base.Channel.VsanVcUpdateHclDbFromWeb(_this, url);
        }
        
        /// <summary>
        /// Async form of the web update, relayed directly to the channel.
        /// </summary>
        public System.Threading.Tasks.Task<bool> VsanVcUpdateHclDbFromWebAsync(ManagedObjectReference _this, string url) {
            return base.Channel.VsanVcUpdateHclDbFromWebAsync(_this, url);
        }
        
        /// <summary>
        /// Explicit implementation for starting a rebalance.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VsanRebalanceClusterResponse VsanhealthPortType.VsanRebalanceCluster(VsanRebalanceClusterRequest request) {
            return base.Channel.VsanRebalanceCluster(request);
        }
        
        /// <summary>
        /// The targetHosts array is stored in the request by reference alongside the cluster. The
        /// managed object reference the service returns comes out of returnval.
        /// </summary>
        public ManagedObjectReference VsanRebalanceCluster(ManagedObjectReference _this, ManagedObjectReference cluster, ManagedObjectReference[] targetHosts) {
            VsanRebalanceClusterRequest inValue = new VsanRebalanceClusterRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.targetHosts = targetHosts;
            VsanRebalanceClusterResponse retVal = ((VsanhealthPortType)(this)).VsanRebalanceCluster(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Explicit Async member for starting a rebalance.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VsanRebalanceClusterResponse> VsanhealthPortType.VsanRebalanceClusterAsync(VsanRebalanceClusterRequest request) {
            return base.Channel.VsanRebalanceClusterAsync(request);
        }
        
        /// <summary>
        /// Returns the response task rather than the reference it contains.
        /// </summary>
        public System.Threading.Tasks.Task<VsanRebalanceClusterResponse> VsanRebalanceClusterAsync(ManagedObjectReference _this, ManagedObjectReference cluster, ManagedObjectReference[] targetHosts) {
            VsanRebalanceClusterRequest inValue = new VsanRebalanceClusterRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.targetHosts = targetHosts;
            return ((VsanhealthPortType)(this)).VsanRebalanceClusterAsync(inValue);
        }
        
        /// <summary>
        /// Explicit implementation for stopping a rebalance.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VsanStopRebalanceClusterResponse VsanhealthPortType.VsanStopRebalanceCluster(VsanStopRebalanceClusterRequest request) {
            return base.Channel.VsanStopRebalanceCluster(request);
        }
        
        /// <summary>
        /// Mirrors the start call exactly, with the same three fields and a reference unwrapped
        /// from returnval. The two methods differ only in the request and response types they use.
        /// </summary>
        public ManagedObjectReference VsanStopRebalanceCluster(ManagedObjectReference _this, ManagedObjectReference cluster, ManagedObjectReference[] targetHosts) {
            VsanStopRebalanceClusterRequest inValue = new VsanStopRebalanceClusterRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.targetHosts = targetHosts;
            VsanStopRebalanceClusterResponse retVal = ((VsanhealthPortType)(this)).VsanStopRebalanceCluster(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Explicit Async member for stopping a rebalance.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VsanStopRebalanceClusterResponse> VsanhealthPortType.VsanStopRebalanceClusterAsync(VsanStopRebalanceClusterRequest request) {
            return base.Channel.VsanStopRebalanceClusterAsync(request);
        }
        
        /// <summary>
        /// The task yields VsanStopRebalanceClusterResponse, so callers unwrap returnval
        /// themselves.
        /// </summary>
        public System.Threading.Tasks.Task<VsanStopRebalanceClusterResponse> VsanStopRebalanceClusterAsync(ManagedObjectReference _this, ManagedObjectReference cluster, ManagedObjectReference[] targetHosts) {
            VsanStopRebalanceClusterRequest inValue = new VsanStopRebalanceClusterRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.targetHosts = targetHosts;
            return ((VsanhealthPortType)(this)).VsanStopRebalanceClusterAsync(inValue);
        }
        
        /// <summary>
        /// Explicit implementation for the rebalance status query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VsanHealthIsRebalanceRunningResponse VsanhealthPortType.VsanHealthIsRebalanceRunning(VsanHealthIsRebalanceRunningRequest request) {
            return base.Channel.VsanHealthIsRebalanceRunning(request);
        }
        
        /// <summary>
        /// Uses the same cluster and targetHosts shape as start and stop, but unwraps a bool from
        /// returnval instead of a reference.
        /// </summary>
        public bool VsanHealthIsRebalanceRunning(ManagedObjectReference _this, ManagedObjectReference cluster, ManagedObjectReference[] targetHosts) {
            VsanHealthIsRebalanceRunningRequest inValue = new VsanHealthIsRebalanceRunningRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.targetHosts = targetHosts;
            VsanHealthIsRebalanceRunningResponse retVal = ((VsanhealthPortType)(this)).VsanHealthIsRebalanceRunning(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Explicit Async member for the rebalance status query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VsanHealthIsRebalanceRunningResponse> VsanhealthPortType.VsanHealthIsRebalanceRunningAsync(VsanHealthIsRebalanceRunningRequest request) {
            return base.Channel.VsanHealthIsRebalanceRunningAsync(request);
        }
        
        /// <summary>
        /// Its task yields the response wrapper, not the bool, so awaiting callers read returnval
        /// to learn the status.
        /// </summary>
        public System.Threading.Tasks.Task<VsanHealthIsRebalanceRunningResponse> VsanHealthIsRebalanceRunningAsync(ManagedObjectReference _this, ManagedObjectReference cluster, ManagedObjectReference[] targetHosts) {
            VsanHealthIsRebalanceRunningRequest inValue = new VsanHealthIsRebalanceRunningRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.targetHosts = targetHosts;
            return ((VsanhealthPortType)(this)).VsanHealthIsRebalanceRunningAsync(inValue);
        }
        
        /// <summary>
        /// The level string is forwarded without checking against any set of levels, so
        /// unrecognised values reach the service as is.
        /// </summary>
        public void VsanHealthSetLogLevel(ManagedObjectReference _this, string level) {
            base.Channel.VsanHealthSetLogLevel(_this, level);
        }
        
        /// <summary>
        /// Async form of the log level call, returning the channel's task directly.
        /// </summary>
        public System.Threading.Tasks.Task VsanHealthSetLogLevelAsync(ManagedObjectReference _this, string level) {
            return base.Channel.VsanHealthSetLogLevelAsync(_this, level);
        }
        
        /// <summary>
        /// Explicit implementation for the SMART statistics summary.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VsanQueryVcClusterSmartStatsSummaryResponse VsanhealthPortType.VsanQueryVcClusterSmartStatsSummary(VsanQueryVcClusterSmartStatsSummaryRequest request) {
            return base.Channel.VsanQueryVcClusterSmartStatsSummary(request);
        }
        
        /// <summary>
        /// Sends the service and cluster references in a request and returns the
        /// VsanSmartStatsHostSummary array from returnval.
        /// </summary>
        public VsanSmartStatsHostSummary[] VsanQueryVcClusterSmartStatsSummary(ManagedObjectReference _this, ManagedObjectReference cluster) {
            VsanQueryVcClusterSmartStatsSummaryRequest inValue = new VsanQueryVcClusterSmartStatsSummaryRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            VsanQueryVcClusterSmartStatsSummaryResponse retVal = ((VsanhealthPortType)(this)).VsanQueryVcClusterSmartStatsSummary(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Explicit Async member for the SMART statistics summary; it passes the wrapped request to
        /// the channel and returns its task of the full response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VsanQueryVcClusterSmartStatsSummaryResponse> VsanhealthPortType.VsanQueryVcClusterSmartStatsSummaryAsync(VsanQueryVcClusterSmartStatsSummaryRequest request) {
            return base.Channel.VsanQueryVcClusterSmartStatsSummaryAsync(request);
        }
    }
}
