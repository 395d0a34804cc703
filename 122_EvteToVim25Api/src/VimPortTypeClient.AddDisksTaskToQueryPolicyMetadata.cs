/*
 * Turns typed calls on a SOAP service contract into calls on the channel owned by
 * ClientBase<VimPortType>. The calls cover disk mappings, host status, options, compliance and
 * profiles. Most operations come in three shapes: a blocking call, a Begin call that returns an
 * IAsyncResult, and an End call that takes that token back. Many go through two layers: an
 * explicit VimPortType implementation passes a request message object straight to base.Channel,
 * and a public overload builds that message from flat parameters and unwraps the response's
 * returnval. The other operations hand their flat parameters to the channel directly, and no state
 * is kept here beyond the channel itself.
 */
namespace EvteTo.Vim25Api {
    using System;
    
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        
        /// <summary>
        /// Explicit interface implementation that finishes an asynchronous AddDisks_Task call on
        /// the channel and returns the whole response message. The EditorBrowsable Advanced
        /// attribute keeps it out of ordinary member listings in editors that honour it, so callers
        /// normally see the public overload below instead.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddDisks_TaskResponse VimPortType.EndAddDisks_Task(System.IAsyncResult result) {
            return base.Channel.EndAddDisks_Task(result);
        }
        
        /// <summary>
        /// Public counterpart with exactly the same parameter list. The two can coexist because an
        /// explicit interface implementation cannot be called by name on the class, so they differ
        /// only in how they are reached. This one returns only returnval, the
        /// ManagedObjectReference carried in the response.
        /// </summary>
        public ManagedObjectReference EndAddDisks_Task(System.IAsyncResult result) {
            // The cast is what routes this call to the explicit implementation above. Without it,
            // the name would bind to this same public method, which would call itself until the
            // stack overflowed.
            AddDisks_TaskResponse retVal = ((VimPortType)(this)).EndAddDisks_Task(result);
            // Reading returnval assumes the channel handed back a response object; a null response
            // would throw NullReferenceException at this point, since nothing here checks for it.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Blocking InitializeDisks_Task call: the ready-made request message goes to the channel
        /// unchanged and the response message comes back as received.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        InitializeDisks_TaskResponse VimPortType.InitializeDisks_Task(InitializeDisks_TaskRequest request) {
            return base.Channel.InitializeDisks_Task(request);
        }
        
        /// <summary>
        /// Builds an InitializeDisks_TaskRequest from the target reference and the disk mappings,
        /// sends it synchronously through the explicit implementation, and returns the
        /// ManagedObjectReference found in the response.
        /// </summary>
        public ManagedObjectReference InitializeDisks_Task(ManagedObjectReference _this, VsanHostDiskMapping[] mapping) {
            // A new request object is made on every call, so two calls on this client never write
            // into the same message instance.
            InitializeDisks_TaskRequest inValue = new InitializeDisks_TaskRequest();
            inValue._this = _this;
            // The array reference is stored as given, not copied, and nothing here checks for null
            // or an empty array; whatever the caller passes goes into the message unchanged.
            inValue.mapping = mapping;
            // The explicit implementation is reachable only through the interface type, hence the
            // cast; the public overload with two parameters would not match a single request
            // argument.
            InitializeDisks_TaskResponse retVal = ((VimPortType)(this)).InitializeDisks_Task(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Starts InitializeDisks_Task without blocking. The callback and asyncState are passed to
        /// the channel untouched, and the returned IAsyncResult is the token that
        /// EndInitializeDisks_Task later needs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginInitializeDisks_Task(InitializeDisks_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginInitializeDisks_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous twin of the blocking overload. It packs the same two fields into a request
        /// but returns the IAsyncResult instead of a result, so the caller must later pass that
        /// token to EndInitializeDisks_Task to obtain the task reference.
        /// </summary>
        public System.IAsyncResult BeginInitializeDisks_Task(ManagedObjectReference _this, VsanHostDiskMapping[] mapping, System.AsyncCallback callback, object asyncState) {
            InitializeDisks_TaskRequest inValue = new InitializeDisks_TaskRequest();
            inValue._this = _this;
            inValue.mapping = mapping;
            // The cast reaches the explicit Begin method taking a request object; the public
            // overload here takes four arguments and could not match these three.
            return ((VimPortType)(this)).BeginInitializeDisks_Task(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous call started by BeginInitializeDisks_Task and returns the
        /// full response message; result must be the token that Begin call produced on this client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        InitializeDisks_TaskResponse VimPortType.EndInitializeDisks_Task(System.IAsyncResult result) {
            return base.Channel.EndInitializeDisks_Task(result);
        }
        
        /// <summary>
        /// Shares its signature with the explicit method above, so the cast on the next line is
        /// what keeps it from recursing into itself; only returnval reaches the caller.
        /// </summary>
        public ManagedObjectReference EndInitializeDisks_Task(System.IAsyncResult result) {
            InitializeDisks_TaskResponse retVal = ((VimPortType)(this)).EndInitializeDisks_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Blocking RemoveDisk_Task call that forwards an already built request message to the
        /// channel and returns the response message as received.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveDisk_TaskResponse VimPortType.RemoveDisk_Task(RemoveDisk_TaskRequest request) {
            return base.Channel.RemoveDisk_Task(request);
        }
        
        /// <summary>
        /// Packs the target reference, the SCSI disks, the maintenance spec and the timeout into
        /// one RemoveDisk_TaskRequest. It then blocks until the channel replies and returns the
        /// ManagedObjectReference from the response.
        /// </summary>
        public ManagedObjectReference RemoveDisk_Task(ManagedObjectReference _this, HostScsiDisk[] disk, HostMaintenanceSpec maintenanceSpec, int timeout) {
            RemoveDisk_TaskRequest inValue = new RemoveDisk_TaskRequest();
            inValue._this = _this;
            // The disk array is stored by reference; null or an empty array is not rejected here.
            inValue.disk = disk;
            inValue.maintenanceSpec = maintenanceSpec;
            // The timeout is copied as a plain int with no range check, so zero or a negative
            // value reaches the message exactly as given.
            inValue.timeout = timeout;
            RemoveDisk_TaskResponse retVal = ((VimPortType)(this)).RemoveDisk_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginRemoveDisk_Task(RemoveDisk_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveDisk_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same four-field request as the blocking overload and starts it without
        /// waiting. The returned IAsyncResult must later be handed to EndRemoveDisk_Task on this
        /// client.
        /// </summary>
        public System.IAsyncResult BeginRemoveDisk_Task(ManagedObjectReference _this, HostScsiDisk[] disk, HostMaintenanceSpec maintenanceSpec, int timeout, System.AsyncCallback callback, object asyncState) {
            RemoveDisk_TaskRequest inValue = new RemoveDisk_TaskRequest();
            inValue._this = _this;
            inValue.disk = disk;
            inValue.maintenanceSpec = maintenanceSpec;
            inValue.timeout = timeout;
            // The cast selects the explicit Begin method that takes the request object rather than
            // this six-parameter overload.
            return ((VimPortType)(this)).BeginRemoveDisk_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveDisk_TaskResponse VimPortType.EndRemoveDisk_Task(System.IAsyncResult result) {
            return base.Channel.EndRemoveDisk_Task(result);
        }
        
        /// <summary>
        /// Same signature as the explicit End method above. The cast below avoids self-recursion,
        /// and the result is reduced to the returned reference.
        /// </summary>
        public ManagedObjectReference EndRemoveDisk_Task(System.IAsyncResult result) {
            RemoveDisk_TaskResponse retVal = ((VimPortType)(this)).EndRemoveDisk_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Blocking RemoveDiskMapping_Task call that forwards the request message to the channel
        /// unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveDiskMapping_TaskResponse VimPortType.RemoveDiskMapping_Task(RemoveDiskMapping_TaskRequest request) {
            return base.Channel.RemoveDiskMapping_Task(request);
        }
        
        /// <summary>
        /// Like RemoveDisk_Task, but the request carries whole disk mappings instead of individual
        /// disks. The maintenance spec and timeout are stored in the request without any checks,
        /// and the task reference comes from the response's returnval.
        /// </summary>
        public ManagedObjectReference RemoveDiskMapping_Task(ManagedObjectReference _this, VsanHostDiskMapping[] mapping, HostMaintenanceSpec maintenanceSpec, int timeout) {
            RemoveDiskMapping_TaskRequest inValue = new RemoveDiskMapping_TaskRequest();
            inValue._this = _this;
            inValue.mapping = mapping;
            inValue.maintenanceSpec = maintenanceSpec;
            inValue.timeout = timeout;
            // Goes through the interface so that the explicit implementation, not this
            // four-parameter overload, sends the message.
            RemoveDiskMapping_TaskResponse retVal = ((VimPortType)(this)).RemoveDiskMapping_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginRemoveDiskMapping_Task(RemoveDiskMapping_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveDiskMapping_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form of the RemoveDiskMapping_Task overload. It fills the same four request
        /// fields and returns the channel's IAsyncResult for a later EndRemoveDiskMapping_Task
        /// call.
        /// </summary>
        public System.IAsyncResult BeginRemoveDiskMapping_Task(ManagedObjectReference _this, VsanHostDiskMapping[] mapping, HostMaintenanceSpec maintenanceSpec, int timeout, System.AsyncCallback callback, object asyncState) {
            RemoveDiskMapping_TaskRequest inValue = new RemoveDiskMapping_TaskRequest();
            inValue._this = _this;
            inValue.mapping = mapping;
            inValue.maintenanceSpec = maintenanceSpec;
            inValue.timeout = timeout;
            return ((VimPortType)(this)).BeginRemoveDiskMapping_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveDiskMapping_TaskResponse VimPortType.EndRemoveDiskMapping_Task(System.IAsyncResult result) {
            return base.Channel.EndRemoveDiskMapping_Task(result);
        }
        
        /// <summary>
        /// Unwraps returnval from the explicit End call. The cast is needed because a plain call
        /// with this signature would resolve to this very method.
        /// </summary>
        public ManagedObjectReference EndRemoveDiskMapping_Task(System.IAsyncResult result) {
            RemoveDiskMapping_TaskResponse retVal = ((VimPortType)(this)).EndRemoveDiskMapping_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Blocking UnmountDiskMapping_Task call that passes the request message straight to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UnmountDiskMapping_TaskResponse VimPortType.UnmountDiskMapping_Task(UnmountDiskMapping_TaskRequest request) {
            return base.Channel.UnmountDiskMapping_Task(request);
        }
        
        /// <summary>
        /// Builds an UnmountDiskMapping_TaskRequest from the target and the mappings only; unlike
        /// the removal calls, it carries no maintenance spec or timeout. It returns the task
        /// reference from the response.
        /// </summary>
        public ManagedObjectReference UnmountDiskMapping_Task(ManagedObjectReference _this, VsanHostDiskMapping[] mapping) {
            UnmountDiskMapping_TaskRequest inValue = new UnmountDiskMapping_TaskRequest();
            inValue._this = _this;
            inValue.mapping = mapping;
            UnmountDiskMapping_TaskResponse retVal = ((VimPortType)(this)).UnmountDiskMapping_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginUnmountDiskMapping_Task(UnmountDiskMapping_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUnmountDiskMapping_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form of the unmount overload. The same two fields go into a new request,
        /// and the token that comes back must be ended with EndUnmountDiskMapping_Task.
        /// </summary>
        public System.IAsyncResult BeginUnmountDiskMapping_Task(ManagedObjectReference _this, VsanHostDiskMapping[] mapping, System.AsyncCallback callback, object asyncState) {
            UnmountDiskMapping_TaskRequest inValue = new UnmountDiskMapping_TaskRequest();
            inValue._this = _this;
            inValue.mapping = mapping;
            return ((VimPortType)(this)).BeginUnmountDiskMapping_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UnmountDiskMapping_TaskResponse VimPortType.EndUnmountDiskMapping_Task(System.IAsyncResult result) {
            return base.Channel.EndUnmountDiskMapping_Task(result);
        }
        
        /// <summary>
        /// Returns only returnval. The interface cast on the next line is what stops this method,
        /// which shares the explicit one's signature, from calling itself.
        /// </summary>
        public ManagedObjectReference EndUnmountDiskMapping_Task(System.IAsyncResult result) {
            UnmountDiskMapping_TaskResponse retVal = ((VimPortType)(this)).EndUnmountDiskMapping_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// UpdateVsan_Task takes a different route from the operations above: the flat parameters
        /// go straight to the channel and its ManagedObjectReference comes back unchanged, with no
        /// request message or explicit layer here.
        /// </summary>
        public ManagedObjectReference UpdateVsan_Task(ManagedObjectReference _this, VsanHostConfigInfo config) {
            return base.Channel.UpdateVsan_Task(_this, config);
        }
        
        /// <summary>
        /// Starts UpdateVsan_Task asynchronously on the channel with the same flat parameters. The
        /// caller's callback and asyncState are passed through.
        /// </summary>
        public System.IAsyncResult BeginUpdateVsan_Task(ManagedObjectReference _this, VsanHostConfigInfo config, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateVsan_Task(_this, config, callback, asyncState);
        }
        
        /// <summary>
        /// Completes an asynchronous UpdateVsan_Task; the channel's End method already yields the
        /// reference, so nothing is unwrapped.
        /// </summary>
        public ManagedObjectReference EndUpdateVsan_Task(System.IAsyncResult result) {
            return base.Channel.EndUpdateVsan_Task(result);
        }
        
        /// <summary>
        /// Returns the VsanHostClusterStatus exactly as the channel produces it, blocking until the
        /// reply arrives.
        /// </summary>
        public VsanHostClusterStatus QueryHostStatus(ManagedObjectReference _this) {
            return base.Channel.QueryHostStatus(_this);
        }
        
        /// <summary>
        /// Asynchronous start of QueryHostStatus; the token must go back to EndQueryHostStatus on
        /// this client.
        /// </summary>
        public System.IAsyncResult BeginQueryHostStatus(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryHostStatus(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Completes QueryHostStatus and passes the status object through unchanged.
        /// </summary>
        public VsanHostClusterStatus EndQueryHostStatus(System.IAsyncResult result) {
            return base.Channel.EndQueryHostStatus(result);
        }
        
        /// <summary>
        /// Forwards the maintenance spec and timeout directly to the channel. As with the disk
        /// removals, the timeout is not range-checked before it is sent.
        /// </summary>
        public ManagedObjectReference EvacuateVsanNode_Task(ManagedObjectReference _this, HostMaintenanceSpec maintenanceSpec, int timeout) {
            return base.Channel.EvacuateVsanNode_Task(_this, maintenanceSpec, timeout);
        }
        
        /// <summary>
        /// Starts EvacuateVsanNode_Task asynchronously with the same three arguments plus the
        /// callback and state.
        /// </summary>
        public System.IAsyncResult BeginEvacuateVsanNode_Task(ManagedObjectReference _this, HostMaintenanceSpec maintenanceSpec, int timeout, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEvacuateVsanNode_Task(_this, maintenanceSpec, timeout, callback, asyncState);
        }
        
        /// <summary>
        /// Completes EvacuateVsanNode_Task and returns the task reference produced by the channel.
        /// </summary>
        public ManagedObjectReference EndEvacuateVsanNode_Task(System.IAsyncResult result) {
            return base.Channel.EndEvacuateVsanNode_Task(result);
        }
        
        /// <summary>
        /// Needs only the target reference, which is handed to the channel unchanged, and returns
        /// the task reference the channel gives back.
        /// </summary>
        public ManagedObjectReference RecommissionVsanNode_Task(ManagedObjectReference _this) {
            return base.Channel.RecommissionVsanNode_Task(_this);
        }
        
        /// <summary>
        /// Asynchronous start of RecommissionVsanNode_Task; the token pairs with
        /// EndRecommissionVsanNode_Task.
        /// </summary>
        public System.IAsyncResult BeginRecommissionVsanNode_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRecommissionVsanNode_Task(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Completes RecommissionVsanNode_Task and returns the channel's reference unchanged.
        /// </summary>
        public ManagedObjectReference EndRecommissionVsanNode_Task(System.IAsyncResult result) {
            return base.Channel.EndRecommissionVsanNode_Task(result);
        }
        
        /// <summary>
        /// Blocking QueryOptions call that forwards the request message to the channel and returns
        /// the response message whole.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryOptionsResponse VimPortType.QueryOptions(QueryOptionsRequest request) {
            return base.Channel.QueryOptions(request);
        }
        
        /// <summary>
        /// Wraps the target reference and the option name in a QueryOptionsRequest. The name string
        /// is passed unchanged, null included, and the method returns the OptionValue array from
        /// returnval.
        /// </summary>
        public OptionValue[] QueryOptions(ManagedObjectReference _this, string name) {
            QueryOptionsRequest inValue = new QueryOptionsRequest();
            inValue._this = _this;
            inValue.name = name;
            QueryOptionsResponse retVal = ((VimPortType)(this)).QueryOptions(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryOptions(QueryOptionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryOptions(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form of QueryOptions. The same two fields go into a new request, and the
        /// IAsyncResult must later be given to EndQueryOptions to obtain the option values.
        /// </summary>
        public System.IAsyncResult BeginQueryOptions(ManagedObjectReference _this, string name, System.AsyncCallback callback, object asyncState) {
            QueryOptionsRequest inValue = new QueryOptionsRequest();
            inValue._this = _this;
            inValue.name = name;
            return ((VimPortType)(this)).BeginQueryOptions(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryOptionsResponse VimPortType.EndQueryOptions(System.IAsyncResult result) {
            return base.Channel.EndQueryOptions(result);
        }
        
        /// <summary>
        /// The cast is required here because this method's signature matches the explicit End
        /// method; only the OptionValue array is returned.
        /// </summary>
        public OptionValue[] EndQueryOptions(System.IAsyncResult result) {
            QueryOptionsResponse retVal = ((VimPortType)(this)).EndQueryOptions(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateOptionsResponse VimPortType.UpdateOptions(UpdateOptionsRequest request) {
            return base.Channel.UpdateOptions(request);
        }
        
        /// <summary>
        /// Builds an UpdateOptionsRequest from the target and the changed values. This method
        /// returns void, so the response message from the explicit call is discarded; any exception
        /// from the channel still reaches the caller.
        /// </summary>
        public void UpdateOptions(ManagedObjectReference _this, OptionValue[] changedValue) {
            UpdateOptionsRequest inValue = new UpdateOptionsRequest();
            inValue._this = _this;
            inValue.changedValue = changedValue;
            ((VimPortType)(this)).UpdateOptions(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginUpdateOptions(UpdateOptionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateOptions(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form of UpdateOptions. The changed values go into a new request, and the
        /// returned token must still be ended even though no value comes back.
        /// </summary>
        public System.IAsyncResult BeginUpdateOptions(ManagedObjectReference _this, OptionValue[] changedValue, System.AsyncCallback callback, object asyncState) {
            UpdateOptionsRequest inValue = new UpdateOptionsRequest();
            inValue._this = _this;
            inValue.changedValue = changedValue;
            return ((VimPortType)(this)).BeginUpdateOptions(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateOptionsResponse VimPortType.EndUpdateOptions(System.IAsyncResult result) {
            return base.Channel.EndUpdateOptions(result);
        }
        
        /// <summary>
        /// Must still be called with the Begin token because it completes the operation; the
        /// response it obtains is dropped, since the caller receives nothing.
        /// </summary>
        public void EndUpdateOptions(System.IAsyncResult result) {
            ((VimPortType)(this)).EndUpdateOptions(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckCompliance_TaskResponse VimPortType.CheckCompliance_Task(CheckCompliance_TaskRequest request) {
            return base.Channel.CheckCompliance_Task(request);
        }
        
        /// <summary>
        /// Puts the target, the profile references and the entity references into one
        /// CheckCompliance_TaskRequest. Both arrays are stored by reference without checks, and the
        /// task reference is read from returnval.
        /// </summary>
        public ManagedObjectReference CheckCompliance_Task(ManagedObjectReference _this, ManagedObjectReference[] profile, ManagedObjectReference[] entity) {
            CheckCompliance_TaskRequest inValue = new CheckCompliance_TaskRequest();
            inValue._this = _this;
            inValue.profile = profile;
            inValue.entity = entity;
            CheckCompliance_TaskResponse retVal = ((VimPortType)(this)).CheckCompliance_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginCheckCompliance_Task(CheckCompliance_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckCompliance_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form of CheckCompliance_Task. It builds the same three-field request and
        /// returns the token for EndCheckCompliance_Task.
        /// </summary>
        public System.IAsyncResult BeginCheckCompliance_Task(ManagedObjectReference _this, ManagedObjectReference[] profile, ManagedObjectReference[] entity, System.AsyncCallback callback, object asyncState) {
            CheckCompliance_TaskRequest inValue = new CheckCompliance_TaskRequest();
            inValue._this = _this;
            inValue.profile = profile;
            inValue.entity = entity;
            return ((VimPortType)(this)).BeginCheckCompliance_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckCompliance_TaskResponse VimPortType.EndCheckCompliance_Task(System.IAsyncResult result) {
            return base.Channel.EndCheckCompliance_Task(result);
        }
        
        /// <summary>
        /// Reduces the response to its task reference. The interface cast avoids this
        /// same-signature method calling itself.
        /// </summary>
        public ManagedObjectReference EndCheckCompliance_Task(System.IAsyncResult result) {
            CheckCompliance_TaskResponse retVal = ((VimPortType)(this)).EndCheckCompliance_Task(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryComplianceStatusResponse VimPortType.QueryComplianceStatus(QueryComplianceStatusRequest request) {
            return base.Channel.QueryComplianceStatus(request);
        }
        
        /// <summary>
        /// Builds a QueryComplianceStatusRequest from the same three inputs as
        /// CheckCompliance_Task, but returns the ComplianceResult array directly rather than a task
        /// reference.
        /// </summary>
        public ComplianceResult[] QueryComplianceStatus(ManagedObjectReference _this, ManagedObjectReference[] profile, ManagedObjectReference[] entity) {
            QueryComplianceStatusRequest inValue = new QueryComplianceStatusRequest();
            inValue._this = _this;
            inValue.profile = profile;
            inValue.entity = entity;
            QueryComplianceStatusResponse retVal = ((VimPortType)(this)).QueryComplianceStatus(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryComplianceStatus(QueryComplianceStatusRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryComplianceStatus(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form of the status query. The token it returns must be passed to
        /// EndQueryComplianceStatus to obtain the results.
        /// </summary>
        public System.IAsyncResult BeginQueryComplianceStatus(ManagedObjectReference _this, ManagedObjectReference[] profile, ManagedObjectReference[] entity, System.AsyncCallback callback, object asyncState) {
            QueryComplianceStatusRequest inValue = new QueryComplianceStatusRequest();
            inValue._this = _this;
            inValue.profile = profile;
            inValue.entity = entity;
            return ((VimPortType)(this)).BeginQueryComplianceStatus(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryComplianceStatusResponse VimPortType.EndQueryComplianceStatus(System.IAsyncResult result) {
            return base.Channel.EndQueryComplianceStatus(result);
        }
        
        /// <summary>
        /// Returns only the ComplianceResult array from the explicit End call reached through the
        /// interface.
        /// </summary>
        public ComplianceResult[] EndQueryComplianceStatus(System.IAsyncResult result) {
            QueryComplianceStatusResponse retVal = ((VimPortType)(this)).EndQueryComplianceStatus(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClearComplianceStatusResponse VimPortType.ClearComplianceStatus(ClearComplianceStatusRequest request) {
            return base.Channel.ClearComplianceStatus(request);
        }
        
        /// <summary>
        /// Fills a ClearComplianceStatusRequest with the target, profiles and entities and sends
        /// it. The response is discarded because this overload returns void.
        /// </summary>
        public void ClearComplianceStatus(ManagedObjectReference _this, ManagedObjectReference[] profile, ManagedObjectReference[] entity) {
            ClearComplianceStatusRequest inValue = new ClearComplianceStatusRequest();
            inValue._this = _this;
            inValue.profile = profile;
            inValue.entity = entity;
            ((VimPortType)(this)).ClearComplianceStatus(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginClearComplianceStatus(ClearComplianceStatusRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClearComplianceStatus(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form of the clear call. The caller must still end the returned token, even
        /// though the operation yields no value.
        /// </summary>
        public System.IAsyncResult BeginClearComplianceStatus(ManagedObjectReference _this, ManagedObjectReference[] profile, ManagedObjectReference[] entity, System.AsyncCallback callback, object asyncState) {
            ClearComplianceStatusRequest inValue = new ClearComplianceStatusRequest();
            inValue._this = _this;
            inValue.profile = profile;
            inValue.entity = entity;
            return ((VimPortType)(this)).BeginClearComplianceStatus(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClearComplianceStatusResponse VimPortType.EndClearComplianceStatus(System.IAsyncResult result) {
            return base.Channel.EndClearComplianceStatus(result);
        }
        
        /// <summary>
        /// Ends the operation through the interface and drops the response.
        /// </summary>
        public void EndClearComplianceStatus(System.IAsyncResult result) {
            ((VimPortType)(this)).EndClearComplianceStatus(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryExpressionMetadataResponse VimPortType.QueryExpressionMetadata(QueryExpressionMetadataRequest request) {
            return base.Channel.QueryExpressionMetadata(request);
        }
        
        /// <summary>
        /// Packs the expression names and the profile reference into a request and returns the
        /// ProfileExpressionMetadata array from the response. The names array is stored as given,
        /// so null or an empty array is not rejected here.
        /// </summary>
        public ProfileExpressionMetadata[] QueryExpressionMetadata(ManagedObjectReference _this, string[] expressionName, ManagedObjectReference profile) {
            QueryExpressionMetadataRequest inValue = new QueryExpressionMetadataRequest();
            inValue._this = _this;
            inValue.expressionName = expressionName;
            inValue.profile = profile;
            QueryExpressionMetadataResponse retVal = ((VimPortType)(this)).QueryExpressionMetadata(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryExpressionMetadata(QueryExpressionMetadataRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryExpressionMetadata(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form of the metadata query. It builds the same three-field request and
        /// returns the token for EndQueryExpressionMetadata.
        /// </summary>
        public System.IAsyncResult BeginQueryExpressionMetadata(ManagedObjectReference _this, string[] expressionName, ManagedObjectReference profile, System.AsyncCallback callback, object asyncState) {
            QueryExpressionMetadataRequest inValue = new QueryExpressionMetadataRequest();
            inValue._this = _this;
            inValue.expressionName = expressionName;
            inValue.profile = profile;
            return ((VimPortType)(this)).BeginQueryExpressionMetadata(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryExpressionMetadataResponse VimPortType.EndQueryExpressionMetadata(System.IAsyncResult result) {
            return base.Channel.EndQueryExpressionMetadata(result);
        }
        
        /// <summary>
        /// Unwraps the metadata array; the cast is what reaches the explicit method with this same
        /// signature.
        /// </summary>
        public ProfileExpressionMetadata[] EndQueryExpressionMetadata(System.IAsyncResult result) {
            QueryExpressionMetadataResponse retVal = ((VimPortType)(this)).EndQueryExpressionMetadata(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Sends only the target reference straight to the channel and returns the
        /// ProfileDescription as the channel produces it.
        /// </summary>
        public ProfileDescription RetrieveDescription(ManagedObjectReference _this) {
            return base.Channel.RetrieveDescription(_this);
        }
        
        /// <summary>
        /// Asynchronous start of RetrieveDescription; the token must go back to
        /// EndRetrieveDescription.
        /// </summary>
        public System.IAsyncResult BeginRetrieveDescription(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveDescription(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Completes RetrieveDescription and passes the description through unchanged.
        /// </summary>
        public ProfileDescription EndRetrieveDescription(System.IAsyncResult result) {
            return base.Channel.EndRetrieveDescription(result);
        }
        
        /// <summary>
        /// Forwards directly to the channel and returns nothing; any error from the service arrives
        /// as an exception from the channel call.
        /// </summary>
        public void DestroyProfile(ManagedObjectReference _this) {
            base.Channel.DestroyProfile(_this);
        }
        
        /// <summary>
        /// Starts DestroyProfile asynchronously with the caller's callback and state.
        /// </summary>
        public System.IAsyncResult BeginDestroyProfile(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDestroyProfile(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Completes DestroyProfile. It must be called with the Begin token even though it returns
        /// no value.
        /// </summary>
        public void EndDestroyProfile(System.IAsyncResult result) {
            base.Channel.EndDestroyProfile(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AssociateProfileResponse VimPortType.AssociateProfile(AssociateProfileRequest request) {
            return base.Channel.AssociateProfile(request);
        }
        
        /// <summary>
        /// Wraps the target and the entity references in an AssociateProfileRequest and sends it.
        /// The response is discarded because this overload is void.
        /// </summary>
        public void AssociateProfile(ManagedObjectReference _this, ManagedObjectReference[] entity) {
            AssociateProfileRequest inValue = new AssociateProfileRequest();
            inValue._this = _this;
            inValue.entity = entity;
            ((VimPortType)(this)).AssociateProfile(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginAssociateProfile(AssociateProfileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAssociateProfile(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form of AssociateProfile. It builds the same request and returns the token
        /// that EndAssociateProfile must receive.
        /// </summary>
        public System.IAsyncResult BeginAssociateProfile(ManagedObjectReference _this, ManagedObjectReference[] entity, System.AsyncCallback callback, object asyncState) {
            AssociateProfileRequest inValue = new AssociateProfileRequest();
            inValue._this = _this;
            inValue.entity = entity;
            return ((VimPortType)(this)).BeginAssociateProfile(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AssociateProfileResponse VimPortType.EndAssociateProfile(System.IAsyncResult result) {
            return base.Channel.EndAssociateProfile(result);
        }
        
        /// <summary>
        /// Finishes the association through the interface and drops the response.
        /// </summary>
        public void EndAssociateProfile(System.IAsyncResult result) {
            ((VimPortType)(this)).EndAssociateProfile(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DissociateProfileResponse VimPortType.DissociateProfile(DissociateProfileRequest request) {
            return base.Channel.DissociateProfile(request);
        }
        
        /// <summary>
        /// Builds a DissociateProfileRequest from the target and the entities. The response is
        /// thrown away since nothing is returned.
        /// </summary>
        public void DissociateProfile(ManagedObjectReference _this, ManagedObjectReference[] entity) {
            DissociateProfileRequest inValue = new DissociateProfileRequest();
            inValue._this = _this;
            inValue.entity = entity;
            ((VimPortType)(this)).DissociateProfile(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginDissociateProfile(DissociateProfileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDissociateProfile(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form of DissociateProfile. The returned token must be ended with
        /// EndDissociateProfile.
        /// </summary>
        public System.IAsyncResult BeginDissociateProfile(ManagedObjectReference _this, ManagedObjectReference[] entity, System.AsyncCallback callback, object asyncState) {
            DissociateProfileRequest inValue = new DissociateProfileRequest();
            inValue._this = _this;
            inValue.entity = entity;
            return ((VimPortType)(this)).BeginDissociateProfile(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DissociateProfileResponse VimPortType.EndDissociateProfile(System.IAsyncResult result) {
            return base.Channel.EndDissociateProfile(result);
        }
        
        /// <summary>
        /// Ends the operation through the interface; the response is not used.
        /// </summary>
        public void EndDissociateProfile(System.IAsyncResult result) {
            ((VimPortType)(this)).EndDissociateProfile(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckProfileCompliance_TaskResponse VimPortType.CheckProfileCompliance_Task(CheckProfileCompliance_TaskRequest request) {
            return base.Channel.CheckProfileCompliance_Task(request);
        }
        
        /// <summary>
        /// Unlike CheckCompliance_Task, this request carries only the entities, with no profile
        /// array. It returns the task reference from returnval.
        /// </summary>
        public ManagedObjectReference CheckProfileCompliance_Task(ManagedObjectReference _this, ManagedObjectReference[] entity) {
            CheckProfileCompliance_TaskRequest inValue = new CheckProfileCompliance_TaskRequest();
            inValue._this = _this;
            inValue.entity = entity;
            CheckProfileCompliance_TaskResponse retVal = ((VimPortType)(this)).CheckProfileCompliance_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginCheckProfileCompliance_Task(CheckProfileCompliance_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckProfileCompliance_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form of CheckProfileCompliance_Task. The token it returns pairs with
        /// EndCheckProfileCompliance_Task.
        /// </summary>
        public System.IAsyncResult BeginCheckProfileCompliance_Task(ManagedObjectReference _this, ManagedObjectReference[] entity, System.AsyncCallback callback, object asyncState) {
            CheckProfileCompliance_TaskRequest inValue = new CheckProfileCompliance_TaskRequest();
            inValue._this = _this;
            inValue.entity = entity;
            return ((VimPortType)(this)).BeginCheckProfileCompliance_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckProfileCompliance_TaskResponse VimPortType.EndCheckProfileCompliance_Task(System.IAsyncResult result) {
            return base.Channel.EndCheckProfileCompliance_Task(result);
        }
        
        /// <summary>
        /// Unwraps the task reference. The interface cast prevents this same-signature method from
        /// calling itself.
        /// </summary>
        public ManagedObjectReference EndCheckProfileCompliance_Task(System.IAsyncResult result) {
            CheckProfileCompliance_TaskResponse retVal = ((VimPortType)(this)).EndCheckProfileCompliance_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Returns the string produced by the channel for the given profile reference, unchanged.
        /// </summary>
        public string ExportProfile(ManagedObjectReference _this) {
            return base.Channel.ExportProfile(_this);
        }
        
        /// <summary>
        /// Asynchronous start of ExportProfile; the token must go back to EndExportProfile.
        /// </summary>
        public System.IAsyncResult BeginExportProfile(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportProfile(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Completes ExportProfile and returns the channel's string as is.
        /// </summary>
        public string EndExportProfile(System.IAsyncResult result) {
            return base.Channel.EndExportProfile(result);
        }
        
        /// <summary>
        /// Sends the target and the create spec straight to the channel and returns the
        /// ManagedObjectReference it yields.
        /// </summary>
        public ManagedObjectReference CreateProfile(ManagedObjectReference _this, ProfileCreateSpec createSpec) {
            return base.Channel.CreateProfile(_this, createSpec);
        }
        
        /// <summary>
        /// Starts CreateProfile asynchronously with the same two arguments plus the callback and
        /// state.
        /// </summary>
        public System.IAsyncResult BeginCreateProfile(ManagedObjectReference _this, ProfileCreateSpec createSpec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateProfile(_this, createSpec, callback, asyncState);
        }
        
        /// <summary>
        /// Completes CreateProfile and returns the new reference from the channel unchanged.
        /// </summary>
        public ManagedObjectReference EndCreateProfile(System.IAsyncResult result) {
            return base.Channel.EndCreateProfile(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryPolicyMetadataResponse VimPortType.QueryPolicyMetadata(QueryPolicyMetadataRequest request) {
            return base.Channel.QueryPolicyMetadata(request);
        }
        
        /// <summary>
        /// Same shape as QueryExpressionMetadata, but it carries policy names and returns the
        /// ProfilePolicyMetadata array from returnval. The names array is stored without checks.
        /// </summary>
        public ProfilePolicyMetadata[] QueryPolicyMetadata(ManagedObjectReference _this, string[] policyName, ManagedObjectReference profile) {
            QueryPolicyMetadataRequest inValue = new QueryPolicyMetadataRequest();
            inValue._this = _this;
            inValue.policyName = policyName;
            inValue.profile = profile;
            QueryPolicyMetadataResponse retVal = ((VimPortType)(this)).QueryPolicyMetadata(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryPolicyMetadata(QueryPolicyMetadataRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryPolicyMetadata(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form of the policy metadata query. It builds the same three-field request
        /// and returns the channel's token.
        /// </summary>
        public System.IAsyncResult BeginQueryPolicyMetadata(ManagedObjectReference _this, string[] policyName, ManagedObjectReference profile, System.AsyncCallback callback, object asyncState) {
            QueryPolicyMetadataRequest inValue = new QueryPolicyMetadataRequest();
            inValue._this = _this;
            inValue.policyName = policyName;
            inValue.profile = profile;
            return ((VimPortType)(this)).BeginQueryPolicyMetadata(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryPolicyMetadataResponse VimPortType.EndQueryPolicyMetadata(System.IAsyncResult result) {
            return base.Channel.EndQueryPolicyMetadata(result);
        }
    }
}
