/*
 * Client-side proxy methods for host storage operations on a SOAP service: iSCSI send and static
 * targets, multipath paths and LUN policies, SCSI LUN attach and detach, VFFS volumes, FCoE
 * discovery and the NFS user, each forwarded to the channel held by ClientBase. Operations take
 * one of two shapes. In the message-contract shape, an explicit VimPortType implementation hands a
 * Request object to base.Channel, and a public overload builds that Request from loose arguments
 * and unwraps returnval when there is one. In the parameter shape, the public method passes its
 * arguments straight to the channel. Every operation has a synchronous form plus an APM Begin/End
 * pair, and each Begin must be matched by its End with the same IAsyncResult. No state is kept
 * here beyond what ClientBase itself holds.
 */
namespace EvteTo.Vim25Api {
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        /// <summary>
        /// Explicit interface implementation, reachable only through a VimPortType reference, so
        /// the public overload below must convert this before it can call it. The EditorBrowsable
        /// Advanced attribute only affects whether code completion shows the member and changes
        /// nothing at run time. The method hands the prebuilt request to base.Channel and returns
        /// the response unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddInternetScsiSendTargetsResponse VimPortType.AddInternetScsiSendTargets(AddInternetScsiSendTargetsRequest request) {
            return base.Channel.AddInternetScsiSendTargets(request);
        }
        
        /// <summary>
        /// Convenience overload that packs its three arguments into a new
        /// AddInternetScsiSendTargetsRequest and sends it synchronously, blocking until the channel
        /// call returns. The response object comes back but is dropped, so the caller's only signal
        /// is whether an exception is thrown.
        /// </summary>
        public void AddInternetScsiSendTargets(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaSendTarget[] targets) {
            AddInternetScsiSendTargetsRequest inValue = new AddInternetScsiSendTargetsRequest();
            inValue._this = _this;
            inValue.iScsiHbaDevice = iScsiHbaDevice;
            // The array reference itself is stored, not a copy, so the request carries exactly the
            // caller's array. A null or empty array is passed along with no check here.
            inValue.targets = targets;
            // Assigning this to a VimPortType local is what makes the explicit implementation
            // callable. Calling AddInternetScsiSendTargets(inValue) on the class would not
            // compile, because the only public overload with that name takes three arguments.
            VimPortType portType = this;
            portType.AddInternetScsiSendTargets(inValue);
        }

        /// <summary>
        /// Starts the add asynchronously on the channel. callback and asyncState are passed through
        /// untouched, so the callback later receives an IAsyncResult whose AsyncState is the
        /// caller's object.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginAddInternetScsiSendTargets(AddInternetScsiSendTargetsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddInternetScsiSendTargets(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form of the convenience overload. It builds the same request as the
        /// synchronous version and returns the IAsyncResult at once. The caller must later pass
        /// that result to EndAddInternetScsiSendTargets to finish the call.
        /// </summary>
        public System.IAsyncResult BeginAddInternetScsiSendTargets(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaSendTarget[] targets, System.AsyncCallback callback, object asyncState) {
            AddInternetScsiSendTargetsRequest inValue = new AddInternetScsiSendTargetsRequest();
            inValue._this = _this;
            inValue.iScsiHbaDevice = iScsiHbaDevice;
            inValue.targets = targets;
            // Here the conversion is written as a cast expression rather than a local, with the
            // same effect of reaching the explicit implementation.
            return ((VimPortType)(this)).BeginAddInternetScsiSendTargets(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call started by the explicit BeginAddInternetScsiSendTargets. The
        /// IAsyncResult given must be the one that Begin returned.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddInternetScsiSendTargetsResponse VimPortType.EndAddInternetScsiSendTargets(System.IAsyncResult result) {
            return base.Channel.EndAddInternetScsiSendTargets(result);
        }
        
        /// <summary>
        /// Finishes the asynchronous add and discards the response, matching the synchronous void
        /// overload. Under the APM pattern, a failure of the operation is raised from this End call
        /// rather than from Begin.
        /// </summary>
        public void EndAddInternetScsiSendTargets(System.IAsyncResult result) {
            ((VimPortType)(this)).EndAddInternetScsiSendTargets(result);
        }

        /// <summary>
        /// Same request-passing shape as the add operation, used for removing send targets from the
        /// named adapter device.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveInternetScsiSendTargetsResponse VimPortType.RemoveInternetScsiSendTargets(RemoveInternetScsiSendTargetsRequest request) {
            return base.Channel.RemoveInternetScsiSendTargets(request);
        }
        
        /// <summary>
        /// Differs from the add overload only in the extra force flag, which is copied into the
        /// request as given. For example, force = true is sent as true; nothing here reads or
        /// branches on it.
        /// </summary>
        public void RemoveInternetScsiSendTargets(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaSendTarget[] targets, bool force) {
            RemoveInternetScsiSendTargetsRequest inValue = new RemoveInternetScsiSendTargetsRequest();
            inValue._this = _this;
            inValue.iScsiHbaDevice = iScsiHbaDevice;
            inValue.targets = targets;
            inValue.force = force;
            VimPortType portType = this;
            portType.RemoveInternetScsiSendTargets(inValue);
        }

        /// <summary>
        /// Passes the removal request, callback and state to the channel without change and returns
        /// the channel's IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginRemoveInternetScsiSendTargets(RemoveInternetScsiSendTargetsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveInternetScsiSendTargets(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous removal. The arguments are in the same order as the synchronous overload,
        /// with callback and asyncState appended last, and force travels inside the request like
        /// the other fields.
        /// </summary>
        public System.IAsyncResult BeginRemoveInternetScsiSendTargets(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaSendTarget[] targets, bool force, System.AsyncCallback callback, object asyncState) {
            RemoveInternetScsiSendTargetsRequest inValue = new RemoveInternetScsiSendTargetsRequest();
            inValue._this = _this;
            inValue.iScsiHbaDevice = iScsiHbaDevice;
            inValue.targets = targets;
            inValue.force = force;
            return ((VimPortType)(this)).BeginRemoveInternetScsiSendTargets(inValue, callback, asyncState);
        }

        /// <summary>
        /// Completes the channel's asynchronous removal and returns the raw
        /// RemoveInternetScsiSendTargetsResponse to the public End overload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveInternetScsiSendTargetsResponse VimPortType.EndRemoveInternetScsiSendTargets(System.IAsyncResult result) {
            return base.Channel.EndRemoveInternetScsiSendTargets(result);
        }
        
        /// <summary>
        /// Discards the response, so only completion or an exception reaches the caller.
        /// </summary>
        public void EndRemoveInternetScsiSendTargets(System.IAsyncResult result) {
            ((VimPortType)(this)).EndRemoveInternetScsiSendTargets(result);
        }

        /// <summary>
        /// The static-target operations follow the same three layers as the send-target ones: an
        /// explicit implementation, a request-building overload, and a Begin/End pair.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddInternetScsiStaticTargetsResponse VimPortType.AddInternetScsiStaticTargets(AddInternetScsiStaticTargetsRequest request) {
            return base.Channel.AddInternetScsiStaticTargets(request);
        }
        
        /// <summary>
        /// Uses HostInternetScsiHbaStaticTarget elements instead of send-target elements. Otherwise
        /// the request is built field by field exactly as in AddInternetScsiSendTargets.
        /// </summary>
        public void AddInternetScsiStaticTargets(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaStaticTarget[] targets) {
            AddInternetScsiStaticTargetsRequest inValue = new AddInternetScsiStaticTargetsRequest();
            inValue._this = _this;
            inValue.iScsiHbaDevice = iScsiHbaDevice;
            inValue.targets = targets;
            VimPortType portType = this;
            portType.AddInternetScsiStaticTargets(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginAddInternetScsiStaticTargets(AddInternetScsiStaticTargetsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddInternetScsiStaticTargets(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the static-target request and starts it through the explicit Begin
        /// implementation. The returned IAsyncResult must later go to
        /// EndAddInternetScsiStaticTargets.
        /// </summary>
        public System.IAsyncResult BeginAddInternetScsiStaticTargets(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaStaticTarget[] targets, System.AsyncCallback callback, object asyncState) {
            AddInternetScsiStaticTargetsRequest inValue = new AddInternetScsiStaticTargetsRequest();
            inValue._this = _this;
            inValue.iScsiHbaDevice = iScsiHbaDevice;
            inValue.targets = targets;
            return ((VimPortType)(this)).BeginAddInternetScsiStaticTargets(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddInternetScsiStaticTargetsResponse VimPortType.EndAddInternetScsiStaticTargets(System.IAsyncResult result) {
            return base.Channel.EndAddInternetScsiStaticTargets(result);
        }
        
        /// <summary>
        /// Ends the asynchronous static add and drops the AddInternetScsiStaticTargetsResponse.
        /// </summary>
        public void EndAddInternetScsiStaticTargets(System.IAsyncResult result) {
            ((VimPortType)(this)).EndAddInternetScsiStaticTargets(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveInternetScsiStaticTargetsResponse VimPortType.RemoveInternetScsiStaticTargets(RemoveInternetScsiStaticTargetsRequest request) {
            return base.Channel.RemoveInternetScsiStaticTargets(request);
        }
        
        /// <summary>
        /// Static removal has no force parameter, so its request carries only the object reference,
        /// the device name and the target array.
        /// </summary>
        public void RemoveInternetScsiStaticTargets(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaStaticTarget[] targets) {
            RemoveInternetScsiStaticTargetsRequest inValue = new RemoveInternetScsiStaticTargetsRequest();
            inValue._this = _this;
            inValue.iScsiHbaDevice = iScsiHbaDevice;
            inValue.targets = targets;
            VimPortType portType = this;
            portType.RemoveInternetScsiStaticTargets(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginRemoveInternetScsiStaticTargets(RemoveInternetScsiStaticTargetsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveInternetScsiStaticTargets(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous static removal. It fills the same three request fields as the synchronous
        /// overload and returns the channel's IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginRemoveInternetScsiStaticTargets(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaStaticTarget[] targets, System.AsyncCallback callback, object asyncState) {
            RemoveInternetScsiStaticTargetsRequest inValue = new RemoveInternetScsiStaticTargetsRequest();
            inValue._this = _this;
            inValue.iScsiHbaDevice = iScsiHbaDevice;
            inValue.targets = targets;
            return ((VimPortType)(this)).BeginRemoveInternetScsiStaticTargets(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveInternetScsiStaticTargetsResponse VimPortType.EndRemoveInternetScsiStaticTargets(System.IAsyncResult result) {
            return base.Channel.EndRemoveInternetScsiStaticTargets(result);
        }
        
        /// <summary>
        /// Completes the static removal begun above; the response object is not returned.
        /// </summary>
        public void EndRemoveInternetScsiStaticTargets(System.IAsyncResult result) {
            ((VimPortType)(this)).EndRemoveInternetScsiStaticTargets(result);
        }

        /// <summary>
        /// Parameter-style operation with no request wrapper and no explicit implementation. The
        /// public method forwards its arguments directly to the channel, and the message is built
        /// from them there.
        /// </summary>
        public void EnableMultipathPath(ManagedObjectReference _this, string pathName) {
            base.Channel.EnableMultipathPath(_this, pathName);
        }
        
        /// <summary>
        /// The Begin counterpart takes the same two arguments plus callback and state, all passed
        /// straight to the channel.
        /// </summary>
        public System.IAsyncResult BeginEnableMultipathPath(ManagedObjectReference _this, string pathName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEnableMultipathPath(_this, pathName, callback, asyncState);
        }
        
        /// <summary>
        /// Call this once with the IAsyncResult returned by BeginEnableMultipathPath to complete
        /// the operation.
        /// </summary>
        public void EndEnableMultipathPath(System.IAsyncResult result) {
            base.Channel.EndEnableMultipathPath(result);
        }

        /// <summary>
        /// Mirror of EnableMultipathPath with the same pathName argument. The two differ only in
        /// the channel operation they invoke.
        /// </summary>
        public void DisableMultipathPath(ManagedObjectReference _this, string pathName) {
            base.Channel.DisableMultipathPath(_this, pathName);
        }
        
        public System.IAsyncResult BeginDisableMultipathPath(ManagedObjectReference _this, string pathName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDisableMultipathPath(_this, pathName, callback, asyncState);
        }
        
        public void EndDisableMultipathPath(System.IAsyncResult result) {
            base.Channel.EndDisableMultipathPath(result);
        }

        /// <summary>
        /// Sends a HostMultipathInfoLogicalUnitPolicy for the LUN named by lunId. The policy object
        /// is forwarded as given, with no validation or defaults applied here.
        /// </summary>
        public void SetMultipathLunPolicy(ManagedObjectReference _this, string lunId, HostMultipathInfoLogicalUnitPolicy policy) {
            base.Channel.SetMultipathLunPolicy(_this, lunId, policy);
        }
        
        public System.IAsyncResult BeginSetMultipathLunPolicy(ManagedObjectReference _this, string lunId, HostMultipathInfoLogicalUnitPolicy policy, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetMultipathLunPolicy(_this, lunId, policy, callback, asyncState);
        }
        
        public void EndSetMultipathLunPolicy(System.IAsyncResult result) {
            base.Channel.EndSetMultipathLunPolicy(result);
        }

        /// <summary>
        /// Takes the HostMultipathInfoHppLogicalUnitPolicy type, so it is a separate channel
        /// operation rather than an overload of SetMultipathLunPolicy.
        /// </summary>
        public void UpdateHppMultipathLunPolicy(ManagedObjectReference _this, string lunId, HostMultipathInfoHppLogicalUnitPolicy policy) {
            base.Channel.UpdateHppMultipathLunPolicy(_this, lunId, policy);
        }
        
        public System.IAsyncResult BeginUpdateHppMultipathLunPolicy(ManagedObjectReference _this, string lunId, HostMultipathInfoHppLogicalUnitPolicy policy, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateHppMultipathLunPolicy(_this, lunId, policy, callback, asyncState);
        }
        
        public void EndUpdateHppMultipathLunPolicy(System.IAsyncResult result) {
            base.Channel.EndUpdateHppMultipathLunPolicy(result);
        }

        /// <summary>
        /// Query operations also use the request/response wrapper, but here the response matters
        /// because the public overload reads its returnval field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryPathSelectionPolicyOptionsResponse VimPortType.QueryPathSelectionPolicyOptions(QueryPathSelectionPolicyOptionsRequest request) {
            return base.Channel.QueryPathSelectionPolicyOptions(request);
        }
        
        /// <summary>
        /// Builds a request that carries only the object reference, calls the explicit
        /// implementation, and returns the HostPathSelectionPolicyOption array from the response.
        /// </summary>
        public HostPathSelectionPolicyOption[] QueryPathSelectionPolicyOptions(ManagedObjectReference _this) {
            QueryPathSelectionPolicyOptionsRequest inValue = new QueryPathSelectionPolicyOptionsRequest();
            inValue._this = _this;
            QueryPathSelectionPolicyOptionsResponse retVal = ((VimPortType)(this)).QueryPathSelectionPolicyOptions(inValue);
            // Returns whatever the response holds in returnval. If that is null, the caller
            // receives null, because nothing here substitutes an empty array.
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryPathSelectionPolicyOptions(QueryPathSelectionPolicyOptionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryPathSelectionPolicyOptions(request, callback, asyncState);
        }
        
        /// <summary>
        /// Only _this goes into the request. callback and asyncState are not part of the message
        /// and are handed to the channel separately.
        /// </summary>
        public System.IAsyncResult BeginQueryPathSelectionPolicyOptions(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            QueryPathSelectionPolicyOptionsRequest inValue = new QueryPathSelectionPolicyOptionsRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).BeginQueryPathSelectionPolicyOptions(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryPathSelectionPolicyOptionsResponse VimPortType.EndQueryPathSelectionPolicyOptions(System.IAsyncResult result) {
            return base.Channel.EndQueryPathSelectionPolicyOptions(result);
        }
        
        /// <summary>
        /// Completes the asynchronous query and unwraps returnval the same way the synchronous
        /// overload does, so both paths give callers the same array type.
        /// </summary>
        public HostPathSelectionPolicyOption[] EndQueryPathSelectionPolicyOptions(System.IAsyncResult result) {
            QueryPathSelectionPolicyOptionsResponse retVal = ((VimPortType)(this)).EndQueryPathSelectionPolicyOptions(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryStorageArrayTypePolicyOptionsResponse VimPortType.QueryStorageArrayTypePolicyOptions(QueryStorageArrayTypePolicyOptionsRequest request) {
            return base.Channel.QueryStorageArrayTypePolicyOptions(request);
        }
        
        /// <summary>
        /// Same unwrap pattern as QueryPathSelectionPolicyOptions, but it returns
        /// HostStorageArrayTypePolicyOption elements instead.
        /// </summary>
        public HostStorageArrayTypePolicyOption[] QueryStorageArrayTypePolicyOptions(ManagedObjectReference _this) {
            QueryStorageArrayTypePolicyOptionsRequest inValue = new QueryStorageArrayTypePolicyOptionsRequest();
            inValue._this = _this;
            QueryStorageArrayTypePolicyOptionsResponse retVal = ((VimPortType)(this)).QueryStorageArrayTypePolicyOptions(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryStorageArrayTypePolicyOptions(QueryStorageArrayTypePolicyOptionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryStorageArrayTypePolicyOptions(request, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps _this in a new request and starts the storage-array-type query. The array is
        /// obtained later from EndQueryStorageArrayTypePolicyOptions.
        /// </summary>
        public System.IAsyncResult BeginQueryStorageArrayTypePolicyOptions(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            QueryStorageArrayTypePolicyOptionsRequest inValue = new QueryStorageArrayTypePolicyOptionsRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).BeginQueryStorageArrayTypePolicyOptions(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryStorageArrayTypePolicyOptionsResponse VimPortType.EndQueryStorageArrayTypePolicyOptions(System.IAsyncResult result) {
            return base.Channel.EndQueryStorageArrayTypePolicyOptions(result);
        }
        
        /// <summary>
        /// Reads returnval from the completed response. A null returnval is passed through as null.
        /// </summary>
        public HostStorageArrayTypePolicyOption[] EndQueryStorageArrayTypePolicyOptions(System.IAsyncResult result) {
            QueryStorageArrayTypePolicyOptionsResponse retVal = ((VimPortType)(this)).EndQueryStorageArrayTypePolicyOptions(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Forwards two string arguments, lunUuid and then displayName, in that order. Swapping
        /// them at a call site would still compile, because both are strings.
        /// </summary>
        public void UpdateScsiLunDisplayName(ManagedObjectReference _this, string lunUuid, string displayName) {
            base.Channel.UpdateScsiLunDisplayName(_this, lunUuid, displayName);
        }
        
        public System.IAsyncResult BeginUpdateScsiLunDisplayName(ManagedObjectReference _this, string lunUuid, string displayName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateScsiLunDisplayName(_this, lunUuid, displayName, callback, asyncState);
        }
        
        public void EndUpdateScsiLunDisplayName(System.IAsyncResult result) {
            base.Channel.EndUpdateScsiLunDisplayName(result);
        }

        /// <summary>
        /// The single-LUN detach is parameter-style and returns nothing. The multi-LUN
        /// DetachScsiLunEx_Task below takes a string array and returns a reference through a
        /// request wrapper instead.
        /// </summary>
        public void DetachScsiLun(ManagedObjectReference _this, string lunUuid) {
            base.Channel.DetachScsiLun(_this, lunUuid);
        }
        
        public System.IAsyncResult BeginDetachScsiLun(ManagedObjectReference _this, string lunUuid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDetachScsiLun(_this, lunUuid, callback, asyncState);
        }
        
        public void EndDetachScsiLun(System.IAsyncResult result) {
            base.Channel.EndDetachScsiLun(result);
        }
        
        /// <summary>
        /// Explicit implementation for the multi-LUN detach. It sends the wrapped request and
        /// returns the whole response so the overloads can pull out returnval.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DetachScsiLunEx_TaskResponse VimPortType.DetachScsiLunEx_Task(DetachScsiLunEx_TaskRequest request) {
            return base.Channel.DetachScsiLunEx_Task(request);
        }
        
        /// <summary>
        /// Wraps the lunUuid array in a DetachScsiLunEx_TaskRequest and returns the
        /// ManagedObjectReference from the response's returnval. For example, passing two UUIDs
        /// sends both in one request and yields a single reference back, not one per LUN.
        /// </summary>
        public ManagedObjectReference DetachScsiLunEx_Task(ManagedObjectReference _this, string[] lunUuid) {            
            DetachScsiLunEx_TaskRequest inValue = new DetachScsiLunEx_TaskRequest();
            inValue._this = _this;
            inValue.lunUuid = lunUuid;
            DetachScsiLunEx_TaskResponse retVal = ((VimPortType)(this)).DetachScsiLunEx_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginDetachScsiLunEx_Task(DetachScsiLunEx_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDetachScsiLunEx_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous multi-LUN detach. The caller's array is stored in the request without
        /// copying before the call starts.
        /// </summary>
        public System.IAsyncResult BeginDetachScsiLunEx_Task(ManagedObjectReference _this, string[] lunUuid, System.AsyncCallback callback, object asyncState) {
            DetachScsiLunEx_TaskRequest inValue = new DetachScsiLunEx_TaskRequest();
            inValue._this = _this;
            inValue.lunUuid = lunUuid;
            return ((VimPortType)(this)).BeginDetachScsiLunEx_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DetachScsiLunEx_TaskResponse VimPortType.EndDetachScsiLunEx_Task(System.IAsyncResult result) {
            return base.Channel.EndDetachScsiLunEx_Task(result);
        }
        
        /// <summary>
        /// Completes the asynchronous detach and returns the single ManagedObjectReference taken
        /// from returnval.
        /// </summary>
        public ManagedObjectReference EndDetachScsiLunEx_Task(System.IAsyncResult result) {
            DetachScsiLunEx_TaskResponse retVal = ((VimPortType)(this)).EndDetachScsiLunEx_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Identifies the LUN by lunCanonicalName rather than by a UUID, and forwards the string
        /// unchanged.
        /// </summary>
        public void DeleteScsiLunState(ManagedObjectReference _this, string lunCanonicalName) {
            base.Channel.DeleteScsiLunState(_this, lunCanonicalName);
        }
        
        public System.IAsyncResult BeginDeleteScsiLunState(ManagedObjectReference _this, string lunCanonicalName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteScsiLunState(_this, lunCanonicalName, callback, asyncState);
        }
        
        public void EndDeleteScsiLunState(System.IAsyncResult result) {
            base.Channel.EndDeleteScsiLunState(result);
        }

        /// <summary>
        /// Attach counterpart of DetachScsiLun, taking the same lunUuid argument in the parameter
        /// style.
        /// </summary>
        public void AttachScsiLun(ManagedObjectReference _this, string lunUuid) {
            base.Channel.AttachScsiLun(_this, lunUuid);
        }
        
        public System.IAsyncResult BeginAttachScsiLun(ManagedObjectReference _this, string lunUuid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAttachScsiLun(_this, lunUuid, callback, asyncState);
        }
        
        public void EndAttachScsiLun(System.IAsyncResult result) {
            base.Channel.EndAttachScsiLun(result);
        }
        
        /// <summary>
        /// Explicit implementation for the multi-LUN attach. It passes the request through and
        /// returns the full response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AttachScsiLunEx_TaskResponse VimPortType.AttachScsiLunEx_Task(AttachScsiLunEx_TaskRequest request) {
            return base.Channel.AttachScsiLunEx_Task(request);
        }
        
        /// <summary>
        /// Mirrors DetachScsiLunEx_Task: the array is stored in the request without copying, and
        /// the single reference from returnval is returned.
        /// </summary>
        public ManagedObjectReference AttachScsiLunEx_Task(ManagedObjectReference _this, string[] lunUuid) {           
            AttachScsiLunEx_TaskRequest inValue = new AttachScsiLunEx_TaskRequest();
            inValue._this = _this;
            inValue.lunUuid = lunUuid;
            AttachScsiLunEx_TaskResponse retVal = ((VimPortType)(this)).AttachScsiLunEx_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginAttachScsiLunEx_Task(AttachScsiLunEx_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAttachScsiLunEx_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the attach request from _this and the UUID array, then starts it through the
        /// explicit Begin implementation.
        /// </summary>
        public System.IAsyncResult BeginAttachScsiLunEx_Task(ManagedObjectReference _this, string[] lunUuid, System.AsyncCallback callback, object asyncState) {
            AttachScsiLunEx_TaskRequest inValue = new AttachScsiLunEx_TaskRequest();
            inValue._this = _this;
            inValue.lunUuid = lunUuid;
            return ((VimPortType)(this)).BeginAttachScsiLunEx_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AttachScsiLunEx_TaskResponse VimPortType.EndAttachScsiLunEx_Task(System.IAsyncResult result) {
            return base.Channel.EndAttachScsiLunEx_Task(result);
        }
        
        /// <summary>
        /// Completes the asynchronous attach and unwraps the returned reference.
        /// </summary>
        public ManagedObjectReference EndAttachScsiLunEx_Task(System.IAsyncResult result) {
            AttachScsiLunEx_TaskResponse retVal = ((VimPortType)(this)).EndAttachScsiLunEx_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Takes only the object reference, with no other inputs and no result.
        /// </summary>
        public void RefreshStorageSystem(ManagedObjectReference _this) {
            base.Channel.RefreshStorageSystem(_this);
        }
        
        public System.IAsyncResult BeginRefreshStorageSystem(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRefreshStorageSystem(_this, callback, asyncState);
        }
        
        public void EndRefreshStorageSystem(System.IAsyncResult result) {
            base.Channel.EndRefreshStorageSystem(result);
        }

        /// <summary>
        /// The FcoeConfigFcoeSpecification object is forwarded as passed; no fields are checked or
        /// defaulted here.
        /// </summary>
        public void DiscoverFcoeHbas(ManagedObjectReference _this, FcoeConfigFcoeSpecification fcoeSpec) {
            base.Channel.DiscoverFcoeHbas(_this, fcoeSpec);
        }
        
        public System.IAsyncResult BeginDiscoverFcoeHbas(ManagedObjectReference _this, FcoeConfigFcoeSpecification fcoeSpec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDiscoverFcoeHbas(_this, fcoeSpec, callback, asyncState);
        }
        
        public void EndDiscoverFcoeHbas(System.IAsyncResult result) {
            base.Channel.EndDiscoverFcoeHbas(result);
        }

        /// <summary>
        /// The remove flag is sent along with hbaName as given. True and false both go through the
        /// same channel call.
        /// </summary>
        public void MarkForRemoval(ManagedObjectReference _this, string hbaName, bool remove) {
            base.Channel.MarkForRemoval(_this, hbaName, remove);
        }
        
        public System.IAsyncResult BeginMarkForRemoval(ManagedObjectReference _this, string hbaName, bool remove, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMarkForRemoval(_this, hbaName, remove, callback, asyncState);
        }
        
        public void EndMarkForRemoval(System.IAsyncResult result) {
            base.Channel.EndMarkForRemoval(result);
        }

        /// <summary>
        /// Unlike most parameter-style operations here, this one returns a value. The
        /// HostVffsVolume comes directly from the channel, with no response wrapper to unpack.
        /// </summary>
        public HostVffsVolume FormatVffs(ManagedObjectReference _this, HostVffsSpec createSpec) {
            return base.Channel.FormatVffs(_this, createSpec);
        }
        
        public System.IAsyncResult BeginFormatVffs(ManagedObjectReference _this, HostVffsSpec createSpec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFormatVffs(_this, createSpec, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the HostVffsVolume produced by the completed asynchronous call.
        /// </summary>
        public HostVffsVolume EndFormatVffs(System.IAsyncResult result) {
            return base.Channel.EndFormatVffs(result);
        }

        /// <summary>
        /// Forwards four arguments in order: the object reference, vffsPath, devicePath and the
        /// partition spec.
        /// </summary>
        public void ExtendVffs(ManagedObjectReference _this, string vffsPath, string devicePath, HostDiskPartitionSpec spec) {
            base.Channel.ExtendVffs(_this, vffsPath, devicePath, spec);
        }
        
        public System.IAsyncResult BeginExtendVffs(ManagedObjectReference _this, string vffsPath, string devicePath, HostDiskPartitionSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExtendVffs(_this, vffsPath, devicePath, spec, callback, asyncState);
        }
        
        public void EndExtendVffs(System.IAsyncResult result) {
            base.Channel.EndExtendVffs(result);
        }

        /// <summary>
        /// Identifies the volume by vffsPath, whereas the mount, unmount and DeleteVffsVolumeState
        /// operations that follow take a vffsUuid. Callers need the right identifier for each.
        /// </summary>
        public void DestroyVffs(ManagedObjectReference _this, string vffsPath) {
            base.Channel.DestroyVffs(_this, vffsPath);
        }
        
        public System.IAsyncResult BeginDestroyVffs(ManagedObjectReference _this, string vffsPath, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDestroyVffs(_this, vffsPath, callback, asyncState);
        }
        
        public void EndDestroyVffs(System.IAsyncResult result) {
            base.Channel.EndDestroyVffs(result);
        }

        /// <summary>
        /// Forwards the vffsUuid to the channel. Its Begin and End pair below follows the same
        /// plain forwarding shape.
        /// </summary>
        public void MountVffsVolume(ManagedObjectReference _this, string vffsUuid) {
            base.Channel.MountVffsVolume(_this, vffsUuid);
        }
        
        public System.IAsyncResult BeginMountVffsVolume(ManagedObjectReference _this, string vffsUuid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMountVffsVolume(_this, vffsUuid, callback, asyncState);
        }
        
        public void EndMountVffsVolume(System.IAsyncResult result) {
            base.Channel.EndMountVffsVolume(result);
        }

        public void UnmountVffsVolume(ManagedObjectReference _this, string vffsUuid) {
            base.Channel.UnmountVffsVolume(_this, vffsUuid);
        }
        
        public System.IAsyncResult BeginUnmountVffsVolume(ManagedObjectReference _this, string vffsUuid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUnmountVffsVolume(_this, vffsUuid, callback, asyncState);
        }
        
        public void EndUnmountVffsVolume(System.IAsyncResult result) {
            base.Channel.EndUnmountVffsVolume(result);
        }

        /// <summary>
        /// The third operation keyed by vffsUuid, with the same forwarding shape as mount and
        /// unmount.
        /// </summary>
        public void DeleteVffsVolumeState(ManagedObjectReference _this, string vffsUuid) {
            base.Channel.DeleteVffsVolumeState(_this, vffsUuid);
        }
        
        public System.IAsyncResult BeginDeleteVffsVolumeState(ManagedObjectReference _this, string vffsUuid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteVffsVolumeState(_this, vffsUuid, callback, asyncState);
        }
        
        public void EndDeleteVffsVolumeState(System.IAsyncResult result) {
            base.Channel.EndDeleteVffsVolumeState(result);
        }

        /// <summary>
        /// Takes only the object reference, like RefreshStorageSystem.
        /// </summary>
        public void RescanVffs(ManagedObjectReference _this) {
            base.Channel.RescanVffs(_this);
        }
        
        public System.IAsyncResult BeginRescanVffs(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRescanVffs(_this, callback, asyncState);
        }
        
        public void EndRescanVffs(System.IAsyncResult result) {
            base.Channel.EndRescanVffs(result);
        }
        
        /// <summary>
        /// Explicit implementation for the SSD query. It returns the full
        /// QueryAvailableSsdsResponse for the overloads to unwrap.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryAvailableSsdsResponse VimPortType.QueryAvailableSsds(QueryAvailableSsdsRequest request) {
            return base.Channel.QueryAvailableSsds(request);
        }
        
        /// <summary>
        /// Wraps vffsPath in the request and returns the HostScsiDisk array from returnval. A null
        /// vffsPath is stored in the request with no check here.
        /// </summary>
        public HostScsiDisk[] QueryAvailableSsds(ManagedObjectReference _this, string vffsPath) {
            QueryAvailableSsdsRequest inValue = new QueryAvailableSsdsRequest();
            inValue._this = _this;
            inValue.vffsPath = vffsPath;
            QueryAvailableSsdsResponse retVal = ((VimPortType)(this)).QueryAvailableSsds(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryAvailableSsds(QueryAvailableSsdsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryAvailableSsds(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same two-field request as the synchronous query and starts it asynchronously.
        /// </summary>
        public System.IAsyncResult BeginQueryAvailableSsds(ManagedObjectReference _this, string vffsPath, System.AsyncCallback callback, object asyncState) {
            QueryAvailableSsdsRequest inValue = new QueryAvailableSsdsRequest();
            inValue._this = _this;
            inValue.vffsPath = vffsPath;
            return ((VimPortType)(this)).BeginQueryAvailableSsds(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryAvailableSsdsResponse VimPortType.EndQueryAvailableSsds(System.IAsyncResult result) {
            return base.Channel.EndQueryAvailableSsds(result);
        }
        
        /// <summary>
        /// Completes the SSD query and returns returnval, which may be null if the response carries
        /// none.
        /// </summary>
        public HostScsiDisk[] EndQueryAvailableSsds(System.IAsyncResult result) {
            QueryAvailableSsdsResponse retVal = ((VimPortType)(this)).EndQueryAvailableSsds(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Passes user and password as plain string arguments to the channel; nothing here stores
        /// or transforms them.
        /// </summary>
        public void SetNFSUser(ManagedObjectReference _this, string user, string password) {
            base.Channel.SetNFSUser(_this, user, password);
        }
        
        public System.IAsyncResult BeginSetNFSUser(ManagedObjectReference _this, string user, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetNFSUser(_this, user, password, callback, asyncState);
        }
        
        public void EndSetNFSUser(System.IAsyncResult result) {
            base.Channel.EndSetNFSUser(result);
        }

        /// <summary>
        /// Takes only the new password, with no user name argument.
        /// </summary>
        public void ChangeNFSUserPassword(ManagedObjectReference _this, string password) {
            base.Channel.ChangeNFSUserPassword(_this, password);
        }
        
        public System.IAsyncResult BeginChangeNFSUserPassword(ManagedObjectReference _this, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginChangeNFSUserPassword(_this, password, callback, asyncState);
        }
        
        public void EndChangeNFSUserPassword(System.IAsyncResult result) {
            base.Channel.EndChangeNFSUserPassword(result);
        }

        /// <summary>
        /// Returns the HostNasVolumeUserInfo directly from the channel, with no wrapper.
        /// </summary>
        public HostNasVolumeUserInfo QueryNFSUser(ManagedObjectReference _this) {
            return base.Channel.QueryNFSUser(_this);
        }
        
        public System.IAsyncResult BeginQueryNFSUser(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryNFSUser(_this, callback, asyncState);
        }
        
        public HostNasVolumeUserInfo EndQueryNFSUser(System.IAsyncResult result) {
            return base.Channel.EndQueryNFSUser(result);
        }

        /// <summary>
        /// Takes only the object reference and returns nothing.
        /// </summary>
        public void ClearNFSUser(ManagedObjectReference _this) {
            base.Channel.ClearNFSUser(_this);
        }
        
        /// <summary>
        /// The Begin form for clearing the NFS user. Its IAsyncResult must be passed to
        /// EndClearNFSUser to complete the call.
        /// </summary>
        public System.IAsyncResult BeginClearNFSUser(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClearNFSUser(_this, callback, asyncState);
        }
        
        public void EndClearNFSUser(System.IAsyncResult result) {
            base.Channel.EndClearNFSUser(result);
        }
        
        /// <summary>
        /// Explicit implementation for the locator-LED task operation. It passes the request to the
        /// channel and returns the response object unchanged, and callers reach it through a
        /// VimPortType reference.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TurnDiskLocatorLedOn_TaskResponse VimPortType.TurnDiskLocatorLedOn_Task(TurnDiskLocatorLedOn_TaskRequest request) {
            return base.Channel.TurnDiskLocatorLedOn_Task(request);
        }
    }
}
