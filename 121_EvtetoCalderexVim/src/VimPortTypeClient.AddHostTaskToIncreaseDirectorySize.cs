/*
 * Exposes a remote service's operations as ordinary methods on a WCF client, and each one hands
 * its arguments to the channel that ClientBase manages. The methods use two call shapes. Most pass
 * their arguments straight to a channel method with the same parameter list and return whatever it
 * yields. The rest pack the arguments into a new request object and route it through a VimPortType
 * member that takes that object; the synchronous form then returns only the response's returnval,
 * while the asynchronous form returns the task of the whole response. The methods keep no state of
 * their own, and any exception from the channel reaches the caller unchanged because nothing here
 * catches it.
 */
namespace Evteto.Calderex.Vim {
    
    
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        
        /// <summary>
        /// Builds a fresh request on each call, so no request object is shared between calls, and
        /// fills its three fields from the arguments. The task completes with the whole
        /// RecommendHostsForVmResponse rather than an unwrapped value, so callers read the result
        /// fields from the response themselves.
        /// </summary>
        public System.Threading.Tasks.Task<RecommendHostsForVmResponse> RecommendHostsForVmAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference vm, Evteto.Calderex.Vim.ManagedObjectReference pool) {
            Evteto.Calderex.Vim.RecommendHostsForVmRequest inValue = new Evteto.Calderex.Vim.RecommendHostsForVmRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.pool = pool;
            // The cast to VimPortType routes the call through the interface's request-taking
            // member rather than back into this three-argument overload.
            return ((VimPortType)(this)).RecommendHostsForVmAsync(inValue);
        }
        
        /// <summary>
        /// Forwards all five arguments unchanged, including the asConnected flag and the license
        /// string, with no checks on any of them. The caller receives exactly the
        /// ManagedObjectReference the channel returns.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference AddHost_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostConnectSpec spec, bool asConnected, Evteto.Calderex.Vim.ManagedObjectReference resourcePool, string license) {
            return base.Channel.AddHost_Task(_this, spec, asConnected, resourcePool, license);
        }
        
        /// <summary>
        /// Unlike the request-wrapped operations in this class, this task yields the
        /// ManagedObjectReference itself, because the channel method already returns that type and
        /// takes the arguments directly.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> AddHost_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostConnectSpec spec, bool asConnected, Evteto.Calderex.Vim.ManagedObjectReference resourcePool, string license) {
            return base.Channel.AddHost_TaskAsync(_this, spec, asConnected, resourcePool, license);
        }
        
        /// <summary>
        /// Explicit VimPortType implementation that only passes the request object to the channel.
        /// Because it is explicit, code can reach it only through a VimPortType-typed reference,
        /// which is why the public MoveInto_Task overload casts this before calling it. The
        /// EditorBrowsable Advanced attribute lets editors leave it out of ordinary member lists.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.MoveInto_TaskResponse Evteto.Calderex.Vim.VimPortType.MoveInto_Task(Evteto.Calderex.Vim.MoveInto_TaskRequest request) {
            return base.Channel.MoveInto_Task(request);
        }
        
        /// <summary>
        /// Packs _this and the host array into a new MoveInto_TaskRequest, sends it through the
        /// explicit member, and returns only returnval. Example: MoveInto_Task(c, new[] { h1, h2 })
        /// sets request._this to c and request.host to that two-element array; the channel returns
        /// a MoveInto_TaskResponse r, and the caller gets r.returnval. The array reference is
        /// stored as given, without a copy or a null check.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference MoveInto_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] host) {
            Evteto.Calderex.Vim.MoveInto_TaskRequest inValue = new Evteto.Calderex.Vim.MoveInto_TaskRequest();
            inValue._this = _this;
            inValue.host = host;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).MoveInto_Task(inValue).returnval;
        }
        
        /// <summary>
        /// Hands the request to the channel's task-returning method and returns that task as is,
        /// with no await and no unwrapping.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.MoveInto_TaskResponse> Evteto.Calderex.Vim.VimPortType.MoveInto_TaskAsync(Evteto.Calderex.Vim.MoveInto_TaskRequest request) {
            return base.Channel.MoveInto_TaskAsync(request);
        }
        
        /// <summary>
        /// Builds the same request as the synchronous overload, but it returns
        /// Task&lt;MoveInto_TaskResponse&gt; instead of the reference, so callers must read
        /// returnval from the awaited response. Making it unwrap would change the public return
        /// type that callers depend on.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.MoveInto_TaskResponse> MoveInto_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] host) {
            Evteto.Calderex.Vim.MoveInto_TaskRequest inValue = new Evteto.Calderex.Vim.MoveInto_TaskRequest();
            inValue._this = _this;
            inValue.host = host;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).MoveInto_TaskAsync(inValue);
        }
        
        /// <summary>
        /// Needs no request object because the channel method takes host and resourcePool directly.
        /// Both references are passed unchanged.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference MoveHostInto_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host, Evteto.Calderex.Vim.ManagedObjectReference resourcePool) {
            return base.Channel.MoveHostInto_Task(_this, host, resourcePool);
        }
        
        /// <summary>
        /// Returns the channel's task directly. Awaiting it yields the reference or rethrows the
        /// failure of the call.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> MoveHostInto_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host, Evteto.Calderex.Vim.ManagedObjectReference resourcePool) {
            return base.Channel.MoveHostInto_TaskAsync(_this, host, resourcePool);
        }
        
        /// <summary>
        /// Has no return value, so the only sign of success is that the channel call finishes
        /// without throwing.
        /// </summary>
        public void RefreshRecommendation(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            base.Channel.RefreshRecommendation(_this);
        }
        
        /// <summary>
        /// Returns the channel's non-generic Task. Awaiting it is the only way to see whether the
        /// call failed.
        /// </summary>
        public System.Threading.Tasks.Task RefreshRecommendationAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.RefreshRecommendationAsync(_this);
        }
        
        /// <summary>
        /// Nothing is cached. Each call goes to the channel again, even for the same _this.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference EvcManager(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.EvcManager(_this);
        }
        
        /// <summary>
        /// Returns the channel's task unchanged, so no result is stored on the client between
        /// calls.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> EvcManagerAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.EvcManagerAsync(_this);
        }
        
        /// <summary>
        /// Returns the channel's ClusterDasAdvancedRuntimeInfo exactly as deserialized, with no
        /// post-processing.
        /// </summary>
        public Evteto.Calderex.Vim.ClusterDasAdvancedRuntimeInfo RetrieveDasAdvancedRuntimeInfo(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.RetrieveDasAdvancedRuntimeInfo(_this);
        }
        
        /// <summary>
        /// Asynchronous pass-through. The returned task carries the same
        /// ClusterDasAdvancedRuntimeInfo type as the synchronous form.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ClusterDasAdvancedRuntimeInfo> RetrieveDasAdvancedRuntimeInfoAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.RetrieveDasAdvancedRuntimeInfoAsync(_this);
        }
        
        /// <summary>
        /// Explicit VimPortType member that takes the packed request. Only the public overload
        /// below calls it, through a VimPortType cast, and it does nothing but forward the request
        /// to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.ClusterEnterMaintenanceModeResponse Evteto.Calderex.Vim.VimPortType.ClusterEnterMaintenanceMode(Evteto.Calderex.Vim.ClusterEnterMaintenanceModeRequest request) {
            return base.Channel.ClusterEnterMaintenanceMode(request);
        }
        
        /// <summary>
        /// Copies four arguments into a new request: the host and option arrays and the info object
        /// are stored by reference, and none of them is checked for null here. The caller gets
        /// response.returnval, a ClusterEnterMaintenanceResult, not the response object.
        /// </summary>
        public Evteto.Calderex.Vim.ClusterEnterMaintenanceResult ClusterEnterMaintenanceMode(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] host, Evteto.Calderex.Vim.OptionValue[] option, Evteto.Calderex.Vim.ClusterComputeResourceMaintenanceInfo info) {
            Evteto.Calderex.Vim.ClusterEnterMaintenanceModeRequest inValue = new Evteto.Calderex.Vim.ClusterEnterMaintenanceModeRequest();
            inValue._this = _this;
            inValue.host = host;
            inValue.option = option;
            inValue.info = info;
            // Without the VimPortType cast, the request-taking explicit member could not be
            // reached from this class-typed call site.
            return ((Evteto.Calderex.Vim.VimPortType)(this)).ClusterEnterMaintenanceMode(inValue).returnval;
        }
        
        /// <summary>
        /// Asynchronous explicit member. It returns the channel's Task of the full response without
        /// awaiting it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.ClusterEnterMaintenanceModeResponse> Evteto.Calderex.Vim.VimPortType.ClusterEnterMaintenanceModeAsync(Evteto.Calderex.Vim.ClusterEnterMaintenanceModeRequest request) {
            return base.Channel.ClusterEnterMaintenanceModeAsync(request);
        }
        
        /// <summary>
        /// Fills the request exactly as the synchronous overload does. The task yields
        /// ClusterEnterMaintenanceModeResponse, so awaiting callers still have to read returnval.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ClusterEnterMaintenanceModeResponse> ClusterEnterMaintenanceModeAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] host, Evteto.Calderex.Vim.OptionValue[] option, Evteto.Calderex.Vim.ClusterComputeResourceMaintenanceInfo info) {
            Evteto.Calderex.Vim.ClusterEnterMaintenanceModeRequest inValue = new Evteto.Calderex.Vim.ClusterEnterMaintenanceModeRequest();
            inValue._this = _this;
            inValue.host = host;
            inValue.option = option;
            inValue.info = info;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).ClusterEnterMaintenanceModeAsync(inValue);
        }
        
        /// <summary>
        /// PlaceVm takes its arguments directly, so the placementSpec object is forwarded unchanged
        /// and the PlacementResult comes straight back from the channel.
        /// </summary>
        public Evteto.Calderex.Vim.PlacementResult PlaceVm(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.PlacementSpec placementSpec) {
            return base.Channel.PlaceVm(_this, placementSpec);
        }
        
        /// <summary>
        /// Asynchronous pass-through of the same two arguments. The task yields the PlacementResult
        /// directly.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.PlacementResult> PlaceVmAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.PlacementSpec placementSpec) {
            return base.Channel.PlaceVmAsync(_this, placementSpec);
        }
        
        /// <summary>
        /// Explicit request-taking member for FindRulesForVm. It only forwards the request to the
        /// channel, and the public two-argument overload below reaches it through a cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.FindRulesForVmResponse Evteto.Calderex.Vim.VimPortType.FindRulesForVm(Evteto.Calderex.Vim.FindRulesForVmRequest request) {
            return base.Channel.FindRulesForVm(request);
        }
        
        /// <summary>
        /// Wraps _this and vm in a new FindRulesForVmRequest and returns the ClusterRuleInfo array
        /// from returnval. The array is handed back as received, so an empty or null result is
        /// whatever the response held.
        /// </summary>
        public Evteto.Calderex.Vim.ClusterRuleInfo[] FindRulesForVm(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference vm) {
            Evteto.Calderex.Vim.FindRulesForVmRequest inValue = new Evteto.Calderex.Vim.FindRulesForVmRequest();
            inValue._this = _this;
            inValue.vm = vm;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).FindRulesForVm(inValue).returnval;
        }
        
        /// <summary>
        /// Forwards the packed request asynchronously and returns the channel's task of the full
        /// response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.FindRulesForVmResponse> Evteto.Calderex.Vim.VimPortType.FindRulesForVmAsync(Evteto.Calderex.Vim.FindRulesForVmRequest request) {
            return base.Channel.FindRulesForVmAsync(request);
        }
        
        /// <summary>
        /// The returned task yields FindRulesForVmResponse, not the rule array. Read returnval
        /// after awaiting it.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.FindRulesForVmResponse> FindRulesForVmAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference vm) {
            Evteto.Calderex.Vim.FindRulesForVmRequest inValue = new Evteto.Calderex.Vim.FindRulesForVmRequest();
            inValue._this = _this;
            inValue.vm = vm;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).FindRulesForVmAsync(inValue);
        }
        
        /// <summary>
        /// Takes only _this and returns the channel's ManagedObjectReference unchanged.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference StampAllRulesWithUuid_Task(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.StampAllRulesWithUuid_Task(_this);
        }
        
        /// <summary>
        /// Asynchronous pass-through. Awaiting the task gives the same reference type as the
        /// synchronous call.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> StampAllRulesWithUuid_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.StampAllRulesWithUuid_TaskAsync(_this);
        }
        
        /// <summary>
        /// Returns the ClusterResourceUsageSummary from the channel. The client does no
        /// aggregation.
        /// </summary>
        public Evteto.Calderex.Vim.ClusterResourceUsageSummary GetResourceUsage(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.GetResourceUsage(_this);
        }
        
        /// <summary>
        /// Asynchronous pass-through of the usage query.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ClusterResourceUsageSummary> GetResourceUsageAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.GetResourceUsageAsync(_this);
        }
        
        /// <summary>
        /// Forwards the cryptoMode string and the policy object as given. This method does not
        /// validate the mode string or check the policy for null.
        /// </summary>
        public void SetCryptoMode(Evteto.Calderex.Vim.ManagedObjectReference _this, string cryptoMode, Evteto.Calderex.Vim.ClusterComputeResourceCryptoModePolicy policy) {
            base.Channel.SetCryptoMode(_this, cryptoMode, policy);
        }
        
        /// <summary>
        /// Returns the channel's Task, so a rejected mode or policy shows up only when the task is
        /// awaited.
        /// </summary>
        public System.Threading.Tasks.Task SetCryptoModeAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string cryptoMode, Evteto.Calderex.Vim.ClusterComputeResourceCryptoModePolicy policy) {
            return base.Channel.SetCryptoModeAsync(_this, cryptoMode, policy);
        }
        
        /// <summary>
        /// Explicit member whose request carries only _this. It forwards that request to the
        /// channel without change.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.GetSystemVMsRestrictedDatastoresResponse Evteto.Calderex.Vim.VimPortType.GetSystemVMsRestrictedDatastores(Evteto.Calderex.Vim.GetSystemVMsRestrictedDatastoresRequest request) {
            return base.Channel.GetSystemVMsRestrictedDatastores(request);
        }
        
        /// <summary>
        /// Packs only _this into the request and returns the reference array from returnval.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference[] GetSystemVMsRestrictedDatastores(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            Evteto.Calderex.Vim.GetSystemVMsRestrictedDatastoresRequest inValue = new Evteto.Calderex.Vim.GetSystemVMsRestrictedDatastoresRequest();
            inValue._this = _this;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).GetSystemVMsRestrictedDatastores(inValue).returnval;
        }
        
        /// <summary>
        /// Asynchronous explicit member returning the channel's task of the full response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.GetSystemVMsRestrictedDatastoresResponse> Evteto.Calderex.Vim.VimPortType.GetSystemVMsRestrictedDatastoresAsync(Evteto.Calderex.Vim.GetSystemVMsRestrictedDatastoresRequest request) {
            return base.Channel.GetSystemVMsRestrictedDatastoresAsync(request);
        }
        
        /// <summary>
        /// Builds the same single-field request, but the task yields the response wrapper, so
        /// callers unwrap returnval themselves.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.GetSystemVMsRestrictedDatastoresResponse> GetSystemVMsRestrictedDatastoresAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            Evteto.Calderex.Vim.GetSystemVMsRestrictedDatastoresRequest inValue = new Evteto.Calderex.Vim.GetSystemVMsRestrictedDatastoresRequest();
            inValue._this = _this;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).GetSystemVMsRestrictedDatastoresAsync(inValue);
        }
        
        /// <summary>
        /// The networkBootMode string goes to the channel untouched, with no check against any set
        /// of accepted values.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference EnableNetworkBoot_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, string networkBootMode) {
            return base.Channel.EnableNetworkBoot_Task(_this, networkBootMode);
        }
        
        /// <summary>
        /// Asynchronous form. The task yields the returned reference directly.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> EnableNetworkBoot_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string networkBootMode) {
            return base.Channel.EnableNetworkBoot_TaskAsync(_this, networkBootMode);
        }
        
        /// <summary>
        /// Takes only _this and returns the channel's reference.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference DisableNetworkBoot_Task(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.DisableNetworkBoot_Task(_this);
        }
        
        /// <summary>
        /// Asynchronous pass-through of the disable call.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> DisableNetworkBoot_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.DisableNetworkBoot_TaskAsync(_this);
        }
        
        /// <summary>
        /// Forwards the spec together with the modify flag. How modify changes the request's effect
        /// is decided by the channel call, not here.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference ReconfigureComputeResource_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ComputeResourceConfigSpec spec, bool modify) {
            return base.Channel.ReconfigureComputeResource_Task(_this, spec, modify);
        }
        
        /// <summary>
        /// Asynchronous pass-through. The spec and modify arguments are forwarded unchanged.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> ReconfigureComputeResource_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ComputeResourceConfigSpec spec, bool modify) {
            return base.Channel.ReconfigureComputeResource_TaskAsync(_this, spec, modify);
        }
        
        /// <summary>
        /// Passes the name, the moType string and both PrivilegePolicyDef objects unchanged. The
        /// CustomFieldDef returned comes straight from the channel.
        /// </summary>
        public Evteto.Calderex.Vim.CustomFieldDef AddCustomFieldDef(Evteto.Calderex.Vim.ManagedObjectReference _this, string name, string moType, Evteto.Calderex.Vim.PrivilegePolicyDef fieldDefPolicy, Evteto.Calderex.Vim.PrivilegePolicyDef fieldPolicy) {
            return base.Channel.AddCustomFieldDef(_this, name, moType, fieldDefPolicy, fieldPolicy);
        }
        
        /// <summary>
        /// Asynchronous form. The task yields the CustomFieldDef directly.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.CustomFieldDef> AddCustomFieldDefAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string name, string moType, Evteto.Calderex.Vim.PrivilegePolicyDef fieldDefPolicy, Evteto.Calderex.Vim.PrivilegePolicyDef fieldPolicy) {
            return base.Channel.AddCustomFieldDefAsync(_this, name, moType, fieldDefPolicy, fieldPolicy);
        }
        
        /// <summary>
        /// The int key goes to the channel as given, with no range or existence check.
        /// </summary>
        public void RemoveCustomFieldDef(Evteto.Calderex.Vim.ManagedObjectReference _this, int key) {
            base.Channel.RemoveCustomFieldDef(_this, key);
        }
        
        /// <summary>
        /// Asynchronous removal. Await the task to learn whether the call failed.
        /// </summary>
        public System.Threading.Tasks.Task RemoveCustomFieldDefAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, int key) {
            return base.Channel.RemoveCustomFieldDefAsync(_this, key);
        }
        
        /// <summary>
        /// Forwards the key and the new name without checking either.
        /// </summary>
        public void RenameCustomFieldDef(Evteto.Calderex.Vim.ManagedObjectReference _this, int key, string name) {
            base.Channel.RenameCustomFieldDef(_this, key, name);
        }
        
        /// <summary>
        /// Asynchronous rename by key.
        /// </summary>
        public System.Threading.Tasks.Task RenameCustomFieldDefAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, int key, string name) {
            return base.Channel.RenameCustomFieldDefAsync(_this, key, name);
        }
        
        /// <summary>
        /// Sends the target entity, the field key and the string value in one call. Nothing here
        /// ties key to a definition created by AddCustomFieldDef.
        /// </summary>
        public void SetField(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference entity, int key, string value) {
            base.Channel.SetField(_this, entity, key, value);
        }
        
        /// <summary>
        /// Asynchronous form of SetField. It returns the channel's Task unchanged.
        /// </summary>
        public System.Threading.Tasks.Task SetFieldAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference entity, int key, string value) {
            return base.Channel.SetFieldAsync(_this, entity, key, value);
        }
        
        /// <summary>
        /// The bool comes straight from the channel. This client does no local lookup or caching of
        /// spec names.
        /// </summary>
        public bool DoesCustomizationSpecExist(Evteto.Calderex.Vim.ManagedObjectReference _this, string name) {
            return base.Channel.DoesCustomizationSpecExist(_this, name);
        }
        
        /// <summary>
        /// Asynchronous existence check. The task yields the channel's bool.
        /// </summary>
        public System.Threading.Tasks.Task<bool> DoesCustomizationSpecExistAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string name) {
            return base.Channel.DoesCustomizationSpecExistAsync(_this, name);
        }
        
        /// <summary>
        /// Looks up a spec by name through the channel and returns the CustomizationSpecItem it
        /// yields.
        /// </summary>
        public Evteto.Calderex.Vim.CustomizationSpecItem GetCustomizationSpec(Evteto.Calderex.Vim.ManagedObjectReference _this, string name) {
            return base.Channel.GetCustomizationSpec(_this, name);
        }
        
        /// <summary>
        /// Asynchronous form. The task yields the item directly.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.CustomizationSpecItem> GetCustomizationSpecAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string name) {
            return base.Channel.GetCustomizationSpecAsync(_this, name);
        }
        
        /// <summary>
        /// Forwards the whole item object to the channel. Create and Overwrite below have the same
        /// shape and differ only in which channel operation they call.
        /// </summary>
        public void CreateCustomizationSpec(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CustomizationSpecItem item) {
            base.Channel.CreateCustomizationSpec(_this, item);
        }
        
        /// <summary>
        /// Asynchronous create. Awaiting the task rethrows any failure from the channel.
        /// </summary>
        public System.Threading.Tasks.Task CreateCustomizationSpecAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CustomizationSpecItem item) {
            return base.Channel.CreateCustomizationSpecAsync(_this, item);
        }
        
        /// <summary>
        /// Passes the item to the channel's overwrite operation instead of its create operation.
        /// </summary>
        public void OverwriteCustomizationSpec(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CustomizationSpecItem item) {
            base.Channel.OverwriteCustomizationSpec(_this, item);
        }
        
        /// <summary>
        /// Asynchronous overwrite.
        /// </summary>
        public System.Threading.Tasks.Task OverwriteCustomizationSpecAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CustomizationSpecItem item) {
            return base.Channel.OverwriteCustomizationSpecAsync(_this, item);
        }
        
        /// <summary>
        /// Deletes by name through the channel and returns nothing.
        /// </summary>
        public void DeleteCustomizationSpec(Evteto.Calderex.Vim.ManagedObjectReference _this, string name) {
            base.Channel.DeleteCustomizationSpec(_this, name);
        }
        
        /// <summary>
        /// Asynchronous delete.
        /// </summary>
        public System.Threading.Tasks.Task DeleteCustomizationSpecAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string name) {
            return base.Channel.DeleteCustomizationSpecAsync(_this, name);
        }
        
        /// <summary>
        /// Passes the existing name and newName in that order. Swapping the arguments would make
        /// the call refer to the wrong spec.
        /// </summary>
        public void DuplicateCustomizationSpec(Evteto.Calderex.Vim.ManagedObjectReference _this, string name, string newName) {
            base.Channel.DuplicateCustomizationSpec(_this, name, newName);
        }
        
        /// <summary>
        /// Asynchronous duplicate. The argument order is the same as in the synchronous form.
        /// </summary>
        public System.Threading.Tasks.Task DuplicateCustomizationSpecAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string name, string newName) {
            return base.Channel.DuplicateCustomizationSpecAsync(_this, name, newName);
        }
        
        /// <summary>
        /// Same argument order as DuplicateCustomizationSpec: source name first, then newName.
        /// </summary>
        public void RenameCustomizationSpec(Evteto.Calderex.Vim.ManagedObjectReference _this, string name, string newName) {
            base.Channel.RenameCustomizationSpec(_this, name, newName);
        }
        
        /// <summary>
        /// Asynchronous rename.
        /// </summary>
        public System.Threading.Tasks.Task RenameCustomizationSpecAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string name, string newName) {
            return base.Channel.RenameCustomizationSpecAsync(_this, name, newName);
        }
        
        /// <summary>
        /// The XML string is produced by the channel call. This client does no serialization or
        /// parsing of its own.
        /// </summary>
        public string CustomizationSpecItemToXml(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CustomizationSpecItem item) {
            return base.Channel.CustomizationSpecItemToXml(_this, item);
        }
        
        /// <summary>
        /// Asynchronous form. The task yields the XML string.
        /// </summary>
        public System.Threading.Tasks.Task<string> CustomizationSpecItemToXmlAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CustomizationSpecItem item) {
            return base.Channel.CustomizationSpecItemToXmlAsync(_this, item);
        }
        
        /// <summary>
        /// Opposite direction to CustomizationSpecItemToXml: the XML text is sent to the channel as
        /// given and the parsed item comes back.
        /// </summary>
        public Evteto.Calderex.Vim.CustomizationSpecItem XmlToCustomizationSpecItem(Evteto.Calderex.Vim.ManagedObjectReference _this, string specItemXml) {
            return base.Channel.XmlToCustomizationSpecItem(_this, specItemXml);
        }
        
        /// <summary>
        /// Asynchronous XML-to-item conversion.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.CustomizationSpecItem> XmlToCustomizationSpecItemAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string specItemXml) {
            return base.Channel.XmlToCustomizationSpecItemAsync(_this, specItemXml);
        }
        
        /// <summary>
        /// Returns nothing, so any problem reported for guestOs arrives only as an exception from
        /// the channel.
        /// </summary>
        public void CheckCustomizationResources(Evteto.Calderex.Vim.ManagedObjectReference _this, string guestOs) {
            base.Channel.CheckCustomizationResources(_this, guestOs);
        }
        
        /// <summary>
        /// Asynchronous check. Failures surface when the task is awaited.
        /// </summary>
        public System.Threading.Tasks.Task CheckCustomizationResourcesAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string guestOs) {
            return base.Channel.CheckCustomizationResourcesAsync(_this, guestOs);
        }
        
        /// <summary>
        /// Returns the channel's bool for the given guestId string. The id is not checked here.
        /// </summary>
        public bool IsGuestOsCustomizable(Evteto.Calderex.Vim.ManagedObjectReference _this, string guestId) {
            return base.Channel.IsGuestOsCustomizable(_this, guestId);
        }
        
        /// <summary>
        /// Asynchronous form. The task yields the bool.
        /// </summary>
        public System.Threading.Tasks.Task<bool> IsGuestOsCustomizableAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string guestId) {
            return base.Channel.IsGuestOsCustomizableAsync(_this, guestId);
        }
        
        /// <summary>
        /// Explicit member taking the BatchQueryConnectInfo request object. It only forwards the
        /// request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.BatchQueryConnectInfoResponse Evteto.Calderex.Vim.VimPortType.BatchQueryConnectInfo(Evteto.Calderex.Vim.BatchQueryConnectInfoRequest request) {
            return base.Channel.BatchQueryConnectInfo(request);
        }
        
        /// <summary>
        /// Puts the hostSpecs array into a new request by reference and returns the
        /// DatacenterBasicConnectInfo array from returnval. How many entries come back, and in what
        /// order, is decided by the response, not by this method.
        /// </summary>
        public Evteto.Calderex.Vim.DatacenterBasicConnectInfo[] BatchQueryConnectInfo(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostConnectSpec[] hostSpecs) {
            Evteto.Calderex.Vim.BatchQueryConnectInfoRequest inValue = new Evteto.Calderex.Vim.BatchQueryConnectInfoRequest();
            inValue._this = _this;
            inValue.hostSpecs = hostSpecs;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).BatchQueryConnectInfo(inValue).returnval;
        }
        
        /// <summary>
        /// Asynchronous explicit member returning the channel's task of the full response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.BatchQueryConnectInfoResponse> Evteto.Calderex.Vim.VimPortType.BatchQueryConnectInfoAsync(Evteto.Calderex.Vim.BatchQueryConnectInfoRequest request) {
            return base.Channel.BatchQueryConnectInfoAsync(request);
        }
        
        /// <summary>
        /// Same request as the synchronous form, but the awaited result is the response wrapper,
        /// not the array.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.BatchQueryConnectInfoResponse> BatchQueryConnectInfoAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostConnectSpec[] hostSpecs) {
            Evteto.Calderex.Vim.BatchQueryConnectInfoRequest inValue = new Evteto.Calderex.Vim.BatchQueryConnectInfoRequest();
            inValue._this = _this;
            inValue.hostSpecs = hostSpecs;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).BatchQueryConnectInfoAsync(inValue);
        }
        
        /// <summary>
        /// Forwards hostname, port, username, password and both TLS strings exactly as given. The
        /// port is not range-checked here, and the password is not stored on the client.
        /// </summary>
        public Evteto.Calderex.Vim.HostConnectInfo QueryConnectionInfo(Evteto.Calderex.Vim.ManagedObjectReference _this, string hostname, int port, string username, string password, string sslThumbprint, string sslCertificate) {
            return base.Channel.QueryConnectionInfo(_this, hostname, port, username, password, sslThumbprint, sslCertificate);
        }
        
        /// <summary>
        /// Asynchronous form with the same seven arguments, in the same order.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.HostConnectInfo> QueryConnectionInfoAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string hostname, int port, string username, string password, string sslThumbprint, string sslCertificate) {
            return base.Channel.QueryConnectionInfoAsync(_this, hostname, port, username, password, sslThumbprint, sslCertificate);
        }
        
        /// <summary>
        /// Sends a HostConnectSpec object instead of the separate arguments QueryConnectionInfo
        /// takes. Both return HostConnectInfo.
        /// </summary>
        public Evteto.Calderex.Vim.HostConnectInfo QueryConnectionInfoViaSpec(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostConnectSpec spec) {
            return base.Channel.QueryConnectionInfoViaSpec(_this, spec);
        }
        
        /// <summary>
        /// Asynchronous spec-based query.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.HostConnectInfo> QueryConnectionInfoViaSpecAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostConnectSpec spec) {
            return base.Channel.QueryConnectionInfoViaSpecAsync(_this, spec);
        }
        
        /// <summary>
        /// Explicit request-taking member for PowerOnMultiVM_Task. It forwards the request to the
        /// channel without change.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.PowerOnMultiVM_TaskResponse Evteto.Calderex.Vim.VimPortType.PowerOnMultiVM_Task(Evteto.Calderex.Vim.PowerOnMultiVM_TaskRequest request) {
            return base.Channel.PowerOnMultiVM_Task(request);
        }
        
        /// <summary>
        /// Packs the vm array and the option array by reference into a new request and returns only
        /// returnval. Example: with vm = { v1, v2 } and option = null, both fields are set exactly
        /// so, and the caller receives response.returnval.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference PowerOnMultiVM_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] vm, Evteto.Calderex.Vim.OptionValue[] option) {
            Evteto.Calderex.Vim.PowerOnMultiVM_TaskRequest inValue = new Evteto.Calderex.Vim.PowerOnMultiVM_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.option = option;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).PowerOnMultiVM_Task(inValue).returnval;
        }
        
        /// <summary>
        /// Asynchronous explicit member passing the request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.PowerOnMultiVM_TaskResponse> Evteto.Calderex.Vim.VimPortType.PowerOnMultiVM_TaskAsync(Evteto.Calderex.Vim.PowerOnMultiVM_TaskRequest request) {
            return base.Channel.PowerOnMultiVM_TaskAsync(request);
        }
        
        /// <summary>
        /// Fills the same three request fields. The task yields PowerOnMultiVM_TaskResponse, so
        /// unwrap returnval after awaiting it.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.PowerOnMultiVM_TaskResponse> PowerOnMultiVM_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] vm, Evteto.Calderex.Vim.OptionValue[] option) {
            Evteto.Calderex.Vim.PowerOnMultiVM_TaskRequest inValue = new Evteto.Calderex.Vim.PowerOnMultiVM_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.option = option;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).PowerOnMultiVM_TaskAsync(inValue);
        }
        
        /// <summary>
        /// Explicit member whose name starts in lower case. It must match the VimPortType member
        /// name exactly, so renaming it would break the interface implementation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.queryDatacenterConfigOptionDescriptorResponse Evteto.Calderex.Vim.VimPortType.queryDatacenterConfigOptionDescriptor(Evteto.Calderex.Vim.queryDatacenterConfigOptionDescriptorRequest request) {
            return base.Channel.queryDatacenterConfigOptionDescriptor(request);
        }
        
        /// <summary>
        /// Request carries only _this. The caller receives the VirtualMachineConfigOptionDescriptor
        /// array from returnval.
        /// </summary>
        public Evteto.Calderex.Vim.VirtualMachineConfigOptionDescriptor[] queryDatacenterConfigOptionDescriptor(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            Evteto.Calderex.Vim.queryDatacenterConfigOptionDescriptorRequest inValue = new Evteto.Calderex.Vim.queryDatacenterConfigOptionDescriptorRequest();
            inValue._this = _this;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).queryDatacenterConfigOptionDescriptor(inValue).returnval;
        }
        
        /// <summary>
        /// Asynchronous explicit member. It returns the channel's task of the full response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.queryDatacenterConfigOptionDescriptorResponse> Evteto.Calderex.Vim.VimPortType.queryDatacenterConfigOptionDescriptorAsync(Evteto.Calderex.Vim.queryDatacenterConfigOptionDescriptorRequest request) {
            return base.Channel.queryDatacenterConfigOptionDescriptorAsync(request);
        }
        
        /// <summary>
        /// Builds the single-field request and returns the task of the response wrapper.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.queryDatacenterConfigOptionDescriptorResponse> queryDatacenterConfigOptionDescriptorAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            Evteto.Calderex.Vim.queryDatacenterConfigOptionDescriptorRequest inValue = new Evteto.Calderex.Vim.queryDatacenterConfigOptionDescriptorRequest();
            inValue._this = _this;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).queryDatacenterConfigOptionDescriptorAsync(inValue);
        }
        
        /// <summary>
        /// Forwards the DatacenterConfigSpec and the modify flag unchanged, and returns the
        /// channel's reference.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference ReconfigureDatacenter_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.DatacenterConfigSpec spec, bool modify) {
            return base.Channel.ReconfigureDatacenter_Task(_this, spec, modify);
        }
        
        /// <summary>
        /// Asynchronous form with the same arguments.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> ReconfigureDatacenter_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.DatacenterConfigSpec spec, bool modify) {
            return base.Channel.ReconfigureDatacenter_TaskAsync(_this, spec, modify);
        }
        
        /// <summary>
        /// Returns nothing. Completion without an exception is the only result.
        /// </summary>
        public void RefreshDatastore(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            base.Channel.RefreshDatastore(_this);
        }
        
        /// <summary>
        /// Asynchronous refresh.
        /// </summary>
        public System.Threading.Tasks.Task RefreshDatastoreAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.RefreshDatastoreAsync(_this);
        }
        
        /// <summary>
        /// A separate channel operation from RefreshDatastore, with the same single argument.
        /// </summary>
        public void RefreshDatastoreStorageInfo(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            base.Channel.RefreshDatastoreStorageInfo(_this);
        }
        
        /// <summary>
        /// Asynchronous storage-info refresh.
        /// </summary>
        public System.Threading.Tasks.Task RefreshDatastoreStorageInfoAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.RefreshDatastoreStorageInfoAsync(_this);
        }
        
        /// <summary>
        /// Explicit member that forwards the UpdateVirtualMachineFiles request unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.UpdateVirtualMachineFiles_TaskResponse Evteto.Calderex.Vim.VimPortType.UpdateVirtualMachineFiles_Task(Evteto.Calderex.Vim.UpdateVirtualMachineFiles_TaskRequest request) {
            return base.Channel.UpdateVirtualMachineFiles_Task(request);
        }
        
        /// <summary>
        /// Stores the mountPathDatastoreMapping array by reference in a new request and returns
        /// only returnval.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference UpdateVirtualMachineFiles_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.DatastoreMountPathDatastorePair[] mountPathDatastoreMapping) {
            Evteto.Calderex.Vim.UpdateVirtualMachineFiles_TaskRequest inValue = new Evteto.Calderex.Vim.UpdateVirtualMachineFiles_TaskRequest();
            inValue._this = _this;
            inValue.mountPathDatastoreMapping = mountPathDatastoreMapping;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).UpdateVirtualMachineFiles_Task(inValue).returnval;
        }
        
        /// <summary>
        /// Asynchronous explicit member returning the channel's task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.UpdateVirtualMachineFiles_TaskResponse> Evteto.Calderex.Vim.VimPortType.UpdateVirtualMachineFiles_TaskAsync(Evteto.Calderex.Vim.UpdateVirtualMachineFiles_TaskRequest request) {
            return base.Channel.UpdateVirtualMachineFiles_TaskAsync(request);
        }
        
        /// <summary>
        /// Same request as the synchronous form. The awaited value is the response wrapper.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.UpdateVirtualMachineFiles_TaskResponse> UpdateVirtualMachineFiles_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.DatastoreMountPathDatastorePair[] mountPathDatastoreMapping) {
            Evteto.Calderex.Vim.UpdateVirtualMachineFiles_TaskRequest inValue = new Evteto.Calderex.Vim.UpdateVirtualMachineFiles_TaskRequest();
            inValue._this = _this;
            inValue.mountPathDatastoreMapping = mountPathDatastoreMapping;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).UpdateVirtualMachineFiles_TaskAsync(inValue);
        }
        
        /// <summary>
        /// Sends the new name as given. No local check for an empty string or a duplicate name is
        /// made.
        /// </summary>
        public void RenameDatastore(Evteto.Calderex.Vim.ManagedObjectReference _this, string newName) {
            base.Channel.RenameDatastore(_this, newName);
        }
        
        /// <summary>
        /// Asynchronous rename.
        /// </summary>
        public System.Threading.Tasks.Task RenameDatastoreAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string newName) {
            return base.Channel.RenameDatastoreAsync(_this, newName);
        }
        
        /// <summary>
        /// Returns nothing. Whether the datastore was removed is known only from the call
        /// completing without an exception.
        /// </summary>
        public void DestroyDatastore(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            base.Channel.DestroyDatastore(_this);
        }
        
        /// <summary>
        /// Asynchronous destroy. Await it to observe failure.
        /// </summary>
        public System.Threading.Tasks.Task DestroyDatastoreAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.DestroyDatastoreAsync(_this);
        }
        
        /// <summary>
        /// Returns a StoragePlacementResult rather than a task reference, unlike
        /// DatastoreExitMaintenanceMode_Task below.
        /// </summary>
        public Evteto.Calderex.Vim.StoragePlacementResult DatastoreEnterMaintenanceMode(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.DatastoreEnterMaintenanceMode(_this);
        }
        
        /// <summary>
        /// Asynchronous form. The task yields the StoragePlacementResult.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.StoragePlacementResult> DatastoreEnterMaintenanceModeAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.DatastoreEnterMaintenanceModeAsync(_this);
        }
        
        /// <summary>
        /// Returns the channel's ManagedObjectReference for the exit call.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference DatastoreExitMaintenanceMode_Task(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.DatastoreExitMaintenanceMode_Task(_this);
        }
        
        /// <summary>
        /// Asynchronous exit. The task yields the reference directly.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> DatastoreExitMaintenanceMode_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.DatastoreExitMaintenanceMode_TaskAsync(_this);
        }
        
        /// <summary>
        /// The bool is the channel's answer for _this. Nothing is cached between calls.
        /// </summary>
        public bool IsClusteredVmdkEnabled(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.IsClusteredVmdkEnabled(_this);
        }
        
        /// <summary>
        /// Asynchronous form of the bool query.
        /// </summary>
        public System.Threading.Tasks.Task<bool> IsClusteredVmdkEnabledAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.IsClusteredVmdkEnabledAsync(_this);
        }
        
        /// <summary>
        /// Explicit request-taking member for UpdateVVolVirtualMachineFiles_Task. It only forwards
        /// the request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.UpdateVVolVirtualMachineFiles_TaskResponse Evteto.Calderex.Vim.VimPortType.UpdateVVolVirtualMachineFiles_Task(Evteto.Calderex.Vim.UpdateVVolVirtualMachineFiles_TaskRequest request) {
            return base.Channel.UpdateVVolVirtualMachineFiles_Task(request);
        }
        
        /// <summary>
        /// Wraps the failoverPair array by reference in a new request and returns returnval from
        /// the response.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference UpdateVVolVirtualMachineFiles_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.DatastoreVVolContainerFailoverPair[] failoverPair) {
            Evteto.Calderex.Vim.UpdateVVolVirtualMachineFiles_TaskRequest inValue = new Evteto.Calderex.Vim.UpdateVVolVirtualMachineFiles_TaskRequest();
            inValue._this = _this;
            inValue.failoverPair = failoverPair;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).UpdateVVolVirtualMachineFiles_Task(inValue).returnval;
        }
        
        /// <summary>
        /// Asynchronous explicit member returning the channel's task of the full response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.UpdateVVolVirtualMachineFiles_TaskResponse> Evteto.Calderex.Vim.VimPortType.UpdateVVolVirtualMachineFiles_TaskAsync(Evteto.Calderex.Vim.UpdateVVolVirtualMachineFiles_TaskRequest request) {
            return base.Channel.UpdateVVolVirtualMachineFiles_TaskAsync(request);
        }
        
        /// <summary>
        /// Fills the same request. The task yields the response wrapper, not the reference.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.UpdateVVolVirtualMachineFiles_TaskResponse> UpdateVVolVirtualMachineFiles_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.DatastoreVVolContainerFailoverPair[] failoverPair) {
            Evteto.Calderex.Vim.UpdateVVolVirtualMachineFiles_TaskRequest inValue = new Evteto.Calderex.Vim.UpdateVVolVirtualMachineFiles_TaskRequest();
            inValue._this = _this;
            inValue.failoverPair = failoverPair;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).UpdateVVolVirtualMachineFiles_TaskAsync(inValue);
        }
        
        /// <summary>
        /// The long size, the policy string and the displayName are forwarded unchanged. The
        /// returned string is whatever the channel yields.
        /// </summary>
        public string CreateDirectory(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference datastore, string displayName, string policy, long size) {
            return base.Channel.CreateDirectory(_this, datastore, displayName, policy, size);
        }
        
        /// <summary>
        /// Asynchronous form. The task yields the returned string.
        /// </summary>
        public System.Threading.Tasks.Task<string> CreateDirectoryAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference datastore, string displayName, string policy, long size) {
            return base.Channel.CreateDirectoryAsync(_this, datastore, displayName, policy, size);
        }
        
        /// <summary>
        /// Identifies the target by datacenter reference and datastorePath string, and returns
        /// nothing.
        /// </summary>
        public void DeleteDirectory(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference datacenter, string datastorePath) {
            base.Channel.DeleteDirectory(_this, datacenter, datastorePath);
        }
        
        /// <summary>
        /// Asynchronous delete. Failures surface when the task is awaited.
        /// </summary>
        public System.Threading.Tasks.Task DeleteDirectoryAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference datacenter, string datastorePath) {
            return base.Channel.DeleteDirectoryAsync(_this, datacenter, datastorePath);
        }
        
        /// <summary>
        /// The namespaceUrl string is sent unchanged and the converted path string is returned. No
        /// path handling is done locally.
        /// </summary>
        public string ConvertNamespacePathToUuidPath(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference datacenter, string namespaceUrl) {
            return base.Channel.ConvertNamespacePathToUuidPath(_this, datacenter, namespaceUrl);
        }
        
        /// <summary>
        /// Asynchronous conversion. The task yields the string.
        /// </summary>
        public System.Threading.Tasks.Task<string> ConvertNamespacePathToUuidPathAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference datacenter, string namespaceUrl) {
            return base.Channel.ConvertNamespacePathToUuidPathAsync(_this, datacenter, namespaceUrl);
        }
        
        /// <summary>
        /// The size is a long forwarded as given. No comparison with the current size and no sign
        /// check is done here.
        /// </summary>
        public void IncreaseDirectorySize(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference datacenter, string stableName, long size) {
            base.Channel.IncreaseDirectorySize(_this, datacenter, stableName, size);
        }
        
        /// <summary>
        /// Asynchronous form with the same four arguments. Await it to see whether the call failed.
        /// </summary>
        public System.Threading.Tasks.Task IncreaseDirectorySizeAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference datacenter, string stableName, long size) {
            return base.Channel.IncreaseDirectorySizeAsync(_this, datacenter, stableName, size);
        }
    }
}
