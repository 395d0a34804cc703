/*
 * Wraps a service channel so callers can invoke remote operations on managed object references
 * either synchronously or as Begin/End pairs. For operations whose contract uses request and
 * response message types there are two layers: an explicit VimPortType implementation that passes
 * the message straight to base.Channel, and a public overload that takes plain parameters, packs
 * them into a new request, calls the explicit member through a cast of this to VimPortType, and
 * returns the response's returnval. Operations without message types are forwarded to base.Channel
 * with their arguments unchanged. Each Begin returns an IAsyncResult that must later be handed to
 * the End of the same operation. This part declares no fields; every call goes through the channel
 * that ClientBase supplies.
 */
namespace EvteTo.Vim25Api
{

    // A custom derived ClientBase class that implements a typed VimPortType interface and hides some of the plumbing.

    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType
    {
        /// <summary>
        /// Explicit implementation, reachable only through a VimPortType reference. The
        /// EditorBrowsable Advanced attribute keeps it out of default completion lists, so callers
        /// are steered to the parameter overload below. It hands the request message to the channel
        /// unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginCloseInventoryViewFolder(CloseInventoryViewFolderRequest request, System.AsyncCallback callback, object asyncState)
        {
            // Returns as soon as the call is started; callback runs when it completes, and
            // asyncState comes back as the AsyncState of the returned IAsyncResult so the callback
            // can recover its context.
            return base.Channel.BeginCloseInventoryViewFolder(request, callback, asyncState);
        }

        /// <summary>
        /// Convenience form that spares callers from building the request message. Keep the
        /// returned IAsyncResult and pass it to EndCloseInventoryViewFolder to obtain the resulting
        /// array.
        /// </summary>
        public System.IAsyncResult BeginCloseInventoryViewFolder(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference[] entity, System.AsyncCallback callback, object asyncState)
        {
            // A new request object is built on every call, so two overlapping Begin calls never
            // share or overwrite each other's message.
            CloseInventoryViewFolderRequest inValue = new CloseInventoryViewFolderRequest();
            inValue._this = _this;
            inValue.entity = entity;
            // The cast is required: explicit interface members cannot be called through a
            // class-typed this, and no public overload of this name accepts a request object, so
            // without the cast the call would not compile.
            return ((VimPortType)(this)).BeginCloseInventoryViewFolder(inValue, callback, asyncState);
        }

        /// <summary>
        /// Completes the call started by the explicit Begin and yields the whole response message;
        /// a failure of the remote call is raised from this End rather than from Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CloseInventoryViewFolderResponse VimPortType.EndCloseInventoryViewFolder(System.IAsyncResult result)
        {
            return base.Channel.EndCloseInventoryViewFolder(result);
        }

        /// <summary>
        /// Blocks until the pending call finishes if it has not yet, then returns only the
        /// returnval array and drops the rest of the response wrapper.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference[] EndCloseInventoryViewFolder(System.IAsyncResult result)
        {
            // result must be the IAsyncResult that BeginCloseInventoryViewFolder returned; a
            // result from a different operation does not belong to this End.
            CloseInventoryViewFolderResponse retVal = ((VimPortType)(this)).EndCloseInventoryViewFolder(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Synchronous explicit member; it blocks until the reply arrives and returns the full
        /// response message rather than its contents.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyListViewResponse VimPortType.ModifyListView(ModifyListViewRequest request)
        {
            return base.Channel.ModifyListView(request);
        }

        /// <summary>
        /// Sends the add and remove arrays together in a single request. For example, with two
        /// references in add and one in remove, all three references travel in the same message,
        /// and the caller receives whatever array the response carries in returnval.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference[] ModifyListView(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference[] add, EvteTo.Vim25Api.ManagedObjectReference[] remove)
        {
            // Every field of the message is filled from the parameters as given; a null array is
            // passed through as null rather than replaced by an empty one.
            ModifyListViewRequest inValue = new ModifyListViewRequest();
            inValue._this = _this;
            inValue.add = add;
            inValue.remove = remove;
            // Routed through the explicit member via the interface cast, so the synchronous and
            // asynchronous paths share the same message shape.
            ModifyListViewResponse retVal = ((VimPortType)(this)).ModifyListView(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Asynchronous explicit counterpart of ModifyListView; it starts the call on the channel
        /// and returns immediately.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginModifyListView(ModifyListViewRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginModifyListView(request, callback, asyncState);
        }

        /// <summary>
        /// Builds the same message as the synchronous ModifyListView, so both paths send identical
        /// content; finish with EndModifyListView.
        /// </summary>
        public System.IAsyncResult BeginModifyListView(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference[] add, EvteTo.Vim25Api.ManagedObjectReference[] remove, System.AsyncCallback callback, object asyncState)
        {
            ModifyListViewRequest inValue = new ModifyListViewRequest();
            inValue._this = _this;
            inValue.add = add;
            inValue.remove = remove;
            // callback and asyncState are passed through untouched for the channel to use on
            // completion.
            return ((VimPortType)(this)).BeginModifyListView(inValue, callback, asyncState);
        }

        /// <summary>
        /// Returns the raw ModifyListViewResponse; the public overload below unwraps it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyListViewResponse VimPortType.EndModifyListView(System.IAsyncResult result)
        {
            return base.Channel.EndModifyListView(result);
        }

        /// <summary>
        /// Only returnval is surfaced to callers; calling this before completion waits for the call
        /// to finish.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference[] EndModifyListView(System.IAsyncResult result)
        {
            ModifyListViewResponse retVal = ((VimPortType)(this)).EndModifyListView(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Explicit synchronous member for ResetListView, taking a fully built request message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ResetListViewResponse VimPortType.ResetListView(ResetListViewRequest request)
        {
            return base.Channel.ResetListView(request);
        }

        /// <summary>
        /// Packs _this and the obj array into a request, sends it synchronously, and returns the
        /// array found in the response's returnval.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference[] ResetListView(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference[] obj)
        {
            ResetListViewRequest inValue = new ResetListViewRequest();
            inValue._this = _this;
            inValue.obj = obj;
            // Blocks the calling thread for the whole round trip; use the Begin/End pair when the
            // caller must not wait.
            ResetListViewResponse retVal = ((VimPortType)(this)).ResetListView(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Starts ResetListView asynchronously with a prepared message; the matching End is
        /// EndResetListView.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginResetListView(ResetListViewRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginResetListView(request, callback, asyncState);
        }

        /// <summary>
        /// Same packing as the synchronous ResetListView, then hands off to the explicit Begin
        /// member.
        /// </summary>
        public System.IAsyncResult BeginResetListView(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference[] obj, System.AsyncCallback callback, object asyncState)
        {
            ResetListViewRequest inValue = new ResetListViewRequest();
            inValue._this = _this;
            inValue.obj = obj;
            return ((VimPortType)(this)).BeginResetListView(inValue, callback, asyncState);
        }

        /// <summary>
        /// Finishes the asynchronous ResetListView and returns its response message whole.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ResetListViewResponse VimPortType.EndResetListView(System.IAsyncResult result)
        {
            return base.Channel.EndResetListView(result);
        }

        /// <summary>
        /// Pulls returnval out of the completed response; result must come from BeginResetListView.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference[] EndResetListView(System.IAsyncResult result)
        {
            ResetListViewResponse retVal = ((VimPortType)(this)).EndResetListView(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Unlike the operations above, this one has no request message type, so _this and view go
        /// to the channel as separate arguments and nothing is returned.
        /// </summary>
        public void ResetListViewFromView(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference view)
        {
            base.Channel.ResetListViewFromView(_this, view);
        }

        /// <summary>
        /// Starts ResetListViewFromView without blocking; the parameters are forwarded directly
        /// with no wrapper object.
        /// </summary>
        public System.IAsyncResult BeginResetListViewFromView(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference view, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginResetListViewFromView(_this, view, callback, asyncState);
        }

        /// <summary>
        /// Returns nothing, but must still be called with the Begin result to complete the call and
        /// observe any failure it raised.
        /// </summary>
        public void EndResetListViewFromView(System.IAsyncResult result)
        {
            base.Channel.EndResetListViewFromView(result);
        }

        /// <summary>
        /// Forwards _this to the channel and waits for completion; there is no result to unwrap.
        /// </summary>
        public void DestroyView(EvteTo.Vim25Api.ManagedObjectReference _this)
        {
            base.Channel.DestroyView(_this);
        }

        /// <summary>
        /// Asynchronous start of DestroyView; pair it with EndDestroyView.
        /// </summary>
        public System.IAsyncResult BeginDestroyView(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginDestroyView(_this, callback, asyncState);
        }

        /// <summary>
        /// Completes DestroyView; a remote failure surfaces here as an exception.
        /// </summary>
        public void EndDestroyView(System.IAsyncResult result)
        {
            base.Channel.EndDestroyView(result);
        }

        /// <summary>
        /// Sends only _this and returns the single reference the channel produces, with no request
        /// or response wrapper involved.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference CreateInventoryView(EvteTo.Vim25Api.ManagedObjectReference _this)
        {
            return base.Channel.CreateInventoryView(_this);
        }

        /// <summary>
        /// Begins CreateInventoryView; the result reference is available only through
        /// EndCreateInventoryView.
        /// </summary>
        public System.IAsyncResult BeginCreateInventoryView(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCreateInventoryView(_this, callback, asyncState);
        }

        /// <summary>
        /// Returns the reference produced by the call begun with BeginCreateInventoryView, waiting
        /// for it if still pending.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndCreateInventoryView(System.IAsyncResult result)
        {
            return base.Channel.EndCreateInventoryView(result);
        }

        /// <summary>
        /// Explicit synchronous member taking a prepared CreateContainerViewRequest.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateContainerViewResponse VimPortType.CreateContainerView(CreateContainerViewRequest request)
        {
            return base.Channel.CreateContainerView(request);
        }

        /// <summary>
        /// Packs the container reference, the type name array and the recursive flag into one
        /// request and returns the single reference in returnval. recursive is a bool, so it is
        /// always sent as true or false, while container and type may be passed as null.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference CreateContainerView(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference container, string[] type, bool recursive)
        {
            CreateContainerViewRequest inValue = new CreateContainerViewRequest();
            inValue._this = _this;
            inValue.container = container;
            inValue.type = type;
            inValue.recursive = recursive;
            // Goes through the interface cast so the explicit member, not the channel, is the
            // single place that talks to the channel for this message type.
            CreateContainerViewResponse retVal = ((VimPortType)(this)).CreateContainerView(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Starts CreateContainerView asynchronously with an already built request message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginCreateContainerView(CreateContainerViewRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCreateContainerView(request, callback, asyncState);
        }

        /// <summary>
        /// Same four values as the synchronous overload, packed identically before starting the
        /// call.
        /// </summary>
        public System.IAsyncResult BeginCreateContainerView(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference container, string[] type, bool recursive, System.AsyncCallback callback, object asyncState)
        {
            CreateContainerViewRequest inValue = new CreateContainerViewRequest();
            inValue._this = _this;
            inValue.container = container;
            inValue.type = type;
            inValue.recursive = recursive;
            return ((VimPortType)(this)).BeginCreateContainerView(inValue, callback, asyncState);
        }

        /// <summary>
        /// Ends CreateContainerView and returns the full response object.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateContainerViewResponse VimPortType.EndCreateContainerView(System.IAsyncResult result)
        {
            return base.Channel.EndCreateContainerView(result);
        }

        /// <summary>
        /// Unwraps the single reference from the completed CreateContainerView response.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndCreateContainerView(System.IAsyncResult result)
        {
            CreateContainerViewResponse retVal = ((VimPortType)(this)).EndCreateContainerView(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Explicit synchronous member for CreateListView, forwarding the request message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateListViewResponse VimPortType.CreateListView(CreateListViewRequest request)
        {
            return base.Channel.CreateListView(request);
        }

        /// <summary>
        /// Wraps _this and the obj array, sends them, and returns one reference from returnval; an
        /// empty or null obj array is sent as given.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference CreateListView(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference[] obj)
        {
            CreateListViewRequest inValue = new CreateListViewRequest();
            inValue._this = _this;
            inValue.obj = obj;
            CreateListViewResponse retVal = ((VimPortType)(this)).CreateListView(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Asynchronous explicit start of CreateListView.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginCreateListView(CreateListViewRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCreateListView(request, callback, asyncState);
        }

        /// <summary>
        /// Builds the CreateListView message and starts it; finish with EndCreateListView.
        /// </summary>
        public System.IAsyncResult BeginCreateListView(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference[] obj, System.AsyncCallback callback, object asyncState)
        {
            CreateListViewRequest inValue = new CreateListViewRequest();
            inValue._this = _this;
            inValue.obj = obj;
            return ((VimPortType)(this)).BeginCreateListView(inValue, callback, asyncState);
        }

        /// <summary>
        /// Completes CreateListView and returns the raw response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateListViewResponse VimPortType.EndCreateListView(System.IAsyncResult result)
        {
            return base.Channel.EndCreateListView(result);
        }

        /// <summary>
        /// Returns the reference from the completed response, waiting for completion if needed.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndCreateListView(System.IAsyncResult result)
        {
            CreateListViewResponse retVal = ((VimPortType)(this)).EndCreateListView(result);
            return retVal.returnval;
        }

        /// <summary>
        /// No message wrapper for this operation: _this and view are passed straight to the channel
        /// and its reference result is returned as is.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference CreateListViewFromView(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference view)
        {
            return base.Channel.CreateListViewFromView(_this, view);
        }

        /// <summary>
        /// Begins CreateListViewFromView with the two references forwarded directly.
        /// </summary>
        public System.IAsyncResult BeginCreateListViewFromView(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference view, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCreateListViewFromView(_this, view, callback, asyncState);
        }

        /// <summary>
        /// Completes CreateListViewFromView and returns the channel's reference result unchanged.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndCreateListViewFromView(System.IAsyncResult result)
        {
            return base.Channel.EndCreateListViewFromView(result);
        }

        /// <summary>
        /// Explicit synchronous member for CustomizeGuest_Task with a prepared request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CustomizeGuest_TaskResponse VimPortType.CustomizeGuest_Task(CustomizeGuest_TaskRequest request)
        {
            return base.Channel.CustomizeGuest_Task(request);
        }

        /// <summary>
        /// Gathers the vm reference, the auth object, the spec and the configParams array into one
        /// message, sends it, and returns the single reference held in returnval.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference CustomizeGuest_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, EvteTo.Vim25Api.CustomizationSpec spec, EvteTo.Vim25Api.OptionValue[] configParams)
        {
            CustomizeGuest_TaskRequest inValue = new CustomizeGuest_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.auth = auth;
            inValue.spec = spec;
            inValue.configParams = configParams;
            // The response is unwrapped only after the synchronous call returns; if the channel
            // throws, no value is returned.
            CustomizeGuest_TaskResponse retVal = ((VimPortType)(this)).CustomizeGuest_Task(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Starts CustomizeGuest_Task asynchronously with a ready request message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginCustomizeGuest_Task(CustomizeGuest_TaskRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCustomizeGuest_Task(request, callback, asyncState);
        }

        /// <summary>
        /// Packs the same five values as the synchronous overload, then starts the call; complete
        /// it with EndCustomizeGuest_Task.
        /// </summary>
        public System.IAsyncResult BeginCustomizeGuest_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, EvteTo.Vim25Api.CustomizationSpec spec, EvteTo.Vim25Api.OptionValue[] configParams, System.AsyncCallback callback, object asyncState)
        {
            CustomizeGuest_TaskRequest inValue = new CustomizeGuest_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.auth = auth;
            inValue.spec = spec;
            inValue.configParams = configParams;
            return ((VimPortType)(this)).BeginCustomizeGuest_Task(inValue, callback, asyncState);
        }

        /// <summary>
        /// Completes CustomizeGuest_Task and yields the whole response object.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CustomizeGuest_TaskResponse VimPortType.EndCustomizeGuest_Task(System.IAsyncResult result)
        {
            return base.Channel.EndCustomizeGuest_Task(result);
        }

        /// <summary>
        /// Unwraps returnval from the finished CustomizeGuest_Task response.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndCustomizeGuest_Task(System.IAsyncResult result)
        {
            CustomizeGuest_TaskResponse retVal = ((VimPortType)(this)).EndCustomizeGuest_Task(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Forwards _this, vm and auth directly to the channel with no request wrapper and returns
        /// its reference result.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference StartGuestNetwork_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth)
        {
            return base.Channel.StartGuestNetwork_Task(_this, vm, auth);
        }

        /// <summary>
        /// Begins StartGuestNetwork_Task; the three arguments go straight to the channel.
        /// </summary>
        public System.IAsyncResult BeginStartGuestNetwork_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginStartGuestNetwork_Task(_this, vm, auth, callback, asyncState);
        }

        /// <summary>
        /// Completes StartGuestNetwork_Task and returns the reference the channel yields.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndStartGuestNetwork_Task(System.IAsyncResult result)
        {
            return base.Channel.EndStartGuestNetwork_Task(result);
        }

        /// <summary>
        /// Same three-argument shape as StartGuestNetwork_Task, forwarded directly to the channel.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference AbortCustomization_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth)
        {
            return base.Channel.AbortCustomization_Task(_this, vm, auth);
        }

        /// <summary>
        /// Begins AbortCustomization_Task without a message wrapper.
        /// </summary>
        public System.IAsyncResult BeginAbortCustomization_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginAbortCustomization_Task(_this, vm, auth, callback, asyncState);
        }

        /// <summary>
        /// Finishes AbortCustomization_Task; pass the IAsyncResult from its Begin.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndAbortCustomization_Task(System.IAsyncResult result)
        {
            return base.Channel.EndAbortCustomization_Task(result);
        }

        /// <summary>
        /// Passes _this, host and the suppressPowerOn flag straight through and returns the
        /// resulting reference.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference RevertToSnapshot_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference host, bool suppressPowerOn)
        {
            return base.Channel.RevertToSnapshot_Task(_this, host, suppressPowerOn);
        }

        /// <summary>
        /// Starts RevertToSnapshot_Task asynchronously with the same arguments as the synchronous
        /// form.
        /// </summary>
        public System.IAsyncResult BeginRevertToSnapshot_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference host, bool suppressPowerOn, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginRevertToSnapshot_Task(_this, host, suppressPowerOn, callback, asyncState);
        }

        /// <summary>
        /// Completes RevertToSnapshot_Task and returns its reference.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndRevertToSnapshot_Task(System.IAsyncResult result)
        {
            return base.Channel.EndRevertToSnapshot_Task(result);
        }

        /// <summary>
        /// Both flags are value types and are always sent, each as true or false, alongside _this.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference RemoveSnapshot_Task(EvteTo.Vim25Api.ManagedObjectReference _this, bool removeChildren, bool consolidate)
        {
            return base.Channel.RemoveSnapshot_Task(_this, removeChildren, consolidate);
        }

        /// <summary>
        /// Begins RemoveSnapshot_Task; finish it with EndRemoveSnapshot_Task.
        /// </summary>
        public System.IAsyncResult BeginRemoveSnapshot_Task(EvteTo.Vim25Api.ManagedObjectReference _this, bool removeChildren, bool consolidate, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginRemoveSnapshot_Task(_this, removeChildren, consolidate, callback, asyncState);
        }

        /// <summary>
        /// Returns the reference from the completed RemoveSnapshot_Task call.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndRemoveSnapshot_Task(System.IAsyncResult result)
        {
            return base.Channel.EndRemoveSnapshot_Task(result);
        }

        /// <summary>
        /// Sends the name and description strings with _this; the call returns nothing.
        /// </summary>
        public void RenameSnapshot(EvteTo.Vim25Api.ManagedObjectReference _this, string name, string description)
        {
            base.Channel.RenameSnapshot(_this, name, description);
        }

        /// <summary>
        /// Begins RenameSnapshot with the strings forwarded unchanged.
        /// </summary>
        public System.IAsyncResult BeginRenameSnapshot(EvteTo.Vim25Api.ManagedObjectReference _this, string name, string description, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginRenameSnapshot(_this, name, description, callback, asyncState);
        }

        /// <summary>
        /// Completes RenameSnapshot; calling it is the only way to learn whether the remote call
        /// failed.
        /// </summary>
        public void EndRenameSnapshot(System.IAsyncResult result)
        {
            base.Channel.EndRenameSnapshot(result);
        }

        /// <summary>
        /// Sends _this alone and returns the single reference from the channel.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference ExportSnapshot(EvteTo.Vim25Api.ManagedObjectReference _this)
        {
            return base.Channel.ExportSnapshot(_this);
        }

        /// <summary>
        /// Asynchronous start of ExportSnapshot.
        /// </summary>
        public System.IAsyncResult BeginExportSnapshot(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginExportSnapshot(_this, callback, asyncState);
        }

        /// <summary>
        /// Returns the reference produced by the call begun with BeginExportSnapshot.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndExportSnapshot(System.IAsyncResult result)
        {
            return base.Channel.EndExportSnapshot(result);
        }

        /// <summary>
        /// Explicit synchronous member for CheckCompatibility_Task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckCompatibility_TaskResponse VimPortType.CheckCompatibility_Task(CheckCompatibility_TaskRequest request)
        {
            return base.Channel.CheckCompatibility_Task(request);
        }

        /// <summary>
        /// Packs the vm, host and pool references and the testType array into one message and
        /// returns the reference in returnval; any of them may be null and is sent that way.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference CheckCompatibility_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.ManagedObjectReference host, EvteTo.Vim25Api.ManagedObjectReference pool, string[] testType)
        {
            CheckCompatibility_TaskRequest inValue = new CheckCompatibility_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.host = host;
            inValue.pool = pool;
            inValue.testType = testType;
            CheckCompatibility_TaskResponse retVal = ((VimPortType)(this)).CheckCompatibility_Task(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Starts CheckCompatibility_Task with a ready request message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginCheckCompatibility_Task(CheckCompatibility_TaskRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCheckCompatibility_Task(request, callback, asyncState);
        }

        /// <summary>
        /// Fills the same fields as the synchronous overload, then starts the call.
        /// </summary>
        public System.IAsyncResult BeginCheckCompatibility_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.ManagedObjectReference host, EvteTo.Vim25Api.ManagedObjectReference pool, string[] testType, System.AsyncCallback callback, object asyncState)
        {
            CheckCompatibility_TaskRequest inValue = new CheckCompatibility_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.host = host;
            inValue.pool = pool;
            inValue.testType = testType;
            return ((VimPortType)(this)).BeginCheckCompatibility_Task(inValue, callback, asyncState);
        }

        /// <summary>
        /// Completes CheckCompatibility_Task and returns the response wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckCompatibility_TaskResponse VimPortType.EndCheckCompatibility_Task(System.IAsyncResult result)
        {
            return base.Channel.EndCheckCompatibility_Task(result);
        }

        /// <summary>
        /// Unwraps returnval from the finished CheckCompatibility_Task response.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndCheckCompatibility_Task(System.IAsyncResult result)
        {
            CheckCompatibility_TaskResponse retVal = ((VimPortType)(this)).EndCheckCompatibility_Task(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Explicit synchronous member for CheckVmConfig_Task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckVmConfig_TaskResponse VimPortType.CheckVmConfig_Task(CheckVmConfig_TaskRequest request)
        {
            return base.Channel.CheckVmConfig_Task(request);
        }

        /// <summary>
        /// Like CheckCompatibility_Task but with a leading spec of type VirtualMachineConfigSpec;
        /// all six values go into the message before the call.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference CheckVmConfig_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.VirtualMachineConfigSpec spec, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.ManagedObjectReference host, EvteTo.Vim25Api.ManagedObjectReference pool, string[] testType)
        {
            CheckVmConfig_TaskRequest inValue = new CheckVmConfig_TaskRequest();
            inValue._this = _this;
            inValue.spec = spec;
            inValue.vm = vm;
            inValue.host = host;
            inValue.pool = pool;
            inValue.testType = testType;
            CheckVmConfig_TaskResponse retVal = ((VimPortType)(this)).CheckVmConfig_Task(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Starts CheckVmConfig_Task with a prepared request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginCheckVmConfig_Task(CheckVmConfig_TaskRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCheckVmConfig_Task(request, callback, asyncState);
        }

        /// <summary>
        /// Same six fields as the synchronous form, packed and handed to the explicit Begin.
        /// </summary>
        public System.IAsyncResult BeginCheckVmConfig_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.VirtualMachineConfigSpec spec, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.ManagedObjectReference host, EvteTo.Vim25Api.ManagedObjectReference pool, string[] testType, System.AsyncCallback callback, object asyncState)
        {
            CheckVmConfig_TaskRequest inValue = new CheckVmConfig_TaskRequest();
            inValue._this = _this;
            inValue.spec = spec;
            inValue.vm = vm;
            inValue.host = host;
            inValue.pool = pool;
            inValue.testType = testType;
            return ((VimPortType)(this)).BeginCheckVmConfig_Task(inValue, callback, asyncState);
        }

        /// <summary>
        /// Completes CheckVmConfig_Task and returns the whole response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckVmConfig_TaskResponse VimPortType.EndCheckVmConfig_Task(System.IAsyncResult result)
        {
            return base.Channel.EndCheckVmConfig_Task(result);
        }

        /// <summary>
        /// Returns returnval from the completed CheckVmConfig_Task response.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndCheckVmConfig_Task(System.IAsyncResult result)
        {
            CheckVmConfig_TaskResponse retVal = ((VimPortType)(this)).EndCheckVmConfig_Task(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Explicit synchronous member for CheckPowerOn_Task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckPowerOn_TaskResponse VimPortType.CheckPowerOn_Task(CheckPowerOn_TaskRequest request)
        {
            return base.Channel.CheckPowerOn_Task(request);
        }

        /// <summary>
        /// Shares its parameter list with CheckCompatibility_Task; packs vm, host, pool and
        /// testType and returns the single reference in returnval.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference CheckPowerOn_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.ManagedObjectReference host, EvteTo.Vim25Api.ManagedObjectReference pool, string[] testType)
        {
            CheckPowerOn_TaskRequest inValue = new CheckPowerOn_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.host = host;
            inValue.pool = pool;
            inValue.testType = testType;
            CheckPowerOn_TaskResponse retVal = ((VimPortType)(this)).CheckPowerOn_Task(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Starts CheckPowerOn_Task with a prepared message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginCheckPowerOn_Task(CheckPowerOn_TaskRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCheckPowerOn_Task(request, callback, asyncState);
        }

        /// <summary>
        /// Builds the CheckPowerOn_Task message and starts it; finish with EndCheckPowerOn_Task.
        /// </summary>
        public System.IAsyncResult BeginCheckPowerOn_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.ManagedObjectReference host, EvteTo.Vim25Api.ManagedObjectReference pool, string[] testType, System.AsyncCallback callback, object asyncState)
        {
            CheckPowerOn_TaskRequest inValue = new CheckPowerOn_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.host = host;
            inValue.pool = pool;
            inValue.testType = testType;
            return ((VimPortType)(this)).BeginCheckPowerOn_Task(inValue, callback, asyncState);
        }

        /// <summary>
        /// Completes CheckPowerOn_Task and returns its response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckPowerOn_TaskResponse VimPortType.EndCheckPowerOn_Task(System.IAsyncResult result)
        {
            return base.Channel.EndCheckPowerOn_Task(result);
        }

        /// <summary>
        /// Unwraps returnval from the completed CheckPowerOn_Task response.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndCheckPowerOn_Task(System.IAsyncResult result)
        {
            CheckPowerOn_TaskResponse retVal = ((VimPortType)(this)).EndCheckPowerOn_Task(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Explicit synchronous member for QueryVMotionCompatibilityEx_Task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryVMotionCompatibilityEx_TaskResponse VimPortType.QueryVMotionCompatibilityEx_Task(QueryVMotionCompatibilityEx_TaskRequest request)
        {
            return base.Channel.QueryVMotionCompatibilityEx_Task(request);
        }

        /// <summary>
        /// Takes arrays for both vm and host, unlike the single references of the Check operations,
        /// and returns one reference from returnval.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference QueryVMotionCompatibilityEx_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference[] vm, EvteTo.Vim25Api.ManagedObjectReference[] host)
        {
            QueryVMotionCompatibilityEx_TaskRequest inValue = new QueryVMotionCompatibilityEx_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.host = host;
            QueryVMotionCompatibilityEx_TaskResponse retVal = ((VimPortType)(this)).QueryVMotionCompatibilityEx_Task(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Starts QueryVMotionCompatibilityEx_Task with a ready request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryVMotionCompatibilityEx_Task(QueryVMotionCompatibilityEx_TaskRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginQueryVMotionCompatibilityEx_Task(request, callback, asyncState);
        }

        /// <summary>
        /// Packs both arrays as given and starts the call; complete with
        /// EndQueryVMotionCompatibilityEx_Task.
        /// </summary>
        public System.IAsyncResult BeginQueryVMotionCompatibilityEx_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference[] vm, EvteTo.Vim25Api.ManagedObjectReference[] host, System.AsyncCallback callback, object asyncState)
        {
            QueryVMotionCompatibilityEx_TaskRequest inValue = new QueryVMotionCompatibilityEx_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.host = host;
            return ((VimPortType)(this)).BeginQueryVMotionCompatibilityEx_Task(inValue, callback, asyncState);
        }

        /// <summary>
        /// Completes QueryVMotionCompatibilityEx_Task and returns the response wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryVMotionCompatibilityEx_TaskResponse VimPortType.EndQueryVMotionCompatibilityEx_Task(System.IAsyncResult result)
        {
            return base.Channel.EndQueryVMotionCompatibilityEx_Task(result);
        }

        /// <summary>
        /// Unwraps the reference from the finished response.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndQueryVMotionCompatibilityEx_Task(System.IAsyncResult result)
        {
            QueryVMotionCompatibilityEx_TaskResponse retVal = ((VimPortType)(this)).EndQueryVMotionCompatibilityEx_Task(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Explicit synchronous member for CheckMigrate_Task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckMigrate_TaskResponse VimPortType.CheckMigrate_Task(CheckMigrate_TaskRequest request)
        {
            return base.Channel.CheckMigrate_Task(request);
        }

        /// <summary>
        /// Adds a VirtualMachinePowerState state to the vm, host, pool and testType fields; as an
        /// enum it is always sent with some value, whereas the reference arguments may be null.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference CheckMigrate_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.ManagedObjectReference host, EvteTo.Vim25Api.ManagedObjectReference pool, EvteTo.Vim25Api.VirtualMachinePowerState state, string[] testType)
        {
            CheckMigrate_TaskRequest inValue = new CheckMigrate_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.host = host;
            inValue.pool = pool;
            inValue.state = state;
            inValue.testType = testType;
            CheckMigrate_TaskResponse retVal = ((VimPortType)(this)).CheckMigrate_Task(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Starts CheckMigrate_Task with a prepared message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginCheckMigrate_Task(CheckMigrate_TaskRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCheckMigrate_Task(request, callback, asyncState);
        }

        /// <summary>
        /// Packs the same six values as the synchronous form, including state, before starting the
        /// call.
        /// </summary>
        public System.IAsyncResult BeginCheckMigrate_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.ManagedObjectReference host, EvteTo.Vim25Api.ManagedObjectReference pool, EvteTo.Vim25Api.VirtualMachinePowerState state, string[] testType, System.AsyncCallback callback, object asyncState)
        {
            CheckMigrate_TaskRequest inValue = new CheckMigrate_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.host = host;
            inValue.pool = pool;
            inValue.state = state;
            inValue.testType = testType;
            return ((VimPortType)(this)).BeginCheckMigrate_Task(inValue, callback, asyncState);
        }

        /// <summary>
        /// Completes CheckMigrate_Task and returns the whole response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckMigrate_TaskResponse VimPortType.EndCheckMigrate_Task(System.IAsyncResult result)
        {
            return base.Channel.EndCheckMigrate_Task(result);
        }

        /// <summary>
        /// Returns returnval from the completed CheckMigrate_Task response.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndCheckMigrate_Task(System.IAsyncResult result)
        {
            CheckMigrate_TaskResponse retVal = ((VimPortType)(this)).EndCheckMigrate_Task(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Explicit synchronous member for CheckRelocate_Task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckRelocate_TaskResponse VimPortType.CheckRelocate_Task(CheckRelocate_TaskRequest request)
        {
            return base.Channel.CheckRelocate_Task(request);
        }

        /// <summary>
        /// Sends vm with a VirtualMachineRelocateSpec and the testType array, then returns the
        /// reference in returnval.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference CheckRelocate_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.VirtualMachineRelocateSpec spec, string[] testType)
        {
            CheckRelocate_TaskRequest inValue = new CheckRelocate_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.spec = spec;
            inValue.testType = testType;
            CheckRelocate_TaskResponse retVal = ((VimPortType)(this)).CheckRelocate_Task(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Starts CheckRelocate_Task with a ready request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginCheckRelocate_Task(CheckRelocate_TaskRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCheckRelocate_Task(request, callback, asyncState);
        }

        /// <summary>
        /// Fills the same four fields as the synchronous overload and starts the call.
        /// </summary>
        public System.IAsyncResult BeginCheckRelocate_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.VirtualMachineRelocateSpec spec, string[] testType, System.AsyncCallback callback, object asyncState)
        {
            CheckRelocate_TaskRequest inValue = new CheckRelocate_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.spec = spec;
            inValue.testType = testType;
            return ((VimPortType)(this)).BeginCheckRelocate_Task(inValue, callback, asyncState);
        }

        /// <summary>
        /// Completes CheckRelocate_Task and returns its response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckRelocate_TaskResponse VimPortType.EndCheckRelocate_Task(System.IAsyncResult result)
        {
            return base.Channel.EndCheckRelocate_Task(result);
        }

        /// <summary>
        /// Unwraps returnval from the finished CheckRelocate_Task response.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndCheckRelocate_Task(System.IAsyncResult result)
        {
            CheckRelocate_TaskResponse retVal = ((VimPortType)(this)).EndCheckRelocate_Task(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Explicit synchronous member for CheckClone_Task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckClone_TaskResponse VimPortType.CheckClone_Task(CheckClone_TaskRequest request)
        {
            return base.Channel.CheckClone_Task(request);
        }

        /// <summary>
        /// Carries the most values of any Check operation here: vm, the target folder, the name
        /// string, a VirtualMachineCloneSpec and testType, all packed into one message before the
        /// call.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference CheckClone_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.ManagedObjectReference folder, string name, EvteTo.Vim25Api.VirtualMachineCloneSpec spec, string[] testType)
        {
            CheckClone_TaskRequest inValue = new CheckClone_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.folder = folder;
            inValue.name = name;
            inValue.spec = spec;
            inValue.testType = testType;
            CheckClone_TaskResponse retVal = ((VimPortType)(this)).CheckClone_Task(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Starts CheckClone_Task asynchronously with a prepared request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginCheckClone_Task(CheckClone_TaskRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCheckClone_Task(request, callback, asyncState);
        }

        /// <summary>
        /// Packs the same six values as the synchronous CheckClone_Task and starts the call,
        /// returning the IAsyncResult needed to finish it.
        /// </summary>
        public System.IAsyncResult BeginCheckClone_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.ManagedObjectReference folder, string name, EvteTo.Vim25Api.VirtualMachineCloneSpec spec, string[] testType, System.AsyncCallback callback, object asyncState)
        {
            CheckClone_TaskRequest inValue = new CheckClone_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.folder = folder;
            inValue.name = name;
            inValue.spec = spec;
            inValue.testType = testType;
            return ((VimPortType)(this)).BeginCheckClone_Task(inValue, callback, asyncState);
        }
    }
}
