/*
 * Exposes remote service operations as ordinary C# methods on a WCF client, and each method
 * forwards one call over the channel that ClientBase maintains. Most operations come in up to four
 * pieces. A public overload takes loose parameters and packs them into a request object. It then
 * calls an explicit interface member, which hands that request to base.Channel. Synchronous
 * overloads return only the response's returnval, while asynchronous ones return the whole
 * response inside a Task. Several operations, such as the scheduled-task create, run and remove
 * calls and the cluster calls, skip the request object and pass their parameters straight to the
 * channel; apart from what ClientBase holds, no state is kept here.
 */
namespace Evteto.Calderex.Vim {
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        /// <summary>
        /// This is an explicit interface implementation for the wrapped request. The
        /// EditorBrowsable attribute hides it from ordinary member lists, and it can only be
        /// reached through a VimPortType reference, which is how the overload below calls it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryAnswerFileStatusResponse> VimPortType.QueryAnswerFileStatusAsync(QueryAnswerFileStatusRequest request) {
            // base.Channel is the contract proxy owned by ClientBase; this member adds nothing to
            // the request before passing it on.
            return base.Channel.QueryAnswerFileStatusAsync(request);
        }

        /// <summary>
        /// Wraps _this and host into a QueryAnswerFileStatusRequest and returns the channel's Task
        /// unchanged. The caller awaits the full response object and reads the result from it;
        /// nothing is awaited inside this method.
        /// </summary>
        public System.Threading.Tasks.Task<QueryAnswerFileStatusResponse> QueryAnswerFileStatusAsync(ManagedObjectReference _this, ManagedObjectReference[] host) {
            // A new request object is created on every call, so two calls on one client never
            // share request state in this method.
            Evteto.Calderex.Vim.QueryAnswerFileStatusRequest inValue = new Evteto.Calderex.Vim.QueryAnswerFileStatusRequest();
            inValue._this = _this;
            inValue.host = host;
            // The cast is required because an explicitly implemented member is not visible on the
            // class itself. Without it, the name would resolve only to the public overloads, and
            // none of them accepts a request object.
            return ((Evteto.Calderex.Vim.VimPortType)(this)).QueryAnswerFileStatusAsync(inValue);
        }

        /// <summary>
        /// Synchronous counterpart of the wrapped-request pattern; the call blocks on the channel
        /// until the service replies or WCF raises an exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveHostCustomizationsResponse Evteto.Calderex.Vim.VimPortType.RetrieveHostCustomizations(RetrieveHostCustomizationsRequest request) {
            return base.Channel.RetrieveHostCustomizations(request);
        }

        /// <summary>
        /// Builds the request from the target reference and the host array, blocks for the reply,
        /// and returns only returnval, discarding the response wrapper. The array reference is
        /// stored as given, with no copy or null check here.
        /// </summary>
        public StructuredCustomizations[] RetrieveHostCustomizations(ManagedObjectReference _this, ManagedObjectReference[] hosts) {
            Evteto.Calderex.Vim.RetrieveHostCustomizationsRequest inValue = new Evteto.Calderex.Vim.RetrieveHostCustomizationsRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            // The explicit member runs synchronously, so this line blocks until the reply has been
            // deserialized into the response object.
            Evteto.Calderex.Vim.RetrieveHostCustomizationsResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).RetrieveHostCustomizations(inValue);
            // Unwrapping here is the only difference from the Async overload below, which leaves
            // the caller to read returnval after the task completes.
            return retVal.returnval;
        }

        /// <summary>
        /// Task-returning twin of the explicit member above. The returned Task completes with the
        /// deserialized response, or faults with the communication error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RetrieveHostCustomizationsResponse> Evteto.Calderex.Vim.VimPortType.RetrieveHostCustomizationsAsync(RetrieveHostCustomizationsRequest request) {
            return base.Channel.RetrieveHostCustomizationsAsync(request);
        }

        /// <summary>
        /// Builds the request the same way as the synchronous overload but returns the pending
        /// response rather than the unwrapped array, so callers must read returnval themselves.
        /// </summary>
        public System.Threading.Tasks.Task<RetrieveHostCustomizationsResponse> RetrieveHostCustomizationsAsync(ManagedObjectReference _this, ManagedObjectReference[] hosts) {
            Evteto.Calderex.Vim.RetrieveHostCustomizationsRequest inValue = new Evteto.Calderex.Vim.RetrieveHostCustomizationsRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).RetrieveHostCustomizationsAsync(inValue);
        }

        /// <summary>
        /// Forwards a request that carries hosts plus a HostApplyProfile; all of these travel
        /// together in one message object.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveHostCustomizationsForProfileResponse Evteto.Calderex.Vim.VimPortType.RetrieveHostCustomizationsForProfile(RetrieveHostCustomizationsForProfileRequest request) {
            return base.Channel.RetrieveHostCustomizationsForProfile(request);
        }

        /// <summary>
        /// Works like RetrieveHostCustomizations but also sends applyProfile. All three arguments
        /// are set field by field on the request, and only returnval comes back.
        /// </summary>
        public StructuredCustomizations[] RetrieveHostCustomizationsForProfile(ManagedObjectReference _this, ManagedObjectReference[] hosts, HostApplyProfile applyProfile) {
            Evteto.Calderex.Vim.RetrieveHostCustomizationsForProfileRequest inValue = new Evteto.Calderex.Vim.RetrieveHostCustomizationsForProfileRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.applyProfile = applyProfile;
            Evteto.Calderex.Vim.RetrieveHostCustomizationsForProfileResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).RetrieveHostCustomizationsForProfile(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Asynchronous explicit member for the profile variant; it adds nothing to the request and
        /// returns the channel's Task directly.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RetrieveHostCustomizationsForProfileResponse> Evteto.Calderex.Vim.VimPortType.RetrieveHostCustomizationsForProfileAsync(RetrieveHostCustomizationsForProfileRequest request) {
            return base.Channel.RetrieveHostCustomizationsForProfileAsync(request);
        }

        /// <summary>
        /// Packs the same three values as the synchronous overload and returns the Task of the full
        /// response without waiting on it.
        /// </summary>
        public System.Threading.Tasks.Task<RetrieveHostCustomizationsForProfileResponse> RetrieveHostCustomizationsForProfileAsync(ManagedObjectReference _this, ManagedObjectReference[] hosts, HostApplyProfile applyProfile) {
            Evteto.Calderex.Vim.RetrieveHostCustomizationsForProfileRequest inValue = new Evteto.Calderex.Vim.RetrieveHostCustomizationsForProfileRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.applyProfile = applyProfile;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).RetrieveHostCustomizationsForProfileAsync(inValue);
        }

        /// <summary>
        /// Explicit entry point that sends a prepared GenerateHostConfigTaskSpec_TaskRequest
        /// through the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GenerateHostConfigTaskSpec_TaskResponse Evteto.Calderex.Vim.VimPortType.GenerateHostConfigTaskSpec_Task(GenerateHostConfigTaskSpec_TaskRequest request) {
            return base.Channel.GenerateHostConfigTaskSpec_Task(request);
        }

        /// <summary>
        /// Sends the customizations array as hostsInfo and returns the single
        /// ManagedObjectReference from the reply, making one call and no further polling. The
        /// StructuredCustomizations[] returned by RetrieveHostCustomizations above has exactly this
        /// parameter's type, so it can be passed straight in.
        /// </summary>
        public ManagedObjectReference GenerateHostConfigTaskSpec_Task(ManagedObjectReference _this, StructuredCustomizations[] hostsInfo) {
            Evteto.Calderex.Vim.GenerateHostConfigTaskSpec_TaskRequest inValue = new Evteto.Calderex.Vim.GenerateHostConfigTaskSpec_TaskRequest();
            inValue._this = _this;
            inValue.hostsInfo = hostsInfo;
            Evteto.Calderex.Vim.GenerateHostConfigTaskSpec_TaskResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).GenerateHostConfigTaskSpec_Task(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GenerateHostConfigTaskSpec_TaskResponse> Evteto.Calderex.Vim.VimPortType.GenerateHostConfigTaskSpec_TaskAsync(GenerateHostConfigTaskSpec_TaskRequest request) {
            return base.Channel.GenerateHostConfigTaskSpec_TaskAsync(request);
        }

        /// <summary>
        /// Async version; the Task yields the response wrapper, whose returnval holds the
        /// reference.
        /// </summary>
        public System.Threading.Tasks.Task<GenerateHostConfigTaskSpec_TaskResponse> GenerateHostConfigTaskSpec_TaskAsync(ManagedObjectReference _this, StructuredCustomizations[] hostsInfo) {
            Evteto.Calderex.Vim.GenerateHostConfigTaskSpec_TaskRequest inValue = new Evteto.Calderex.Vim.GenerateHostConfigTaskSpec_TaskRequest();
            inValue._this = _this;
            inValue.hostsInfo = hostsInfo;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).GenerateHostConfigTaskSpec_TaskAsync(inValue);
        }

        /// <summary>
        /// Explicit forwarding member for ApplyEntitiesConfig_Task requests.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ApplyEntitiesConfig_TaskResponse Evteto.Calderex.Vim.VimPortType.ApplyEntitiesConfig_Task(ApplyEntitiesConfig_TaskRequest request) {
            return base.Channel.ApplyEntitiesConfig_Task(request);
        }

        /// <summary>
        /// Puts applyConfigSpecs into the request and returns the reference from returnval. An
        /// empty array is sent as given, because nothing here inspects its length.
        /// </summary>
        public ManagedObjectReference ApplyEntitiesConfig_Task(ManagedObjectReference _this, ApplyHostProfileConfigurationSpec[] applyConfigSpecs) {
            Evteto.Calderex.Vim.ApplyEntitiesConfig_TaskRequest inValue = new Evteto.Calderex.Vim.ApplyEntitiesConfig_TaskRequest();
            inValue._this = _this;
            inValue.applyConfigSpecs = applyConfigSpecs;
            Evteto.Calderex.Vim.ApplyEntitiesConfig_TaskResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).ApplyEntitiesConfig_Task(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ApplyEntitiesConfig_TaskResponse> Evteto.Calderex.Vim.VimPortType.ApplyEntitiesConfig_TaskAsync(ApplyEntitiesConfig_TaskRequest request) {
            return base.Channel.ApplyEntitiesConfig_TaskAsync(request);
        }

        /// <summary>
        /// Returns the channel Task for the same request without unwrapping it.
        /// </summary>
        public System.Threading.Tasks.Task<ApplyEntitiesConfig_TaskResponse> ApplyEntitiesConfig_TaskAsync(ManagedObjectReference _this, ApplyHostProfileConfigurationSpec[] applyConfigSpecs) {
            Evteto.Calderex.Vim.ApplyEntitiesConfig_TaskRequest inValue = new Evteto.Calderex.Vim.ApplyEntitiesConfig_TaskRequest();
            inValue._this = _this;
            inValue.applyConfigSpecs = applyConfigSpecs;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).ApplyEntitiesConfig_TaskAsync(inValue);
        }

        /// <summary>
        /// Explicit member that passes a fully built validation request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValidateHostProfileComposition_TaskResponse Evteto.Calderex.Vim.VimPortType.ValidateHostProfileComposition_Task(ValidateHostProfileComposition_TaskRequest request) {
            return base.Channel.ValidateHostProfileComposition_Task(request);
        }

        /// <summary>
        /// Copies all eight arguments into the request, including the four HostApplyProfile values
        /// and the errorOnly flag, then returns returnval. The four profile parameters share a
        /// type, so swapping two of them at a call site still compiles and places each value in the
        /// other's field.
        /// </summary>
        public ManagedObjectReference ValidateHostProfileComposition_Task(ManagedObjectReference _this, ManagedObjectReference source, ManagedObjectReference[] targets, HostApplyProfile toBeMerged, HostApplyProfile toReplaceWith, HostApplyProfile toBeDeleted, HostApplyProfile enableStatusToBeCopied, bool errorOnly) {
            Evteto.Calderex.Vim.ValidateHostProfileComposition_TaskRequest inValue = new Evteto.Calderex.Vim.ValidateHostProfileComposition_TaskRequest();
            inValue._this = _this;
            inValue.source = source;
            inValue.targets = targets;
            inValue.toBeMerged = toBeMerged;
            inValue.toReplaceWith = toReplaceWith;
            inValue.toBeDeleted = toBeDeleted;
            inValue.enableStatusToBeCopied = enableStatusToBeCopied;
            // errorOnly is a value type, so it is always sent as true or false; this method
            // applies no check to the reference-typed arguments.
            inValue.errorOnly = errorOnly;
            Evteto.Calderex.Vim.ValidateHostProfileComposition_TaskResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).ValidateHostProfileComposition_Task(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Asynchronous explicit member for the validation request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ValidateHostProfileComposition_TaskResponse> Evteto.Calderex.Vim.VimPortType.ValidateHostProfileComposition_TaskAsync(ValidateHostProfileComposition_TaskRequest request) {
            return base.Channel.ValidateHostProfileComposition_TaskAsync(request);
        }

        /// <summary>
        /// Packs the same eight fields as the synchronous overload; the returned Task carries the
        /// full response.
        /// </summary>
        public System.Threading.Tasks.Task<ValidateHostProfileComposition_TaskResponse> ValidateHostProfileComposition_TaskAsync(ManagedObjectReference _this, ManagedObjectReference source, ManagedObjectReference[] targets, HostApplyProfile toBeMerged, HostApplyProfile toReplaceWith, HostApplyProfile toBeDeleted, HostApplyProfile enableStatusToBeCopied, bool errorOnly) {
            Evteto.Calderex.Vim.ValidateHostProfileComposition_TaskRequest inValue = new Evteto.Calderex.Vim.ValidateHostProfileComposition_TaskRequest();
            inValue._this = _this;
            inValue.source = source;
            inValue.targets = targets;
            inValue.toBeMerged = toBeMerged;
            inValue.toReplaceWith = toReplaceWith;
            inValue.toBeDeleted = toBeDeleted;
            inValue.enableStatusToBeCopied = enableStatusToBeCopied;
            inValue.errorOnly = errorOnly;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).ValidateHostProfileComposition_TaskAsync(inValue);
        }

        /// <summary>
        /// Explicit member forwarding a CompositeHostProfile_TaskRequest.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CompositeHostProfile_TaskResponse Evteto.Calderex.Vim.VimPortType.CompositeHostProfile_Task(CompositeHostProfile_TaskRequest request) {
            return base.Channel.CompositeHostProfile_Task(request);
        }

        /// <summary>
        /// Mirrors ValidateHostProfileComposition_Task without the errorOnly flag. The request
        /// field here is toBeReplacedWith, whereas the validation request uses toReplaceWith, so
        /// code filling one request type cannot simply be reused for the other.
        /// </summary>
        public ManagedObjectReference CompositeHostProfile_Task(ManagedObjectReference _this, ManagedObjectReference source, ManagedObjectReference[] targets, HostApplyProfile toBeMerged, HostApplyProfile toBeReplacedWith, HostApplyProfile toBeDeleted, HostApplyProfile enableStatusToBeCopied) {
            Evteto.Calderex.Vim.CompositeHostProfile_TaskRequest inValue = new Evteto.Calderex.Vim.CompositeHostProfile_TaskRequest();
            inValue._this = _this;
            inValue.source = source;
            inValue.targets = targets;
            inValue.toBeMerged = toBeMerged;
            inValue.toBeReplacedWith = toBeReplacedWith;
            inValue.toBeDeleted = toBeDeleted;
            inValue.enableStatusToBeCopied = enableStatusToBeCopied;
            Evteto.Calderex.Vim.CompositeHostProfile_TaskResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).CompositeHostProfile_Task(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CompositeHostProfile_TaskResponse> Evteto.Calderex.Vim.VimPortType.CompositeHostProfile_TaskAsync(CompositeHostProfile_TaskRequest request) {
            return base.Channel.CompositeHostProfile_TaskAsync(request);
        }

        /// <summary>
        /// Asynchronous composite call; it packs seven values and returns the Task of the response.
        /// </summary>
        public System.Threading.Tasks.Task<CompositeHostProfile_TaskResponse> CompositeHostProfile_TaskAsync(ManagedObjectReference _this, ManagedObjectReference source, ManagedObjectReference[] targets, HostApplyProfile toBeMerged, HostApplyProfile toBeReplacedWith, HostApplyProfile toBeDeleted, HostApplyProfile enableStatusToBeCopied) {
            Evteto.Calderex.Vim.CompositeHostProfile_TaskRequest inValue = new Evteto.Calderex.Vim.CompositeHostProfile_TaskRequest();
            inValue._this = _this;
            inValue.source = source;
            inValue.targets = targets;
            inValue.toBeMerged = toBeMerged;
            inValue.toBeReplacedWith = toBeReplacedWith;
            inValue.toBeDeleted = toBeDeleted;
            inValue.enableStatusToBeCopied = enableStatusToBeCopied;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).CompositeHostProfile_TaskAsync(inValue);
        }

        /// <summary>
        /// Unlike the wrapped operations, this passes _this straight to the channel with no request
        /// object, since the channel method takes the plain parameter; nothing is returned.
        /// </summary>
        public void RemoveScheduledTask(ManagedObjectReference _this) {
            base.Channel.RemoveScheduledTask(_this);
        }

        /// <summary>
        /// Returns the channel's non-generic Task. It completes when the call finishes, and a
        /// failure surfaces when the Task is awaited.
        /// </summary>
        public System.Threading.Tasks.Task RemoveScheduledTaskAsync(ManagedObjectReference _this) {
            return base.Channel.RemoveScheduledTaskAsync(_this);
        }

        /// <summary>
        /// Sends the spec for the scheduled task identified by _this in one direct channel call.
        /// </summary>
        public void ReconfigureScheduledTask(ManagedObjectReference _this, ScheduledTaskSpec spec) {
            base.Channel.ReconfigureScheduledTask(_this, spec);
        }

        /// <summary>
        /// Async version of the reconfigure call, taking the same two arguments.
        /// </summary>
        public System.Threading.Tasks.Task ReconfigureScheduledTaskAsync(ManagedObjectReference _this, ScheduledTaskSpec spec) {
            return base.Channel.ReconfigureScheduledTaskAsync(_this, spec);
        }

        /// <summary>
        /// Direct channel call for the scheduled task referenced by _this; nothing comes back to
        /// the caller.
        /// </summary>
        public void RunScheduledTask(ManagedObjectReference _this) {
            base.Channel.RunScheduledTask(_this);
        }

        /// <summary>
        /// Asynchronous run call that returns the channel Task as is.
        /// </summary>
        public System.Threading.Tasks.Task RunScheduledTaskAsync(ManagedObjectReference _this) {
            return base.Channel.RunScheduledTaskAsync(_this);
        }

        /// <summary>
        /// Returns the reference the service sends back for entity and spec. The value comes
        /// straight from the channel, with no wrapper to unwrap.
        /// </summary>
        public ManagedObjectReference CreateScheduledTask(ManagedObjectReference _this, ManagedObjectReference entity, ScheduledTaskSpec spec) {
            return base.Channel.CreateScheduledTask(_this, entity, spec);
        }

        /// <summary>
        /// Its Task result is already the ManagedObjectReference, not a response wrapper, unlike
        /// the wrapped operations in this class.
        /// </summary>
        public System.Threading.Tasks.Task<ManagedObjectReference> CreateScheduledTaskAsync(ManagedObjectReference _this, ManagedObjectReference entity, ScheduledTaskSpec spec) {
            return base.Channel.CreateScheduledTaskAsync(_this, entity, spec);
        }

        /// <summary>
        /// Explicit member for the wrapped retrieval of an entity's scheduled tasks.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveEntityScheduledTaskResponse Evteto.Calderex.Vim.VimPortType.RetrieveEntityScheduledTask(RetrieveEntityScheduledTaskRequest request) {
            return base.Channel.RetrieveEntityScheduledTask(request);
        }

        /// <summary>
        /// Wraps entity into the request and returns the array in returnval. Whether that array is
        /// empty or null when nothing matches depends on the reply, since this method only passes
        /// it through.
        /// </summary>
        public ManagedObjectReference[] RetrieveEntityScheduledTask(ManagedObjectReference _this, ManagedObjectReference entity) {
            Evteto.Calderex.Vim.RetrieveEntityScheduledTaskRequest inValue = new Evteto.Calderex.Vim.RetrieveEntityScheduledTaskRequest();
            inValue._this = _this;
            inValue.entity = entity;
            Evteto.Calderex.Vim.RetrieveEntityScheduledTaskResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).RetrieveEntityScheduledTask(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Async explicit retrieval member that forwards the request unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RetrieveEntityScheduledTaskResponse> Evteto.Calderex.Vim.VimPortType.RetrieveEntityScheduledTaskAsync(RetrieveEntityScheduledTaskRequest request) {
            return base.Channel.RetrieveEntityScheduledTaskAsync(request);
        }

        /// <summary>
        /// Builds the request for entity and returns the pending full response.
        /// </summary>
        public System.Threading.Tasks.Task<RetrieveEntityScheduledTaskResponse> RetrieveEntityScheduledTaskAsync(ManagedObjectReference _this, ManagedObjectReference entity) {
            Evteto.Calderex.Vim.RetrieveEntityScheduledTaskRequest inValue = new Evteto.Calderex.Vim.RetrieveEntityScheduledTaskRequest();
            inValue._this = _this;
            inValue.entity = entity;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).RetrieveEntityScheduledTaskAsync(inValue);
        }

        /// <summary>
        /// Object-based counterpart of CreateScheduledTask; it is also a direct channel call with
        /// no wrapper.
        /// </summary>
        public ManagedObjectReference CreateObjectScheduledTask(ManagedObjectReference _this, ManagedObjectReference obj, ScheduledTaskSpec spec) {
            return base.Channel.CreateObjectScheduledTask(_this, obj, spec);
        }

        /// <summary>
        /// Async variant whose Task result is the reference itself.
        /// </summary>
        public System.Threading.Tasks.Task<ManagedObjectReference> CreateObjectScheduledTaskAsync(ManagedObjectReference _this, ManagedObjectReference obj, ScheduledTaskSpec spec) {
            return base.Channel.CreateObjectScheduledTaskAsync(_this, obj, spec);
        }

        /// <summary>
        /// Explicit member for the object-scoped scheduled-task lookup.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveObjectScheduledTaskResponse Evteto.Calderex.Vim.VimPortType.RetrieveObjectScheduledTask(RetrieveObjectScheduledTaskRequest request) {
            return base.Channel.RetrieveObjectScheduledTask(request);
        }

        /// <summary>
        /// Same shape as RetrieveEntityScheduledTask but keyed by obj; returns returnval from the
        /// response.
        /// </summary>
        public ManagedObjectReference[] RetrieveObjectScheduledTask(ManagedObjectReference _this, ManagedObjectReference obj) {
            Evteto.Calderex.Vim.RetrieveObjectScheduledTaskRequest inValue = new Evteto.Calderex.Vim.RetrieveObjectScheduledTaskRequest();
            inValue._this = _this;
            inValue.obj = obj;
            Evteto.Calderex.Vim.RetrieveObjectScheduledTaskResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).RetrieveObjectScheduledTask(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Asynchronous explicit member for the obj lookup, passing the request through.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RetrieveObjectScheduledTaskResponse> Evteto.Calderex.Vim.VimPortType.RetrieveObjectScheduledTaskAsync(RetrieveObjectScheduledTaskRequest request) {
            return base.Channel.RetrieveObjectScheduledTaskAsync(request);
        }

        /// <summary>
        /// Returns the Task of the response wrapper for the obj lookup.
        /// </summary>
        public System.Threading.Tasks.Task<RetrieveObjectScheduledTaskResponse> RetrieveObjectScheduledTaskAsync(ManagedObjectReference _this, ManagedObjectReference obj) {
            Evteto.Calderex.Vim.RetrieveObjectScheduledTaskRequest inValue = new Evteto.Calderex.Vim.RetrieveObjectScheduledTaskRequest();
            inValue._this = _this;
            inValue.obj = obj;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).RetrieveObjectScheduledTaskAsync(inValue);
        }

        /// <summary>
        /// Explicit member whose response object the public synchronous overload below never reads.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MarkServiceProviderEntitiesResponse Evteto.Calderex.Vim.VimPortType.MarkServiceProviderEntities(MarkServiceProviderEntitiesRequest request) {
            return base.Channel.MarkServiceProviderEntities(request);
        }

        /// <summary>
        /// Sends the entity array and discards the response object, so returning normally only
        /// shows that the call completed without an exception.
        /// </summary>
        public void MarkServiceProviderEntities(ManagedObjectReference _this, ManagedObjectReference[] entity) {
            Evteto.Calderex.Vim.MarkServiceProviderEntitiesRequest inValue = new Evteto.Calderex.Vim.MarkServiceProviderEntitiesRequest();
            inValue._this = _this;
            inValue.entity = entity;
            ((Evteto.Calderex.Vim.VimPortType)(this)).MarkServiceProviderEntities(inValue);
        }

        /// <summary>
        /// Async explicit member for the marking request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MarkServiceProviderEntitiesResponse> Evteto.Calderex.Vim.VimPortType.MarkServiceProviderEntitiesAsync(MarkServiceProviderEntitiesRequest request) {
            return base.Channel.MarkServiceProviderEntitiesAsync(request);
        }

        /// <summary>
        /// Unlike the void synchronous overload, this returns the Task of the response wrapper, so
        /// callers can observe completion and any fault.
        /// </summary>
        public System.Threading.Tasks.Task<MarkServiceProviderEntitiesResponse> MarkServiceProviderEntitiesAsync(ManagedObjectReference _this, ManagedObjectReference[] entity) {
            Evteto.Calderex.Vim.MarkServiceProviderEntitiesRequest inValue = new Evteto.Calderex.Vim.MarkServiceProviderEntitiesRequest();
            inValue._this = _this;
            inValue.entity = entity;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).MarkServiceProviderEntitiesAsync(inValue);
        }

        /// <summary>
        /// Explicit member for the unmark request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UnmarkServiceProviderEntitiesResponse Evteto.Calderex.Vim.VimPortType.UnmarkServiceProviderEntities(UnmarkServiceProviderEntitiesRequest request) {
            return base.Channel.UnmarkServiceProviderEntities(request);
        }

        /// <summary>
        /// Same shape as MarkServiceProviderEntities: the entity array goes into an
        /// UnmarkServiceProviderEntitiesRequest and the reply is dropped.
        /// </summary>
        public void UnmarkServiceProviderEntities(ManagedObjectReference _this, ManagedObjectReference[] entity) {
            Evteto.Calderex.Vim.UnmarkServiceProviderEntitiesRequest inValue = new Evteto.Calderex.Vim.UnmarkServiceProviderEntitiesRequest();
            inValue._this = _this;
            inValue.entity = entity;
            ((Evteto.Calderex.Vim.VimPortType)(this)).UnmarkServiceProviderEntities(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UnmarkServiceProviderEntitiesResponse> Evteto.Calderex.Vim.VimPortType.UnmarkServiceProviderEntitiesAsync(UnmarkServiceProviderEntitiesRequest request) {
            return base.Channel.UnmarkServiceProviderEntitiesAsync(request);
        }

        /// <summary>
        /// Returns the pending unmark response without unwrapping it.
        /// </summary>
        public System.Threading.Tasks.Task<UnmarkServiceProviderEntitiesResponse> UnmarkServiceProviderEntitiesAsync(ManagedObjectReference _this, ManagedObjectReference[] entity) {
            Evteto.Calderex.Vim.UnmarkServiceProviderEntitiesRequest inValue = new Evteto.Calderex.Vim.UnmarkServiceProviderEntitiesRequest();
            inValue._this = _this;
            inValue.entity = entity;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).UnmarkServiceProviderEntitiesAsync(inValue);
        }

        /// <summary>
        /// Explicit member for a request that carries only _this.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveServiceProviderEntitiesResponse Evteto.Calderex.Vim.VimPortType.RetrieveServiceProviderEntities(RetrieveServiceProviderEntitiesRequest request) {
            return base.Channel.RetrieveServiceProviderEntities(request);
        }

        /// <summary>
        /// The request holds just the target reference; the method blocks and returns the reference
        /// array from returnval.
        /// </summary>
        public ManagedObjectReference[] RetrieveServiceProviderEntities(ManagedObjectReference _this) {
            Evteto.Calderex.Vim.RetrieveServiceProviderEntitiesRequest inValue = new Evteto.Calderex.Vim.RetrieveServiceProviderEntitiesRequest();
            inValue._this = _this;
            Evteto.Calderex.Vim.RetrieveServiceProviderEntitiesResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).RetrieveServiceProviderEntities(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RetrieveServiceProviderEntitiesResponse> Evteto.Calderex.Vim.VimPortType.RetrieveServiceProviderEntitiesAsync(RetrieveServiceProviderEntitiesRequest request) {
            return base.Channel.RetrieveServiceProviderEntitiesAsync(request);
        }

        /// <summary>
        /// Async form that returns the Task of the response wrapper.
        /// </summary>
        public System.Threading.Tasks.Task<RetrieveServiceProviderEntitiesResponse> RetrieveServiceProviderEntitiesAsync(ManagedObjectReference _this) {
            Evteto.Calderex.Vim.RetrieveServiceProviderEntitiesRequest inValue = new Evteto.Calderex.Vim.RetrieveServiceProviderEntitiesRequest();
            inValue._this = _this;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).RetrieveServiceProviderEntitiesAsync(inValue);
        }

        /// <summary>
        /// Passes the network spec straight to the channel and returns the reference the service
        /// sends back.
        /// </summary>
        public ManagedObjectReference prepareVcha_Task(ManagedObjectReference _this, VchaClusterNetworkSpec networkSpec) {
            return base.Channel.prepareVcha_Task(_this, networkSpec);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> prepareVcha_TaskAsync(ManagedObjectReference _this, VchaClusterNetworkSpec networkSpec) {
            return base.Channel.prepareVcha_TaskAsync(_this, networkSpec);
        }

        /// <summary>
        /// Direct channel call with the deployment spec; no request object is built.
        /// </summary>
        public ManagedObjectReference deployVcha_Task(ManagedObjectReference _this, VchaClusterDeploymentSpec deploymentSpec) {
            return base.Channel.deployVcha_Task(_this, deploymentSpec);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> deployVcha_TaskAsync(ManagedObjectReference _this, VchaClusterDeploymentSpec deploymentSpec) {
            return base.Channel.deployVcha_TaskAsync(_this, deploymentSpec);
        }

        /// <summary>
        /// Direct channel call with the configuration spec, like the other members in this group.
        /// </summary>
        public ManagedObjectReference configureVcha_Task(ManagedObjectReference _this, VchaClusterConfigSpec configSpec) {
            return base.Channel.configureVcha_Task(_this, configSpec);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> configureVcha_TaskAsync(ManagedObjectReference _this, VchaClusterConfigSpec configSpec) {
            return base.Channel.configureVcha_TaskAsync(_this, configSpec);
        }

        /// <summary>
        /// Sends both specs together in a single call, in the order the channel method declares.
        /// </summary>
        public ManagedObjectReference createPassiveNode_Task(ManagedObjectReference _this, PassiveNodeDeploymentSpec passiveDeploymentSpec, SourceNodeSpec sourceVcSpec) {
            return base.Channel.createPassiveNode_Task(_this, passiveDeploymentSpec, sourceVcSpec);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> createPassiveNode_TaskAsync(ManagedObjectReference _this, PassiveNodeDeploymentSpec passiveDeploymentSpec, SourceNodeSpec sourceVcSpec) {
            return base.Channel.createPassiveNode_TaskAsync(_this, passiveDeploymentSpec, sourceVcSpec);
        }

        /// <summary>
        /// Same shape as createPassiveNode_Task, but with a NodeDeploymentSpec as the witness
        /// argument.
        /// </summary>
        public ManagedObjectReference createWitnessNode_Task(ManagedObjectReference _this, NodeDeploymentSpec witnessDeploymentSpec, SourceNodeSpec sourceVcSpec) {
            return base.Channel.createWitnessNode_Task(_this, witnessDeploymentSpec, sourceVcSpec);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> createWitnessNode_TaskAsync(ManagedObjectReference _this, NodeDeploymentSpec witnessDeploymentSpec, SourceNodeSpec sourceVcSpec) {
            return base.Channel.createWitnessNode_TaskAsync(_this, witnessDeploymentSpec, sourceVcSpec);
        }

        /// <summary>
        /// Returns the configuration info object from the channel as is.
        /// </summary>
        public VchaClusterConfigInfo getVchaConfig(ManagedObjectReference _this) {
            return base.Channel.getVchaConfig(_this);
        }

        public System.Threading.Tasks.Task<VchaClusterConfigInfo> getVchaConfigAsync(ManagedObjectReference _this) {
            return base.Channel.getVchaConfigAsync(_this);
        }

        /// <summary>
        /// A single direct call that returns the service's reference.
        /// </summary>
        public ManagedObjectReference destroyVcha_Task(ManagedObjectReference _this) {
            return base.Channel.destroyVcha_Task(_this);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> destroyVcha_TaskAsync(ManagedObjectReference _this) {
            return base.Channel.destroyVcha_TaskAsync(_this);
        }

        /// <summary>
        /// mode is a plain string; this method sends any value, including null or empty, unchanged.
        /// </summary>
        public ManagedObjectReference setClusterMode_Task(ManagedObjectReference _this, string mode) {
            return base.Channel.setClusterMode_Task(_this, mode);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> setClusterMode_TaskAsync(ManagedObjectReference _this, string mode) {
            return base.Channel.setClusterMode_TaskAsync(_this, mode);
        }

        /// <summary>
        /// Returns the mode string the service reports, with no parsing.
        /// </summary>
        public string getClusterMode(ManagedObjectReference _this) {
            return base.Channel.getClusterMode(_this);
        }

        public System.Threading.Tasks.Task<string> getClusterModeAsync(ManagedObjectReference _this) {
            return base.Channel.getClusterModeAsync(_this);
        }

        /// <summary>
        /// Returns the health object straight from the channel.
        /// </summary>
        public VchaClusterHealth GetVchaClusterHealth(ManagedObjectReference _this) {
            return base.Channel.GetVchaClusterHealth(_this);
        }

        public System.Threading.Tasks.Task<VchaClusterHealth> GetVchaClusterHealthAsync(ManagedObjectReference _this) {
            return base.Channel.GetVchaClusterHealthAsync(_this);
        }

        /// <summary>
        /// planned is sent as given; the method returns the reference from the reply.
        /// </summary>
        public ManagedObjectReference initiateFailover_Task(ManagedObjectReference _this, bool planned) {
            return base.Channel.initiateFailover_Task(_this, planned);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> initiateFailover_TaskAsync(ManagedObjectReference _this, bool planned) {
            return base.Channel.initiateFailover_TaskAsync(_this, planned);
        }

        /// <summary>
        /// Explicit member for the open-folder request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OpenInventoryViewFolderResponse Evteto.Calderex.Vim.VimPortType.OpenInventoryViewFolder(OpenInventoryViewFolderRequest request) {
            return base.Channel.OpenInventoryViewFolder(request);
        }

        /// <summary>
        /// Wraps the entity array and returns returnval, the reference array from the reply.
        /// </summary>
        public ManagedObjectReference[] OpenInventoryViewFolder(ManagedObjectReference _this, ManagedObjectReference[] entity) {
            Evteto.Calderex.Vim.OpenInventoryViewFolderRequest inValue = new Evteto.Calderex.Vim.OpenInventoryViewFolderRequest();
            inValue._this = _this;
            inValue.entity = entity;
            Evteto.Calderex.Vim.OpenInventoryViewFolderResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).OpenInventoryViewFolder(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<OpenInventoryViewFolderResponse> Evteto.Calderex.Vim.VimPortType.OpenInventoryViewFolderAsync(OpenInventoryViewFolderRequest request) {
            return base.Channel.OpenInventoryViewFolderAsync(request);
        }

        /// <summary>
        /// Returns the Task of the full open-folder response.
        /// </summary>
        public System.Threading.Tasks.Task<OpenInventoryViewFolderResponse> OpenInventoryViewFolderAsync(ManagedObjectReference _this, ManagedObjectReference[] entity) {
            Evteto.Calderex.Vim.OpenInventoryViewFolderRequest inValue = new Evteto.Calderex.Vim.OpenInventoryViewFolderRequest();
            inValue._this = _this;
            inValue.entity = entity;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).OpenInventoryViewFolderAsync(inValue);
        }

        /// <summary>
        /// Explicit member for the close-folder request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CloseInventoryViewFolderResponse Evteto.Calderex.Vim.VimPortType.CloseInventoryViewFolder(CloseInventoryViewFolderRequest request) {
            return base.Channel.CloseInventoryViewFolder(request);
        }

        /// <summary>
        /// Packs the request like OpenInventoryViewFolder but uses a
        /// CloseInventoryViewFolderRequest; returns returnval.
        /// </summary>
        public ManagedObjectReference[] CloseInventoryViewFolder(ManagedObjectReference _this, ManagedObjectReference[] entity) {
            Evteto.Calderex.Vim.CloseInventoryViewFolderRequest inValue = new Evteto.Calderex.Vim.CloseInventoryViewFolderRequest();
            inValue._this = _this;
            inValue.entity = entity;
            Evteto.Calderex.Vim.CloseInventoryViewFolderResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).CloseInventoryViewFolder(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CloseInventoryViewFolderResponse> Evteto.Calderex.Vim.VimPortType.CloseInventoryViewFolderAsync(CloseInventoryViewFolderRequest request) {
            return base.Channel.CloseInventoryViewFolderAsync(request);
        }

        /// <summary>
        /// Async close-folder call that returns the pending response.
        /// </summary>
        public System.Threading.Tasks.Task<CloseInventoryViewFolderResponse> CloseInventoryViewFolderAsync(ManagedObjectReference _this, ManagedObjectReference[] entity) {
            Evteto.Calderex.Vim.CloseInventoryViewFolderRequest inValue = new Evteto.Calderex.Vim.CloseInventoryViewFolderRequest();
            inValue._this = _this;
            inValue.entity = entity;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).CloseInventoryViewFolderAsync(inValue);
        }

        /// <summary>
        /// Explicit member for the list-modification request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyListViewResponse Evteto.Calderex.Vim.VimPortType.ModifyListView(ModifyListViewRequest request) {
            return base.Channel.ModifyListView(request);
        }

        /// <summary>
        /// Sends both the add and remove arrays in one request and returns returnval. This method
        /// checks neither array, so a null for either one is passed through for the service to
        /// handle.
        /// </summary>
        public ManagedObjectReference[] ModifyListView(ManagedObjectReference _this, ManagedObjectReference[] add, ManagedObjectReference[] remove) {
            Evteto.Calderex.Vim.ModifyListViewRequest inValue = new Evteto.Calderex.Vim.ModifyListViewRequest();
            inValue._this = _this;
            inValue.add = add;
            inValue.remove = remove;
            Evteto.Calderex.Vim.ModifyListViewResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).ModifyListView(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ModifyListViewResponse> Evteto.Calderex.Vim.VimPortType.ModifyListViewAsync(ModifyListViewRequest request) {
            return base.Channel.ModifyListViewAsync(request);
        }

        /// <summary>
        /// Async form taking the same two arrays and returning the full response Task.
        /// </summary>
        public System.Threading.Tasks.Task<ModifyListViewResponse> ModifyListViewAsync(ManagedObjectReference _this, ManagedObjectReference[] add, ManagedObjectReference[] remove) {
            Evteto.Calderex.Vim.ModifyListViewRequest inValue = new Evteto.Calderex.Vim.ModifyListViewRequest();
            inValue._this = _this;
            inValue.add = add;
            inValue.remove = remove;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).ModifyListViewAsync(inValue);
        }

        /// <summary>
        /// Explicit member for the list-reset request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ResetListViewResponse Evteto.Calderex.Vim.VimPortType.ResetListView(ResetListViewRequest request) {
            return base.Channel.ResetListView(request);
        }

        /// <summary>
        /// Wraps obj and returns the array from returnval.
        /// </summary>
        public ManagedObjectReference[] ResetListView(ManagedObjectReference _this, ManagedObjectReference[] obj) {
            Evteto.Calderex.Vim.ResetListViewRequest inValue = new Evteto.Calderex.Vim.ResetListViewRequest();
            inValue._this = _this;
            inValue.obj = obj;
            Evteto.Calderex.Vim.ResetListViewResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).ResetListView(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Async explicit member for the reset request, reached through a VimPortType reference
        /// with a prepared ResetListViewRequest.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ResetListViewResponse> Evteto.Calderex.Vim.VimPortType.ResetListViewAsync(ResetListViewRequest request) {
            return base.Channel.ResetListViewAsync(request);
        }
    }
}
