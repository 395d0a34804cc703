/*
 * Wraps a set of VimPortType service operations as a WCF client, and every member here ends in a
 * call on the channel that ClientBase supplies. Where the contract takes a message object, there
 * are two layers. A public overload copies loose arguments into a new Request, calls the explicit
 * interface member through a cast, and returns the returnval field of the Response it gets back.
 * Other operations pass their arguments straight to the channel. Most operations appear both as a
 * blocking call and as a Begin/End pair in the IAsyncResult pattern, where End must receive the
 * IAsyncResult its own Begin returned.
 */
namespace EvteTo.Vim25Api
{
    using System.Diagnostics;
    using System.ServiceModel.Channels;
    using System.ComponentModel;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class VimPortTypeClient : global::System.ServiceModel.ClientBase<EvteTo.Vim25Api.VimPortType>, EvteTo.Vim25Api.VimPortType {

        /// <summary>
        /// Explicit VimPortType member that starts sending a ready-made AddKeysRequest.
        /// EditorBrowsable Advanced hides it from default IntelliSense lists, so callers normally
        /// reach it through the public BeginAddKeys overload below, which builds the request.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        global::System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginAddKeys(EvteTo.Vim25Api.AddKeysRequest request, global::System.AsyncCallback callback, object asyncState) {
            // base.Channel is the proxy ClientBase provides for the contract. The callback and
            // asyncState go to it untouched, so the channel decides when the callback runs and
            // what AsyncState reports.
            return base.Channel.BeginAddKeys(request, callback, asyncState);
        }
    
        /// <summary>
        /// Starts AddKeys without blocking by packing _this and keys into a request. The
        /// IAsyncResult returned here must later go to EndAddKeys on this client to collect the
        /// results or any fault.
        /// </summary>
        public global::System.IAsyncResult BeginAddKeys(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.CryptoKeyPlain[] keys, global::System.AsyncCallback callback, object asyncState) {
            // A new request object is made on every call, so two overlapping BeginAddKeys calls
            // from this method never write into the same message.
            AddKeysRequest inValue = new AddKeysRequest();
            inValue._this = _this;
            // keys is stored as given. A null or empty array is not rejected here and reaches the
            // channel unchanged.
            inValue.keys = keys;
            // The cast is what reaches the explicit member above, because explicit interface
            // implementations can only be called through the interface type. The public overloads
            // have different parameter lists, so a call without the cast would not bind to that
            // member.
            return ((VimPortType)(this)).BeginAddKeys(inValue, callback, asyncState);
        }
    
        /// <summary>
        /// Explicit End half that hands back the whole AddKeysResponse wrapper; the public
        /// EndAddKeys below strips it down to the result array.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.AddKeysResponse EvteTo.Vim25Api.VimPortType.EndAddKeys(global::System.IAsyncResult result) {
            return base.Channel.EndAddKeys(result);
        }
    
        /// <summary>
        /// Completes a call started by BeginAddKeys. Under the IAsyncResult pattern this waits if
        /// the call has not finished yet, and any fault from the service is raised here rather than
        /// in Begin.
        /// </summary>
        public EvteTo.Vim25Api.CryptoKeyResult[] EndAddKeys(global::System.IAsyncResult result) {
            // Without the cast, this line would bind to this same public method, since both take a
            // single IAsyncResult. It would then recurse until the stack overflows.
            EvteTo.Vim25Api.AddKeysResponse retVal = ((VimPortType)(this)).EndAddKeys(result);
            // Only returnval is taken from the response and returned with no null check. If retVal
            // were null, this line would throw NullReferenceException.
            return retVal.returnval;
        }
    
        /// <summary>
        /// RemoveKey's contract takes loose parameters, so no request wrapper is built. _this, key
        /// and force go to the channel exactly as passed, and the call blocks until it returns or
        /// throws.
        /// </summary>
        public void RemoveKey(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.CryptoKeyId key, bool force) {
            base.Channel.RemoveKey(_this, key, force);
        }
    
        /// <summary>
        /// Asynchronous RemoveKey. The IAsyncResult must later be passed to EndRemoveKey, which is
        /// where an error from the service surfaces.
        /// </summary>
        public global::System.IAsyncResult BeginRemoveKey(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.CryptoKeyId key, bool force, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveKey(_this, key, force, callback, asyncState);
        }
    
        /// <summary>
        /// Returns nothing, but it still has to be called, because it is where the outcome of the
        /// matching BeginRemoveKey is observed.
        /// </summary>
        public void EndRemoveKey(global::System.IAsyncResult result) {
            base.Channel.EndRemoveKey(result);
        }

        /// <summary>
        /// Explicit member taking a prepared RemoveKeysRequest. The public RemoveKeys overload
        /// below builds that request and calls this member through the interface.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RemoveKeysResponse EvteTo.Vim25Api.VimPortType.RemoveKeys(EvteTo.Vim25Api.RemoveKeysRequest request) {
            return base.Channel.RemoveKeys(request);
        }
    
        /// <summary>
        /// Blocking RemoveKeys. It copies _this, keys and force into one request, sends it, and
        /// returns the CryptoKeyResult array from the response. Null or empty keys are forwarded
        /// without checks.
        /// </summary>
        public EvteTo.Vim25Api.CryptoKeyResult[] RemoveKeys(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.CryptoKeyId[] keys, bool force) {
            EvteTo.Vim25Api.RemoveKeysRequest inValue = new EvteTo.Vim25Api.RemoveKeysRequest();
            inValue._this = _this;
            inValue.keys = keys;
            inValue.force = force;
            // Both this overload and the explicit member are named RemoveKeys, and the interface
            // cast is what picks the explicit body that talks to the channel.
            EvteTo.Vim25Api.RemoveKeysResponse retVal = ((VimPortType)(this)).RemoveKeys(inValue);
            return retVal.returnval;
        }
    
        /// <summary>
        /// Explicit asynchronous start for a prepared RemoveKeysRequest. The callback and
        /// asyncState pass straight through to the channel.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        global::System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginRemoveKeys(EvteTo.Vim25Api.RemoveKeysRequest request, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveKeys(request, callback, asyncState);
        }
    
        /// <summary>
        /// Fills the same three request fields as the blocking RemoveKeys, so both paths send
        /// matching messages for matching arguments.
        /// </summary>
        public global::System.IAsyncResult BeginRemoveKeys(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.CryptoKeyId[] keys, bool force, global::System.AsyncCallback callback, object asyncState) {
            RemoveKeysRequest inValue = new RemoveKeysRequest();
            inValue._this = _this;
            inValue.keys = keys;
            inValue.force = force;
            // The interface cast routes this call to the explicit BeginRemoveKeys above.
            return ((VimPortType)(this)).BeginRemoveKeys(inValue, callback, asyncState);
        }
    
        /// <summary>
        /// Explicit End for RemoveKeys. It yields the full response object, which the public
        /// EndRemoveKeys unwraps.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RemoveKeysResponse EvteTo.Vim25Api.VimPortType.EndRemoveKeys(global::System.IAsyncResult result) {
            return base.Channel.EndRemoveKeys(result);
        }
    
        /// <summary>
        /// Finishes a call started by BeginRemoveKeys. The IAsyncResult should be the one that call
        /// returned, not one from a different operation.
        /// </summary>
        public EvteTo.Vim25Api.CryptoKeyResult[] EndRemoveKeys(global::System.IAsyncResult result) {
            // As with EndAddKeys, removing the cast would make this line call its own method
            // again.
            EvteTo.Vim25Api.RemoveKeysResponse retVal = ((VimPortType)(this)).EndRemoveKeys(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Explicit ListKeys taking the request wrapper. The public overload below reaches it
        /// through the interface cast.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ListKeysResponse EvteTo.Vim25Api.VimPortType.ListKeys(EvteTo.Vim25Api.ListKeysRequest request) {
            return base.Channel.ListKeys(request);
        }
    
        /// <summary>
        /// Blocking ListKeys. For example, ListKeys(obj, 5) sends a request with _this = obj and
        /// limit = 5, then returns response.returnval. limit is not range-checked here, so zero or
        /// negative values reach the service unchanged.
        /// </summary>
        public EvteTo.Vim25Api.CryptoKeyId[] ListKeys(EvteTo.Vim25Api.ManagedObjectReference _this, int limit) {
            EvteTo.Vim25Api.ListKeysRequest inValue = new EvteTo.Vim25Api.ListKeysRequest();
            inValue._this = _this;
            inValue.limit = limit;
            // The cast selects the explicit member; a plain call would bind to this public
            // overload's name, not to the request-taking member.
            EvteTo.Vim25Api.ListKeysResponse retVal = ((VimPortType)(this)).ListKeys(inValue);
            return retVal.returnval;
        }
    
        /// <summary>
        /// Explicit asynchronous start that sends a prepared ListKeysRequest.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        global::System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginListKeys(EvteTo.Vim25Api.ListKeysRequest request, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListKeys(request, callback, asyncState);
        }
    
        /// <summary>
        /// Packs _this and limit exactly as the blocking ListKeys does before starting the call.
        /// The result is collected with EndListKeys.
        /// </summary>
        public global::System.IAsyncResult BeginListKeys(EvteTo.Vim25Api.ManagedObjectReference _this, int limit, global::System.AsyncCallback callback, object asyncState) {
            ListKeysRequest inValue = new ListKeysRequest();
            inValue._this = _this;
            inValue.limit = limit;
            return ((VimPortType)(this)).BeginListKeys(inValue, callback, asyncState);
        }
    
        /// <summary>
        /// Explicit End returning the ListKeysResponse wrapper for the public EndListKeys to
        /// unwrap.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ListKeysResponse EvteTo.Vim25Api.VimPortType.EndListKeys(global::System.IAsyncResult result) {
            return base.Channel.EndListKeys(result);
        }
    
        /// <summary>
        /// Returns the CryptoKeyId array from a finished BeginListKeys. The cast on the next line
        /// keeps it from calling itself.
        /// </summary>
        public EvteTo.Vim25Api.CryptoKeyId[] EndListKeys(global::System.IAsyncResult result) {
            EvteTo.Vim25Api.ListKeysResponse retVal = ((VimPortType)(this)).EndListKeys(result);
            return retVal.returnval;
        }
    
        /// <summary>
        /// Single-argument blocking call with no result. Errors arrive as exceptions from the
        /// channel, since nothing here catches them.
        /// </summary>
        public void CryptoManagerHostPrepare(EvteTo.Vim25Api.ManagedObjectReference _this) {
            base.Channel.CryptoManagerHostPrepare(_this);
        }
    
        /// <summary>
        /// Asynchronous form. Pair it with EndCryptoManagerHostPrepare to find out whether the call
        /// succeeded.
        /// </summary>
        public global::System.IAsyncResult BeginCryptoManagerHostPrepare(EvteTo.Vim25Api.ManagedObjectReference _this, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCryptoManagerHostPrepare(_this, callback, asyncState);
        }
    
        /// <summary>
        /// No value comes back; this completes the call and raises any error it produced.
        /// </summary>
        public void EndCryptoManagerHostPrepare(global::System.IAsyncResult result) {
            base.Channel.EndCryptoManagerHostPrepare(result);
        }
    
        /// <summary>
        /// initialKey goes to the channel as given; a null key is not checked on this side.
        /// </summary>
        public void CryptoManagerHostEnable(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.CryptoKeyPlain initialKey) {
            base.Channel.CryptoManagerHostEnable(_this, initialKey);
        }

        /// <summary>
        /// Asynchronous CryptoManagerHostEnable with the same key argument. Completion and errors
        /// are collected with EndCryptoManagerHostEnable.
        /// </summary>
        public global::System.IAsyncResult BeginCryptoManagerHostEnable(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.CryptoKeyPlain initialKey, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCryptoManagerHostEnable(_this, initialKey, callback, asyncState);
        }

        /// <summary>
        /// Completes the matching Begin call and returns nothing.
        /// </summary>
        public void EndCryptoManagerHostEnable(global::System.IAsyncResult result) {
            base.Channel.EndCryptoManagerHostEnable(result);
        }

        /// <summary>
        /// Returns the ManagedObjectReference the channel gives back. Nothing here waits or polls
        /// beyond the channel call itself, so control returns as soon as that call does.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference ChangeKey_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.CryptoKeyPlain newKey) {
            return base.Channel.ChangeKey_Task(_this, newKey);
        }
    
        /// <summary>
        /// Asynchronous ChangeKey_Task. newKey is forwarded unchanged.
        /// </summary>
        public global::System.IAsyncResult BeginChangeKey_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.CryptoKeyPlain newKey, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginChangeKey_Task(_this, newKey, callback, asyncState);
        }
    
        /// <summary>
        /// Yields the same reference type that the blocking ChangeKey_Task returns, once the
        /// matching Begin completes.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndChangeKey_Task(global::System.IAsyncResult result) {
            return base.Channel.EndChangeKey_Task(result);
        }
    
        /// <summary>
        /// Single-argument blocking call with no result, forwarded directly to the channel.
        /// </summary>
        public void CryptoManagerHostDisable(EvteTo.Vim25Api.ManagedObjectReference _this) {
            base.Channel.CryptoManagerHostDisable(_this);
        }
    
        /// <summary>
        /// Asynchronous form; its IAsyncResult belongs with EndCryptoManagerHostDisable.
        /// </summary>
        public global::System.IAsyncResult BeginCryptoManagerHostDisable(EvteTo.Vim25Api.ManagedObjectReference _this, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCryptoManagerHostDisable(_this, callback, asyncState);
        }
    
        /// <summary>
        /// Completes the call and surfaces any error from it.
        /// </summary>
        public void EndCryptoManagerHostDisable(global::System.IAsyncResult result) {
            base.Channel.EndCryptoManagerHostDisable(result);
        }

        /// <summary>
        /// Explicit GetCryptoKeyStatus member for a prepared request wrapper.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.GetCryptoKeyStatusResponse EvteTo.Vim25Api.VimPortType.GetCryptoKeyStatus(EvteTo.Vim25Api.GetCryptoKeyStatusRequest request) {
            return base.Channel.GetCryptoKeyStatus(request);
        }
    
        /// <summary>
        /// Blocking status lookup. The keys array goes into the request unchanged, and the
        /// CryptoManagerHostKeyStatus array comes back from returnval. This method does not match
        /// results to input keys, so any ordering between them is set by the service.
        /// </summary>
        public EvteTo.Vim25Api.CryptoManagerHostKeyStatus[] GetCryptoKeyStatus(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.CryptoKeyId[] keys) {
            EvteTo.Vim25Api.GetCryptoKeyStatusRequest inValue = new EvteTo.Vim25Api.GetCryptoKeyStatusRequest();
            inValue._this = _this;
            inValue.keys = keys;
            // The interface cast reaches the explicit member; without it the call would not bind
            // to the request-taking overload.
            EvteTo.Vim25Api.GetCryptoKeyStatusResponse retVal = ((VimPortType)(this)).GetCryptoKeyStatus(inValue);
            return retVal.returnval;
        }
    
        /// <summary>
        /// Explicit asynchronous start for a prepared GetCryptoKeyStatusRequest.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        global::System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginGetCryptoKeyStatus(EvteTo.Vim25Api.GetCryptoKeyStatusRequest request, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCryptoKeyStatus(request, callback, asyncState);
        }
    
        /// <summary>
        /// Builds the same two-field request as the blocking GetCryptoKeyStatus before starting the
        /// call.
        /// </summary>
        public global::System.IAsyncResult BeginGetCryptoKeyStatus(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.CryptoKeyId[] keys, global::System.AsyncCallback callback, object asyncState) {
            GetCryptoKeyStatusRequest inValue = new GetCryptoKeyStatusRequest();
            inValue._this = _this;
            inValue.keys = keys;
            return ((VimPortType)(this)).BeginGetCryptoKeyStatus(inValue, callback, asyncState);
        }
    
        /// <summary>
        /// Explicit End returning the GetCryptoKeyStatusResponse wrapper.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.GetCryptoKeyStatusResponse EvteTo.Vim25Api.VimPortType.EndGetCryptoKeyStatus(global::System.IAsyncResult result) {
            return base.Channel.EndGetCryptoKeyStatus(result);
        }
    
        /// <summary>
        /// Unwraps the status array from a finished BeginGetCryptoKeyStatus. The cast avoids
        /// recursion into this same method.
        /// </summary>
        public EvteTo.Vim25Api.CryptoManagerHostKeyStatus[] EndGetCryptoKeyStatus(global::System.IAsyncResult result) {
            EvteTo.Vim25Api.GetCryptoKeyStatusResponse retVal = ((VimPortType)(this)).EndGetCryptoKeyStatus(result);
            return retVal.returnval;
        }

        /// <summary>
        /// The KmipServerSpec is passed to the channel as given. No field of it is read or
        /// validated here.
        /// </summary>
        public void RegisterKmipServer(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KmipServerSpec server) {
            base.Channel.RegisterKmipServer(_this, server);
        }
    
        /// <summary>
        /// Asynchronous RegisterKmipServer; errors appear only when EndRegisterKmipServer is
        /// called.
        /// </summary>
        public global::System.IAsyncResult BeginRegisterKmipServer(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KmipServerSpec server, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterKmipServer(_this, server, callback, asyncState);
        }
    
        /// <summary>
        /// Completes the registration call; there is no return value.
        /// </summary>
        public void EndRegisterKmipServer(global::System.IAsyncResult result) {
            base.Channel.EndRegisterKmipServer(result);
        }
    
        /// <summary>
        /// Forwards clusterId directly, because this operation's contract has no request wrapper.
        /// </summary>
        public void MarkDefault(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId clusterId) {
            base.Channel.MarkDefault(_this, clusterId);
        }
    
        /// <summary>
        /// Asynchronous MarkDefault with the same two arguments.
        /// </summary>
        public global::System.IAsyncResult BeginMarkDefault(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId clusterId, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMarkDefault(_this, clusterId, callback, asyncState);
        }
    
        /// <summary>
        /// Completes the matching BeginMarkDefault.
        /// </summary>
        public void EndMarkDefault(global::System.IAsyncResult result) {
            base.Channel.EndMarkDefault(result);
        }

        /// <summary>
        /// Takes the same KmipServerSpec type as RegisterKmipServer but calls a separate channel
        /// operation. No existence check is made on this side.
        /// </summary>
        public void UpdateKmipServer(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KmipServerSpec server) {
            base.Channel.UpdateKmipServer(_this, server);
        }

        /// <summary>
        /// Asynchronous UpdateKmipServer.
        /// </summary>
        public global::System.IAsyncResult BeginUpdateKmipServer(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KmipServerSpec server, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateKmipServer(_this, server, callback, asyncState);
        }
    
        /// <summary>
        /// Completes the update and raises any error from it.
        /// </summary>
        public void EndUpdateKmipServer(global::System.IAsyncResult result) {
            base.Channel.EndUpdateKmipServer(result);
        }
    
        /// <summary>
        /// serverName is a plain string forwarded together with clusterId; null or empty names are
        /// not rejected here.
        /// </summary>
        public void RemoveKmipServer(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId clusterId, string serverName) {
            base.Channel.RemoveKmipServer(_this, clusterId, serverName);
        }
    
        /// <summary>
        /// Asynchronous RemoveKmipServer taking the same three arguments.
        /// </summary>
        public global::System.IAsyncResult BeginRemoveKmipServer(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId clusterId, string serverName, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveKmipServer(_this, clusterId, serverName, callback, asyncState);
        }
    
        /// <summary>
        /// Completes the removal; no result is returned.
        /// </summary>
        public void EndRemoveKmipServer(global::System.IAsyncResult result) {
            base.Channel.EndRemoveKmipServer(result);
        }

        /// <summary>
        /// Explicit ListKmipServers member taking the request wrapper.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ListKmipServersResponse EvteTo.Vim25Api.VimPortType.ListKmipServers(EvteTo.Vim25Api.ListKmipServersRequest request) {
            return base.Channel.ListKmipServers(request);
        }
    
        /// <summary>
        /// Blocking list call. limit is copied into the request unchanged, and the KmipClusterInfo
        /// array from returnval is returned.
        /// </summary>
        public EvteTo.Vim25Api.KmipClusterInfo[] ListKmipServers(EvteTo.Vim25Api.ManagedObjectReference _this, int limit) {
            EvteTo.Vim25Api.ListKmipServersRequest inValue = new EvteTo.Vim25Api.ListKmipServersRequest();
            inValue._this = _this;
            inValue.limit = limit;
            EvteTo.Vim25Api.ListKmipServersResponse retVal = ((VimPortType)(this)).ListKmipServers(inValue);
            return retVal.returnval;
        }
    
        /// <summary>
        /// Explicit asynchronous start for a prepared ListKmipServersRequest.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        global::System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginListKmipServers(EvteTo.Vim25Api.ListKmipServersRequest request, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListKmipServers(request, callback, asyncState);
        }
    
        /// <summary>
        /// Packs _this and limit the same way as the blocking form before starting the call.
        /// </summary>
        public global::System.IAsyncResult BeginListKmipServers(EvteTo.Vim25Api.ManagedObjectReference _this, int limit, global::System.AsyncCallback callback, object asyncState) {
            ListKmipServersRequest inValue = new ListKmipServersRequest();
            inValue._this = _this;
            inValue.limit = limit;
            return ((VimPortType)(this)).BeginListKmipServers(inValue, callback, asyncState);
        }
    
        /// <summary>
        /// Explicit End that yields the ListKmipServersResponse wrapper.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ListKmipServersResponse EvteTo.Vim25Api.VimPortType.EndListKmipServers(global::System.IAsyncResult result) {
            return base.Channel.EndListKmipServers(result);
        }
    
        /// <summary>
        /// Returns the cluster array from a finished BeginListKmipServers; the cast on the next
        /// line prevents self-recursion.
        /// </summary>
        public EvteTo.Vim25Api.KmipClusterInfo[] EndListKmipServers(global::System.IAsyncResult result) {
            EvteTo.Vim25Api.ListKmipServersResponse retVal = ((VimPortType)(this)).EndListKmipServers(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Explicit member for the wrapped RetrieveKmipServersStatus_Task request.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RetrieveKmipServersStatus_TaskResponse EvteTo.Vim25Api.VimPortType.RetrieveKmipServersStatus_Task(EvteTo.Vim25Api.RetrieveKmipServersStatus_TaskRequest request) {
            return base.Channel.RetrieveKmipServersStatus_Task(request);
        }
    
        /// <summary>
        /// Sends the clusters array and returns only the ManagedObjectReference from the response.
        /// Nothing here waits on what that reference points to.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference RetrieveKmipServersStatus_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KmipClusterInfo[] clusters) {
            EvteTo.Vim25Api.RetrieveKmipServersStatus_TaskRequest inValue = new EvteTo.Vim25Api.RetrieveKmipServersStatus_TaskRequest();
            inValue._this = _this;
            inValue.clusters = clusters;
            EvteTo.Vim25Api.RetrieveKmipServersStatus_TaskResponse retVal = ((VimPortType)(this)).RetrieveKmipServersStatus_Task(inValue);
            // returnval is handed back as received, with no null check.
            return retVal.returnval;
        }
    
        /// <summary>
        /// Explicit asynchronous start for a prepared status request.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        global::System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginRetrieveKmipServersStatus_Task(EvteTo.Vim25Api.RetrieveKmipServersStatus_TaskRequest request, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveKmipServersStatus_Task(request, callback, asyncState);
        }
    
        /// <summary>
        /// Fills the request the same way as the blocking overload, then starts the call through
        /// the interface.
        /// </summary>
        public global::System.IAsyncResult BeginRetrieveKmipServersStatus_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KmipClusterInfo[] clusters, global::System.AsyncCallback callback, object asyncState) {
            RetrieveKmipServersStatus_TaskRequest inValue = new RetrieveKmipServersStatus_TaskRequest();
            inValue._this = _this;
            inValue.clusters = clusters;
            return ((VimPortType)(this)).BeginRetrieveKmipServersStatus_Task(inValue, callback, asyncState);
        }
    
        /// <summary>
        /// Explicit End returning the RetrieveKmipServersStatus_TaskResponse wrapper.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RetrieveKmipServersStatus_TaskResponse EvteTo.Vim25Api.VimPortType.EndRetrieveKmipServersStatus_Task(global::System.IAsyncResult result) {
            return base.Channel.EndRetrieveKmipServersStatus_Task(result);
        }
    
        /// <summary>
        /// Unwraps the reference from the finished call; without the cast this line would call
        /// itself.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndRetrieveKmipServersStatus_Task(global::System.IAsyncResult result) {
            EvteTo.Vim25Api.RetrieveKmipServersStatus_TaskResponse retVal = ((VimPortType)(this)).EndRetrieveKmipServersStatus_Task(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Returns the CryptoKeyResult straight from the channel. keyProvider and spec are
        /// forwarded without checks.
        /// </summary>
        public EvteTo.Vim25Api.CryptoKeyResult GenerateKey(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId keyProvider, EvteTo.Vim25Api.CryptoManagerKmipCustomAttributeSpec spec) {
            return base.Channel.GenerateKey(_this, keyProvider, spec);
        }
    
        /// <summary>
        /// Asynchronous GenerateKey; the result is fetched with EndGenerateKey.
        /// </summary>
        public global::System.IAsyncResult BeginGenerateKey(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId keyProvider, EvteTo.Vim25Api.CryptoManagerKmipCustomAttributeSpec spec, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGenerateKey(_this, keyProvider, spec, callback, asyncState);
        }
    
        /// <summary>
        /// Yields the same CryptoKeyResult type as the blocking form.
        /// </summary>
        public EvteTo.Vim25Api.CryptoKeyResult EndGenerateKey(global::System.IAsyncResult result) {
            return base.Channel.EndGenerateKey(result);
        }
    
        /// <summary>
        /// Returns the CryptoManagerKmipServerCertInfo the channel produces for the given provider
        /// and server objects.
        /// </summary>
        public EvteTo.Vim25Api.CryptoManagerKmipServerCertInfo RetrieveKmipServerCert(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId keyProvider, EvteTo.Vim25Api.KmipServerInfo server) {
            return base.Channel.RetrieveKmipServerCert(_this, keyProvider, server);
        }
    
        /// <summary>
        /// Asynchronous form of RetrieveKmipServerCert.
        /// </summary>
        public global::System.IAsyncResult BeginRetrieveKmipServerCert(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId keyProvider, EvteTo.Vim25Api.KmipServerInfo server, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveKmipServerCert(_this, keyProvider, server, callback, asyncState);
        }
    
        /// <summary>
        /// Completes the call and returns its certificate info object.
        /// </summary>
        public EvteTo.Vim25Api.CryptoManagerKmipServerCertInfo EndRetrieveKmipServerCert(global::System.IAsyncResult result) {
            return base.Channel.EndRetrieveKmipServerCert(result);
        }

        /// <summary>
        /// certificate is a string forwarded verbatim; nothing on this side parses or checks its
        /// format.
        /// </summary>
        public void UploadKmipServerCert(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId cluster, string certificate) {
            base.Channel.UploadKmipServerCert(_this, cluster, certificate);
        }
    
        /// <summary>
        /// Asynchronous UploadKmipServerCert taking the same string.
        /// </summary>
        public global::System.IAsyncResult BeginUploadKmipServerCert(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId cluster, string certificate, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUploadKmipServerCert(_this, cluster, certificate, callback, asyncState);
        }
    
        /// <summary>
        /// Completes the upload; success shows only as the absence of an exception.
        /// </summary>
        public void EndUploadKmipServerCert(global::System.IAsyncResult result) {
            base.Channel.EndUploadKmipServerCert(result);
        }
    
        /// <summary>
        /// Returns the string the channel yields. The request parameter is a
        /// CryptoManagerKmipCertSignRequest passed as is, not a message wrapper, so there is no
        /// packing step.
        /// </summary>
        public string GenerateSelfSignedClientCert(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId cluster, EvteTo.Vim25Api.CryptoManagerKmipCertSignRequest request) {
            return base.Channel.GenerateSelfSignedClientCert(_this, cluster, request);
        }
    
        /// <summary>
        /// Asynchronous GenerateSelfSignedClientCert.
        /// </summary>
        public global::System.IAsyncResult BeginGenerateSelfSignedClientCert(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId cluster, EvteTo.Vim25Api.CryptoManagerKmipCertSignRequest request, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGenerateSelfSignedClientCert(_this, cluster, request, callback, asyncState);
        }
    
        /// <summary>
        /// Returns the string result of the matching Begin call.
        /// </summary>
        public string EndGenerateSelfSignedClientCert(global::System.IAsyncResult result) {
            return base.Channel.EndGenerateSelfSignedClientCert(result);
        }
    
        /// <summary>
        /// Has the same argument shape and string result as GenerateSelfSignedClientCert but calls
        /// a distinct channel operation, so the two cannot stand in for each other.
        /// </summary>
        public string GenerateClientCsr(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId cluster, EvteTo.Vim25Api.CryptoManagerKmipCertSignRequest request) {
            return base.Channel.GenerateClientCsr(_this, cluster, request);
        }
    
        /// <summary>
        /// Asynchronous GenerateClientCsr.
        /// </summary>
        public global::System.IAsyncResult BeginGenerateClientCsr(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId cluster, EvteTo.Vim25Api.CryptoManagerKmipCertSignRequest request, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGenerateClientCsr(_this, cluster, request, callback, asyncState);
        }
    
        /// <summary>
        /// Returns the string from the finished call.
        /// </summary>
        public string EndGenerateClientCsr(global::System.IAsyncResult result) {
            return base.Channel.EndGenerateClientCsr(result);
        }

        /// <summary>
        /// Two-argument lookup that returns the channel's string unchanged.
        /// </summary>
        public string RetrieveSelfSignedClientCert(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId cluster) {
            return base.Channel.RetrieveSelfSignedClientCert(_this, cluster);
        }
    
        /// <summary>
        /// Asynchronous form of RetrieveSelfSignedClientCert.
        /// </summary>
        public global::System.IAsyncResult BeginRetrieveSelfSignedClientCert(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId cluster, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveSelfSignedClientCert(_this, cluster, callback, asyncState);
        }
    
        /// <summary>
        /// Completes the lookup and returns its string.
        /// </summary>
        public string EndRetrieveSelfSignedClientCert(global::System.IAsyncResult result) {
            return base.Channel.EndRetrieveSelfSignedClientCert(result);
        }
    
        /// <summary>
        /// Same parameters and return type as RetrieveSelfSignedClientCert, but a separate channel
        /// operation.
        /// </summary>
        public string RetrieveClientCsr(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId cluster) {
            return base.Channel.RetrieveClientCsr(_this, cluster);
        }
    
        /// <summary>
        /// Asynchronous RetrieveClientCsr.
        /// </summary>
        public global::System.IAsyncResult BeginRetrieveClientCsr(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId cluster, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveClientCsr(_this, cluster, callback, asyncState);
        }
    
        /// <summary>
        /// Returns the string from the finished call.
        /// </summary>
        public string EndRetrieveClientCsr(global::System.IAsyncResult result) {
            return base.Channel.EndRetrieveClientCsr(result);
        }
    
        /// <summary>
        /// A third two-argument string lookup, routed to its own channel operation.
        /// </summary>
        public string RetrieveClientCert(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId cluster) {
            return base.Channel.RetrieveClientCert(_this, cluster);
        }
    
        /// <summary>
        /// Asynchronous RetrieveClientCert.
        /// </summary>
        public global::System.IAsyncResult BeginRetrieveClientCert(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId cluster, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveClientCert(_this, cluster, callback, asyncState);
        }
    
        /// <summary>
        /// Completes the call and returns its string.
        /// </summary>
        public string EndRetrieveClientCert(global::System.IAsyncResult result) {
            return base.Channel.EndRetrieveClientCert(result);
        }

        /// <summary>
        /// Forwards the certificate string for the cluster. Nothing is returned, so success is
        /// signalled only by the absence of an exception.
        /// </summary>
        public void UpdateSelfSignedClientCert(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId cluster, string certificate) {
            base.Channel.UpdateSelfSignedClientCert(_this, cluster, certificate);
        }
    
        /// <summary>
        /// Asynchronous UpdateSelfSignedClientCert.
        /// </summary>
        public global::System.IAsyncResult BeginUpdateSelfSignedClientCert(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId cluster, string certificate, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateSelfSignedClientCert(_this, cluster, certificate, callback, asyncState);
        }
    
        /// <summary>
        /// Completes the update and raises any error it produced.
        /// </summary>
        public void EndUpdateSelfSignedClientCert(global::System.IAsyncResult result) {
            base.Channel.EndUpdateSelfSignedClientCert(result);
        }
    
        /// <summary>
        /// Same parameter list as UpdateSelfSignedClientCert but a different channel operation.
        /// Swapping the two still compiles with the same arguments while changing which operation
        /// runs.
        /// </summary>
        public void UpdateKmsSignedCsrClientCert(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId cluster, string certificate) {
            base.Channel.UpdateKmsSignedCsrClientCert(_this, cluster, certificate);
        }
    
        /// <summary>
        /// Asynchronous UpdateKmsSignedCsrClientCert.
        /// </summary>
        public global::System.IAsyncResult BeginUpdateKmsSignedCsrClientCert(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId cluster, string certificate, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateKmsSignedCsrClientCert(_this, cluster, certificate, callback, asyncState);
        }
    
        /// <summary>
        /// Completes the matching Begin call.
        /// </summary>
        public void EndUpdateKmsSignedCsrClientCert(global::System.IAsyncResult result) {
            base.Channel.EndUpdateKmsSignedCsrClientCert(result);
        }

        /// <summary>
        /// certificate and privateKey are both forwarded as strings in one channel call; this
        /// method neither reads nor keeps them.
        /// </summary>
        public void UploadClientCert(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId cluster, string certificate, string privateKey) {
            base.Channel.UploadClientCert(_this, cluster, certificate, privateKey);
        }
    
        /// <summary>
        /// Asynchronous UploadClientCert with the same four arguments.
        /// </summary>
        public global::System.IAsyncResult BeginUploadClientCert(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId cluster, string certificate, string privateKey, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUploadClientCert(_this, cluster, certificate, privateKey, callback, asyncState);
        }
    
        /// <summary>
        /// Completes the upload; any error surfaces here.
        /// </summary>
        public void EndUploadClientCert(global::System.IAsyncResult result) {
            base.Channel.EndUploadClientCert(result);
        }

        /// <summary>
        /// Returns the channel's bool unchanged.
        /// </summary>
        public bool IsKmsClusterActive(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId cluster) {
            return base.Channel.IsKmsClusterActive(_this, cluster);
        }
    
        /// <summary>
        /// Asynchronous IsKmsClusterActive.
        /// </summary>
        public global::System.IAsyncResult BeginIsKmsClusterActive(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId cluster, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsKmsClusterActive(_this, cluster, callback, asyncState);
        }
    
        /// <summary>
        /// Returns the bool from the finished call.
        /// </summary>
        public bool EndIsKmsClusterActive(global::System.IAsyncResult result) {
            return base.Channel.EndIsKmsClusterActive(result);
        }

        /// <summary>
        /// Takes two ManagedObjectReference arguments, _this then entity. Because they share a
        /// type, swapping them still compiles, so the order must be kept by hand.
        /// </summary>
        public void SetDefaultKmsCluster(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference entity, EvteTo.Vim25Api.KeyProviderId clusterId) {
            base.Channel.SetDefaultKmsCluster(_this, entity, clusterId);
        }
    
        /// <summary>
        /// Asynchronous SetDefaultKmsCluster with the same argument order.
        /// </summary>
        public global::System.IAsyncResult BeginSetDefaultKmsCluster(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference entity, EvteTo.Vim25Api.KeyProviderId clusterId, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetDefaultKmsCluster(_this, entity, clusterId, callback, asyncState);
        }
    
        /// <summary>
        /// Completes the call; there is no result.
        /// </summary>
        public void EndSetDefaultKmsCluster(global::System.IAsyncResult result) {
            base.Channel.EndSetDefaultKmsCluster(result);
        }
    
        /// <summary>
        /// defaultsToParent is forwarded as a bool, and whatever it changes is decided beyond this
        /// client. The KeyProviderId comes back unchanged.
        /// </summary>
        public EvteTo.Vim25Api.KeyProviderId GetDefaultKmsCluster(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference entity, bool defaultsToParent) {
            return base.Channel.GetDefaultKmsCluster(_this, entity, defaultsToParent);
        }
    
        /// <summary>
        /// Asynchronous GetDefaultKmsCluster.
        /// </summary>
        public global::System.IAsyncResult BeginGetDefaultKmsCluster(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference entity, bool defaultsToParent, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDefaultKmsCluster(_this, entity, defaultsToParent, callback, asyncState);
        }
    
        /// <summary>
        /// Returns the KeyProviderId from the finished call.
        /// </summary>
        public EvteTo.Vim25Api.KeyProviderId EndGetDefaultKmsCluster(global::System.IAsyncResult result) {
            return base.Channel.EndGetDefaultKmsCluster(result);
        }

        /// <summary>
        /// Explicit QueryCryptoKeyStatus member taking the request wrapper.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryCryptoKeyStatusResponse EvteTo.Vim25Api.VimPortType.QueryCryptoKeyStatus(EvteTo.Vim25Api.QueryCryptoKeyStatusRequest request) {
            return base.Channel.QueryCryptoKeyStatus(request);
        }
    
        /// <summary>
        /// Blocking query. It packs keyIds and checkKeyBitMap into a request and returns the
        /// CryptoManagerKmipCryptoKeyStatus array from returnval.
        /// </summary>
        public EvteTo.Vim25Api.CryptoManagerKmipCryptoKeyStatus[] QueryCryptoKeyStatus(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.CryptoKeyId[] keyIds, int checkKeyBitMap) {
            EvteTo.Vim25Api.QueryCryptoKeyStatusRequest inValue = new EvteTo.Vim25Api.QueryCryptoKeyStatusRequest();
            inValue._this = _this;
            inValue.keyIds = keyIds;
            // checkKeyBitMap is copied as a plain int; no bits are tested or combined on this
            // side.
            inValue.checkKeyBitMap = checkKeyBitMap;
            // The cast routes the call to the explicit member above.
            EvteTo.Vim25Api.QueryCryptoKeyStatusResponse retVal = ((VimPortType)(this)).QueryCryptoKeyStatus(inValue);
            return retVal.returnval;
        }
    
        /// <summary>
        /// Explicit asynchronous start for a prepared QueryCryptoKeyStatusRequest.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        global::System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginQueryCryptoKeyStatus(EvteTo.Vim25Api.QueryCryptoKeyStatusRequest request, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryCryptoKeyStatus(request, callback, asyncState);
        }
    
        /// <summary>
        /// Fills the same three request fields as the blocking QueryCryptoKeyStatus before starting
        /// the call.
        /// </summary>
        public global::System.IAsyncResult BeginQueryCryptoKeyStatus(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.CryptoKeyId[] keyIds, int checkKeyBitMap, global::System.AsyncCallback callback, object asyncState) {
            QueryCryptoKeyStatusRequest inValue = new QueryCryptoKeyStatusRequest();
            inValue._this = _this;
            inValue.keyIds = keyIds;
            inValue.checkKeyBitMap = checkKeyBitMap;
            return ((VimPortType)(this)).BeginQueryCryptoKeyStatus(inValue, callback, asyncState);
        }
    
        /// <summary>
        /// Explicit End returning the QueryCryptoKeyStatusResponse wrapper.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryCryptoKeyStatusResponse EvteTo.Vim25Api.VimPortType.EndQueryCryptoKeyStatus(global::System.IAsyncResult result) {
            return base.Channel.EndQueryCryptoKeyStatus(result);
        }
    
        /// <summary>
        /// Unwraps the status array from a finished call; without the cast the next line would
        /// recurse.
        /// </summary>
        public EvteTo.Vim25Api.CryptoManagerKmipCryptoKeyStatus[] EndQueryCryptoKeyStatus(global::System.IAsyncResult result) {
            EvteTo.Vim25Api.QueryCryptoKeyStatusResponse retVal = ((VimPortType)(this)).EndQueryCryptoKeyStatus(result);
            return retVal.returnval;
        }

        /// <summary>
        /// managementType is a free-form string; no allowed set of values is enforced before the
        /// channel call.
        /// </summary>
        public void RegisterKmsCluster(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId clusterId, string managementType) {
            base.Channel.RegisterKmsCluster(_this, clusterId, managementType);
        }
    
        /// <summary>
        /// Asynchronous RegisterKmsCluster.
        /// </summary>
        public global::System.IAsyncResult BeginRegisterKmsCluster(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId clusterId, string managementType, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterKmsCluster(_this, clusterId, managementType, callback, asyncState);
        }
    
        /// <summary>
        /// Completes the registration and raises any error.
        /// </summary>
        public void EndRegisterKmsCluster(global::System.IAsyncResult result) {
            base.Channel.EndRegisterKmsCluster(result);
        }
    
        /// <summary>
        /// Forwards clusterId directly to the channel.
        /// </summary>
        public void UnregisterKmsCluster(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId clusterId) {
            base.Channel.UnregisterKmsCluster(_this, clusterId);
        }
    
        /// <summary>
        /// Asynchronous UnregisterKmsCluster.
        /// </summary>
        public global::System.IAsyncResult BeginUnregisterKmsCluster(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.KeyProviderId clusterId, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUnregisterKmsCluster(_this, clusterId, callback, asyncState);
        }
    
        /// <summary>
        /// Completes the matching Begin call.
        /// </summary>
        public void EndUnregisterKmsCluster(global::System.IAsyncResult result) {
            base.Channel.EndUnregisterKmsCluster(result);
        }

        /// <summary>
        /// Explicit ListKmsClusters member taking the request wrapper.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ListKmsClustersResponse EvteTo.Vim25Api.VimPortType.ListKmsClusters(EvteTo.Vim25Api.ListKmsClustersRequest request) {
            return base.Channel.ListKmsClusters(request);
        }
    
        /// <summary>
        /// Copies the three filter arguments into the request unchanged. The two int filters are
        /// not range-checked here, and includeKmsServers is forwarded as given.
        /// </summary>
        public EvteTo.Vim25Api.KmipClusterInfo[] ListKmsClusters(EvteTo.Vim25Api.ManagedObjectReference _this, bool includeKmsServers, int managementTypeFilter, int statusFilter) {
            EvteTo.Vim25Api.ListKmsClustersRequest inValue = new EvteTo.Vim25Api.ListKmsClustersRequest();
            inValue._this = _this;
            inValue.includeKmsServers = includeKmsServers;
            inValue.managementTypeFilter = managementTypeFilter;
            inValue.statusFilter = statusFilter;
            // The interface cast reaches the explicit member, which is where the channel is
            // called.
            EvteTo.Vim25Api.ListKmsClustersResponse retVal = ((VimPortType)(this)).ListKmsClusters(inValue);
            return retVal.returnval;
        }
    
        /// <summary>
        /// Explicit asynchronous start for a prepared ListKmsClustersRequest.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        global::System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginListKmsClusters(EvteTo.Vim25Api.ListKmsClustersRequest request, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListKmsClusters(request, callback, asyncState);
        }
    
        /// <summary>
        /// Builds the same four-field request as the blocking ListKmsClusters before starting the
        /// call.
        /// </summary>
        public global::System.IAsyncResult BeginListKmsClusters(EvteTo.Vim25Api.ManagedObjectReference _this, bool includeKmsServers, int managementTypeFilter, int statusFilter, global::System.AsyncCallback callback, object asyncState) {
            ListKmsClustersRequest inValue = new ListKmsClustersRequest();
            inValue._this = _this;
            inValue.includeKmsServers = includeKmsServers;
            inValue.managementTypeFilter = managementTypeFilter;
            inValue.statusFilter = statusFilter;
            return ((VimPortType)(this)).BeginListKmsClusters(inValue, callback, asyncState);
        }
    
        /// <summary>
        /// Explicit End returning the ListKmsClustersResponse wrapper.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ListKmsClustersResponse EvteTo.Vim25Api.VimPortType.EndListKmsClusters(global::System.IAsyncResult result) {
            return base.Channel.EndListKmsClusters(result);
        }
    
        /// <summary>
        /// Returns the KmipClusterInfo array from a finished BeginListKmsClusters.
        /// </summary>
        public EvteTo.Vim25Api.KmipClusterInfo[] EndListKmsClusters(global::System.IAsyncResult result) {
            EvteTo.Vim25Api.ListKmsClustersResponse retVal = ((VimPortType)(this)).EndListKmsClusters(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Returns the CryptoKeyResult from the channel. keyId and spec are forwarded directly.
        /// </summary>
        public EvteTo.Vim25Api.CryptoKeyResult SetKeyCustomAttributes(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.CryptoKeyId keyId, EvteTo.Vim25Api.CryptoManagerKmipCustomAttributeSpec spec) {
            return base.Channel.SetKeyCustomAttributes(_this, keyId, spec);
        }
    
        /// <summary>
        /// Asynchronous SetKeyCustomAttributes.
        /// </summary>
        public global::System.IAsyncResult BeginSetKeyCustomAttributes(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.CryptoKeyId keyId, EvteTo.Vim25Api.CryptoManagerKmipCustomAttributeSpec spec, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetKeyCustomAttributes(_this, keyId, spec, callback, asyncState);
        }
    
        /// <summary>
        /// Yields the same CryptoKeyResult type as the blocking form.
        /// </summary>
        public EvteTo.Vim25Api.CryptoKeyResult EndSetKeyCustomAttributes(global::System.IAsyncResult result) {
            return base.Channel.EndSetKeyCustomAttributes(result);
        }

        /// <summary>
        /// Explicit ReadNextEvents member for a prepared request wrapper.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ReadNextEventsResponse EvteTo.Vim25Api.VimPortType.ReadNextEvents(EvteTo.Vim25Api.ReadNextEventsRequest request) {
            return base.Channel.ReadNextEvents(request);
        }
    
        /// <summary>
        /// Blocking read. maxCount is copied into the request unchanged and the Event array from
        /// returnval is returned. How many events come back for a given maxCount, including zero or
        /// negative values, is decided by the service.
        /// </summary>
        public EvteTo.Vim25Api.Event[] ReadNextEvents(EvteTo.Vim25Api.ManagedObjectReference _this, int maxCount) {
            EvteTo.Vim25Api.ReadNextEventsRequest inValue = new EvteTo.Vim25Api.ReadNextEventsRequest();
            inValue._this = _this;
            inValue.maxCount = maxCount;
            // The interface cast routes through the explicit member above; a plain call would bind
            // to this overload's name instead.
            EvteTo.Vim25Api.ReadNextEventsResponse retVal = ((VimPortType)(this)).ReadNextEvents(inValue);
            return retVal.returnval;
        }
    
        /// <summary>
        /// Explicit asynchronous start that sends a prepared ReadNextEventsRequest.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        global::System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginReadNextEvents(EvteTo.Vim25Api.ReadNextEventsRequest request, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReadNextEvents(request, callback, asyncState);
        }
    
        /// <summary>
        /// Builds the same two-field request as the blocking ReadNextEvents and starts the call.
        /// </summary>
        public global::System.IAsyncResult BeginReadNextEvents(EvteTo.Vim25Api.ManagedObjectReference _this, int maxCount, global::System.AsyncCallback callback, object asyncState) {
            ReadNextEventsRequest inValue = new ReadNextEventsRequest();
            inValue._this = _this;
            inValue.maxCount = maxCount;
            // Returns the IAsyncResult from the explicit member, so the caller can track and
            // complete the call.
            return ((VimPortType)(this)).BeginReadNextEvents(inValue, callback, asyncState);
        }
    }
}
