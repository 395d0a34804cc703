/*
 * Exposes operations of the VimPortType service contract as ordinary C# calls on a WCF client.
 * Each operation has a blocking form and an asynchronous Begin/End pair, and every member ends in
 * a call on base.Channel, the proxy that ClientBase builds for VimPortType. Some public methods
 * pass their arguments straight to the channel. Others build a generated request object, send it
 * through an explicit, editor-hidden interface member that forwards it to the channel, and return
 * only the response's returnval field, or nothing for void operations. An End call needs the
 * IAsyncResult from the matching Begin call on this client, and these members keep no state of
 * their own between the two.
 */
namespace EvteTo.Vim25Api {
    using System.Xml.Serialization;
    using System;
    
    
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        /// <summary>
        /// Blocking wrapper over the message-contract form of the operation. It puts _this into a
        /// new QueryUsedVlanIdInDvsRequest, sends it through the explicit VimPortType member below,
        /// and unwraps the int array, so callers never handle the request or response types.
        /// </summary>
        public int[] QueryUsedVlanIdInDvs(EvteTo.Vim25Api.ManagedObjectReference _this) {
            QueryUsedVlanIdInDvsRequest inValue = new QueryUsedVlanIdInDvsRequest();
            inValue._this = _this;
            // The cast is required because the overload that takes the request object is an
            // explicit interface member, reachable only through a VimPortType reference. That
            // member forwards to base.Channel, so a failed remote call surfaces here as an
            // exception and no partial value is returned.
            QueryUsedVlanIdInDvsResponse retVal = ((VimPortType)(this)).QueryUsedVlanIdInDvs(inValue);
            // Only returnval is kept. It is returned exactly as the response carries it, including
            // null or an empty array, with no check in this method.
            return retVal.returnval;
        }
        
        /// <summary>
        /// EditorBrowsableState.Advanced hides this member from code completion. It starts the
        /// asynchronous call at message level with a request that is already built, while callers
        /// normally use the parameter-based Begin overload that fills the request for them.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryUsedVlanIdInDvs(EvteTo.Vim25Api.QueryUsedVlanIdInDvsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryUsedVlanIdInDvs(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous start for the same query. It builds the request exactly as the blocking
        /// version does and passes callback and asyncState through unchanged, so whatever state the
        /// caller supplies reaches the callback as given. The returned IAsyncResult must later go
        /// to EndQueryUsedVlanIdInDvs on this same client.
        /// </summary>
        public System.IAsyncResult BeginQueryUsedVlanIdInDvs(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            QueryUsedVlanIdInDvsRequest inValue = new QueryUsedVlanIdInDvsRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).BeginQueryUsedVlanIdInDvs(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Message-level completion that returns the whole response object. It is kept hidden so
        /// that the public End overload, which unwraps returnval, is the one callers see.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryUsedVlanIdInDvsResponse VimPortType.EndQueryUsedVlanIdInDvs(System.IAsyncResult result) {
            return base.Channel.EndQueryUsedVlanIdInDvs(result);
        }
        
        /// <summary>
        /// Completes a call begun by BeginQueryUsedVlanIdInDvs. The explicit End returns the full
        /// response, and this overload takes returnval from it, so the blocking and asynchronous
        /// paths give callers the same int array.
        /// </summary>
        public int[] EndQueryUsedVlanIdInDvs(System.IAsyncResult result) {
            QueryUsedVlanIdInDvsResponse retVal = ((VimPortType)(this)).EndQueryUsedVlanIdInDvs(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Unlike the wrapped operations above, this one has no request object. _this and spec go
        /// straight to the channel in that order, and the channel's ManagedObjectReference is
        /// returned unchanged.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference ReconfigureDvs_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DVSConfigSpec spec) {
            return base.Channel.ReconfigureDvs_Task(_this, spec);
        }
        
        /// <summary>
        /// Direct Begin/End pair for the same operation. Callback and asyncState go to the channel
        /// untouched, and the matching End must receive the IAsyncResult produced here.
        /// </summary>
        public System.IAsyncResult BeginReconfigureDvs_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DVSConfigSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReconfigureDvs_Task(_this, spec, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference the channel yields for the finished asynchronous call. An
        /// exception from the remote operation appears at this point, not at Begin.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndReconfigureDvs_Task(System.IAsyncResult result) {
            return base.Channel.EndReconfigureDvs_Task(result);
        }
        
        /// <summary>
        /// operation travels as a plain string and productSpec as given. This client makes no check
        /// on either value before the channel call.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference PerformDvsProductSpecOperation_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string operation, EvteTo.Vim25Api.DistributedVirtualSwitchProductSpec productSpec) {
            return base.Channel.PerformDvsProductSpecOperation_Task(_this, operation, productSpec);
        }
        
        /// <summary>
        /// Asynchronous start with the same three values, passed positionally to the channel before
        /// callback and asyncState.
        /// </summary>
        public System.IAsyncResult BeginPerformDvsProductSpecOperation_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string operation, EvteTo.Vim25Api.DistributedVirtualSwitchProductSpec productSpec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPerformDvsProductSpecOperation_Task(_this, operation, productSpec, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.ManagedObjectReference EndPerformDvsProductSpecOperation_Task(System.IAsyncResult result) {
            return base.Channel.EndPerformDvsProductSpecOperation_Task(result);
        }
        
        /// <summary>
        /// Both _this and dvs are ManagedObjectReference values of the same type, so the compiler
        /// cannot catch them being swapped. The channel receives them by position, _this first and
        /// dvs second.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference MergeDvs_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference dvs) {
            return base.Channel.MergeDvs_Task(_this, dvs);
        }
        
        /// <summary>
        /// Begin counterpart of MergeDvs_Task. It keeps the same argument order, so swapping _this
        /// and dvs here would also compile and go unnoticed.
        /// </summary>
        public System.IAsyncResult BeginMergeDvs_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference dvs, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMergeDvs_Task(_this, dvs, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.ManagedObjectReference EndMergeDvs_Task(System.IAsyncResult result) {
            return base.Channel.EndMergeDvs_Task(result);
        }
        
        /// <summary>
        /// Hidden message-level member used by the AddDVPortgroup_Task overloads below. It forwards
        /// the already filled request to the channel and returns the full response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.AddDVPortgroup_TaskResponse VimPortType.AddDVPortgroup_Task(EvteTo.Vim25Api.AddDVPortgroup_TaskRequest request) {
            return base.Channel.AddDVPortgroup_Task(request);
        }
        
        /// <summary>
        /// The spec array is assigned to the request by reference, not copied, so all supplied
        /// config specs travel in a single request. The result is the reference found in the
        /// response's returnval.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference AddDVPortgroup_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DVPortgroupConfigSpec[] spec) {
            AddDVPortgroup_TaskRequest inValue = new AddDVPortgroup_TaskRequest();
            inValue._this = _this;
            inValue.spec = spec;
            // The call goes through the interface cast to reach the explicit member above. Calling
            // the method by name on this would resolve to the public overload, whose parameters do
            // not match a request object.
            AddDVPortgroup_TaskResponse retVal = ((VimPortType)(this)).AddDVPortgroup_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginAddDVPortgroup_Task(EvteTo.Vim25Api.AddDVPortgroup_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddDVPortgroup_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same request as the blocking form, but returns at once with an IAsyncResult
        /// instead of waiting for the response.
        /// </summary>
        public System.IAsyncResult BeginAddDVPortgroup_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DVPortgroupConfigSpec[] spec, System.AsyncCallback callback, object asyncState) {
            AddDVPortgroup_TaskRequest inValue = new AddDVPortgroup_TaskRequest();
            inValue._this = _this;
            inValue.spec = spec;
            return ((VimPortType)(this)).BeginAddDVPortgroup_Task(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Hidden completion that yields the whole AddDVPortgroup_TaskResponse. Its public
        /// counterpart strips it down to returnval.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.AddDVPortgroup_TaskResponse VimPortType.EndAddDVPortgroup_Task(System.IAsyncResult result) {
            return base.Channel.EndAddDVPortgroup_Task(result);
        }
        
        /// <summary>
        /// Pairs with BeginAddDVPortgroup_Task. Passing an IAsyncResult from a different
        /// operation's Begin call breaks the Begin/End pairing that the channel relies on.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndAddDVPortgroup_Task(System.IAsyncResult result) {
            AddDVPortgroup_TaskResponse retVal = ((VimPortType)(this)).EndAddDVPortgroup_Task(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Message-level forwarding for the port move operation. The request already carries the
        /// port keys and the destination key when it reaches this member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.MoveDVPort_TaskResponse VimPortType.MoveDVPort_Task(EvteTo.Vim25Api.MoveDVPort_TaskRequest request) {
            return base.Channel.MoveDVPort_Task(request);
        }
        
        /// <summary>
        /// Besides _this, the request carries an array of port keys and a single destination key,
        /// so one call covers every listed port with the same destinationPortgroupKey.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference MoveDVPort_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string[] portKey, string destinationPortgroupKey) {
            MoveDVPort_TaskRequest inValue = new MoveDVPort_TaskRequest();
            inValue._this = _this;
            inValue.portKey = portKey;
            // All three fields must be set before the request is sent, because the explicit member
            // forwards the object as it is and fills in nothing.
            inValue.destinationPortgroupKey = destinationPortgroupKey;
            MoveDVPort_TaskResponse retVal = ((VimPortType)(this)).MoveDVPort_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginMoveDVPort_Task(EvteTo.Vim25Api.MoveDVPort_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMoveDVPort_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous start. It fills the same three request fields in the same way, so the
        /// blocking and asynchronous forms send identical requests.
        /// </summary>
        public System.IAsyncResult BeginMoveDVPort_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string[] portKey, string destinationPortgroupKey, System.AsyncCallback callback, object asyncState) {
            MoveDVPort_TaskRequest inValue = new MoveDVPort_TaskRequest();
            inValue._this = _this;
            inValue.portKey = portKey;
            inValue.destinationPortgroupKey = destinationPortgroupKey;
            return ((VimPortType)(this)).BeginMoveDVPort_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.MoveDVPort_TaskResponse VimPortType.EndMoveDVPort_Task(System.IAsyncResult result) {
            return base.Channel.EndMoveDVPort_Task(result);
        }
        
        /// <summary>
        /// Unwraps returnval from the response produced by the explicit End member. The result is
        /// null only if the response itself carries null.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndMoveDVPort_Task(System.IAsyncResult result) {
            MoveDVPort_TaskResponse retVal = ((VimPortType)(this)).EndMoveDVPort_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Void operation with no wrapper. The method returns when the channel call returns, so
        /// finishing without an exception is the only sign of success.
        /// </summary>
        public void UpdateDvsCapability(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DVSCapability capability) {
            base.Channel.UpdateDvsCapability(_this, capability);
        }
        
        /// <summary>
        /// Starts the capability update without blocking. The IAsyncResult it returns is the only
        /// handle for finishing the call later.
        /// </summary>
        public System.IAsyncResult BeginUpdateDvsCapability(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DVSCapability capability, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateDvsCapability(_this, capability, callback, asyncState);
        }
        
        /// <summary>
        /// End must still be called even though it returns nothing, because any failure of the
        /// asynchronous call is raised from End in this Begin/End pattern.
        /// </summary>
        public void EndUpdateDvsCapability(System.IAsyncResult result) {
            base.Channel.EndUpdateDvsCapability(result);
        }
        
        /// <summary>
        /// Hidden member that forwards a prepared ReconfigureDVPort_TaskRequest and returns the
        /// full response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ReconfigureDVPort_TaskResponse VimPortType.ReconfigureDVPort_Task(EvteTo.Vim25Api.ReconfigureDVPort_TaskRequest request) {
            return base.Channel.ReconfigureDVPort_Task(request);
        }
        
        /// <summary>
        /// The port array of config specs goes into the request's port field by reference.
        /// returnval from the response is handed back as the method's result.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference ReconfigureDVPort_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DVPortConfigSpec[] port) {
            ReconfigureDVPort_TaskRequest inValue = new ReconfigureDVPort_TaskRequest();
            inValue._this = _this;
            inValue.port = port;
            // Going through the interface reaches the explicit member above, which in turn calls
            // base.Channel. No other processing takes place between the two.
            ReconfigureDVPort_TaskResponse retVal = ((VimPortType)(this)).ReconfigureDVPort_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginReconfigureDVPort_Task(EvteTo.Vim25Api.ReconfigureDVPort_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReconfigureDVPort_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous start that fills the request the same way as the blocking form before
        /// delegating to the hidden Begin member.
        /// </summary>
        public System.IAsyncResult BeginReconfigureDVPort_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DVPortConfigSpec[] port, System.AsyncCallback callback, object asyncState) {
            ReconfigureDVPort_TaskRequest inValue = new ReconfigureDVPort_TaskRequest();
            inValue._this = _this;
            inValue.port = port;
            return ((VimPortType)(this)).BeginReconfigureDVPort_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ReconfigureDVPort_TaskResponse VimPortType.EndReconfigureDVPort_Task(System.IAsyncResult result) {
            return base.Channel.EndReconfigureDVPort_Task(result);
        }
        
        /// <summary>
        /// Completes the asynchronous reconfigure and returns the same value type as the blocking
        /// form, a ManagedObjectReference from returnval.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndReconfigureDVPort_Task(System.IAsyncResult result) {
            ReconfigureDVPort_TaskResponse retVal = ((VimPortType)(this)).EndReconfigureDVPort_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Returns the response object even though the public overloads have nothing to give back.
        /// This keeps the message-level interface shape the same as that of the operations that do
        /// return a value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RefreshDVPortStateResponse VimPortType.RefreshDVPortState(EvteTo.Vim25Api.RefreshDVPortStateRequest request) {
            return base.Channel.RefreshDVPortState(request);
        }
        
        /// <summary>
        /// Void wrapper. It builds the request from _this and portKeys and sends it, then discards
        /// the response returned by the explicit member because the operation has no result to pass
        /// on.
        /// </summary>
        public void RefreshDVPortState(EvteTo.Vim25Api.ManagedObjectReference _this, string[] portKeys) {
            RefreshDVPortStateRequest inValue = new RefreshDVPortStateRequest();
            inValue._this = _this;
            inValue.portKeys = portKeys;
            ((VimPortType)(this)).RefreshDVPortState(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginRefreshDVPortState(EvteTo.Vim25Api.RefreshDVPortStateRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRefreshDVPortState(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous start for the port-state refresh. It builds the request exactly as the
        /// blocking form does.
        /// </summary>
        public System.IAsyncResult BeginRefreshDVPortState(EvteTo.Vim25Api.ManagedObjectReference _this, string[] portKeys, System.AsyncCallback callback, object asyncState) {
            RefreshDVPortStateRequest inValue = new RefreshDVPortStateRequest();
            inValue._this = _this;
            inValue.portKeys = portKeys;
            return ((VimPortType)(this)).BeginRefreshDVPortState(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RefreshDVPortStateResponse VimPortType.EndRefreshDVPortState(System.IAsyncResult result) {
            return base.Channel.EndRefreshDVPortState(result);
        }
        
        /// <summary>
        /// Finishes the refresh and drops the response. The call is still needed so that a failure
        /// of the remote operation is raised to the caller.
        /// </summary>
        public void EndRefreshDVPortState(System.IAsyncResult result) {
            ((VimPortType)(this)).EndRefreshDVPortState(result);
        }
        
        /// <summary>
        /// Hidden message-level forwarding of a RectifyDvsHost_TaskRequest to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RectifyDvsHost_TaskResponse VimPortType.RectifyDvsHost_Task(EvteTo.Vim25Api.RectifyDvsHost_TaskRequest request) {
            return base.Channel.RectifyDvsHost_Task(request);
        }
        
        /// <summary>
        /// hosts is an array of references carried together in one request, so the operation
        /// addresses several hosts in a single call rather than one call per host.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference RectifyDvsHost_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference[] hosts) {
            RectifyDvsHost_TaskRequest inValue = new RectifyDvsHost_TaskRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            RectifyDvsHost_TaskResponse retVal = ((VimPortType)(this)).RectifyDvsHost_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginRectifyDvsHost_Task(EvteTo.Vim25Api.RectifyDvsHost_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRectifyDvsHost_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form with the same hosts array. The array is stored in the request by
        /// reference, not copied.
        /// </summary>
        public System.IAsyncResult BeginRectifyDvsHost_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference[] hosts, System.AsyncCallback callback, object asyncState) {
            RectifyDvsHost_TaskRequest inValue = new RectifyDvsHost_TaskRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            return ((VimPortType)(this)).BeginRectifyDvsHost_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RectifyDvsHost_TaskResponse VimPortType.EndRectifyDvsHost_Task(System.IAsyncResult result) {
            return base.Channel.EndRectifyDvsHost_Task(result);
        }
        
        /// <summary>
        /// Returns returnval from the completed response, matching the return type of the blocking
        /// RectifyDvsHost_Task.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndRectifyDvsHost_Task(System.IAsyncResult result) {
            RectifyDvsHost_TaskResponse retVal = ((VimPortType)(this)).EndRectifyDvsHost_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Hidden member for the network resource pool update. It forwards the request and returns
        /// the response that the public overloads discard.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.UpdateNetworkResourcePoolResponse VimPortType.UpdateNetworkResourcePool(EvteTo.Vim25Api.UpdateNetworkResourcePoolRequest request) {
            return base.Channel.UpdateNetworkResourcePool(request);
        }
        
        /// <summary>
        /// Update, add and remove for network resource pools all share one shape: a void public
        /// wrapper, a request object, an explicit forwarding member, and a response that is
        /// dropped.
        /// </summary>
        public void UpdateNetworkResourcePool(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DVSNetworkResourcePoolConfigSpec[] configSpec) {
            UpdateNetworkResourcePoolRequest inValue = new UpdateNetworkResourcePoolRequest();
            inValue._this = _this;
            inValue.configSpec = configSpec;
            ((VimPortType)(this)).UpdateNetworkResourcePool(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginUpdateNetworkResourcePool(EvteTo.Vim25Api.UpdateNetworkResourcePoolRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateNetworkResourcePool(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous start that places configSpec in the request and returns the channel's
        /// IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginUpdateNetworkResourcePool(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DVSNetworkResourcePoolConfigSpec[] configSpec, System.AsyncCallback callback, object asyncState) {
            UpdateNetworkResourcePoolRequest inValue = new UpdateNetworkResourcePoolRequest();
            inValue._this = _this;
            inValue.configSpec = configSpec;
            return ((VimPortType)(this)).BeginUpdateNetworkResourcePool(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.UpdateNetworkResourcePoolResponse VimPortType.EndUpdateNetworkResourcePool(System.IAsyncResult result) {
            return base.Channel.EndUpdateNetworkResourcePool(result);
        }
        
        /// <summary>
        /// Completes the update. Nothing is returned, so the call matters only for letting a
        /// failure surface.
        /// </summary>
        public void EndUpdateNetworkResourcePool(System.IAsyncResult result) {
            ((VimPortType)(this)).EndUpdateNetworkResourcePool(result);
        }
        
        /// <summary>
        /// Hidden forwarding member for adding network resource pools with a prepared request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.AddNetworkResourcePoolResponse VimPortType.AddNetworkResourcePool(EvteTo.Vim25Api.AddNetworkResourcePoolRequest request) {
            return base.Channel.AddNetworkResourcePool(request);
        }
        
        /// <summary>
        /// Takes the same DVSNetworkResourcePoolConfigSpec array type as the update call, so only
        /// the method chosen tells the server whether the specs are new pools or changes.
        /// </summary>
        public void AddNetworkResourcePool(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DVSNetworkResourcePoolConfigSpec[] configSpec) {
            AddNetworkResourcePoolRequest inValue = new AddNetworkResourcePoolRequest();
            inValue._this = _this;
            inValue.configSpec = configSpec;
            ((VimPortType)(this)).AddNetworkResourcePool(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginAddNetworkResourcePool(EvteTo.Vim25Api.AddNetworkResourcePoolRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddNetworkResourcePool(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous start for adding pools, filling the request exactly as the blocking form
        /// does.
        /// </summary>
        public System.IAsyncResult BeginAddNetworkResourcePool(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DVSNetworkResourcePoolConfigSpec[] configSpec, System.AsyncCallback callback, object asyncState) {
            AddNetworkResourcePoolRequest inValue = new AddNetworkResourcePoolRequest();
            inValue._this = _this;
            inValue.configSpec = configSpec;
            return ((VimPortType)(this)).BeginAddNetworkResourcePool(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.AddNetworkResourcePoolResponse VimPortType.EndAddNetworkResourcePool(System.IAsyncResult result) {
            return base.Channel.EndAddNetworkResourcePool(result);
        }
        
        /// <summary>
        /// Ends the add call and ignores the response returned by the hidden End member.
        /// </summary>
        public void EndAddNetworkResourcePool(System.IAsyncResult result) {
            ((VimPortType)(this)).EndAddNetworkResourcePool(result);
        }
        
        /// <summary>
        /// Hidden forwarding member for removal requests.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RemoveNetworkResourcePoolResponse VimPortType.RemoveNetworkResourcePool(EvteTo.Vim25Api.RemoveNetworkResourcePoolRequest request) {
            return base.Channel.RemoveNetworkResourcePool(request);
        }
        
        /// <summary>
        /// Removal is addressed by string keys alone rather than by config specs. The key array is
        /// passed into the request's key field as supplied.
        /// </summary>
        public void RemoveNetworkResourcePool(EvteTo.Vim25Api.ManagedObjectReference _this, string[] key) {
            RemoveNetworkResourcePoolRequest inValue = new RemoveNetworkResourcePoolRequest();
            inValue._this = _this;
            inValue.key = key;
            ((VimPortType)(this)).RemoveNetworkResourcePool(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginRemoveNetworkResourcePool(EvteTo.Vim25Api.RemoveNetworkResourcePoolRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveNetworkResourcePool(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous start for removal, using the same key array.
        /// </summary>
        public System.IAsyncResult BeginRemoveNetworkResourcePool(EvteTo.Vim25Api.ManagedObjectReference _this, string[] key, System.AsyncCallback callback, object asyncState) {
            RemoveNetworkResourcePoolRequest inValue = new RemoveNetworkResourcePoolRequest();
            inValue._this = _this;
            inValue.key = key;
            return ((VimPortType)(this)).BeginRemoveNetworkResourcePool(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RemoveNetworkResourcePoolResponse VimPortType.EndRemoveNetworkResourcePool(System.IAsyncResult result) {
            return base.Channel.EndRemoveNetworkResourcePool(result);
        }
        
        /// <summary>
        /// Completes the removal. Any fault from the remote call is raised here rather than from
        /// Begin.
        /// </summary>
        public void EndRemoveNetworkResourcePool(System.IAsyncResult result) {
            ((VimPortType)(this)).EndRemoveNetworkResourcePool(result);
        }
        
        /// <summary>
        /// Hidden message-level member for reconfiguring virtual NIC resource pools.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.DvsReconfigureVmVnicNetworkResourcePool_TaskResponse VimPortType.DvsReconfigureVmVnicNetworkResourcePool_Task(EvteTo.Vim25Api.DvsReconfigureVmVnicNetworkResourcePool_TaskRequest request) {
            return base.Channel.DvsReconfigureVmVnicNetworkResourcePool_Task(request);
        }
        
        /// <summary>
        /// Accepts an array of DvsVmVnicResourcePoolConfigSpec and returns the reference found in
        /// returnval, following the same wrap-send-unwrap steps as the other operations ending in
        /// _Task.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference DvsReconfigureVmVnicNetworkResourcePool_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DvsVmVnicResourcePoolConfigSpec[] configSpec) {
            DvsReconfigureVmVnicNetworkResourcePool_TaskRequest inValue = new DvsReconfigureVmVnicNetworkResourcePool_TaskRequest();
            inValue._this = _this;
            inValue.configSpec = configSpec;
            DvsReconfigureVmVnicNetworkResourcePool_TaskResponse retVal = ((VimPortType)(this)).DvsReconfigureVmVnicNetworkResourcePool_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginDvsReconfigureVmVnicNetworkResourcePool_Task(EvteTo.Vim25Api.DvsReconfigureVmVnicNetworkResourcePool_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDvsReconfigureVmVnicNetworkResourcePool_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous start. configSpec is stored in the request by reference before the hidden
        /// Begin member is called.
        /// </summary>
        public System.IAsyncResult BeginDvsReconfigureVmVnicNetworkResourcePool_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DvsVmVnicResourcePoolConfigSpec[] configSpec, System.AsyncCallback callback, object asyncState) {
            DvsReconfigureVmVnicNetworkResourcePool_TaskRequest inValue = new DvsReconfigureVmVnicNetworkResourcePool_TaskRequest();
            inValue._this = _this;
            inValue.configSpec = configSpec;
            return ((VimPortType)(this)).BeginDvsReconfigureVmVnicNetworkResourcePool_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.DvsReconfigureVmVnicNetworkResourcePool_TaskResponse VimPortType.EndDvsReconfigureVmVnicNetworkResourcePool_Task(System.IAsyncResult result) {
            return base.Channel.EndDvsReconfigureVmVnicNetworkResourcePool_Task(result);
        }
        
        /// <summary>
        /// Unwraps the completed response so the asynchronous result has the same type as the
        /// blocking one.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndDvsReconfigureVmVnicNetworkResourcePool_Task(System.IAsyncResult result) {
            DvsReconfigureVmVnicNetworkResourcePool_TaskResponse retVal = ((VimPortType)(this)).EndDvsReconfigureVmVnicNetworkResourcePool_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// The bool goes straight to the channel, so this one method both enables and disables,
        /// depending on the value of enable.
        /// </summary>
        public void EnableNetworkResourceManagement(EvteTo.Vim25Api.ManagedObjectReference _this, bool enable) {
            base.Channel.EnableNetworkResourceManagement(_this, enable);
        }
        
        /// <summary>
        /// Direct asynchronous start with the same flag, followed by callback and asyncState.
        /// </summary>
        public System.IAsyncResult BeginEnableNetworkResourceManagement(EvteTo.Vim25Api.ManagedObjectReference _this, bool enable, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEnableNetworkResourceManagement(_this, enable, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call. This void End is where a failure of the asynchronous operation
        /// becomes visible to the caller.
        /// </summary>
        public void EndEnableNetworkResourceManagement(System.IAsyncResult result) {
            base.Channel.EndEnableNetworkResourceManagement(result);
        }
        
        /// <summary>
        /// Direct pass-through of _this and entityBackup. The reference returned by the channel is
        /// handed back unchanged.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference DVSRollback_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.EntityBackupConfig entityBackup) {
            return base.Channel.DVSRollback_Task(_this, entityBackup);
        }
        
        /// <summary>
        /// Asynchronous start for the rollback, passing both values to the channel in the same
        /// order.
        /// </summary>
        public System.IAsyncResult BeginDVSRollback_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.EntityBackupConfig entityBackup, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDVSRollback_Task(_this, entityBackup, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.ManagedObjectReference EndDVSRollback_Task(System.IAsyncResult result) {
            return base.Channel.EndDVSRollback_Task(result);
        }
        
        /// <summary>
        /// Takes a single DVPortgroupConfigSpec and goes straight to the channel.
        /// AddDVPortgroup_Task above takes an array and goes through a request wrapper instead.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference CreateDVPortgroup_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DVPortgroupConfigSpec spec) {
            return base.Channel.CreateDVPortgroup_Task(_this, spec);
        }
        
        /// <summary>
        /// Direct asynchronous start with the single spec. No request object is built for this
        /// operation.
        /// </summary>
        public System.IAsyncResult BeginCreateDVPortgroup_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DVPortgroupConfigSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateDVPortgroup_Task(_this, spec, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.ManagedObjectReference EndCreateDVPortgroup_Task(System.IAsyncResult result) {
            return base.Channel.EndCreateDVPortgroup_Task(result);
        }
        
        /// <summary>
        /// Hidden forwarding member for the health-check configuration request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.UpdateDVSHealthCheckConfig_TaskResponse VimPortType.UpdateDVSHealthCheckConfig_Task(EvteTo.Vim25Api.UpdateDVSHealthCheckConfig_TaskRequest request) {
            return base.Channel.UpdateDVSHealthCheckConfig_Task(request);
        }
        
        /// <summary>
        /// healthCheckConfig is an array, so several health-check settings travel in one request.
        /// The returned reference comes from returnval.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference UpdateDVSHealthCheckConfig_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DVSHealthCheckConfig[] healthCheckConfig) {
            UpdateDVSHealthCheckConfig_TaskRequest inValue = new UpdateDVSHealthCheckConfig_TaskRequest();
            inValue._this = _this;
            inValue.healthCheckConfig = healthCheckConfig;
            UpdateDVSHealthCheckConfig_TaskResponse retVal = ((VimPortType)(this)).UpdateDVSHealthCheckConfig_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginUpdateDVSHealthCheckConfig_Task(EvteTo.Vim25Api.UpdateDVSHealthCheckConfig_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateDVSHealthCheckConfig_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous start that builds the same request as the blocking form.
        /// </summary>
        public System.IAsyncResult BeginUpdateDVSHealthCheckConfig_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DVSHealthCheckConfig[] healthCheckConfig, System.AsyncCallback callback, object asyncState) {
            UpdateDVSHealthCheckConfig_TaskRequest inValue = new UpdateDVSHealthCheckConfig_TaskRequest();
            inValue._this = _this;
            inValue.healthCheckConfig = healthCheckConfig;
            return ((VimPortType)(this)).BeginUpdateDVSHealthCheckConfig_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.UpdateDVSHealthCheckConfig_TaskResponse VimPortType.EndUpdateDVSHealthCheckConfig_Task(System.IAsyncResult result) {
            return base.Channel.EndUpdateDVSHealthCheckConfig_Task(result);
        }
        
        /// <summary>
        /// Finishes the asynchronous update and returns returnval from the response.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndUpdateDVSHealthCheckConfig_Task(System.IAsyncResult result) {
            UpdateDVSHealthCheckConfig_TaskResponse retVal = ((VimPortType)(this)).EndUpdateDVSHealthCheckConfig_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Returns the channel's reference for portgroupKey as is. This client adds no handling for
        /// a key the server does not recognise.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference LookupDvPortGroup(EvteTo.Vim25Api.ManagedObjectReference _this, string portgroupKey) {
            return base.Channel.LookupDvPortGroup(_this, portgroupKey);
        }
        
        /// <summary>
        /// Direct asynchronous lookup. _this and portgroupKey go to the channel in that order.
        /// </summary>
        public System.IAsyncResult BeginLookupDvPortGroup(EvteTo.Vim25Api.ManagedObjectReference _this, string portgroupKey, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLookupDvPortGroup(_this, portgroupKey, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the looked-up reference once the asynchronous call completes, or raises the
        /// call's failure.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndLookupDvPortGroup(System.IAsyncResult result) {
            return base.Channel.EndLookupDvPortGroup(result);
        }
        
        /// <summary>
        /// Hidden member that forwards a request carrying only _this and returns the full
        /// descriptor response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryConfigOptionDescriptorResponse VimPortType.QueryConfigOptionDescriptor(EvteTo.Vim25Api.QueryConfigOptionDescriptorRequest request) {
            return base.Channel.QueryConfigOptionDescriptor(request);
        }
        
        /// <summary>
        /// The request holds nothing but _this, so the operation needs no input beyond the target
        /// reference. The descriptor array is returned from returnval as received.
        /// </summary>
        public EvteTo.Vim25Api.VirtualMachineConfigOptionDescriptor[] QueryConfigOptionDescriptor(EvteTo.Vim25Api.ManagedObjectReference _this) {
            QueryConfigOptionDescriptorRequest inValue = new QueryConfigOptionDescriptorRequest();
            inValue._this = _this;
            QueryConfigOptionDescriptorResponse retVal = ((VimPortType)(this)).QueryConfigOptionDescriptor(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Hidden asynchronous start for the descriptor query, taking an already built request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryConfigOptionDescriptor(EvteTo.Vim25Api.QueryConfigOptionDescriptorRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryConfigOptionDescriptor(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the single-field request and starts the call, passing callback and asyncState
        /// through unchanged.
        /// </summary>
        public System.IAsyncResult BeginQueryConfigOptionDescriptor(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            QueryConfigOptionDescriptorRequest inValue = new QueryConfigOptionDescriptorRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).BeginQueryConfigOptionDescriptor(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryConfigOptionDescriptorResponse VimPortType.EndQueryConfigOptionDescriptor(System.IAsyncResult result) {
            return base.Channel.EndQueryConfigOptionDescriptor(result);
        }
        
        /// <summary>
        /// Unwraps the descriptor array from the completed response, matching the blocking
        /// QueryConfigOptionDescriptor.
        /// </summary>
        public EvteTo.Vim25Api.VirtualMachineConfigOptionDescriptor[] EndQueryConfigOptionDescriptor(System.IAsyncResult result) {
            QueryConfigOptionDescriptorResponse retVal = ((VimPortType)(this)).EndQueryConfigOptionDescriptor(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Direct pass-through with three positional values: _this, key and host. Nothing here
        /// checks key or host before the channel call.
        /// </summary>
        public EvteTo.Vim25Api.VirtualMachineConfigOption QueryConfigOption(EvteTo.Vim25Api.ManagedObjectReference _this, string key, EvteTo.Vim25Api.ManagedObjectReference host) {
            return base.Channel.QueryConfigOption(_this, key, host);
        }
        
        /// <summary>
        /// Asynchronous start with the same three values, followed by callback and asyncState.
        /// </summary>
        public System.IAsyncResult BeginQueryConfigOption(EvteTo.Vim25Api.ManagedObjectReference _this, string key, EvteTo.Vim25Api.ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryConfigOption(_this, key, host, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.VirtualMachineConfigOption EndQueryConfigOption(System.IAsyncResult result) {
            return base.Channel.EndQueryConfigOption(result);
        }
        
        /// <summary>
        /// Takes a single query spec object instead of the separate key and host that
        /// QueryConfigOption takes, and returns the same VirtualMachineConfigOption type.
        /// </summary>
        public EvteTo.Vim25Api.VirtualMachineConfigOption QueryConfigOptionEx(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.EnvironmentBrowserConfigOptionQuerySpec spec) {
            return base.Channel.QueryConfigOptionEx(_this, spec);
        }
        
        public System.IAsyncResult BeginQueryConfigOptionEx(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.EnvironmentBrowserConfigOptionQuerySpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryConfigOptionEx(_this, spec, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.VirtualMachineConfigOption EndQueryConfigOptionEx(System.IAsyncResult result) {
            return base.Channel.EndQueryConfigOptionEx(result);
        }
        
        /// <summary>
        /// Forwards _this and host directly and returns the ConfigTarget produced by the channel.
        /// </summary>
        public EvteTo.Vim25Api.ConfigTarget QueryConfigTarget(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference host) {
            return base.Channel.QueryConfigTarget(_this, host);
        }
        
        public System.IAsyncResult BeginQueryConfigTarget(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryConfigTarget(_this, host, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.ConfigTarget EndQueryConfigTarget(System.IAsyncResult result) {
            return base.Channel.EndQueryConfigTarget(result);
        }
        
        /// <summary>
        /// Direct blocking call. It forwards both references and returns the channel's
        /// HostCapability unchanged.
        /// </summary>
        public EvteTo.Vim25Api.HostCapability QueryTargetCapabilities(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference host) {
            return base.Channel.QueryTargetCapabilities(_this, host);
        }
    }
}
