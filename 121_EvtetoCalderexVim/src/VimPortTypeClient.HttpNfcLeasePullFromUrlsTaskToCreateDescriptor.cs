/*
 * Forwards remote operations to the WCF channel that System.ServiceModel.ClientBase holds. The
 * operations here cover lease URL pulls and probes, IO filters, IP pools, licensing, renaming and
 * destroying entities, and OVF descriptor work. Each operation has a blocking form and a
 * Task-returning form. Some go through message-contract request and response wrappers: a public
 * overload copies its arguments into a new request object, then calls the explicit VimPortType
 * member through a cast of this, and that member hands the request to base.Channel. The others
 * pass their arguments straight to the channel. No state is kept here beyond what ClientBase
 * already holds.
 */
namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        
        /// <summary>
        /// Explicit VimPortType member. It can be reached only through a VimPortType reference,
        /// which is why the public overload below casts this before calling it.
        /// EditorBrowsableState.Advanced keeps it out of the default member list in editors that
        /// honour the attribute.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        HttpNfcLeasePullFromUrls_TaskResponse Evteto.Calderex.Vim.VimPortType.HttpNfcLeasePullFromUrls_Task(HttpNfcLeasePullFromUrls_TaskRequest request) {
            // Sends the whole request wrapper over the channel and returns the response wrapper as
            // received. Nothing here catches exceptions, so a fault or communication error thrown
            // by the channel reaches the caller unchanged.
            return base.Channel.HttpNfcLeasePullFromUrls_Task(request);
        }
        
        /// <summary>
        /// Convenience form that hides the wrappers: callers pass the target reference and the file
        /// array, and get back only the returned reference instead of the response object.
        /// </summary>
        public ManagedObjectReference HttpNfcLeasePullFromUrls_Task(ManagedObjectReference _this, HttpNfcLeaseSourceFile[] files) {
            // A fresh request object is built on every call, so two calls made at once on the same
            // client never share a request instance.
            HttpNfcLeasePullFromUrls_TaskRequest inValue = new HttpNfcLeasePullFromUrls_TaskRequest();
            inValue._this = _this;
            // No check is made on files here; a null or empty array is forwarded exactly as the
            // caller supplied it.
            inValue.files = files;
            // The cast to VimPortType is what makes the explicit member above visible. Without it
            // the call would not compile, because this class exposes only the two-argument public
            // overload under this name.
            HttpNfcLeasePullFromUrls_TaskResponse retVal = ((VimPortType)(this)).HttpNfcLeasePullFromUrls_Task(inValue);
            // Only returnval is handed back. If the channel ever yielded a null response object,
            // reading returnval would raise NullReferenceException here rather than in the
            // caller's code.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Async counterpart of the explicit member above. It returns the channel's Task directly
        /// without awaiting, so completion and any exception are observed by whoever awaits the
        /// returned Task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<HttpNfcLeasePullFromUrls_TaskResponse> Evteto.Calderex.Vim.VimPortType.HttpNfcLeasePullFromUrls_TaskAsync(HttpNfcLeasePullFromUrls_TaskRequest request) {
            return base.Channel.HttpNfcLeasePullFromUrls_TaskAsync(request);
        }
        
        /// <summary>
        /// Unlike the blocking overload, this returns the whole response wrapper inside the Task. A
        /// caller must read returnval after awaiting to reach the reference.
        /// </summary>
        public System.Threading.Tasks.Task<HttpNfcLeasePullFromUrls_TaskResponse> HttpNfcLeasePullFromUrls_TaskAsync(ManagedObjectReference _this, HttpNfcLeaseSourceFile[] files) {
            HttpNfcLeasePullFromUrls_TaskRequest inValue = new HttpNfcLeasePullFromUrls_TaskRequest();
            inValue._this = _this;
            inValue.files = files;
            // Returned without await, so this method adds no continuation and no extra state
            // machine; the caller's await is the only place the result is unwrapped.
            return ((VimPortType)(this)).HttpNfcLeasePullFromUrls_TaskAsync(inValue);
        }
        
        /// <summary>
        /// Explicit member for the probe request. It is reached only from the two public probe
        /// overloads through their VimPortType casts.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        HttpNfcLeaseProbeUrlsResponse Evteto.Calderex.Vim.VimPortType.HttpNfcLeaseProbeUrls(HttpNfcLeaseProbeUrlsRequest request) {
            return base.Channel.HttpNfcLeaseProbeUrls(request);
        }
        
        /// <summary>
        /// Same wrapper pattern as the pull call, with an extra timeout copied into the request.
        /// The int is sent as given, so its unit and allowed range are decided by the receiving
        /// side, not by this method.
        /// </summary>
        public HttpNfcLeaseProbeResult[] HttpNfcLeaseProbeUrls(ManagedObjectReference _this, HttpNfcLeaseSourceFile[] files, int timeout) {
            HttpNfcLeaseProbeUrlsRequest inValue = new HttpNfcLeaseProbeUrlsRequest();
            inValue._this = _this;
            inValue.files = files;
            inValue.timeout = timeout;
            // Both public probe overloads end in the single channel call inside the explicit
            // members, so changes to how the request is sent belong there, not here.
            HttpNfcLeaseProbeUrlsResponse retVal = ((VimPortType)(this)).HttpNfcLeaseProbeUrls(inValue);
            // Returns the result array from the wrapper; its length and order are whatever the
            // response carries, and an empty or null array is passed on untouched.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Task-returning explicit member; like its blocking twin, it does nothing but forward the
        /// request to base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<HttpNfcLeaseProbeUrlsResponse> Evteto.Calderex.Vim.VimPortType.HttpNfcLeaseProbeUrlsAsync(HttpNfcLeaseProbeUrlsRequest request) {
            return base.Channel.HttpNfcLeaseProbeUrlsAsync(request);
        }
        
        /// <summary>
        /// Builds the same three-field request as the blocking overload. The Task yields the
        /// response wrapper, so the result array is in returnval after awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<HttpNfcLeaseProbeUrlsResponse> HttpNfcLeaseProbeUrlsAsync(ManagedObjectReference _this, HttpNfcLeaseSourceFile[] files, int timeout) {
            HttpNfcLeaseProbeUrlsRequest inValue = new HttpNfcLeaseProbeUrlsRequest();
            inValue._this = _this;
            inValue.files = files;
            inValue.timeout = timeout;
            return ((VimPortType)(this)).HttpNfcLeaseProbeUrlsAsync(inValue);
        }
        
        /// <summary>
        /// Pass-through form with no request wrapper: the four arguments go to the channel method
        /// in the same order, and the returned reference comes straight back.
        /// </summary>
        public ManagedObjectReference InstallIoFilter_Task(ManagedObjectReference _this, string vibUrl, ManagedObjectReference compRes, IoFilterManagerSslTrust vibSslTrust) {
            return base.Channel.InstallIoFilter_Task(_this, vibUrl, compRes, vibSslTrust);
        }
        
        /// <summary>
        /// Async pass-through; the Task from the channel is returned as is, so the reference is
        /// available only after the caller awaits it.
        /// </summary>
        public System.Threading.Tasks.Task<ManagedObjectReference> InstallIoFilter_TaskAsync(ManagedObjectReference _this, string vibUrl, ManagedObjectReference compRes, IoFilterManagerSslTrust vibSslTrust) {
            return base.Channel.InstallIoFilter_TaskAsync(_this, vibUrl, compRes, vibSslTrust);
        }
        
        /// <summary>
        /// Uninstall the specified filter from the compute resource
        /// </summary>
        public ManagedObjectReference UninstallIoFilter_Task(ManagedObjectReference _this, string filterId, ManagedObjectReference compRes) {
            // Blocks until the channel call returns. The filter id and the two references are
            // forwarded without any check for null or empty values.
            return base.Channel.UninstallIoFilter_Task(_this, filterId, compRes);
        }
        
        /// <summary>
        /// Async form of the uninstall call; same argument order as the blocking method, with the
        /// channel's Task returned unawaited.
        /// </summary>
        public System.Threading.Tasks.Task<ManagedObjectReference> UninstallIoFilter_TaskAsync(ManagedObjectReference _this, string filterId, ManagedObjectReference compRes) {
            return base.Channel.UninstallIoFilter_TaskAsync(_this, filterId, compRes);
        }
        
        /// <summary>
        /// Five positional arguments, two of them references and two of them strings. Swapping
        /// filterId with vibUrl, or _this with compRes, would still compile, so keep the order
        /// matched to the channel signature.
        /// </summary>
        public ManagedObjectReference UpgradeIoFilter_Task(ManagedObjectReference _this, string filterId, ManagedObjectReference compRes, string vibUrl, IoFilterManagerSslTrust vibSslTrust) {
            return base.Channel.UpgradeIoFilter_Task(_this, filterId, compRes, vibUrl, vibSslTrust);
        }
        
        /// <summary>
        /// Async upgrade; it forwards the same five arguments in the same order and returns the
        /// channel's Task directly.
        /// </summary>
        public System.Threading.Tasks.Task<ManagedObjectReference> UpgradeIoFilter_TaskAsync(ManagedObjectReference _this, string filterId, ManagedObjectReference compRes, string vibUrl, IoFilterManagerSslTrust vibSslTrust) {
            return base.Channel.UpgradeIoFilter_TaskAsync(_this, filterId, compRes, vibUrl, vibSslTrust);
        }
        
        /// <summary>
        /// Returns a single result object rather than an array, taken directly from the channel
        /// with no response wrapper to unpack.
        /// </summary>
        public IoFilterQueryIssueResult QueryIoFilterIssues(ManagedObjectReference _this, string filterId, ManagedObjectReference compRes) {
            return base.Channel.QueryIoFilterIssues(_this, filterId, compRes);
        }
        
        /// <summary>
        /// Async issue query; the awaited Task yields the same single result object the blocking
        /// call returns.
        /// </summary>
        public System.Threading.Tasks.Task<IoFilterQueryIssueResult> QueryIoFilterIssuesAsync(ManagedObjectReference _this, string filterId, ManagedObjectReference compRes) {
            return base.Channel.QueryIoFilterIssuesAsync(_this, filterId, compRes);
        }
        
        /// <summary>
        /// Explicit member behind both QueryIoFilterInfo overloads; it sends the two-field request
        /// unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        QueryIoFilterInfoResponse Evteto.Calderex.Vim.VimPortType.QueryIoFilterInfo(QueryIoFilterInfoRequest request) {
            return base.Channel.QueryIoFilterInfo(request);
        }
        
        /// <summary>
        /// Wraps _this and compRes in a request and unwraps returnval, so callers see the result
        /// array rather than the response type.
        /// </summary>
        public ClusterIoFilterInfo[] QueryIoFilterInfo(ManagedObjectReference _this, ManagedObjectReference compRes) {
            QueryIoFilterInfoRequest inValue = new QueryIoFilterInfoRequest();
            inValue._this = _this;
            inValue.compRes = compRes;
            // The cast routes through the explicit member, keeping the channel call in one place
            // for both the blocking and the async paths.
            QueryIoFilterInfoResponse retVal = ((VimPortType)(this)).QueryIoFilterInfo(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Async explicit member; it returns the channel's Task without awaiting it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryIoFilterInfoResponse> Evteto.Calderex.Vim.VimPortType.QueryIoFilterInfoAsync(QueryIoFilterInfoRequest request) {
            return base.Channel.QueryIoFilterInfoAsync(request);
        }
        
        /// <summary>
        /// Returns the wrapper Task, not the array; after awaiting, the array is in returnval.
        /// </summary>
        public System.Threading.Tasks.Task<QueryIoFilterInfoResponse> QueryIoFilterInfoAsync(ManagedObjectReference _this, ManagedObjectReference compRes) {
            QueryIoFilterInfoRequest inValue = new QueryIoFilterInfoRequest();
            inValue._this = _this;
            inValue.compRes = compRes;
            return ((VimPortType)(this)).QueryIoFilterInfoAsync(inValue);
        }
        
        /// <summary>
        /// Async task to resolve the installation errors of an IO filter on a specific host.
        /// </summary>
        public ManagedObjectReference ResolveInstallationErrorsOnHost_Task(ManagedObjectReference _this, string filterId, ManagedObjectReference host) {
            // Forwards filterId and host unchanged. The cluster variant below takes the same
            // parameter types, so calling the wrong one would compile and send the request to a
            // different channel operation.
            return base.Channel.ResolveInstallationErrorsOnHost_Task(_this, filterId, host);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> ResolveInstallationErrorsOnHost_TaskAsync(ManagedObjectReference _this, string filterId, ManagedObjectReference host) {
            // Async host variant; it returns the reference Task from the channel without awaiting.
            return base.Channel.ResolveInstallationErrorsOnHost_TaskAsync(_this, filterId, host);
        }
        
        /// <summary>
        /// Async task to resolve the installation errors of an IO filter on a specific cluster.
        /// </summary>
        public ManagedObjectReference ResolveInstallationErrorsOnCluster_Task(ManagedObjectReference _this, string filterId, ManagedObjectReference cluster) {
            // Same shape as the host variant, except the third reference is passed as cluster and
            // goes to the cluster operation on the channel.
            return base.Channel.ResolveInstallationErrorsOnCluster_Task(_this, filterId, cluster);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> ResolveInstallationErrorsOnCluster_TaskAsync(ManagedObjectReference _this, string filterId, ManagedObjectReference cluster) {
            // Async cluster variant, forwarded directly to the channel.
            return base.Channel.ResolveInstallationErrorsOnCluster_TaskAsync(_this, filterId, cluster);
        }
        
        /// <summary>
        /// Queries disks that are using specified filter
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        QueryDisksUsingFilterResponse Evteto.Calderex.Vim.VimPortType.QueryDisksUsingFilter(QueryDisksUsingFilterRequest request) {
            // Sends the three-field request over the channel and returns the response wrapper for
            // the public overload to unpack.
            return base.Channel.QueryDisksUsingFilter(request);
        }
        
        /// <summary>
        /// Queries disks that are using specified filter
        /// </summary>
        public VirtualDiskId[] QueryDisksUsingFilter(ManagedObjectReference _this, string filterId, ManagedObjectReference compRes) {
            // Copies _this, filterId and compRes into the request. Each public overload fills
            // every field it has a parameter for, so no field is left at its default by this code.
            QueryDisksUsingFilterRequest inValue = new QueryDisksUsingFilterRequest();
            inValue._this = _this;
            inValue.filterId = filterId;
            inValue.compRes = compRes;
            // The cast is required to reach the explicit member; returnval is then taken from the
            // wrapper.
            QueryDisksUsingFilterResponse retVal = ((VimPortType)(this)).QueryDisksUsingFilter(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Queries disks that are using specified filter
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryDisksUsingFilterResponse> Evteto.Calderex.Vim.VimPortType.QueryDisksUsingFilterAsync(QueryDisksUsingFilterRequest request) {
            // Async explicit member; the Task from the channel is passed back untouched.
            return base.Channel.QueryDisksUsingFilterAsync(request);
        }
        
        /// <summary>
        /// Queries disks that are using specified filter
        /// </summary>
        public System.Threading.Tasks.Task<QueryDisksUsingFilterResponse> QueryDisksUsingFilterAsync(ManagedObjectReference _this, string filterId, ManagedObjectReference compRes) {
            // Builds the same request as the blocking overload but returns the wrapper Task,
            // leaving returnval for the caller to read after awaiting.
            QueryDisksUsingFilterRequest inValue = new QueryDisksUsingFilterRequest();
            inValue._this = _this;
            inValue.filterId = filterId;
            inValue.compRes = compRes;
            return ((VimPortType)(this)).QueryDisksUsingFilterAsync(inValue);
        }
        
        public ManagedObjectReference InitiateTransitionToVLCM_Task(ManagedObjectReference _this, ManagedObjectReference cluster) {
            // Direct pass-through with two references and no wrapper; the returned reference comes
            // straight from the channel.
            return base.Channel.InitiateTransitionToVLCM_Task(_this, cluster);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> InitiateTransitionToVLCM_TaskAsync(ManagedObjectReference _this, ManagedObjectReference cluster) {
            // Async form; the reference becomes available when the caller awaits the returned
            // Task.
            return base.Channel.InitiateTransitionToVLCM_TaskAsync(_this, cluster);
        }
        
        /// <summary>
        /// Lists all IP pools for a datacenter.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        QueryIpPoolsResponse Evteto.Calderex.Vim.VimPortType.QueryIpPools(QueryIpPoolsRequest request) {
            // Explicit member for the pool listing; only the public QueryIpPools overloads call
            // it, through a VimPortType cast.
            return base.Channel.QueryIpPools(request);
        }
        
        /// <summary>
        /// Lists all IP pools for a datacenter.
        /// </summary>
        public IpPool[] QueryIpPools(ManagedObjectReference _this, ManagedObjectReference dc) {
            // Request built from _this and dc. The result array is pulled out of the response so
            // callers never handle QueryIpPoolsResponse in the blocking path.
            QueryIpPoolsRequest inValue = new QueryIpPoolsRequest();
            inValue._this = _this;
            inValue.dc = dc;
            QueryIpPoolsResponse retVal = ((VimPortType)(this)).QueryIpPools(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Lists all IP pools for a datacenter.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryIpPoolsResponse> Evteto.Calderex.Vim.VimPortType.QueryIpPoolsAsync(QueryIpPoolsRequest request) {
            // Async explicit member, forwarding the request wrapper to the channel.
            return base.Channel.QueryIpPoolsAsync(request);
        }
        
        /// <summary>
        /// Lists all IP pools for a datacenter.
        /// </summary>
        public System.Threading.Tasks.Task<QueryIpPoolsResponse> QueryIpPoolsAsync(ManagedObjectReference _this, ManagedObjectReference dc) {
            // The async overload keeps the wrapper in its Task result, which differs from the
            // blocking overload that unwraps it.
            QueryIpPoolsRequest inValue = new QueryIpPoolsRequest();
            inValue._this = _this;
            inValue.dc = dc;
            return ((VimPortType)(this)).QueryIpPoolsAsync(inValue);
        }
        
        /// <summary>
        /// Adds an IP pool for IP allocation and disassociation.
        /// </summary>
        public int CreateIpPool(ManagedObjectReference _this, ManagedObjectReference dc, IpPool pool) {
            // Returns the channel's int result unchanged; no range or sign check is applied here.
            return base.Channel.CreateIpPool(_this, dc, pool);
        }
        
        public System.Threading.Tasks.Task<int> CreateIpPoolAsync(ManagedObjectReference _this, ManagedObjectReference dc, IpPool pool) {
            // Async create; the Task<int> comes straight from the channel.
            return base.Channel.CreateIpPoolAsync(_this, dc, pool);
        }
        
        /// <summary>
        /// Updates an existing IP pool for IP allocation and disassociation.
        /// </summary>
        public void UpdateIpPool(ManagedObjectReference _this, ManagedObjectReference dc, IpPool pool) {
            // Returns once the channel call completes. Having no return value, it reports failure
            // only by the exception the channel throws.
            base.Channel.UpdateIpPool(_this, dc, pool);
        }
        
        public System.Threading.Tasks.Task UpdateIpPoolAsync(ManagedObjectReference _this, ManagedObjectReference dc, IpPool pool) {
            // Async update; awaiting the plain Task is the only way to learn that the call
            // finished or failed.
            return base.Channel.UpdateIpPoolAsync(_this, dc, pool);
        }
        
        /// <summary>
        /// Destroys an existing IP pool for IP allocation and disassociation.
        /// </summary>
        public void DestroyIpPool(ManagedObjectReference _this, ManagedObjectReference dc, int id, bool force) {
            // id and force go to the channel as given; this client attaches no meaning or default
            // to either.
            base.Channel.DestroyIpPool(_this, dc, id, force);
        }
        
        public System.Threading.Tasks.Task DestroyIpPoolAsync(ManagedObjectReference _this, ManagedObjectReference dc, int id, bool force) {
            // Async destroy with the same four arguments in the same order.
            return base.Channel.DestroyIpPoolAsync(_this, dc, id, force);
        }
        
        /// <summary>
        /// Allocates an IPv4 address in an IP pool.
        /// </summary>
        public string AllocateIpv4Address(ManagedObjectReference _this, ManagedObjectReference dc, int poolId, string allocationId) {
            // poolId and allocationId are forwarded unchanged, and the returned string is the
            // channel's reply with no parsing or validation.
            return base.Channel.AllocateIpv4Address(_this, dc, poolId, allocationId);
        }
        
        public System.Threading.Tasks.Task<string> AllocateIpv4AddressAsync(ManagedObjectReference _this, ManagedObjectReference dc, int poolId, string allocationId) {
            // Async IPv4 allocation; the string arrives when the Task completes.
            return base.Channel.AllocateIpv4AddressAsync(_this, dc, poolId, allocationId);
        }
        
        /// <summary>
        /// Allocates an IPv6 address in an IP pool.
        /// </summary>
        public string AllocateIpv6Address(ManagedObjectReference _this, ManagedObjectReference dc, int poolId, string allocationId) {
            // Same signature as the IPv4 call, so the two can be swapped without a compile error;
            // only the channel operation differs.
            return base.Channel.AllocateIpv6Address(_this, dc, poolId, allocationId);
        }
        
        public System.Threading.Tasks.Task<string> AllocateIpv6AddressAsync(ManagedObjectReference _this, ManagedObjectReference dc, int poolId, string allocationId) {
            // Async IPv6 allocation, forwarded directly.
            return base.Channel.AllocateIpv6AddressAsync(_this, dc, poolId, allocationId);
        }
        
        /// <summary>
        /// Releases an IP allocation from an existing IP pool.
        /// </summary>
        public void ReleaseIpAllocation(ManagedObjectReference _this, ManagedObjectReference dc, int poolId, string allocationId) {
            // Returns nothing. The same poolId and allocationId pair used for allocation is what
            // this call takes to release.
            base.Channel.ReleaseIpAllocation(_this, dc, poolId, allocationId);
        }
        
        public System.Threading.Tasks.Task ReleaseIpAllocationAsync(ManagedObjectReference _this, ManagedObjectReference dc, int poolId, string allocationId) {
            // Async release; awaiting the Task surfaces any channel exception.
            return base.Channel.ReleaseIpAllocationAsync(_this, dc, poolId, allocationId);
        }
        
        /// <summary>
        /// Lists all allocatoins from an IP pool.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        QueryIPAllocationsResponse Evteto.Calderex.Vim.VimPortType.QueryIPAllocations(QueryIPAllocationsRequest request) {
            // Explicit member sending the four-field allocation query.
            return base.Channel.QueryIPAllocations(request);
        }
        
        /// <summary>
        /// Lists all allocatoins from an IP pool.
        /// </summary>
        public IpPoolManagerIpAllocation[] QueryIPAllocations(ManagedObjectReference _this, ManagedObjectReference dc, int poolId, string extensionKey) {
            // All four arguments, including the int poolId and the string extensionKey, are copied
            // into the request before it is sent.
            QueryIPAllocationsRequest inValue = new QueryIPAllocationsRequest();
            inValue._this = _this;
            inValue.dc = dc;
            inValue.poolId = poolId;
            inValue.extensionKey = extensionKey;
            // Routed through the explicit member by the cast; the allocation array is then read
            // from returnval.
            QueryIPAllocationsResponse retVal = ((VimPortType)(this)).QueryIPAllocations(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Lists all allocatoins from an IP pool.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryIPAllocationsResponse> Evteto.Calderex.Vim.VimPortType.QueryIPAllocationsAsync(QueryIPAllocationsRequest request) {
            // Async explicit member; returns the channel's Task unchanged.
            return base.Channel.QueryIPAllocationsAsync(request);
        }
        
        /// <summary>
        /// Lists all allocatoins from an IP pool.
        /// </summary>
        public System.Threading.Tasks.Task<QueryIPAllocationsResponse> QueryIPAllocationsAsync(ManagedObjectReference _this, ManagedObjectReference dc, int poolId, string extensionKey) {
            // Fills the same four fields as the blocking overload, but the caller receives the
            // response wrapper and must read returnval.
            QueryIPAllocationsRequest inValue = new QueryIPAllocationsRequest();
            inValue._this = _this;
            inValue.dc = dc;
            inValue.poolId = poolId;
            inValue.extensionKey = extensionKey;
            return ((VimPortType)(this)).QueryIPAllocationsAsync(inValue);
        }
        
        /// <summary>
        /// Updates the license assigned to an entity.
        /// </summary>
        public LicenseManagerLicenseInfo UpdateAssignedLicense(ManagedObjectReference _this, string entity, string licenseKey, string entityDisplayName) {
            // The entity is passed as a string, not a ManagedObjectReference, and the license info
            // object comes back directly with no wrapper.
            return base.Channel.UpdateAssignedLicense(_this, entity, licenseKey, entityDisplayName);
        }
        
        public System.Threading.Tasks.Task<LicenseManagerLicenseInfo> UpdateAssignedLicenseAsync(ManagedObjectReference _this, string entity, string licenseKey, string entityDisplayName) {
            // Async form; the same three strings follow _this in the same order.
            return base.Channel.UpdateAssignedLicenseAsync(_this, entity, licenseKey, entityDisplayName);
        }
        
        /// <summary>
        /// Removes the license assigned to the entity.
        /// </summary>
        public void RemoveAssignedLicense(ManagedObjectReference _this, string entityId) {
            // Takes only the string entity id beside _this and returns nothing; failure shows up
            // only as an exception.
            base.Channel.RemoveAssignedLicense(_this, entityId);
        }
        
        public System.Threading.Tasks.Task RemoveAssignedLicenseAsync(ManagedObjectReference _this, string entityId) {
            // Async removal; the plain Task completes when the channel call does.
            return base.Channel.RemoveAssignedLicenseAsync(_this, entityId);
        }
        
        /// <summary>
        /// Query assigned license for an entity.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        QueryAssignedLicensesResponse Evteto.Calderex.Vim.VimPortType.QueryAssignedLicenses(QueryAssignedLicensesRequest request) {
            // Explicit member for the license assignment query.
            return base.Channel.QueryAssignedLicenses(request);
        }
        
        /// <summary>
        /// Query assigned license for an entity.
        /// </summary>
        public LicenseAssignmentManagerLicenseAssignment[] QueryAssignedLicenses(ManagedObjectReference _this, string entityId) {
            // Wraps entityId in a request and unwraps returnval into an array of assignments.
            QueryAssignedLicensesRequest inValue = new QueryAssignedLicensesRequest();
            inValue._this = _this;
            inValue.entityId = entityId;
            QueryAssignedLicensesResponse retVal = ((VimPortType)(this)).QueryAssignedLicenses(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Query assigned license for an entity.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryAssignedLicensesResponse> Evteto.Calderex.Vim.VimPortType.QueryAssignedLicensesAsync(QueryAssignedLicensesRequest request) {
            // Async explicit member, forwarded directly.
            return base.Channel.QueryAssignedLicensesAsync(request);
        }
        
        /// <summary>
        /// Query assigned license for an entity.
        /// </summary>
        public System.Threading.Tasks.Task<QueryAssignedLicensesResponse> QueryAssignedLicensesAsync(ManagedObjectReference _this, string entityId) {
            // Returns the wrapper Task; the assignments are in returnval once the caller awaits
            // it.
            QueryAssignedLicensesRequest inValue = new QueryAssignedLicensesRequest();
            inValue._this = _this;
            inValue.entityId = entityId;
            return ((VimPortType)(this)).QueryAssignedLicensesAsync(inValue);
        }
        
        /// <summary>
        /// Returns information about all of the features supported by a server.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        QuerySupportedFeaturesResponse Evteto.Calderex.Vim.VimPortType.QuerySupportedFeatures(QuerySupportedFeaturesRequest request) {
            // Explicit member sending the two-field feature query.
            return base.Channel.QuerySupportedFeatures(request);
        }
        
        /// <summary>
        /// Returns information about all of the features supported by a server.
        /// </summary>
        public LicenseFeatureInfo[] QuerySupportedFeatures(ManagedObjectReference _this, ManagedObjectReference host) {
            // The host reference goes into the request beside _this, and the feature array is
            // taken from the response.
            QuerySupportedFeaturesRequest inValue = new QuerySupportedFeaturesRequest();
            inValue._this = _this;
            inValue.host = host;
            QuerySupportedFeaturesResponse retVal = ((VimPortType)(this)).QuerySupportedFeatures(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Returns information about all of the features supported by a server.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QuerySupportedFeaturesResponse> Evteto.Calderex.Vim.VimPortType.QuerySupportedFeaturesAsync(QuerySupportedFeaturesRequest request) {
            // Async explicit member; it does not await.
            return base.Channel.QuerySupportedFeaturesAsync(request);
        }
        
        /// <summary>
        /// Returns information about all of the features supported by a server.
        /// </summary>
        public System.Threading.Tasks.Task<QuerySupportedFeaturesResponse> QuerySupportedFeaturesAsync(ManagedObjectReference _this, ManagedObjectReference host) {
            // Builds the same request as the blocking overload and leaves unwrapping to the
            // caller.
            QuerySupportedFeaturesRequest inValue = new QuerySupportedFeaturesRequest();
            inValue._this = _this;
            inValue.host = host;
            return ((VimPortType)(this)).QuerySupportedFeaturesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        QueryLicenseSourceAvailabilityResponse Evteto.Calderex.Vim.VimPortType.QueryLicenseSourceAvailability(QueryLicenseSourceAvailabilityRequest request) {
            // Explicit member behind both availability overloads; the request holds _this and
            // host.
            return base.Channel.QueryLicenseSourceAvailability(request);
        }
        
        /// <summary>
        /// The same two-reference request shape as the feature query, but with its own request type
        /// and channel operation.
        /// </summary>
        public LicenseAvailabilityInfo[] QueryLicenseSourceAvailability(ManagedObjectReference _this, ManagedObjectReference host) {
            QueryLicenseSourceAvailabilityRequest inValue = new QueryLicenseSourceAvailabilityRequest();
            inValue._this = _this;
            inValue.host = host;
            QueryLicenseSourceAvailabilityResponse retVal = ((VimPortType)(this)).QueryLicenseSourceAvailability(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryLicenseSourceAvailabilityResponse> Evteto.Calderex.Vim.VimPortType.QueryLicenseSourceAvailabilityAsync(QueryLicenseSourceAvailabilityRequest request) {
            // Async explicit member returning the channel's Task.
            return base.Channel.QueryLicenseSourceAvailabilityAsync(request);
        }
        
        /// <summary>
        /// Returns the response wrapper in the Task; returnval holds the availability array after
        /// awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<QueryLicenseSourceAvailabilityResponse> QueryLicenseSourceAvailabilityAsync(ManagedObjectReference _this, ManagedObjectReference host) {
            QueryLicenseSourceAvailabilityRequest inValue = new QueryLicenseSourceAvailabilityRequest();
            inValue._this = _this;
            inValue.host = host;
            return ((VimPortType)(this)).QueryLicenseSourceAvailabilityAsync(inValue);
        }
        
        public LicenseUsageInfo QueryLicenseUsage(ManagedObjectReference _this, ManagedObjectReference host) {
            // A single usage object, not an array, comes back directly from the channel with no
            // wrapper.
            return base.Channel.QueryLicenseUsage(_this, host);
        }
        
        public System.Threading.Tasks.Task<LicenseUsageInfo> QueryLicenseUsageAsync(ManagedObjectReference _this, ManagedObjectReference host) {
            // Async usage query, forwarded as is.
            return base.Channel.QueryLicenseUsageAsync(_this, host);
        }
        
        public void SetLicenseEdition(ManagedObjectReference _this, ManagedObjectReference host, string featureKey) {
            // Returns nothing; host and featureKey are forwarded without checks.
            base.Channel.SetLicenseEdition(_this, host, featureKey);
        }
        
        public System.Threading.Tasks.Task SetLicenseEditionAsync(ManagedObjectReference _this, ManagedObjectReference host, string featureKey) {
            // Async form; awaiting the Task is the only signal that the call completed.
            return base.Channel.SetLicenseEditionAsync(_this, host, featureKey);
        }
        
        public bool CheckLicenseFeature(ManagedObjectReference _this, ManagedObjectReference host, string featureKey) {
            // The bool is returned exactly as the channel gives it.
            return base.Channel.CheckLicenseFeature(_this, host, featureKey);
        }
        
        public System.Threading.Tasks.Task<bool> CheckLicenseFeatureAsync(ManagedObjectReference _this, ManagedObjectReference host, string featureKey) {
            // Async check; the bool is available after the Task completes.
            return base.Channel.CheckLicenseFeatureAsync(_this, host, featureKey);
        }
        
        /// <summary>
        /// Enables an optional licensed feature for a host.
        /// </summary>
        public bool EnableFeature(ManagedObjectReference _this, ManagedObjectReference host, string featureKey) {
            // Shares its signature with DisableFeature below, so a mix-up would compile; only the
            // channel operation differs.
            return base.Channel.EnableFeature(_this, host, featureKey);
        }
        
        public System.Threading.Tasks.Task<bool> EnableFeatureAsync(ManagedObjectReference _this, ManagedObjectReference host, string featureKey) {
            // Async enable, forwarded directly.
            return base.Channel.EnableFeatureAsync(_this, host, featureKey);
        }
        
        /// <summary>
        /// Disable an optional licensed feature for a host.
        /// </summary>
        public bool DisableFeature(ManagedObjectReference _this, ManagedObjectReference host, string featureKey) {
            // Same three parameters as EnableFeature; the bool result is passed through unchanged.
            return base.Channel.DisableFeature(_this, host, featureKey);
        }
        
        public System.Threading.Tasks.Task<bool> DisableFeatureAsync(ManagedObjectReference _this, ManagedObjectReference host, string featureKey) {
            // Async disable; returns the channel's Task<bool>.
            return base.Channel.DisableFeatureAsync(_this, host, featureKey);
        }
        
        /// <summary>
        /// Configures a host's license source.
        /// </summary>
        public void ConfigureLicenseSource(ManagedObjectReference _this, ManagedObjectReference host, LicenseSource licenseSource) {
            // Returns nothing; the licenseSource object is handed to the channel as given.
            base.Channel.ConfigureLicenseSource(_this, host, licenseSource);
        }
        
        public System.Threading.Tasks.Task ConfigureLicenseSourceAsync(ManagedObjectReference _this, ManagedObjectReference host, LicenseSource licenseSource) {
            // Async form of the license source call.
            return base.Channel.ConfigureLicenseSourceAsync(_this, host, licenseSource);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        UpdateLicenseResponse Evteto.Calderex.Vim.VimPortType.UpdateLicense(UpdateLicenseRequest request) {
            // Explicit member sending the licenseKey and labels request.
            return base.Channel.UpdateLicense(request);
        }
        
        /// <summary>
        /// Builds a request with licenseKey and labels. AddLicense below copies the same fields but
        /// uses its own request type, so the two cannot share a wrapper.
        /// </summary>
        public LicenseManagerLicenseInfo UpdateLicense(ManagedObjectReference _this, string licenseKey, KeyValue[] labels) {
            UpdateLicenseRequest inValue = new UpdateLicenseRequest();
            inValue._this = _this;
            inValue.licenseKey = licenseKey;
            inValue.labels = labels;
            // The cast reaches the explicit member, and returnval carries the license info back to
            // the caller.
            UpdateLicenseResponse retVal = ((VimPortType)(this)).UpdateLicense(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdateLicenseResponse> Evteto.Calderex.Vim.VimPortType.UpdateLicenseAsync(UpdateLicenseRequest request) {
            // Async explicit member; passes the Task back unawaited.
            return base.Channel.UpdateLicenseAsync(request);
        }
        
        public System.Threading.Tasks.Task<UpdateLicenseResponse> UpdateLicenseAsync(ManagedObjectReference _this, string licenseKey, KeyValue[] labels) {
            // Same three fields as the blocking overload; labels may be null or empty, since
            // nothing here checks it.
            UpdateLicenseRequest inValue = new UpdateLicenseRequest();
            inValue._this = _this;
            inValue.licenseKey = licenseKey;
            inValue.labels = labels;
            return ((VimPortType)(this)).UpdateLicenseAsync(inValue);
        }
        
        /// <summary>
        /// Add a product edition license key
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        AddLicenseResponse Evteto.Calderex.Vim.VimPortType.AddLicense(AddLicenseRequest request) {
            // Explicit member behind both AddLicense overloads.
            return base.Channel.AddLicense(request);
        }
        
        /// <summary>
        /// Add a product edition license key
        /// </summary>
        public LicenseManagerLicenseInfo AddLicense(ManagedObjectReference _this, string licenseKey, KeyValue[] labels) {
            // Wraps the key and labels, then unwraps returnval so the blocking caller gets the
            // license info object itself.
            AddLicenseRequest inValue = new AddLicenseRequest();
            inValue._this = _this;
            inValue.licenseKey = licenseKey;
            inValue.labels = labels;
            AddLicenseResponse retVal = ((VimPortType)(this)).AddLicense(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Add a product edition license key
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddLicenseResponse> Evteto.Calderex.Vim.VimPortType.AddLicenseAsync(AddLicenseRequest request) {
            // Async explicit member; forwards the request wrapper to the channel.
            return base.Channel.AddLicenseAsync(request);
        }
        
        /// <summary>
        /// Add a product edition license key
        /// </summary>
        public System.Threading.Tasks.Task<AddLicenseResponse> AddLicenseAsync(ManagedObjectReference _this, string licenseKey, KeyValue[] labels) {
            // Returns the response wrapper Task, unlike the blocking overload, which returns the
            // unwrapped license info.
            AddLicenseRequest inValue = new AddLicenseRequest();
            inValue._this = _this;
            inValue.licenseKey = licenseKey;
            inValue.labels = labels;
            return ((VimPortType)(this)).AddLicenseAsync(inValue);
        }
        
        public void RemoveLicense(ManagedObjectReference _this, string licenseKey) {
            // Returns nothing; the key is forwarded unchanged.
            base.Channel.RemoveLicense(_this, licenseKey);
        }
        
        public System.Threading.Tasks.Task RemoveLicenseAsync(ManagedObjectReference _this, string licenseKey) {
            return base.Channel.RemoveLicenseAsync(_this, licenseKey);
        }
        
        public LicenseManagerLicenseInfo DecodeLicense(ManagedObjectReference _this, string licenseKey) {
            // The license info comes back directly; no wrapper is involved for this call.
            return base.Channel.DecodeLicense(_this, licenseKey);
        }
        
        public System.Threading.Tasks.Task<LicenseManagerLicenseInfo> DecodeLicenseAsync(ManagedObjectReference _this, string licenseKey) {
            return base.Channel.DecodeLicenseAsync(_this, licenseKey);
        }
        
        /// <summary>
        /// Update the labels of a license.
        /// </summary>
        public void UpdateLicenseLabel(ManagedObjectReference _this, string licenseKey, string labelKey, string labelValue) {
            // licenseKey, labelKey and labelValue are all strings in a row, so their order is easy
            // to swap without a compile error.
            base.Channel.UpdateLicenseLabel(_this, licenseKey, labelKey, labelValue);
        }
        
        public System.Threading.Tasks.Task UpdateLicenseLabelAsync(ManagedObjectReference _this, string licenseKey, string labelKey, string labelValue) {
            return base.Channel.UpdateLicenseLabelAsync(_this, licenseKey, labelKey, labelValue);
        }
        
        /// <summary>
        /// Delete a single label from a license, identified by its key.
        /// </summary>
        public void RemoveLicenseLabel(ManagedObjectReference _this, string licenseKey, string labelKey) {
            // Removes by licenseKey and labelKey; any failure arrives as an exception from the
            // channel.
            base.Channel.RemoveLicenseLabel(_this, licenseKey, labelKey);
        }
        
        public System.Threading.Tasks.Task RemoveLicenseLabelAsync(ManagedObjectReference _this, string licenseKey, string labelKey) {
            return base.Channel.RemoveLicenseLabelAsync(_this, licenseKey, labelKey);
        }
        
        public void Reload(ManagedObjectReference _this) {
            // Sends only the target reference; nothing else accompanies the call.
            base.Channel.Reload(_this);
        }
        
        public System.Threading.Tasks.Task ReloadAsync(ManagedObjectReference _this) {
            return base.Channel.ReloadAsync(_this);
        }
        
        /// <summary>
        /// Renames this managed entity.
        /// </summary>
        public ManagedObjectReference Rename_Task(ManagedObjectReference _this, string newName) {
            // newName is forwarded unchanged, and the returned reference comes straight from the
            // channel.
            return base.Channel.Rename_Task(_this, newName);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> Rename_TaskAsync(ManagedObjectReference _this, string newName) {
            return base.Channel.Rename_TaskAsync(_this, newName);
        }
        
        /// <summary>
        /// Destroys this managed entity, deleting it from the inventory.
        /// </summary>
        public ManagedObjectReference Destroy_Task(ManagedObjectReference _this) {
            // Takes only _this and returns the channel's reference.
            return base.Channel.Destroy_Task(_this);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> Destroy_TaskAsync(ManagedObjectReference _this) {
            return base.Channel.Destroy_TaskAsync(_this);
        }
        
        public void DestroyNetwork(ManagedObjectReference _this) {
            // Returns nothing, so completion is known only when the call returns without throwing.
            base.Channel.DestroyNetwork(_this);
        }
        
        public System.Threading.Tasks.Task DestroyNetworkAsync(ManagedObjectReference _this) {
            return base.Channel.DestroyNetworkAsync(_this);
        }
        
        /// <summary>
        /// Lookup the overhead memory.
        /// </summary>
        public long LookupVmOverheadMemory(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference host) {
            // The long result is returned as the channel gives it, with no unit conversion here.
            return base.Channel.LookupVmOverheadMemory(_this, vm, host);
        }
        
        public System.Threading.Tasks.Task<long> LookupVmOverheadMemoryAsync(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference host) {
            return base.Channel.LookupVmOverheadMemoryAsync(_this, vm, host);
        }
        
        public OvfValidateHostResult ValidateHost(ManagedObjectReference _this, string ovfDescriptor, ManagedObjectReference host, OvfValidateHostParams vhp) {
            // The ovfDescriptor string is sent whole; no parsing happens on this side before the
            // call.
            return base.Channel.ValidateHost(_this, ovfDescriptor, host, vhp);
        }
        
        public System.Threading.Tasks.Task<OvfValidateHostResult> ValidateHostAsync(ManagedObjectReference _this, string ovfDescriptor, ManagedObjectReference host, OvfValidateHostParams vhp) {
            return base.Channel.ValidateHostAsync(_this, ovfDescriptor, host, vhp);
        }
        
        /// <summary>
        /// Parses the OVF descriptor and returns the information
        /// in the OVF descriptor in a data structure.
        /// </summary>
        public OvfParseDescriptorResult ParseDescriptor(ManagedObjectReference _this, string ovfDescriptor, OvfParseDescriptorParams pdp) {
            // Both the descriptor text and the params object go to the channel as given, and the
            // parsed result object is returned directly.
            return base.Channel.ParseDescriptor(_this, ovfDescriptor, pdp);
        }
        
        public System.Threading.Tasks.Task<OvfParseDescriptorResult> ParseDescriptorAsync(ManagedObjectReference _this, string ovfDescriptor, OvfParseDescriptorParams pdp) {
            return base.Channel.ParseDescriptorAsync(_this, ovfDescriptor, pdp);
        }
        
        public OvfCreateImportSpecResult CreateImportSpec(ManagedObjectReference _this, string ovfDescriptor, ManagedObjectReference resourcePool, ManagedObjectReference datastore, OvfCreateImportSpecParams cisp) {
            // Five positional arguments; resourcePool and datastore are both references, so
            // swapping them would compile but send them in the wrong places.
            return base.Channel.CreateImportSpec(_this, ovfDescriptor, resourcePool, datastore, cisp);
        }
        
        public System.Threading.Tasks.Task<OvfCreateImportSpecResult> CreateImportSpecAsync(ManagedObjectReference _this, string ovfDescriptor, ManagedObjectReference resourcePool, ManagedObjectReference datastore, OvfCreateImportSpecParams cisp) {
            // Async form with the same five arguments in the same order.
            return base.Channel.CreateImportSpecAsync(_this, ovfDescriptor, resourcePool, datastore, cisp);
        }
        
        /// <summary>
        /// Create a descriptor document based on the particular entity.
        /// </summary>
        public OvfCreateDescriptorResult CreateDescriptor(ManagedObjectReference _this, ManagedObjectReference obj, OvfCreateDescriptorParams cdp) {
            // obj and cdp are forwarded unchanged; the result object comes back with no wrapper.
            return base.Channel.CreateDescriptor(_this, obj, cdp);
        }
        
        public System.Threading.Tasks.Task<OvfCreateDescriptorResult> CreateDescriptorAsync(ManagedObjectReference _this, ManagedObjectReference obj, OvfCreateDescriptorParams cdp) {
            // Async form; the Task from the channel is returned without awaiting.
            return base.Channel.CreateDescriptorAsync(_this, obj, cdp);
        }
    }
}
