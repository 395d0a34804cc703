/*
 * Exposes a set of service operations on a WCF client class, each as a blocking call plus a
 * Begin/End asynchronous pair, and every one of them ends up calling the matching operation on the
 * channel that ClientBase provides. Two shapes occur. In the first, a method passes its arguments
 * straight to base.Channel and hands back whatever the channel returns. In the second, a hidden
 * explicit interface member sends a whole request message and gets a whole response message back;
 * a public overload copies its arguments into a new request, calls that hidden member through a
 * cast to VimPortType, and returns only the response's returnval. Each End call must receive the
 * IAsyncResult produced by its own Begin call.
 */
namespace EvteTo.Vim25Api
{
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {

        /// <summary>
        /// Completes an asynchronous CheckAddHostEvc_Task call. The result argument must be the
        /// IAsyncResult returned by the matching Begin call on this client, and any fault the
        /// operation raised surfaces here as an exception rather than in the Begin call.
        /// </summary>
        public ManagedObjectReference EndCheckAddHostEvc_Task(System.IAsyncResult result) {
            return base.Channel.EndCheckAddHostEvc_Task(result);
        }
        
        /// <summary>
        /// Blocking call that passes the target reference and the spec to the channel unchanged and
        /// returns the ManagedObjectReference the channel hands back. There are no argument checks
        /// here, so a null _this or spec is forwarded as is and any rejection comes from the
        /// channel.
        /// </summary>
        public ManagedObjectReference ReconfigureDVPortgroup_Task(ManagedObjectReference _this, DVPortgroupConfigSpec spec) {
            return base.Channel.ReconfigureDVPortgroup_Task(_this, spec);
        }

        /// <summary>
        /// Starts the same operation without blocking. The callback runs when the call completes,
        /// and asyncState comes back through the returned IAsyncResult's AsyncState, so a caller
        /// can carry its own context through to EndReconfigureDVPortgroup_Task.
        /// </summary>
        public System.IAsyncResult BeginReconfigureDVPortgroup_Task(ManagedObjectReference _this, DVPortgroupConfigSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReconfigureDVPortgroup_Task(_this, spec, callback, asyncState);
        }

        /// <summary>
        /// Waits for the operation started by BeginReconfigureDVPortgroup_Task and returns its
        /// ManagedObjectReference. Under the Begin/End pattern, result must come from that Begin
        /// method and not from another operation's Begin.
        /// </summary>
        public ManagedObjectReference EndReconfigureDVPortgroup_Task(System.IAsyncResult result) {
            return base.Channel.EndReconfigureDVPortgroup_Task(result);
        }

        /// <summary>
        /// Same direct-forwarding shape as ReconfigureDVPortgroup_Task, but the second argument is
        /// an EntityBackupConfig instead of a config spec. The channel receives the caller's object
        /// reference and serializes it when it sends the call.
        /// </summary>
        public ManagedObjectReference DVPortgroupRollback_Task(ManagedObjectReference _this, EntityBackupConfig entityBackup)
        {
            return base.Channel.DVPortgroupRollback_Task(_this, entityBackup);
        }
        
        /// <summary>
        /// Asynchronous start of DVPortgroupRollback_Task. Pair it with
        /// EndDVPortgroupRollback_Task, passing that method the IAsyncResult returned here.
        /// </summary>
        public System.IAsyncResult BeginDVPortgroupRollback_Task(ManagedObjectReference _this, EntityBackupConfig entityBackup, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginDVPortgroupRollback_Task(_this, entityBackup, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the ManagedObjectReference from the rollback started above. Until this method
        /// is called, the outcome of the operation, including any fault, goes unobserved.
        /// </summary>
        public ManagedObjectReference EndDVPortgroupRollback_Task(System.IAsyncResult result)
        {
            return base.Channel.EndDVPortgroupRollback_Task(result);
        }
        
        /// <summary>
        /// Explicit interface member that EditorBrowsableState.Advanced hides from IntelliSense. It
        /// works with whole request and response messages and is the only place in this method
        /// group that reaches the channel for QueryAvailableDvsSpec, so both the public overload
        /// and any caller holding a VimPortType reference go through it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryAvailableDvsSpecResponse VimPortType.QueryAvailableDvsSpec(QueryAvailableDvsSpecRequest request) {
            return base.Channel.QueryAvailableDvsSpec(request);
        }
        
        /// <summary>
        /// Public convenience form. It builds a QueryAvailableDvsSpecRequest from the two
        /// arguments, routes it through the explicit member above and returns only the returnval
        /// array. For example, recommended = true is copied into inValue.recommended and sent
        /// unchanged.
        /// </summary>
        public DistributedVirtualSwitchProductSpec[] QueryAvailableDvsSpec(ManagedObjectReference _this, bool recommended) {
            QueryAvailableDvsSpecRequest inValue = new QueryAvailableDvsSpecRequest();
            inValue._this = _this;
            inValue.recommended = recommended;
            // The cast is required because an explicit interface implementation can be reached
            // only through the interface type. Without the cast, this call would not bind to the
            // member above.
            QueryAvailableDvsSpecResponse retVal = ((VimPortType)(this)).QueryAvailableDvsSpec(inValue);
            // Reading returnval assumes the channel returned a response object. A null response
            // would throw NullReferenceException here, while a null returnval is simply passed
            // back to the caller.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Hidden asynchronous counterpart that hands the prepared request message to the channel
        /// along with the callback and state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryAvailableDvsSpec(QueryAvailableDvsSpecRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryAvailableDvsSpec(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same request as the blocking overload but returns at once. callback and
        /// asyncState pass through untouched, and the caller later gives the returned IAsyncResult
        /// to EndQueryAvailableDvsSpec.
        /// </summary>
        public System.IAsyncResult BeginQueryAvailableDvsSpec(ManagedObjectReference _this, bool recommended, System.AsyncCallback callback, object asyncState) {
            QueryAvailableDvsSpecRequest inValue = new QueryAvailableDvsSpecRequest();
            inValue._this = _this;
            inValue.recommended = recommended;
            return ((VimPortType)(this)).BeginQueryAvailableDvsSpec(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Hidden end step that returns the full response message rather than its payload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryAvailableDvsSpecResponse VimPortType.EndQueryAvailableDvsSpec(System.IAsyncResult result) {
            return base.Channel.EndQueryAvailableDvsSpec(result);
        }
        
        /// <summary>
        /// Unwraps the response from the hidden end step in the same way as the blocking overload,
        /// so both forms give the caller the same array type.
        /// </summary>
        public DistributedVirtualSwitchProductSpec[] EndQueryAvailableDvsSpec(System.IAsyncResult result) {
            QueryAvailableDvsSpecResponse retVal = ((VimPortType)(this)).EndQueryAvailableDvsSpec(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level entry point for QuerySupportedNetworkOffloadSpec, used by the two public
        /// overloads that follow.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QuerySupportedNetworkOffloadSpecResponse VimPortType.QuerySupportedNetworkOffloadSpec(QuerySupportedNetworkOffloadSpecRequest request) {
            return base.Channel.QuerySupportedNetworkOffloadSpec(request);
        }
        
        /// <summary>
        /// Copies _this and switchProductSpec into a new request, sends it through the explicit
        /// member and returns returnval. A fresh request object is created on each call, so
        /// successive calls share no request state.
        /// </summary>
        public DistributedVirtualSwitchNetworkOffloadSpec[] QuerySupportedNetworkOffloadSpec(ManagedObjectReference _this, DistributedVirtualSwitchProductSpec switchProductSpec) {
            QuerySupportedNetworkOffloadSpecRequest inValue = new QuerySupportedNetworkOffloadSpecRequest();
            inValue._this = _this;
            inValue.switchProductSpec = switchProductSpec;
            QuerySupportedNetworkOffloadSpecResponse retVal = ((VimPortType)(this)).QuerySupportedNetworkOffloadSpec(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Hidden asynchronous start that takes the prepared request message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQuerySupportedNetworkOffloadSpec(QuerySupportedNetworkOffloadSpecRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQuerySupportedNetworkOffloadSpec(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the request the same way as the blocking form and returns the IAsyncResult to
        /// pass to EndQuerySupportedNetworkOffloadSpec.
        /// </summary>
        public System.IAsyncResult BeginQuerySupportedNetworkOffloadSpec(ManagedObjectReference _this, DistributedVirtualSwitchProductSpec switchProductSpec, System.AsyncCallback callback, object asyncState) {
            QuerySupportedNetworkOffloadSpecRequest inValue = new QuerySupportedNetworkOffloadSpecRequest();
            inValue._this = _this;
            inValue.switchProductSpec = switchProductSpec;
            return ((VimPortType)(this)).BeginQuerySupportedNetworkOffloadSpec(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Hidden end step that returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QuerySupportedNetworkOffloadSpecResponse VimPortType.EndQuerySupportedNetworkOffloadSpec(System.IAsyncResult result) {
            return base.Channel.EndQuerySupportedNetworkOffloadSpec(result);
        }
        
        /// <summary>
        /// Returns only the offload spec array from the completed response.
        /// </summary>
        public DistributedVirtualSwitchNetworkOffloadSpec[] EndQuerySupportedNetworkOffloadSpec(System.IAsyncResult result) {
            QuerySupportedNetworkOffloadSpecResponse retVal = ((VimPortType)(this)).EndQuerySupportedNetworkOffloadSpec(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level member for QueryCompatibleVmnicsFromHosts. The public overloads below fill
        /// in its request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryCompatibleVmnicsFromHostsResponse VimPortType.QueryCompatibleVmnicsFromHosts(QueryCompatibleVmnicsFromHostsRequest request) {
            return base.Channel.QueryCompatibleVmnicsFromHosts(request);
        }
        
        /// <summary>
        /// Packs three values into the request: the target, an array of host references and the
        /// switch reference. The hosts array is assigned as is, so an empty or null array reaches
        /// the channel unchanged, and the method returns the returnval list from the response.
        /// </summary>
        public DVSManagerPhysicalNicsList[] QueryCompatibleVmnicsFromHosts(ManagedObjectReference _this, ManagedObjectReference[] hosts, ManagedObjectReference dvs) {
            QueryCompatibleVmnicsFromHostsRequest inValue = new QueryCompatibleVmnicsFromHostsRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.dvs = dvs;
            QueryCompatibleVmnicsFromHostsResponse retVal = ((VimPortType)(this)).QueryCompatibleVmnicsFromHosts(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Hidden asynchronous start for the prepared request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryCompatibleVmnicsFromHosts(QueryCompatibleVmnicsFromHostsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryCompatibleVmnicsFromHosts(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form that fills the same three request fields and passes the callback and
        /// state along.
        /// </summary>
        public System.IAsyncResult BeginQueryCompatibleVmnicsFromHosts(ManagedObjectReference _this, ManagedObjectReference[] hosts, ManagedObjectReference dvs, System.AsyncCallback callback, object asyncState) {
            QueryCompatibleVmnicsFromHostsRequest inValue = new QueryCompatibleVmnicsFromHostsRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.dvs = dvs;
            return ((VimPortType)(this)).BeginQueryCompatibleVmnicsFromHosts(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Hidden end step that returns the full response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryCompatibleVmnicsFromHostsResponse VimPortType.EndQueryCompatibleVmnicsFromHosts(System.IAsyncResult result) {
            return base.Channel.EndQueryCompatibleVmnicsFromHosts(result);
        }
        
        /// <summary>
        /// Unwraps returnval from the completed response, giving the same result as the blocking
        /// overload.
        /// </summary>
        public DVSManagerPhysicalNicsList[] EndQueryCompatibleVmnicsFromHosts(System.IAsyncResult result) {
            QueryCompatibleVmnicsFromHostsResponse retVal = ((VimPortType)(this)).EndQueryCompatibleVmnicsFromHosts(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level member for QueryCompatibleHostForNewDvs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryCompatibleHostForNewDvsResponse VimPortType.QueryCompatibleHostForNewDvs(QueryCompatibleHostForNewDvsRequest request) {
            return base.Channel.QueryCompatibleHostForNewDvs(request);
        }
        
        /// <summary>
        /// Fills four request fields. Because recursive is a plain bool, the request always holds a
        /// definite true or false for it rather than leaving it unset. The returned array is the
        /// response's returnval.
        /// </summary>
        public ManagedObjectReference[] QueryCompatibleHostForNewDvs(ManagedObjectReference _this, ManagedObjectReference container, bool recursive, DistributedVirtualSwitchProductSpec switchProductSpec) {
            QueryCompatibleHostForNewDvsRequest inValue = new QueryCompatibleHostForNewDvsRequest();
            inValue._this = _this;
            inValue.container = container;
            inValue.recursive = recursive;
            inValue.switchProductSpec = switchProductSpec;
            QueryCompatibleHostForNewDvsResponse retVal = ((VimPortType)(this)).QueryCompatibleHostForNewDvs(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Hidden asynchronous start that takes the prepared request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryCompatibleHostForNewDvs(QueryCompatibleHostForNewDvsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryCompatibleHostForNewDvs(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form that fills the same four fields as the blocking overload.
        /// </summary>
        public System.IAsyncResult BeginQueryCompatibleHostForNewDvs(ManagedObjectReference _this, ManagedObjectReference container, bool recursive, DistributedVirtualSwitchProductSpec switchProductSpec, System.AsyncCallback callback, object asyncState) {
            QueryCompatibleHostForNewDvsRequest inValue = new QueryCompatibleHostForNewDvsRequest();
            inValue._this = _this;
            inValue.container = container;
            inValue.recursive = recursive;
            inValue.switchProductSpec = switchProductSpec;
            return ((VimPortType)(this)).BeginQueryCompatibleHostForNewDvs(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Hidden end step that returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryCompatibleHostForNewDvsResponse VimPortType.EndQueryCompatibleHostForNewDvs(System.IAsyncResult result) {
            return base.Channel.EndQueryCompatibleHostForNewDvs(result);
        }
        
        /// <summary>
        /// Returns the array of host references from the completed response.
        /// </summary>
        public ManagedObjectReference[] EndQueryCompatibleHostForNewDvs(System.IAsyncResult result) {
            QueryCompatibleHostForNewDvsResponse retVal = ((VimPortType)(this)).EndQueryCompatibleHostForNewDvs(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level member for QueryCompatibleHostForExistingDvs. It differs from the
        /// new-switch query above only in taking a dvs reference where that one takes a product
        /// spec.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryCompatibleHostForExistingDvsResponse VimPortType.QueryCompatibleHostForExistingDvs(QueryCompatibleHostForExistingDvsRequest request) {
            return base.Channel.QueryCompatibleHostForExistingDvs(request);
        }
        
        /// <summary>
        /// Builds the request field by field, sends it through the explicit member and returns
        /// returnval.
        /// </summary>
        public ManagedObjectReference[] QueryCompatibleHostForExistingDvs(ManagedObjectReference _this, ManagedObjectReference container, bool recursive, ManagedObjectReference dvs) {
            QueryCompatibleHostForExistingDvsRequest inValue = new QueryCompatibleHostForExistingDvsRequest();
            inValue._this = _this;
            inValue.container = container;
            inValue.recursive = recursive;
            inValue.dvs = dvs;
            QueryCompatibleHostForExistingDvsResponse retVal = ((VimPortType)(this)).QueryCompatibleHostForExistingDvs(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Hidden asynchronous start that takes the prepared request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryCompatibleHostForExistingDvs(QueryCompatibleHostForExistingDvsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryCompatibleHostForExistingDvs(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form that fills the same four request fields as the blocking overload.
        /// </summary>
        public System.IAsyncResult BeginQueryCompatibleHostForExistingDvs(ManagedObjectReference _this, ManagedObjectReference container, bool recursive, ManagedObjectReference dvs, System.AsyncCallback callback, object asyncState) {
            QueryCompatibleHostForExistingDvsRequest inValue = new QueryCompatibleHostForExistingDvsRequest();
            inValue._this = _this;
            inValue.container = container;
            inValue.recursive = recursive;
            inValue.dvs = dvs;
            return ((VimPortType)(this)).BeginQueryCompatibleHostForExistingDvs(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Hidden end step that returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryCompatibleHostForExistingDvsResponse VimPortType.EndQueryCompatibleHostForExistingDvs(System.IAsyncResult result) {
            return base.Channel.EndQueryCompatibleHostForExistingDvs(result);
        }
        
        /// <summary>
        /// Returns the host reference array from the completed response.
        /// </summary>
        public ManagedObjectReference[] EndQueryCompatibleHostForExistingDvs(System.IAsyncResult result) {
            QueryCompatibleHostForExistingDvsResponse retVal = ((VimPortType)(this)).EndQueryCompatibleHostForExistingDvs(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level member for QueryDvsCompatibleHostSpec.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryDvsCompatibleHostSpecResponse VimPortType.QueryDvsCompatibleHostSpec(QueryDvsCompatibleHostSpecRequest request) {
            return base.Channel.QueryDvsCompatibleHostSpec(request);
        }
        
        /// <summary>
        /// Wraps the product spec in a request and returns the host product spec array from
        /// returnval.
        /// </summary>
        public DistributedVirtualSwitchHostProductSpec[] QueryDvsCompatibleHostSpec(ManagedObjectReference _this, DistributedVirtualSwitchProductSpec switchProductSpec) {
            QueryDvsCompatibleHostSpecRequest inValue = new QueryDvsCompatibleHostSpecRequest();
            inValue._this = _this;
            inValue.switchProductSpec = switchProductSpec;
            QueryDvsCompatibleHostSpecResponse retVal = ((VimPortType)(this)).QueryDvsCompatibleHostSpec(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Hidden asynchronous start that takes the prepared request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryDvsCompatibleHostSpec(QueryDvsCompatibleHostSpecRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryDvsCompatibleHostSpec(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form that builds the same two-field request.
        /// </summary>
        public System.IAsyncResult BeginQueryDvsCompatibleHostSpec(ManagedObjectReference _this, DistributedVirtualSwitchProductSpec switchProductSpec, System.AsyncCallback callback, object asyncState) {
            QueryDvsCompatibleHostSpecRequest inValue = new QueryDvsCompatibleHostSpecRequest();
            inValue._this = _this;
            inValue.switchProductSpec = switchProductSpec;
            return ((VimPortType)(this)).BeginQueryDvsCompatibleHostSpec(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Hidden end step that returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryDvsCompatibleHostSpecResponse VimPortType.EndQueryDvsCompatibleHostSpec(System.IAsyncResult result) {
            return base.Channel.EndQueryDvsCompatibleHostSpec(result);
        }
        
        /// <summary>
        /// Unwraps the host product spec array from the completed response.
        /// </summary>
        public DistributedVirtualSwitchHostProductSpec[] EndQueryDvsCompatibleHostSpec(System.IAsyncResult result) {
            QueryDvsCompatibleHostSpecResponse retVal = ((VimPortType)(this)).EndQueryDvsCompatibleHostSpec(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Direct-forwarding operation. Unlike the message-wrapped queries above, the channel
        /// method here takes the plain arguments and returns the result type itself, so nothing is
        /// unwrapped.
        /// </summary>
        public DVSFeatureCapability QueryDvsFeatureCapability(ManagedObjectReference _this, DistributedVirtualSwitchProductSpec switchProductSpec) {
            return base.Channel.QueryDvsFeatureCapability(_this, switchProductSpec);
        }
        
        /// <summary>
        /// Asynchronous start that forwards the arguments, callback and state straight to the
        /// channel.
        /// </summary>
        public System.IAsyncResult BeginQueryDvsFeatureCapability(ManagedObjectReference _this, DistributedVirtualSwitchProductSpec switchProductSpec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryDvsFeatureCapability(_this, switchProductSpec, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the capability object from the call started by BeginQueryDvsFeatureCapability.
        /// </summary>
        public DVSFeatureCapability EndQueryDvsFeatureCapability(System.IAsyncResult result) {
            return base.Channel.EndQueryDvsFeatureCapability(result);
        }
        
        /// <summary>
        /// Forwards the uuid string unchanged; the client does no format check or trimming on it.
        /// </summary>
        public ManagedObjectReference QueryDvsByUuid(ManagedObjectReference _this, string uuid) {
            return base.Channel.QueryDvsByUuid(_this, uuid);
        }
        
        /// <summary>
        /// Asynchronous start of the uuid lookup.
        /// </summary>
        public System.IAsyncResult BeginQueryDvsByUuid(ManagedObjectReference _this, string uuid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryDvsByUuid(_this, uuid, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference found by the lookup started above.
        /// </summary>
        public ManagedObjectReference EndQueryDvsByUuid(System.IAsyncResult result) {
            return base.Channel.EndQueryDvsByUuid(result);
        }
        
        /// <summary>
        /// Forwards the host and dvs references directly and returns the config target object the
        /// channel gives back.
        /// </summary>
        public DVSManagerDvsConfigTarget QueryDvsConfigTarget(ManagedObjectReference _this, ManagedObjectReference host, ManagedObjectReference dvs) {
            return base.Channel.QueryDvsConfigTarget(_this, host, dvs);
        }
        
        /// <summary>
        /// Asynchronous start of QueryDvsConfigTarget.
        /// </summary>
        public System.IAsyncResult BeginQueryDvsConfigTarget(ManagedObjectReference _this, ManagedObjectReference host, ManagedObjectReference dvs, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryDvsConfigTarget(_this, host, dvs, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the config target from the call started by BeginQueryDvsConfigTarget.
        /// </summary>
        public DVSManagerDvsConfigTarget EndQueryDvsConfigTarget(System.IAsyncResult result) {
            return base.Channel.EndQueryDvsConfigTarget(result);
        }

        /// <summary>
        /// Message-level member for QueryDvsCheckCompatibility.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryDvsCheckCompatibilityResponse VimPortType.QueryDvsCheckCompatibility(QueryDvsCheckCompatibilityRequest request) {
            return base.Channel.QueryDvsCheckCompatibility(request);
        }
        
        /// <summary>
        /// Copies three inputs into the request: a host container, a product spec and an array of
        /// filter specs. The result array is the response's returnval as received, with no entries
        /// added or removed here.
        /// </summary>
        public DistributedVirtualSwitchManagerCompatibilityResult[] QueryDvsCheckCompatibility(ManagedObjectReference _this, DistributedVirtualSwitchManagerHostContainer hostContainer, DistributedVirtualSwitchManagerDvsProductSpec dvsProductSpec, DistributedVirtualSwitchManagerHostDvsFilterSpec[] hostFilterSpec) {
            QueryDvsCheckCompatibilityRequest inValue = new QueryDvsCheckCompatibilityRequest();
            inValue._this = _this;
            inValue.hostContainer = hostContainer;
            inValue.dvsProductSpec = dvsProductSpec;
            inValue.hostFilterSpec = hostFilterSpec;
            QueryDvsCheckCompatibilityResponse retVal = ((VimPortType)(this)).QueryDvsCheckCompatibility(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Hidden asynchronous start that takes the prepared request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryDvsCheckCompatibility(QueryDvsCheckCompatibilityRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryDvsCheckCompatibility(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form that fills the same three input fields as the blocking overload.
        /// </summary>
        public System.IAsyncResult BeginQueryDvsCheckCompatibility(ManagedObjectReference _this, DistributedVirtualSwitchManagerHostContainer hostContainer, DistributedVirtualSwitchManagerDvsProductSpec dvsProductSpec, DistributedVirtualSwitchManagerHostDvsFilterSpec[] hostFilterSpec, System.AsyncCallback callback, object asyncState) {
            QueryDvsCheckCompatibilityRequest inValue = new QueryDvsCheckCompatibilityRequest();
            inValue._this = _this;
            inValue.hostContainer = hostContainer;
            inValue.dvsProductSpec = dvsProductSpec;
            inValue.hostFilterSpec = hostFilterSpec;
            return ((VimPortType)(this)).BeginQueryDvsCheckCompatibility(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Hidden end step that returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryDvsCheckCompatibilityResponse VimPortType.EndQueryDvsCheckCompatibility(System.IAsyncResult result) {
            return base.Channel.EndQueryDvsCheckCompatibility(result);
        }
        
        /// <summary>
        /// Unwraps the compatibility result array from the completed response.
        /// </summary>
        public DistributedVirtualSwitchManagerCompatibilityResult[] EndQueryDvsCheckCompatibility(System.IAsyncResult result) {
            QueryDvsCheckCompatibilityResponse retVal = ((VimPortType)(this)).EndQueryDvsCheckCompatibility(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level member for RectifyDvsOnHost_Task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RectifyDvsOnHost_TaskResponse VimPortType.RectifyDvsOnHost_Task(RectifyDvsOnHost_TaskRequest request) {
            return base.Channel.RectifyDvsOnHost_Task(request);
        }
        
        /// <summary>
        /// Wraps the hosts array in a request and returns the single ManagedObjectReference in the
        /// response, not one reference per host.
        /// </summary>
        public ManagedObjectReference RectifyDvsOnHost_Task(ManagedObjectReference _this, ManagedObjectReference[] hosts) {
            RectifyDvsOnHost_TaskRequest inValue = new RectifyDvsOnHost_TaskRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            RectifyDvsOnHost_TaskResponse retVal = ((VimPortType)(this)).RectifyDvsOnHost_Task(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Hidden asynchronous start that takes the prepared request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginRectifyDvsOnHost_Task(RectifyDvsOnHost_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRectifyDvsOnHost_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form that builds the same two-field request.
        /// </summary>
        public System.IAsyncResult BeginRectifyDvsOnHost_Task(ManagedObjectReference _this, ManagedObjectReference[] hosts, System.AsyncCallback callback, object asyncState) {
            RectifyDvsOnHost_TaskRequest inValue = new RectifyDvsOnHost_TaskRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            return ((VimPortType)(this)).BeginRectifyDvsOnHost_Task(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Hidden end step that returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RectifyDvsOnHost_TaskResponse VimPortType.EndRectifyDvsOnHost_Task(System.IAsyncResult result) {
            return base.Channel.EndRectifyDvsOnHost_Task(result);
        }
        
        /// <summary>
        /// Returns the single reference from the completed response.
        /// </summary>
        public ManagedObjectReference EndRectifyDvsOnHost_Task(System.IAsyncResult result) {
            RectifyDvsOnHost_TaskResponse retVal = ((VimPortType)(this)).EndRectifyDvsOnHost_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level member for DVSManagerExportEntity_Task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DVSManagerExportEntity_TaskResponse VimPortType.DVSManagerExportEntity_Task(DVSManagerExportEntity_TaskRequest request) {
            return base.Channel.DVSManagerExportEntity_Task(request);
        }
        
        /// <summary>
        /// Wraps the selectionSet array in a request and returns the ManagedObjectReference carried
        /// by the response.
        /// </summary>
        public ManagedObjectReference DVSManagerExportEntity_Task(ManagedObjectReference _this, SelectionSet[] selectionSet) {
            DVSManagerExportEntity_TaskRequest inValue = new DVSManagerExportEntity_TaskRequest();
            inValue._this = _this;
            inValue.selectionSet = selectionSet;
            DVSManagerExportEntity_TaskResponse retVal = ((VimPortType)(this)).DVSManagerExportEntity_Task(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Hidden asynchronous start that takes the prepared request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginDVSManagerExportEntity_Task(DVSManagerExportEntity_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDVSManagerExportEntity_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form that builds the same request from the selection set.
        /// </summary>
        public System.IAsyncResult BeginDVSManagerExportEntity_Task(ManagedObjectReference _this, SelectionSet[] selectionSet, System.AsyncCallback callback, object asyncState) {
            DVSManagerExportEntity_TaskRequest inValue = new DVSManagerExportEntity_TaskRequest();
            inValue._this = _this;
            inValue.selectionSet = selectionSet;
            return ((VimPortType)(this)).BeginDVSManagerExportEntity_Task(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Hidden end step that returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DVSManagerExportEntity_TaskResponse VimPortType.EndDVSManagerExportEntity_Task(System.IAsyncResult result) {
            return base.Channel.EndDVSManagerExportEntity_Task(result);
        }
        
        /// <summary>
        /// Returns the reference from the completed export response.
        /// </summary>
        public ManagedObjectReference EndDVSManagerExportEntity_Task(System.IAsyncResult result) {
            DVSManagerExportEntity_TaskResponse retVal = ((VimPortType)(this)).EndDVSManagerExportEntity_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level member for DVSManagerImportEntity_Task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DVSManagerImportEntity_TaskResponse VimPortType.DVSManagerImportEntity_Task(DVSManagerImportEntity_TaskRequest request) {
            return base.Channel.DVSManagerImportEntity_Task(request);
        }
        
        /// <summary>
        /// The importType string is copied as is into the request, and the client puts no limit on
        /// its value, so any string, including null or empty, reaches the channel. The method
        /// returns the response's reference.
        /// </summary>
        public ManagedObjectReference DVSManagerImportEntity_Task(ManagedObjectReference _this, EntityBackupConfig[] entityBackup, string importType) {
            DVSManagerImportEntity_TaskRequest inValue = new DVSManagerImportEntity_TaskRequest();
            inValue._this = _this;
            inValue.entityBackup = entityBackup;
            inValue.importType = importType;
            DVSManagerImportEntity_TaskResponse retVal = ((VimPortType)(this)).DVSManagerImportEntity_Task(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Hidden asynchronous start that takes the prepared request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginDVSManagerImportEntity_Task(DVSManagerImportEntity_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDVSManagerImportEntity_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form that fills the same three request fields as the blocking overload.
        /// </summary>
        public System.IAsyncResult BeginDVSManagerImportEntity_Task(ManagedObjectReference _this, EntityBackupConfig[] entityBackup, string importType, System.AsyncCallback callback, object asyncState) {
            DVSManagerImportEntity_TaskRequest inValue = new DVSManagerImportEntity_TaskRequest();
            inValue._this = _this;
            inValue.entityBackup = entityBackup;
            inValue.importType = importType;
            return ((VimPortType)(this)).BeginDVSManagerImportEntity_Task(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Hidden end step that returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DVSManagerImportEntity_TaskResponse VimPortType.EndDVSManagerImportEntity_Task(System.IAsyncResult result) {
            return base.Channel.EndDVSManagerImportEntity_Task(result);
        }
        
        /// <summary>
        /// Returns the reference from the completed import response.
        /// </summary>
        public ManagedObjectReference EndDVSManagerImportEntity_Task(System.IAsyncResult result) {
            DVSManagerImportEntity_TaskResponse retVal = ((VimPortType)(this)).EndDVSManagerImportEntity_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Direct forward of the switch uuid and portgroup key strings, returning the reference the
        /// channel gives back.
        /// </summary>
        public ManagedObjectReference DVSManagerLookupDvPortGroup(ManagedObjectReference _this, string switchUuid, string portgroupKey) {
            return base.Channel.DVSManagerLookupDvPortGroup(_this, switchUuid, portgroupKey);
        }
        
        /// <summary>
        /// Asynchronous start of the portgroup lookup.
        /// </summary>
        public System.IAsyncResult BeginDVSManagerLookupDvPortGroup(ManagedObjectReference _this, string switchUuid, string portgroupKey, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDVSManagerLookupDvPortGroup(_this, switchUuid, portgroupKey, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference from the lookup started by BeginDVSManagerLookupDvPortGroup.
        /// </summary>
        public ManagedObjectReference EndDVSManagerLookupDvPortGroup(System.IAsyncResult result) {
            return base.Channel.EndDVSManagerLookupDvPortGroup(result);
        }
        
        /// <summary>
        /// Message-level member for UpdateDVSLacpGroupConfig_Task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateDVSLacpGroupConfig_TaskResponse VimPortType.UpdateDVSLacpGroupConfig_Task(UpdateDVSLacpGroupConfig_TaskRequest request) {
            return base.Channel.UpdateDVSLacpGroupConfig_Task(request);
        }
        
        /// <summary>
        /// Wraps the lacpGroupSpec array in a request and returns the reference from the response.
        /// </summary>
        public ManagedObjectReference UpdateDVSLacpGroupConfig_Task(ManagedObjectReference _this, EvteToDvsLacpGroupSpec[] lacpGroupSpec) {
            UpdateDVSLacpGroupConfig_TaskRequest inValue = new UpdateDVSLacpGroupConfig_TaskRequest();
            inValue._this = _this;
            inValue.lacpGroupSpec = lacpGroupSpec;
            UpdateDVSLacpGroupConfig_TaskResponse retVal = ((VimPortType)(this)).UpdateDVSLacpGroupConfig_Task(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Hidden asynchronous start that takes the prepared request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginUpdateDVSLacpGroupConfig_Task(UpdateDVSLacpGroupConfig_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateDVSLacpGroupConfig_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form that builds the same request from the spec array.
        /// </summary>
        public System.IAsyncResult BeginUpdateDVSLacpGroupConfig_Task(ManagedObjectReference _this, EvteToDvsLacpGroupSpec[] lacpGroupSpec, System.AsyncCallback callback, object asyncState) {
            UpdateDVSLacpGroupConfig_TaskRequest inValue = new UpdateDVSLacpGroupConfig_TaskRequest();
            inValue._this = _this;
            inValue.lacpGroupSpec = lacpGroupSpec;
            return ((VimPortType)(this)).BeginUpdateDVSLacpGroupConfig_Task(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Hidden end step that returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateDVSLacpGroupConfig_TaskResponse VimPortType.EndUpdateDVSLacpGroupConfig_Task(System.IAsyncResult result) {
            return base.Channel.EndUpdateDVSLacpGroupConfig_Task(result);
        }
        
        /// <summary>
        /// Returns the reference from the completed LACP update.
        /// </summary>
        public ManagedObjectReference EndUpdateDVSLacpGroupConfig_Task(System.IAsyncResult result) {
            UpdateDVSLacpGroupConfig_TaskResponse retVal = ((VimPortType)(this)).EndUpdateDVSLacpGroupConfig_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Returns nothing. The channel call completing is the only outcome, so a failure can reach
        /// the caller only as an exception thrown by the channel.
        /// </summary>
        public void AddKey(ManagedObjectReference _this, CryptoKeyPlain key) {
            base.Channel.AddKey(_this, key);
        }
        
        /// <summary>
        /// Asynchronous start of AddKey.
        /// </summary>
        public System.IAsyncResult BeginAddKey(ManagedObjectReference _this, CryptoKeyPlain key, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddKey(_this, key, callback, asyncState);
        }
        
        /// <summary>
        /// Has no result to return, but it must still be called with the IAsyncResult from
        /// BeginAddKey to finish the call and to observe any exception the call raised.
        /// </summary>
        public void EndAddKey(System.IAsyncResult result) {
            base.Channel.EndAddKey(result);
        }
        
        /// <summary>
        /// Message-level member for AddKeys, the batch form of key addition, which the public
        /// overload below fills in.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddKeysResponse VimPortType.AddKeys(AddKeysRequest request) {
            return base.Channel.AddKeys(request);
        }
        
        /// <summary>
        /// Sends an array of keys in one request, unlike AddKey, which takes a single key and
        /// returns nothing. The result is the CryptoKeyResult array taken from returnval.
        /// </summary>
        public CryptoKeyResult[] AddKeys(ManagedObjectReference _this, CryptoKeyPlain[] keys) {
            AddKeysRequest inValue = new AddKeysRequest();
            inValue._this = _this;
            inValue.keys = keys;
            AddKeysResponse retVal = ((VimPortType)(this)).AddKeys(inValue);
            return retVal.returnval;
        }
    }
}
