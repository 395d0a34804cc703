/*
 * Forwards remote operations to the service channel that ClientBase<VimPortType> holds, each in a
 * synchronous form and an asynchronous Begin/End pair. Two shapes appear. Some public methods pass
 * their arguments straight to base.Channel. Others pack the arguments into a request object, send
 * it through an explicit VimPortType member that alone touches the channel, and return the
 * returnval field of the response. Every Begin call hands back an IAsyncResult, which must later
 * be given to the End method of the same operation to get the result or the remote failure. The
 * methods here keep no state of their own; each uses only the channel the base class owns.
 */
namespace EvteTo.Vim25Api {
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        
        /// <summary>
        /// Builds the request for the asynchronous form. _this and hostsInfo are stored on a fresh
        /// GenerateHostConfigTaskSpec_TaskRequest, and the VimPortType cast sends the call to the
        /// interface member that takes a request object rather than to this overload.
        /// </summary>
        public System.IAsyncResult BeginGenerateHostConfigTaskSpec_Task(ManagedObjectReference _this, StructuredCustomizations[] hostsInfo, System.AsyncCallback callback, object asyncState) {
            GenerateHostConfigTaskSpec_TaskRequest inValue = new GenerateHostConfigTaskSpec_TaskRequest();
            inValue._this = _this;
            inValue.hostsInfo = hostsInfo;
            // Returns at once with an IAsyncResult. callback runs when the operation completes and
            // asyncState comes back as its AsyncState, so the caller can then finish with
            // EndGenerateHostConfigTaskSpec_Task.
            return ((VimPortType)(this)).BeginGenerateHostConfigTaskSpec_Task(inValue, callback, asyncState);
        }

        /// <summary>
        /// This is an explicit interface member, reachable only through a VimPortType reference.
        /// EditorBrowsable Advanced keeps it out of ordinary member lists, so callers normally use
        /// the public End overload that unwraps the response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GenerateHostConfigTaskSpec_TaskResponse VimPortType.EndGenerateHostConfigTaskSpec_Task(System.IAsyncResult result) {
            // Following the usual Begin/End pattern, this completes the operation started by the
            // matching Begin call, and a remote fault is thrown here rather than in Begin.
            return base.Channel.EndGenerateHostConfigTaskSpec_Task(result);
        }
        
        /// <summary>
        /// Pass the IAsyncResult that BeginGenerateHostConfigTaskSpec_Task returned on this client;
        /// the value returned comes from the returnval field of the response wrapper.
        /// </summary>
        public ManagedObjectReference EndGenerateHostConfigTaskSpec_Task(System.IAsyncResult result) {
            // The cast is what selects the explicit member. Without it the call would bind to this
            // same public method, which returns ManagedObjectReference and could not be stored in
            // the response variable.
            GenerateHostConfigTaskSpec_TaskResponse retVal = ((VimPortType)(this)).EndGenerateHostConfigTaskSpec_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// This is the only place where a synchronous ApplyEntitiesConfig_Task request reaches the
        /// channel; the public overload below builds the request and routes through here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ApplyEntitiesConfig_TaskResponse VimPortType.ApplyEntitiesConfig_Task(ApplyEntitiesConfig_TaskRequest request) {
            return base.Channel.ApplyEntitiesConfig_Task(request);
        }
        
        /// <summary>
        /// Synchronous call that blocks until the reply arrives. Both arguments go onto the request
        /// as given, with no check here for null or for an empty applyConfigSpecs array, so such
        /// cases are left to serialization and the server.
        /// </summary>
        public ManagedObjectReference ApplyEntitiesConfig_Task(ManagedObjectReference _this, ApplyHostProfileConfigurationSpec[] applyConfigSpecs) {
            ApplyEntitiesConfig_TaskRequest inValue = new ApplyEntitiesConfig_TaskRequest();
            inValue._this = _this;
            inValue.applyConfigSpecs = applyConfigSpecs;
            // Dispatches through the cast to the request-taking member, then reduces the response
            // wrapper to its returnval.
            ApplyEntitiesConfig_TaskResponse retVal = ((VimPortType)(this)).ApplyEntitiesConfig_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginApplyEntitiesConfig_Task(ApplyEntitiesConfig_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginApplyEntitiesConfig_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same request as the synchronous overload, so the two must be kept in step if
        /// the request type gains fields.
        /// </summary>
        public System.IAsyncResult BeginApplyEntitiesConfig_Task(ManagedObjectReference _this, ApplyHostProfileConfigurationSpec[] applyConfigSpecs, System.AsyncCallback callback, object asyncState) {
            ApplyEntitiesConfig_TaskRequest inValue = new ApplyEntitiesConfig_TaskRequest();
            inValue._this = _this;
            inValue.applyConfigSpecs = applyConfigSpecs;
            return ((VimPortType)(this)).BeginApplyEntitiesConfig_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ApplyEntitiesConfig_TaskResponse VimPortType.EndApplyEntitiesConfig_Task(System.IAsyncResult result) {
            return base.Channel.EndApplyEntitiesConfig_Task(result);
        }
        
        /// <summary>
        /// The IAsyncResult must come from BeginApplyEntitiesConfig_Task; only returnval reaches
        /// the caller, fetched through the explicit member by the cast below.
        /// </summary>
        public ManagedObjectReference EndApplyEntitiesConfig_Task(System.IAsyncResult result) {
            ApplyEntitiesConfig_TaskResponse retVal = ((VimPortType)(this)).EndApplyEntitiesConfig_Task(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValidateHostProfileComposition_TaskResponse VimPortType.ValidateHostProfileComposition_Task(ValidateHostProfileComposition_TaskRequest request) {
            return base.Channel.ValidateHostProfileComposition_Task(request);
        }
        
        /// <summary>
        /// Copies all eight arguments into the request field by field. errorOnly is a bool and so
        /// always carries a value. targets and the four HostApplyProfile arguments are stored as
        /// given, null included, and nothing here checks them.
        /// </summary>
        public ManagedObjectReference ValidateHostProfileComposition_Task(ManagedObjectReference _this, ManagedObjectReference source, ManagedObjectReference[] targets, HostApplyProfile toBeMerged, HostApplyProfile toReplaceWith, HostApplyProfile toBeDeleted, HostApplyProfile enableStatusToBeCopied, bool errorOnly) {
            ValidateHostProfileComposition_TaskRequest inValue = new ValidateHostProfileComposition_TaskRequest();
            inValue._this = _this;
            inValue.source = source;
            inValue.targets = targets;
            inValue.toBeMerged = toBeMerged;
            inValue.toReplaceWith = toReplaceWith;
            inValue.toBeDeleted = toBeDeleted;
            inValue.enableStatusToBeCopied = enableStatusToBeCopied;
            inValue.errorOnly = errorOnly;
            // The reply holds a single ManagedObjectReference in returnval, which is what this
            // overload hands back.
            ValidateHostProfileComposition_TaskResponse retVal = ((VimPortType)(this)).ValidateHostProfileComposition_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginValidateHostProfileComposition_Task(ValidateHostProfileComposition_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValidateHostProfileComposition_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Fills the request with the same eight fields in the same order as the synchronous
        /// overload. A change to one must be mirrored in the other, or the two forms will send
        /// different requests.
        /// </summary>
        public System.IAsyncResult BeginValidateHostProfileComposition_Task(ManagedObjectReference _this, ManagedObjectReference source, ManagedObjectReference[] targets, HostApplyProfile toBeMerged, HostApplyProfile toReplaceWith, HostApplyProfile toBeDeleted, HostApplyProfile enableStatusToBeCopied, bool errorOnly, System.AsyncCallback callback, object asyncState) {
            ValidateHostProfileComposition_TaskRequest inValue = new ValidateHostProfileComposition_TaskRequest();
            inValue._this = _this;
            inValue.source = source;
            inValue.targets = targets;
            inValue.toBeMerged = toBeMerged;
            inValue.toReplaceWith = toReplaceWith;
            inValue.toBeDeleted = toBeDeleted;
            inValue.enableStatusToBeCopied = enableStatusToBeCopied;
            inValue.errorOnly = errorOnly;
            return ((VimPortType)(this)).BeginValidateHostProfileComposition_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValidateHostProfileComposition_TaskResponse VimPortType.EndValidateHostProfileComposition_Task(System.IAsyncResult result) {
            return base.Channel.EndValidateHostProfileComposition_Task(result);
        }
        
        /// <summary>
        /// Unwraps returnval; the cast in the next line is needed to reach the explicit End member
        /// with the same parameter list.
        /// </summary>
        public ManagedObjectReference EndValidateHostProfileComposition_Task(System.IAsyncResult result) {
            ValidateHostProfileComposition_TaskResponse retVal = ((VimPortType)(this)).EndValidateHostProfileComposition_Task(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CompositeHostProfile_TaskResponse VimPortType.CompositeHostProfile_Task(CompositeHostProfile_TaskRequest request) {
            return base.Channel.CompositeHostProfile_Task(request);
        }
        
        /// <summary>
        /// Same shape as ValidateHostProfileComposition_Task without errorOnly. Here, though, the
        /// replacement profile goes into a field named toBeReplacedWith, not toReplaceWith, so each
        /// request type's own field names must be used when editing these copies.
        /// </summary>
        public ManagedObjectReference CompositeHostProfile_Task(ManagedObjectReference _this, ManagedObjectReference source, ManagedObjectReference[] targets, HostApplyProfile toBeMerged, HostApplyProfile toBeReplacedWith, HostApplyProfile toBeDeleted, HostApplyProfile enableStatusToBeCopied) {
            CompositeHostProfile_TaskRequest inValue = new CompositeHostProfile_TaskRequest();
            inValue._this = _this;
            inValue.source = source;
            inValue.targets = targets;
            inValue.toBeMerged = toBeMerged;
            inValue.toBeReplacedWith = toBeReplacedWith;
            inValue.toBeDeleted = toBeDeleted;
            inValue.enableStatusToBeCopied = enableStatusToBeCopied;
            // Dispatches through the cast and returns the ManagedObjectReference found in
            // returnval.
            CompositeHostProfile_TaskResponse retVal = ((VimPortType)(this)).CompositeHostProfile_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginCompositeHostProfile_Task(CompositeHostProfile_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCompositeHostProfile_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same seven-field request as the synchronous overload, then starts the call;
        /// finish it with EndCompositeHostProfile_Task.
        /// </summary>
        public System.IAsyncResult BeginCompositeHostProfile_Task(ManagedObjectReference _this, ManagedObjectReference source, ManagedObjectReference[] targets, HostApplyProfile toBeMerged, HostApplyProfile toBeReplacedWith, HostApplyProfile toBeDeleted, HostApplyProfile enableStatusToBeCopied, System.AsyncCallback callback, object asyncState) {
            CompositeHostProfile_TaskRequest inValue = new CompositeHostProfile_TaskRequest();
            inValue._this = _this;
            inValue.source = source;
            inValue.targets = targets;
            inValue.toBeMerged = toBeMerged;
            inValue.toBeReplacedWith = toBeReplacedWith;
            inValue.toBeDeleted = toBeDeleted;
            inValue.enableStatusToBeCopied = enableStatusToBeCopied;
            return ((VimPortType)(this)).BeginCompositeHostProfile_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CompositeHostProfile_TaskResponse VimPortType.EndCompositeHostProfile_Task(System.IAsyncResult result) {
            return base.Channel.EndCompositeHostProfile_Task(result);
        }
        
        /// <summary>
        /// Completes a composite call and unwraps returnval via the explicit End member reached
        /// through the cast.
        /// </summary>
        public ManagedObjectReference EndCompositeHostProfile_Task(System.IAsyncResult result) {
            CompositeHostProfile_TaskResponse retVal = ((VimPortType)(this)).EndCompositeHostProfile_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// The scheduled-task operations take their arguments directly: no request wrapper is built
        /// and the channel method is called with the same parameters. Being void, this returns once
        /// the reply arrives, and any fault is thrown to the caller.
        /// </summary>
        public void RemoveScheduledTask(ManagedObjectReference _this) {
            base.Channel.RemoveScheduledTask(_this);
        }
        
        /// <summary>
        /// Starts the removal asynchronously. EndRemoveScheduledTask must be called with the
        /// returned IAsyncResult to complete it and observe any failure.
        /// </summary>
        public System.IAsyncResult BeginRemoveScheduledTask(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveScheduledTask(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Returns nothing but completes the removal and rethrows any failure, so it should not be
        /// skipped.
        /// </summary>
        public void EndRemoveScheduledTask(System.IAsyncResult result) {
            base.Channel.EndRemoveScheduledTask(result);
        }
        
        /// <summary>
        /// spec is handed to the channel as given. The method returns nothing, so success shows
        /// only as the absence of an exception.
        /// </summary>
        public void ReconfigureScheduledTask(ManagedObjectReference _this, ScheduledTaskSpec spec) {
            base.Channel.ReconfigureScheduledTask(_this, spec);
        }
        
        public System.IAsyncResult BeginReconfigureScheduledTask(ManagedObjectReference _this, ScheduledTaskSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReconfigureScheduledTask(_this, spec, callback, asyncState);
        }
        
        /// <summary>
        /// Completes an asynchronous reconfiguration; like the synchronous form, it signals failure
        /// only by throwing.
        /// </summary>
        public void EndReconfigureScheduledTask(System.IAsyncResult result) {
            base.Channel.EndReconfigureScheduledTask(result);
        }
        
        /// <summary>
        /// Forwards only the scheduled task reference; no options are sent with the run request.
        /// </summary>
        public void RunScheduledTask(ManagedObjectReference _this) {
            base.Channel.RunScheduledTask(_this);
        }
        
        public System.IAsyncResult BeginRunScheduledTask(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRunScheduledTask(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the run started by BeginRunScheduledTask and surfaces any fault.
        /// </summary>
        public void EndRunScheduledTask(System.IAsyncResult result) {
            base.Channel.EndRunScheduledTask(result);
        }
        
        /// <summary>
        /// The channel method already returns ManagedObjectReference, so no returnval unwrapping is
        /// needed, unlike the request-wrapper operations in this class.
        /// </summary>
        public ManagedObjectReference CreateScheduledTask(ManagedObjectReference _this, ManagedObjectReference entity, ScheduledTaskSpec spec) {
            return base.Channel.CreateScheduledTask(_this, entity, spec);
        }
        
        /// <summary>
        /// Same direct forwarding in asynchronous form; EndCreateScheduledTask yields the new
        /// reference.
        /// </summary>
        public System.IAsyncResult BeginCreateScheduledTask(ManagedObjectReference _this, ManagedObjectReference entity, ScheduledTaskSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateScheduledTask(_this, entity, spec, callback, asyncState);
        }
        
        public ManagedObjectReference EndCreateScheduledTask(System.IAsyncResult result) {
            return base.Channel.EndCreateScheduledTask(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveEntityScheduledTaskResponse VimPortType.RetrieveEntityScheduledTask(RetrieveEntityScheduledTaskRequest request) {
            return base.Channel.RetrieveEntityScheduledTask(request);
        }
        
        /// <summary>
        /// Packs _this and entity into the request and returns the ManagedObjectReference array
        /// from returnval unchanged.
        /// </summary>
        public ManagedObjectReference[] RetrieveEntityScheduledTask(ManagedObjectReference _this, ManagedObjectReference entity) {
            RetrieveEntityScheduledTaskRequest inValue = new RetrieveEntityScheduledTaskRequest();
            inValue._this = _this;
            inValue.entity = entity;
            RetrieveEntityScheduledTaskResponse retVal = ((VimPortType)(this)).RetrieveEntityScheduledTask(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginRetrieveEntityScheduledTask(RetrieveEntityScheduledTaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveEntityScheduledTask(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form with the same two request fields; complete it with
        /// EndRetrieveEntityScheduledTask.
        /// </summary>
        public System.IAsyncResult BeginRetrieveEntityScheduledTask(ManagedObjectReference _this, ManagedObjectReference entity, System.AsyncCallback callback, object asyncState) {
            RetrieveEntityScheduledTaskRequest inValue = new RetrieveEntityScheduledTaskRequest();
            inValue._this = _this;
            inValue.entity = entity;
            return ((VimPortType)(this)).BeginRetrieveEntityScheduledTask(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveEntityScheduledTaskResponse VimPortType.EndRetrieveEntityScheduledTask(System.IAsyncResult result) {
            return base.Channel.EndRetrieveEntityScheduledTask(result);
        }
        
        /// <summary>
        /// Unwraps the array result of an asynchronous retrieval; the cast selects the explicit
        /// member with the same parameter list.
        /// </summary>
        public ManagedObjectReference[] EndRetrieveEntityScheduledTask(System.IAsyncResult result) {
            RetrieveEntityScheduledTaskResponse retVal = ((VimPortType)(this)).EndRetrieveEntityScheduledTask(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Same direct-forwarding shape as CreateScheduledTask, with the target passed as obj
        /// rather than entity.
        /// </summary>
        public ManagedObjectReference CreateObjectScheduledTask(ManagedObjectReference _this, ManagedObjectReference obj, ScheduledTaskSpec spec) {
            return base.Channel.CreateObjectScheduledTask(_this, obj, spec);
        }
        
        public System.IAsyncResult BeginCreateObjectScheduledTask(ManagedObjectReference _this, ManagedObjectReference obj, ScheduledTaskSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateObjectScheduledTask(_this, obj, spec, callback, asyncState);
        }
        
        public ManagedObjectReference EndCreateObjectScheduledTask(System.IAsyncResult result) {
            return base.Channel.EndCreateObjectScheduledTask(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveObjectScheduledTaskResponse VimPortType.RetrieveObjectScheduledTask(RetrieveObjectScheduledTaskRequest request) {
            return base.Channel.RetrieveObjectScheduledTask(request);
        }
        
        /// <summary>
        /// Mirrors RetrieveEntityScheduledTask except that the request field is obj; the array
        /// comes back from returnval unchanged.
        /// </summary>
        public ManagedObjectReference[] RetrieveObjectScheduledTask(ManagedObjectReference _this, ManagedObjectReference obj) {
            RetrieveObjectScheduledTaskRequest inValue = new RetrieveObjectScheduledTaskRequest();
            inValue._this = _this;
            inValue.obj = obj;
            RetrieveObjectScheduledTaskResponse retVal = ((VimPortType)(this)).RetrieveObjectScheduledTask(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginRetrieveObjectScheduledTask(RetrieveObjectScheduledTaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveObjectScheduledTask(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form with _this and obj; finish with EndRetrieveObjectScheduledTask.
        /// </summary>
        public System.IAsyncResult BeginRetrieveObjectScheduledTask(ManagedObjectReference _this, ManagedObjectReference obj, System.AsyncCallback callback, object asyncState) {
            RetrieveObjectScheduledTaskRequest inValue = new RetrieveObjectScheduledTaskRequest();
            inValue._this = _this;
            inValue.obj = obj;
            return ((VimPortType)(this)).BeginRetrieveObjectScheduledTask(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveObjectScheduledTaskResponse VimPortType.EndRetrieveObjectScheduledTask(System.IAsyncResult result) {
            return base.Channel.EndRetrieveObjectScheduledTask(result);
        }
        
        /// <summary>
        /// Unwraps returnval of the asynchronous retrieval through the explicit End member.
        /// </summary>
        public ManagedObjectReference[] EndRetrieveObjectScheduledTask(System.IAsyncResult result) {
            RetrieveObjectScheduledTaskResponse retVal = ((VimPortType)(this)).EndRetrieveObjectScheduledTask(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MarkServiceProviderEntitiesResponse VimPortType.MarkServiceProviderEntities(MarkServiceProviderEntitiesRequest request) {
            return base.Channel.MarkServiceProviderEntities(request);
        }
        
        /// <summary>
        /// Void wrapper: the request is built and sent, and the response object is discarded. The
        /// call still blocks until the reply arrives, so a fault surfaces here.
        /// </summary>
        public void MarkServiceProviderEntities(ManagedObjectReference _this, ManagedObjectReference[] entity) {
            MarkServiceProviderEntitiesRequest inValue = new MarkServiceProviderEntitiesRequest();
            inValue._this = _this;
            inValue.entity = entity;
            ((VimPortType)(this)).MarkServiceProviderEntities(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginMarkServiceProviderEntities(MarkServiceProviderEntitiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMarkServiceProviderEntities(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts marking asynchronously with the same two fields; EndMarkServiceProviderEntities
        /// completes it.
        /// </summary>
        public System.IAsyncResult BeginMarkServiceProviderEntities(ManagedObjectReference _this, ManagedObjectReference[] entity, System.AsyncCallback callback, object asyncState) {
            MarkServiceProviderEntitiesRequest inValue = new MarkServiceProviderEntitiesRequest();
            inValue._this = _this;
            inValue.entity = entity;
            return ((VimPortType)(this)).BeginMarkServiceProviderEntities(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MarkServiceProviderEntitiesResponse VimPortType.EndMarkServiceProviderEntities(System.IAsyncResult result) {
            return base.Channel.EndMarkServiceProviderEntities(result);
        }
        
        /// <summary>
        /// Calls the explicit End member only to finish the operation and let any fault propagate;
        /// the response it returns is dropped.
        /// </summary>
        public void EndMarkServiceProviderEntities(System.IAsyncResult result) {
            ((VimPortType)(this)).EndMarkServiceProviderEntities(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UnmarkServiceProviderEntitiesResponse VimPortType.UnmarkServiceProviderEntities(UnmarkServiceProviderEntitiesRequest request) {
            return base.Channel.UnmarkServiceProviderEntities(request);
        }
        
        /// <summary>
        /// Same build, send and discard pattern as MarkServiceProviderEntities, using the unmark
        /// request type.
        /// </summary>
        public void UnmarkServiceProviderEntities(ManagedObjectReference _this, ManagedObjectReference[] entity) {
            UnmarkServiceProviderEntitiesRequest inValue = new UnmarkServiceProviderEntitiesRequest();
            inValue._this = _this;
            inValue.entity = entity;
            ((VimPortType)(this)).UnmarkServiceProviderEntities(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginUnmarkServiceProviderEntities(UnmarkServiceProviderEntitiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUnmarkServiceProviderEntities(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts unmarking asynchronously; EndUnmarkServiceProviderEntities must be called with
        /// the result.
        /// </summary>
        public System.IAsyncResult BeginUnmarkServiceProviderEntities(ManagedObjectReference _this, ManagedObjectReference[] entity, System.AsyncCallback callback, object asyncState) {
            UnmarkServiceProviderEntitiesRequest inValue = new UnmarkServiceProviderEntitiesRequest();
            inValue._this = _this;
            inValue.entity = entity;
            return ((VimPortType)(this)).BeginUnmarkServiceProviderEntities(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UnmarkServiceProviderEntitiesResponse VimPortType.EndUnmarkServiceProviderEntities(System.IAsyncResult result) {
            return base.Channel.EndUnmarkServiceProviderEntities(result);
        }
        
        /// <summary>
        /// Completes an unmark call and discards the response; faults still propagate.
        /// </summary>
        public void EndUnmarkServiceProviderEntities(System.IAsyncResult result) {
            ((VimPortType)(this)).EndUnmarkServiceProviderEntities(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveServiceProviderEntitiesResponse VimPortType.RetrieveServiceProviderEntities(RetrieveServiceProviderEntitiesRequest request) {
            return base.Channel.RetrieveServiceProviderEntities(request);
        }
        
        /// <summary>
        /// Takes only _this, so the request carries no other field; the entity references come back
        /// in returnval.
        /// </summary>
        public ManagedObjectReference[] RetrieveServiceProviderEntities(ManagedObjectReference _this) {
            RetrieveServiceProviderEntitiesRequest inValue = new RetrieveServiceProviderEntitiesRequest();
            inValue._this = _this;
            RetrieveServiceProviderEntitiesResponse retVal = ((VimPortType)(this)).RetrieveServiceProviderEntities(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginRetrieveServiceProviderEntities(RetrieveServiceProviderEntitiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveServiceProviderEntities(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous retrieval; finish with EndRetrieveServiceProviderEntities to get the array.
        /// </summary>
        public System.IAsyncResult BeginRetrieveServiceProviderEntities(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            RetrieveServiceProviderEntitiesRequest inValue = new RetrieveServiceProviderEntitiesRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).BeginRetrieveServiceProviderEntities(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveServiceProviderEntitiesResponse VimPortType.EndRetrieveServiceProviderEntities(System.IAsyncResult result) {
            return base.Channel.EndRetrieveServiceProviderEntities(result);
        }
        
        /// <summary>
        /// Unwraps the array via the explicit End member reached through the cast.
        /// </summary>
        public ManagedObjectReference[] EndRetrieveServiceProviderEntities(System.IAsyncResult result) {
            RetrieveServiceProviderEntitiesResponse retVal = ((VimPortType)(this)).EndRetrieveServiceProviderEntities(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Operations from here to initiateFailover_Task forward their arguments straight to the
        /// channel without request wrappers. Most keep lower-case names, so the asynchronous forms
        /// read BeginprepareVcha_Task and EndprepareVcha_Task.
        /// </summary>
        public ManagedObjectReference prepareVcha_Task(ManagedObjectReference _this, VchaClusterNetworkSpec networkSpec) {
            return base.Channel.prepareVcha_Task(_this, networkSpec);
        }
        
        /// <summary>
        /// networkSpec passes through untouched; completion goes through EndprepareVcha_Task.
        /// </summary>
        public System.IAsyncResult BeginprepareVcha_Task(ManagedObjectReference _this, VchaClusterNetworkSpec networkSpec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginprepareVcha_Task(_this, networkSpec, callback, asyncState);
        }
        
        public ManagedObjectReference EndprepareVcha_Task(System.IAsyncResult result) {
            return base.Channel.EndprepareVcha_Task(result);
        }
        
        /// <summary>
        /// deploymentSpec is forwarded as given, and the channel's ManagedObjectReference is
        /// returned directly.
        /// </summary>
        public ManagedObjectReference deployVcha_Task(ManagedObjectReference _this, VchaClusterDeploymentSpec deploymentSpec) {
            return base.Channel.deployVcha_Task(_this, deploymentSpec);
        }
        
        public System.IAsyncResult BegindeployVcha_Task(ManagedObjectReference _this, VchaClusterDeploymentSpec deploymentSpec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegindeployVcha_Task(_this, deploymentSpec, callback, asyncState);
        }
        
        public ManagedObjectReference EnddeployVcha_Task(System.IAsyncResult result) {
            return base.Channel.EnddeployVcha_Task(result);
        }
        
        /// <summary>
        /// configSpec is forwarded unchanged; Begin/End forms below follow the same pattern.
        /// </summary>
        public ManagedObjectReference configureVcha_Task(ManagedObjectReference _this, VchaClusterConfigSpec configSpec) {
            return base.Channel.configureVcha_Task(_this, configSpec);
        }
        
        public System.IAsyncResult BeginconfigureVcha_Task(ManagedObjectReference _this, VchaClusterConfigSpec configSpec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginconfigureVcha_Task(_this, configSpec, callback, asyncState);
        }
        
        public ManagedObjectReference EndconfigureVcha_Task(System.IAsyncResult result) {
            return base.Channel.EndconfigureVcha_Task(result);
        }
        
        /// <summary>
        /// Takes two specs. The passive node uses PassiveNodeDeploymentSpec, while
        /// createWitnessNode_Task below takes NodeDeploymentSpec, and both use SourceNodeSpec for
        /// the source.
        /// </summary>
        public ManagedObjectReference createPassiveNode_Task(ManagedObjectReference _this, PassiveNodeDeploymentSpec passiveDeploymentSpec, SourceNodeSpec sourceVcSpec) {
            return base.Channel.createPassiveNode_Task(_this, passiveDeploymentSpec, sourceVcSpec);
        }
        
        public System.IAsyncResult BegincreatePassiveNode_Task(ManagedObjectReference _this, PassiveNodeDeploymentSpec passiveDeploymentSpec, SourceNodeSpec sourceVcSpec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegincreatePassiveNode_Task(_this, passiveDeploymentSpec, sourceVcSpec, callback, asyncState);
        }
        
        public ManagedObjectReference EndcreatePassiveNode_Task(System.IAsyncResult result) {
            return base.Channel.EndcreatePassiveNode_Task(result);
        }
        
        /// <summary>
        /// Same shape as createPassiveNode_Task, but the deployment spec is typed
        /// NodeDeploymentSpec.
        /// </summary>
        public ManagedObjectReference createWitnessNode_Task(ManagedObjectReference _this, NodeDeploymentSpec witnessDeploymentSpec, SourceNodeSpec sourceVcSpec) {
            return base.Channel.createWitnessNode_Task(_this, witnessDeploymentSpec, sourceVcSpec);
        }
        
        public System.IAsyncResult BegincreateWitnessNode_Task(ManagedObjectReference _this, NodeDeploymentSpec witnessDeploymentSpec, SourceNodeSpec sourceVcSpec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegincreateWitnessNode_Task(_this, witnessDeploymentSpec, sourceVcSpec, callback, asyncState);
        }
        
        public ManagedObjectReference EndcreateWitnessNode_Task(System.IAsyncResult result) {
            return base.Channel.EndcreateWitnessNode_Task(result);
        }
        
        /// <summary>
        /// Returns a VchaClusterConfigInfo object straight from the channel rather than a
        /// reference.
        /// </summary>
        public VchaClusterConfigInfo getVchaConfig(ManagedObjectReference _this) {
            return base.Channel.getVchaConfig(_this);
        }
        
        public System.IAsyncResult BegingetVchaConfig(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetVchaConfig(_this, callback, asyncState);
        }
        
        public VchaClusterConfigInfo EndgetVchaConfig(System.IAsyncResult result) {
            return base.Channel.EndgetVchaConfig(result);
        }
        
        /// <summary>
        /// Takes only _this; no spec is sent.
        /// </summary>
        public ManagedObjectReference destroyVcha_Task(ManagedObjectReference _this) {
            return base.Channel.destroyVcha_Task(_this);
        }
        
        public System.IAsyncResult BegindestroyVcha_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegindestroyVcha_Task(_this, callback, asyncState);
        }
        
        public ManagedObjectReference EnddestroyVcha_Task(System.IAsyncResult result) {
            return base.Channel.EnddestroyVcha_Task(result);
        }
        
        /// <summary>
        /// mode is a string passed through verbatim. No value check happens in this client.
        /// </summary>
        public ManagedObjectReference setClusterMode_Task(ManagedObjectReference _this, string mode) {
            return base.Channel.setClusterMode_Task(_this, mode);
        }
        
        public System.IAsyncResult BeginsetClusterMode_Task(ManagedObjectReference _this, string mode, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginsetClusterMode_Task(_this, mode, callback, asyncState);
        }
        
        public ManagedObjectReference EndsetClusterMode_Task(System.IAsyncResult result) {
            return base.Channel.EndsetClusterMode_Task(result);
        }
        
        /// <summary>
        /// Returns the mode as a string, the same type setClusterMode_Task accepts.
        /// </summary>
        public string getClusterMode(ManagedObjectReference _this) {
            return base.Channel.getClusterMode(_this);
        }
        
        public System.IAsyncResult BegingetClusterMode(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetClusterMode(_this, callback, asyncState);
        }
        
        public string EndgetClusterMode(System.IAsyncResult result) {
            return base.Channel.EndgetClusterMode(result);
        }
        
        /// <summary>
        /// Returns a VchaClusterHealth object directly from the channel.
        /// </summary>
        public VchaClusterHealth GetVchaClusterHealth(ManagedObjectReference _this) {
            return base.Channel.GetVchaClusterHealth(_this);
        }
        
        public System.IAsyncResult BeginGetVchaClusterHealth(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetVchaClusterHealth(_this, callback, asyncState);
        }
        
        public VchaClusterHealth EndGetVchaClusterHealth(System.IAsyncResult result) {
            return base.Channel.EndGetVchaClusterHealth(result);
        }
        
        /// <summary>
        /// planned is a plain bool passed through; this layer does not interpret it.
        /// </summary>
        public ManagedObjectReference initiateFailover_Task(ManagedObjectReference _this, bool planned) {
            return base.Channel.initiateFailover_Task(_this, planned);
        }
        
        public System.IAsyncResult BegininitiateFailover_Task(ManagedObjectReference _this, bool planned, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegininitiateFailover_Task(_this, planned, callback, asyncState);
        }
        
        public ManagedObjectReference EndinitiateFailover_Task(System.IAsyncResult result) {
            return base.Channel.EndinitiateFailover_Task(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OpenInventoryViewFolderResponse VimPortType.OpenInventoryViewFolder(OpenInventoryViewFolderRequest request) {
            return base.Channel.OpenInventoryViewFolder(request);
        }
        
        /// <summary>
        /// The entity array goes onto the request as given, and the array from returnval is
        /// returned unchanged. An empty or null input gets no special handling here.
        /// </summary>
        public ManagedObjectReference[] OpenInventoryViewFolder(ManagedObjectReference _this, ManagedObjectReference[] entity) {
            OpenInventoryViewFolderRequest inValue = new OpenInventoryViewFolderRequest();
            inValue._this = _this;
            inValue.entity = entity;
            OpenInventoryViewFolderResponse retVal = ((VimPortType)(this)).OpenInventoryViewFolder(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginOpenInventoryViewFolder(OpenInventoryViewFolderRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginOpenInventoryViewFolder(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form with the same two fields; complete it with EndOpenInventoryViewFolder.
        /// </summary>
        public System.IAsyncResult BeginOpenInventoryViewFolder(ManagedObjectReference _this, ManagedObjectReference[] entity, System.AsyncCallback callback, object asyncState) {
            OpenInventoryViewFolderRequest inValue = new OpenInventoryViewFolderRequest();
            inValue._this = _this;
            inValue.entity = entity;
            return ((VimPortType)(this)).BeginOpenInventoryViewFolder(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OpenInventoryViewFolderResponse VimPortType.EndOpenInventoryViewFolder(System.IAsyncResult result) {
            return base.Channel.EndOpenInventoryViewFolder(result);
        }
        
        /// <summary>
        /// Unwraps the array from the response; the cast picks the explicit End member with the
        /// same parameter list.
        /// </summary>
        public ManagedObjectReference[] EndOpenInventoryViewFolder(System.IAsyncResult result) {
            OpenInventoryViewFolderResponse retVal = ((VimPortType)(this)).EndOpenInventoryViewFolder(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CloseInventoryViewFolderResponse VimPortType.CloseInventoryViewFolder(CloseInventoryViewFolderRequest request) {
            return base.Channel.CloseInventoryViewFolder(request);
        }
        
        /// <summary>
        /// Built like OpenInventoryViewFolder but with the close request and response types; the
        /// returned array is whatever returnval holds.
        /// </summary>
        public ManagedObjectReference[] CloseInventoryViewFolder(ManagedObjectReference _this, ManagedObjectReference[] entity) {
            CloseInventoryViewFolderRequest inValue = new CloseInventoryViewFolderRequest();
            inValue._this = _this;
            inValue.entity = entity;
            CloseInventoryViewFolderResponse retVal = ((VimPortType)(this)).CloseInventoryViewFolder(inValue);
            return retVal.returnval;
        }
    }
}
