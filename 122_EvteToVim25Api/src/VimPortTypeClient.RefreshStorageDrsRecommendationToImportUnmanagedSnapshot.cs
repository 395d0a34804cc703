/*
 * Gives callers a typed client for the service operations declared on VimPortType, by forwarding
 * each call to the channel that System.ServiceModel.ClientBase opens for that contract. Most
 * operations come in three forms: a blocking call, a Begin method that starts the call and returns
 * an IAsyncResult, and an End method that takes that IAsyncResult and yields the result.
 * Operations whose contract uses request and response wrapper types have two layers. An explicit
 * interface member passes the wrapper straight to the channel, and a public overload with plain
 * parameters fills a new request, calls through the interface and unwraps the response's
 * returnval. The client holds no state of its own, so every call depends only on its arguments and
 * the channel.
 */
namespace EvteTo.Vim25Api
{
    using EvteTo.Vim25Api;
    
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        
        /// <summary>
        /// Blocks the calling thread until the channel call finishes; nothing is returned, and any
        /// exception raised by the channel reaches the caller unchanged.
        /// </summary>
        public void RefreshStorageDrsRecommendation(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference pod) {
            base.Channel.RefreshStorageDrsRecommendation(_this, pod);
        }

        /// <summary>
        /// Starts the same call without blocking and returns at once; when the call completes, the
        /// channel invokes callback, and asyncState is carried on the returned IAsyncResult so the
        /// callback can find its context.
        /// </summary>
        public System.IAsyncResult BeginRefreshStorageDrsRecommendation(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference pod, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRefreshStorageDrsRecommendation(_this, pod, callback, asyncState);
        }

        /// <summary>
        /// Must receive the IAsyncResult returned by the matching
        /// BeginRefreshStorageDrsRecommendation; it waits if the call is still running, and any
        /// error from the call is thrown here rather than in Begin.
        /// </summary>
        public void EndRefreshStorageDrsRecommendation(System.IAsyncResult result) {
            base.Channel.EndRefreshStorageDrsRecommendation(result);
        }
        
        /// <summary>
        /// Passes both references to the channel unchanged and returns the ManagedObjectReference
        /// the service sends back; _this names the object the operation is invoked on, and pod is a
        /// separate argument.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference RefreshStorageDrsRecommendationsForPod_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference pod) {
            return base.Channel.RefreshStorageDrsRecommendationsForPod_Task(_this, pod);
        }
        
        /// <summary>
        /// Asynchronous start of the pod refresh; the returned reference is only obtained by
        /// passing this IAsyncResult to EndRefreshStorageDrsRecommendationsForPod_Task.
        /// </summary>
        public System.IAsyncResult BeginRefreshStorageDrsRecommendationsForPod_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference pod, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRefreshStorageDrsRecommendationsForPod_Task(_this, pod, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call begun above and returns the same kind of reference the blocking form
        /// returns.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndRefreshStorageDrsRecommendationsForPod_Task(System.IAsyncResult result) {
            return base.Channel.EndRefreshStorageDrsRecommendationsForPod_Task(result);
        }
        
        /// <summary>
        /// Sends the configuration spec and the modify flag exactly as given, in the order the
        /// contract declares: target, pod, spec, modify.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference ConfigureStorageDrsForPod_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference pod, EvteTo.Vim25Api.StorageDrsConfigSpec spec, bool modify) {
            return base.Channel.ConfigureStorageDrsForPod_Task(_this, pod, spec, modify);
        }
        
        /// <summary>
        /// Same four operation arguments as the blocking form, followed by the standard callback
        /// and state pair.
        /// </summary>
        public System.IAsyncResult BeginConfigureStorageDrsForPod_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference pod, EvteTo.Vim25Api.StorageDrsConfigSpec spec, bool modify, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginConfigureStorageDrsForPod_Task(_this, pod, spec, modify, callback, asyncState);
        }
        
        /// <summary>
        /// Yields the reference for the configure call started by
        /// BeginConfigureStorageDrsForPod_Task.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndConfigureStorageDrsForPod_Task(System.IAsyncResult result) {
            return base.Channel.EndConfigureStorageDrsForPod_Task(result);
        }
        
        /// <summary>
        /// The outcome of validation arrives as a returned LocalizedMethodFault value rather than
        /// being thrown by this method, so callers must inspect the returned object to learn the
        /// result.
        /// </summary>
        public EvteTo.Vim25Api.LocalizedMethodFault ValidateStoragePodConfig(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference pod, EvteTo.Vim25Api.StorageDrsConfigSpec spec) {
            return base.Channel.ValidateStoragePodConfig(_this, pod, spec);
        }
        
        /// <summary>
        /// Starts validation asynchronously with the same pod and spec arguments as the blocking
        /// form.
        /// </summary>
        public System.IAsyncResult BeginValidateStoragePodConfig(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference pod, EvteTo.Vim25Api.StorageDrsConfigSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValidateStoragePodConfig(_this, pod, spec, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the LocalizedMethodFault value for the validation begun above; channel errors,
        /// unlike the returned value, are thrown from here.
        /// </summary>
        public EvteTo.Vim25Api.LocalizedMethodFault EndValidateStoragePodConfig(System.IAsyncResult result) {
            return base.Channel.EndValidateStoragePodConfig(result);
        }
        
        /// <summary>
        /// Takes only the target and a placement spec, with no pod argument, and returns the
        /// StoragePlacementResult the service sends back.
        /// </summary>
        public EvteTo.Vim25Api.StoragePlacementResult RecommendDatastores(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.StoragePlacementSpec storageSpec) {
            return base.Channel.RecommendDatastores(_this, storageSpec);
        }
        
        /// <summary>
        /// Starts the placement request asynchronously; the result object is only available through
        /// EndRecommendDatastores.
        /// </summary>
        public System.IAsyncResult BeginRecommendDatastores(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.StoragePlacementSpec storageSpec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRecommendDatastores(_this, storageSpec, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the StoragePlacementResult for the call begun above.
        /// </summary>
        public EvteTo.Vim25Api.StoragePlacementResult EndRecommendDatastores(System.IAsyncResult result) {
            return base.Channel.EndRecommendDatastores(result);
        }
        
        /// <summary>
        /// Takes only the target reference; when this returns, the request has been handed over and
        /// answered, and no value comes back.
        /// </summary>
        public void CancelTask(EvteTo.Vim25Api.ManagedObjectReference _this) {
            base.Channel.CancelTask(_this);
        }
        
        /// <summary>
        /// Asynchronous form of CancelTask; pair it with EndCancelTask to observe completion or
        /// errors.
        /// </summary>
        public System.IAsyncResult BeginCancelTask(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCancelTask(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the cancel request begun above; it returns nothing, but it is where exceptions
        /// from that call surface.
        /// </summary>
        public void EndCancelTask(System.IAsyncResult result) {
            base.Channel.EndCancelTask(result);
        }
        
        /// <summary>
        /// percentDone is forwarded unchanged as an int; this client does not clamp or scale it.
        /// </summary>
        public void UpdateProgress(EvteTo.Vim25Api.ManagedObjectReference _this, int percentDone) {
            base.Channel.UpdateProgress(_this, percentDone);
        }
        
        /// <summary>
        /// Starts the progress update asynchronously with the same target and percentage.
        /// </summary>
        public System.IAsyncResult BeginUpdateProgress(EvteTo.Vim25Api.ManagedObjectReference _this, int percentDone, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateProgress(_this, percentDone, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the progress update begun above.
        /// </summary>
        public void EndUpdateProgress(System.IAsyncResult result) {
            base.Channel.EndUpdateProgress(result);
        }
        
        /// <summary>
        /// result is typed as object, so whatever value is supplied is handed to the channel's
        /// serializer as is; state and fault travel together in one call.
        /// </summary>
        public void SetTaskState(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.TaskInfoState state, object result, EvteTo.Vim25Api.LocalizedMethodFault fault) {
            base.Channel.SetTaskState(_this, state, result, fault);
        }
        
        /// <summary>
        /// Asynchronous form of SetTaskState with the same four operation arguments ahead of
        /// callback and asyncState.
        /// </summary>
        public System.IAsyncResult BeginSetTaskState(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.TaskInfoState state, object result, EvteTo.Vim25Api.LocalizedMethodFault fault, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetTaskState(_this, state, result, fault, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the state change begun above; nothing is returned.
        /// </summary>
        public void EndSetTaskState(System.IAsyncResult result) {
            base.Channel.EndSetTaskState(result);
        }
        
        /// <summary>
        /// Sends a LocalizableMessage as the new description for the target; nothing is returned.
        /// </summary>
        public void SetTaskDescription(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.LocalizableMessage description) {
            base.Channel.SetTaskDescription(_this, description);
        }
        
        /// <summary>
        /// Starts the description update asynchronously.
        /// </summary>
        public System.IAsyncResult BeginSetTaskDescription(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.LocalizableMessage description, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetTaskDescription(_this, description, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the description update begun above.
        /// </summary>
        public void EndSetTaskDescription(System.IAsyncResult result) {
            base.Channel.EndSetTaskDescription(result);
        }
        
        /// <summary>
        /// Explicit interface member that carries the wrapped request message; the EditorBrowsable
        /// Advanced attribute keeps it out of ordinary IntelliSense lists, so callers normally use
        /// the plain overload below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ReadNextTasksResponse EvteTo.Vim25Api.VimPortType.ReadNextTasks(EvteTo.Vim25Api.ReadNextTasksRequest request) {
            // Forwards the whole request object to the channel without inspecting it.
            return base.Channel.ReadNextTasks(request);
        }
        
        /// <summary>
        /// Builds a ReadNextTasksRequest from the two arguments, sends it through the interface
        /// member above and returns only the array inside the response. For example,
        /// ReadNextTasks(collector, 10) sends a request with _this set to collector and maxCount
        /// set to 10, then returns retVal.returnval.
        /// </summary>
        public EvteTo.Vim25Api.TaskInfo[] ReadNextTasks(EvteTo.Vim25Api.ManagedObjectReference _this, int maxCount) {
            EvteTo.Vim25Api.ReadNextTasksRequest inValue = new EvteTo.Vim25Api.ReadNextTasksRequest();
            inValue._this = _this;
            inValue.maxCount = maxCount;
            // The cast is required because the request-taking ReadNextTasks is implemented
            // explicitly and can only be reached through a VimPortType reference.
            EvteTo.Vim25Api.ReadNextTasksResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).ReadNextTasks(inValue);
            // The array reference held by the response is returned directly; no further processing
            // happens here.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Explicit interface form of the asynchronous start; it accepts an already built request
        /// wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginReadNextTasks(EvteTo.Vim25Api.ReadNextTasksRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReadNextTasks(request, callback, asyncState);
        }
        
        /// <summary>
        /// Fills a new request with the same two fields the blocking overload uses, so both paths
        /// send identical messages.
        /// </summary>
        public System.IAsyncResult BeginReadNextTasks(EvteTo.Vim25Api.ManagedObjectReference _this, int maxCount, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.ReadNextTasksRequest inValue = new EvteTo.Vim25Api.ReadNextTasksRequest();
            inValue._this = _this;
            inValue.maxCount = maxCount;
            // Routes through the explicit member via the interface cast; the returned IAsyncResult
            // must later go to EndReadNextTasks.
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginReadNextTasks(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the raw response wrapper for a call begun with either BeginReadNextTasks
        /// overload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ReadNextTasksResponse EvteTo.Vim25Api.VimPortType.EndReadNextTasks(System.IAsyncResult result) {
            return base.Channel.EndReadNextTasks(result);
        }
        
        /// <summary>
        /// Completes the call and unwraps returnval, mirroring what the blocking overload returns.
        /// </summary>
        public EvteTo.Vim25Api.TaskInfo[] EndReadNextTasks(System.IAsyncResult result) {
            EvteTo.Vim25Api.ReadNextTasksResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndReadNextTasks(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Hidden interface member for the request-wrapper form of ReadPreviousTasks; it passes the
        /// request straight to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ReadPreviousTasksResponse EvteTo.Vim25Api.VimPortType.ReadPreviousTasks(EvteTo.Vim25Api.ReadPreviousTasksRequest request) {
            return base.Channel.ReadPreviousTasks(request);
        }
        
        /// <summary>
        /// Same pattern as ReadNextTasks: build the request from _this and maxCount, call through
        /// the interface, then return the response's TaskInfo array.
        /// </summary>
        public EvteTo.Vim25Api.TaskInfo[] ReadPreviousTasks(EvteTo.Vim25Api.ManagedObjectReference _this, int maxCount) {
            EvteTo.Vim25Api.ReadPreviousTasksRequest inValue = new EvteTo.Vim25Api.ReadPreviousTasksRequest();
            inValue._this = _this;
            inValue.maxCount = maxCount;
            // The interface cast reaches the explicitly implemented overload that takes the
            // request object.
            EvteTo.Vim25Api.ReadPreviousTasksResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).ReadPreviousTasks(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginReadPreviousTasks(EvteTo.Vim25Api.ReadPreviousTasksRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReadPreviousTasks(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the request here, so callers never handle ReadPreviousTasksRequest directly.
        /// </summary>
        public System.IAsyncResult BeginReadPreviousTasks(EvteTo.Vim25Api.ManagedObjectReference _this, int maxCount, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.ReadPreviousTasksRequest inValue = new EvteTo.Vim25Api.ReadPreviousTasksRequest();
            inValue._this = _this;
            inValue.maxCount = maxCount;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginReadPreviousTasks(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the unopened response for a call started by BeginReadPreviousTasks.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ReadPreviousTasksResponse EvteTo.Vim25Api.VimPortType.EndReadPreviousTasks(System.IAsyncResult result) {
            return base.Channel.EndReadPreviousTasks(result);
        }
        
        /// <summary>
        /// Completes the asynchronous read and hands back only the returnval array.
        /// </summary>
        public EvteTo.Vim25Api.TaskInfo[] EndReadPreviousTasks(System.IAsyncResult result) {
            EvteTo.Vim25Api.ReadPreviousTasksResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndReadPreviousTasks(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Sends the filter spec as given and returns the reference the service creates for the
        /// collector.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference CreateCollectorForTasks(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.TaskFilterSpec filter) {
            return base.Channel.CreateCollectorForTasks(_this, filter);
        }
        
        /// <summary>
        /// Asynchronous start of collector creation; the reference is obtained from
        /// EndCreateCollectorForTasks.
        /// </summary>
        public System.IAsyncResult BeginCreateCollectorForTasks(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.TaskFilterSpec filter, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateCollectorForTasks(_this, filter, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the collector reference for the call begun above.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndCreateCollectorForTasks(System.IAsyncResult result) {
            return base.Channel.EndCreateCollectorForTasks(result);
        }
        
        /// <summary>
        /// Forwards all seven arguments positionally, so their order here must match the
        /// VimPortType declaration; the service's TaskInfo is returned as is.
        /// </summary>
        public EvteTo.Vim25Api.TaskInfo CreateTask(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference obj, string taskTypeId, string initiatedBy, bool cancelable, string parentTaskKey, string activationId) {
            return base.Channel.CreateTask(_this, obj, taskTypeId, initiatedBy, cancelable, parentTaskKey, activationId);
        }
        
        /// <summary>
        /// Same seven operation arguments as CreateTask, then callback and asyncState.
        /// </summary>
        public System.IAsyncResult BeginCreateTask(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference obj, string taskTypeId, string initiatedBy, bool cancelable, string parentTaskKey, string activationId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateTask(_this, obj, taskTypeId, initiatedBy, cancelable, parentTaskKey, activationId, callback, asyncState);
        }
        
        /// <summary>
        /// Yields the TaskInfo for the call begun with BeginCreateTask.
        /// </summary>
        public EvteTo.Vim25Api.TaskInfo EndCreateTask(System.IAsyncResult result) {
            return base.Channel.EndCreateTask(result);
        }
        
        /// <summary>
        /// Hidden interface member for the wrapped user and group search request; it hands the
        /// request to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RetrieveUserGroupsResponse EvteTo.Vim25Api.VimPortType.RetrieveUserGroups(EvteTo.Vim25Api.RetrieveUserGroupsRequest request) {
            return base.Channel.RetrieveUserGroups(request);
        }
        
        /// <summary>
        /// Copies each of the eight arguments into a RetrieveUserGroupsRequest, sends it and
        /// returns the UserSearchResult array from the response. The three bool fields are value
        /// types, so they are always sent; the string fields carry whatever reference the caller
        /// passed.
        /// </summary>
        public EvteTo.Vim25Api.UserSearchResult[] RetrieveUserGroups(EvteTo.Vim25Api.ManagedObjectReference _this, string domain, string searchStr, string belongsToGroup, string belongsToUser, bool exactMatch, bool findUsers, bool findGroups) {
            EvteTo.Vim25Api.RetrieveUserGroupsRequest inValue = new EvteTo.Vim25Api.RetrieveUserGroupsRequest();
            inValue._this = _this;
            inValue.domain = domain;
            inValue.searchStr = searchStr;
            inValue.belongsToGroup = belongsToGroup;
            inValue.belongsToUser = belongsToUser;
            inValue.exactMatch = exactMatch;
            inValue.findUsers = findUsers;
            inValue.findGroups = findGroups;
            // The cast to VimPortType is needed to reach the explicit member that accepts the
            // request wrapper.
            EvteTo.Vim25Api.RetrieveUserGroupsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).RetrieveUserGroups(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginRetrieveUserGroups(EvteTo.Vim25Api.RetrieveUserGroupsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveUserGroups(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same request as the blocking overload, field for field, so the two paths stay
        /// equivalent.
        /// </summary>
        public System.IAsyncResult BeginRetrieveUserGroups(EvteTo.Vim25Api.ManagedObjectReference _this, string domain, string searchStr, string belongsToGroup, string belongsToUser, bool exactMatch, bool findUsers, bool findGroups, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.RetrieveUserGroupsRequest inValue = new EvteTo.Vim25Api.RetrieveUserGroupsRequest();
            inValue._this = _this;
            inValue.domain = domain;
            inValue.searchStr = searchStr;
            inValue.belongsToGroup = belongsToGroup;
            inValue.belongsToUser = belongsToUser;
            inValue.exactMatch = exactMatch;
            inValue.findUsers = findUsers;
            inValue.findGroups = findGroups;
            // Routes through the explicit Begin member; completion is read back with
            // EndRetrieveUserGroups.
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginRetrieveUserGroups(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the response wrapper for a search started by either Begin overload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RetrieveUserGroupsResponse EvteTo.Vim25Api.VimPortType.EndRetrieveUserGroups(System.IAsyncResult result) {
            return base.Channel.EndRetrieveUserGroups(result);
        }
        
        /// <summary>
        /// Unwraps returnval so the asynchronous path returns the same array type as the blocking
        /// one.
        /// </summary>
        public EvteTo.Vim25Api.UserSearchResult[] EndRetrieveUserGroups(System.IAsyncResult result) {
            EvteTo.Vim25Api.RetrieveUserGroupsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndRetrieveUserGroups(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Sends the spec for the target and returns nothing.
        /// </summary>
        public void UpdateVAppConfig(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.VAppConfigSpec spec) {
            base.Channel.UpdateVAppConfig(_this, spec);
        }
        
        /// <summary>
        /// Asynchronous start of the config update.
        /// </summary>
        public System.IAsyncResult BeginUpdateVAppConfig(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.VAppConfigSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateVAppConfig(_this, spec, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the config update begun above; exceptions from the call appear here.
        /// </summary>
        public void EndUpdateVAppConfig(System.IAsyncResult result) {
            base.Channel.EndUpdateVAppConfig(result);
        }
        
        /// <summary>
        /// Hidden interface member that returns an UpdateLinkedChildrenResponse wrapper even though
        /// the public overload is void.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.UpdateLinkedChildrenResponse EvteTo.Vim25Api.VimPortType.UpdateLinkedChildren(EvteTo.Vim25Api.UpdateLinkedChildrenRequest request) {
            return base.Channel.UpdateLinkedChildren(request);
        }
        
        /// <summary>
        /// Packs both arrays into a request and calls through the interface; the response wrapper
        /// that comes back is discarded, which is why this overload returns void.
        /// </summary>
        public void UpdateLinkedChildren(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.VirtualAppLinkInfo[] addChangeSet, EvteTo.Vim25Api.ManagedObjectReference[] removeSet) {
            EvteTo.Vim25Api.UpdateLinkedChildrenRequest inValue = new EvteTo.Vim25Api.UpdateLinkedChildrenRequest();
            inValue._this = _this;
            inValue.addChangeSet = addChangeSet;
            inValue.removeSet = removeSet;
            ((EvteTo.Vim25Api.VimPortType)(this)).UpdateLinkedChildren(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginUpdateLinkedChildren(EvteTo.Vim25Api.UpdateLinkedChildrenRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateLinkedChildren(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same request as the blocking overload and starts it asynchronously.
        /// </summary>
        public System.IAsyncResult BeginUpdateLinkedChildren(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.VirtualAppLinkInfo[] addChangeSet, EvteTo.Vim25Api.ManagedObjectReference[] removeSet, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.UpdateLinkedChildrenRequest inValue = new EvteTo.Vim25Api.UpdateLinkedChildrenRequest();
            inValue._this = _this;
            inValue.addChangeSet = addChangeSet;
            inValue.removeSet = removeSet;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginUpdateLinkedChildren(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the raw response wrapper for a call begun with BeginUpdateLinkedChildren.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.UpdateLinkedChildrenResponse EvteTo.Vim25Api.VimPortType.EndUpdateLinkedChildren(System.IAsyncResult result) {
            return base.Channel.EndUpdateLinkedChildren(result);
        }
        
        /// <summary>
        /// Calls the explicit End member and ignores its response, but it must still be called so
        /// the asynchronous operation is completed and any error is observed.
        /// </summary>
        public void EndUpdateLinkedChildren(System.IAsyncResult result) {
            ((EvteTo.Vim25Api.VimPortType)(this)).EndUpdateLinkedChildren(result);
        }
        
        /// <summary>
        /// Sends the new name, target and clone spec, and returns the reference the service sends
        /// back.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference CloneVApp_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ManagedObjectReference target, EvteTo.Vim25Api.VAppCloneSpec spec) {
            return base.Channel.CloneVApp_Task(_this, name, target, spec);
        }
        
        /// <summary>
        /// Asynchronous clone start with the same three operation arguments after _this.
        /// </summary>
        public System.IAsyncResult BeginCloneVApp_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ManagedObjectReference target, EvteTo.Vim25Api.VAppCloneSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCloneVApp_Task(_this, name, target, spec, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference for the clone begun above.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndCloneVApp_Task(System.IAsyncResult result) {
            return base.Channel.EndCloneVApp_Task(result);
        }
        
        /// <summary>
        /// Takes only the target and returns a ManagedObjectReference; unlike most
        /// reference-returning calls here, its name has no _Task suffix.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference ExportVApp(EvteTo.Vim25Api.ManagedObjectReference _this) {
            return base.Channel.ExportVApp(_this);
        }
        
        /// <summary>
        /// Asynchronous start of the export.
        /// </summary>
        public System.IAsyncResult BeginExportVApp(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportVApp(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference for the export begun above.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndExportVApp(System.IAsyncResult result) {
            return base.Channel.EndExportVApp(result);
        }
        
        /// <summary>
        /// Single-argument call that returns the service's reference.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference PowerOnVApp_Task(EvteTo.Vim25Api.ManagedObjectReference _this) {
            return base.Channel.PowerOnVApp_Task(_this);
        }
        
        /// <summary>
        /// Starts the power-on call asynchronously.
        /// </summary>
        public System.IAsyncResult BeginPowerOnVApp_Task(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPowerOnVApp_Task(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference for the power-on begun above.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndPowerOnVApp_Task(System.IAsyncResult result) {
            return base.Channel.EndPowerOnVApp_Task(result);
        }
        
        /// <summary>
        /// force is forwarded exactly as passed.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference PowerOffVApp_Task(EvteTo.Vim25Api.ManagedObjectReference _this, bool force) {
            return base.Channel.PowerOffVApp_Task(_this, force);
        }
        
        /// <summary>
        /// Asynchronous form with the same force argument.
        /// </summary>
        public System.IAsyncResult BeginPowerOffVApp_Task(EvteTo.Vim25Api.ManagedObjectReference _this, bool force, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPowerOffVApp_Task(_this, force, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference for the power-off begun above.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndPowerOffVApp_Task(System.IAsyncResult result) {
            return base.Channel.EndPowerOffVApp_Task(result);
        }
        
        /// <summary>
        /// Single-argument call returning the service's reference.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference SuspendVApp_Task(EvteTo.Vim25Api.ManagedObjectReference _this) {
            return base.Channel.SuspendVApp_Task(_this);
        }
        
        /// <summary>
        /// Starts the suspend call asynchronously.
        /// </summary>
        public System.IAsyncResult BeginSuspendVApp_Task(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSuspendVApp_Task(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference for the suspend begun above.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndSuspendVApp_Task(System.IAsyncResult result) {
            return base.Channel.EndSuspendVApp_Task(result);
        }
        
        /// <summary>
        /// The lowercase leading letter is kept as is because the member name must match the one
        /// declared on VimPortType; the Begin and End forms follow it as BeginunregisterVApp_Task
        /// and EndunregisterVApp_Task.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference unregisterVApp_Task(EvteTo.Vim25Api.ManagedObjectReference _this) {
            return base.Channel.unregisterVApp_Task(_this);
        }
        
        /// <summary>
        /// Asynchronous start of the unregister call.
        /// </summary>
        public System.IAsyncResult BeginunregisterVApp_Task(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginunregisterVApp_Task(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference for the unregister begun above.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndunregisterVApp_Task(System.IAsyncResult result) {
            return base.Channel.EndunregisterVApp_Task(result);
        }
        
        /// <summary>
        /// The disk methods from here on share one argument shape: _this, a disk name string and a
        /// datacenter reference, followed by operation-specific values such as this spec.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference CreateVirtualDisk_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ManagedObjectReference datacenter, EvteTo.Vim25Api.VirtualDiskSpec spec) {
            return base.Channel.CreateVirtualDisk_Task(_this, name, datacenter, spec);
        }
        
        /// <summary>
        /// Asynchronous disk creation with the same name, datacenter and spec.
        /// </summary>
        public System.IAsyncResult BeginCreateVirtualDisk_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ManagedObjectReference datacenter, EvteTo.Vim25Api.VirtualDiskSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateVirtualDisk_Task(_this, name, datacenter, spec, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference for the creation begun above.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndCreateVirtualDisk_Task(System.IAsyncResult result) {
            return base.Channel.EndCreateVirtualDisk_Task(result);
        }
        
        /// <summary>
        /// Uses only the shared name and datacenter arguments.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference DeleteVirtualDisk_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ManagedObjectReference datacenter) {
            return base.Channel.DeleteVirtualDisk_Task(_this, name, datacenter);
        }
        
        /// <summary>
        /// Asynchronous start of the delete.
        /// </summary>
        public System.IAsyncResult BeginDeleteVirtualDisk_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ManagedObjectReference datacenter, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteVirtualDisk_Task(_this, name, datacenter, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference for the delete begun above.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndDeleteVirtualDisk_Task(System.IAsyncResult result) {
            return base.Channel.EndDeleteVirtualDisk_Task(result);
        }

        /// <summary>
        /// Hidden interface member for the wrapped move request; the request is passed to the
        /// channel untouched.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.MoveVirtualDisk_TaskResponse EvteTo.Vim25Api.VimPortType.MoveVirtualDisk_Task(EvteTo.Vim25Api.MoveVirtualDisk_TaskRequest request) {
            return base.Channel.MoveVirtualDisk_Task(request);
        }
        
        /// <summary>
        /// Copies all seven arguments into a MoveVirtualDisk_TaskRequest, including the optional
        /// profile array as given, sends it through the interface and returns the reference in the
        /// response.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference MoveVirtualDisk_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string sourceName, EvteTo.Vim25Api.ManagedObjectReference sourceDatacenter, string destName, EvteTo.Vim25Api.ManagedObjectReference destDatacenter, bool force, EvteTo.Vim25Api.VirtualMachineProfileSpec[] profile) {
            EvteTo.Vim25Api.MoveVirtualDisk_TaskRequest inValue = new EvteTo.Vim25Api.MoveVirtualDisk_TaskRequest();
            inValue._this = _this;
            inValue.sourceName = sourceName;
            inValue.sourceDatacenter = sourceDatacenter;
            inValue.destName = destName;
            inValue.destDatacenter = destDatacenter;
            inValue.force = force;
            inValue.profile = profile;
            // The cast reaches the explicitly implemented request overload; calling it on this
            // directly would not compile.
            EvteTo.Vim25Api.MoveVirtualDisk_TaskResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).MoveVirtualDisk_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginMoveVirtualDisk_Task(EvteTo.Vim25Api.MoveVirtualDisk_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMoveVirtualDisk_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the identical request object and starts the move asynchronously through the
        /// explicit Begin member.
        /// </summary>
        public System.IAsyncResult BeginMoveVirtualDisk_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string sourceName, EvteTo.Vim25Api.ManagedObjectReference sourceDatacenter, string destName, EvteTo.Vim25Api.ManagedObjectReference destDatacenter, bool force, EvteTo.Vim25Api.VirtualMachineProfileSpec[] profile, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.MoveVirtualDisk_TaskRequest inValue = new EvteTo.Vim25Api.MoveVirtualDisk_TaskRequest();
            inValue._this = _this;
            inValue.sourceName = sourceName;
            inValue.sourceDatacenter = sourceDatacenter;
            inValue.destName = destName;
            inValue.destDatacenter = destDatacenter;
            inValue.force = force;
            inValue.profile = profile;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginMoveVirtualDisk_Task(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the move response wrapper for a call started with BeginMoveVirtualDisk_Task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.MoveVirtualDisk_TaskResponse EvteTo.Vim25Api.VimPortType.EndMoveVirtualDisk_Task(System.IAsyncResult result) {
            return base.Channel.EndMoveVirtualDisk_Task(result);
        }
        
        /// <summary>
        /// Unwraps returnval so the caller gets the same reference type as from the blocking move.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndMoveVirtualDisk_Task(System.IAsyncResult result) {
            EvteTo.Vim25Api.MoveVirtualDisk_TaskResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndMoveVirtualDisk_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Unlike the move, the copy is called directly with positional arguments; destSpec comes
        /// before force here, while the move places force before profile.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference CopyVirtualDisk_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string sourceName, EvteTo.Vim25Api.ManagedObjectReference sourceDatacenter, string destName, EvteTo.Vim25Api.ManagedObjectReference destDatacenter, EvteTo.Vim25Api.VirtualDiskSpec destSpec, bool force) {
            return base.Channel.CopyVirtualDisk_Task(_this, sourceName, sourceDatacenter, destName, destDatacenter, destSpec, force);
        }
        
        /// <summary>
        /// Asynchronous copy with the same argument order as the blocking form.
        /// </summary>
        public System.IAsyncResult BeginCopyVirtualDisk_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string sourceName, EvteTo.Vim25Api.ManagedObjectReference sourceDatacenter, string destName, EvteTo.Vim25Api.ManagedObjectReference destDatacenter, EvteTo.Vim25Api.VirtualDiskSpec destSpec, bool force, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCopyVirtualDisk_Task(_this, sourceName, sourceDatacenter, destName, destDatacenter, destSpec, force, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference for the copy begun above.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndCopyVirtualDisk_Task(System.IAsyncResult result) {
            return base.Channel.EndCopyVirtualDisk_Task(result);
        }
        
        /// <summary>
        /// newCapacityKb is a long and is sent unchanged, together with the eagerZero flag.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference ExtendVirtualDisk_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ManagedObjectReference datacenter, long newCapacityKb, bool eagerZero) {
            return base.Channel.ExtendVirtualDisk_Task(_this, name, datacenter, newCapacityKb, eagerZero);
        }
        
        /// <summary>
        /// Asynchronous extend with the same capacity and flag.
        /// </summary>
        public System.IAsyncResult BeginExtendVirtualDisk_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ManagedObjectReference datacenter, long newCapacityKb, bool eagerZero, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExtendVirtualDisk_Task(_this, name, datacenter, newCapacityKb, eagerZero, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference for the extend begun above.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndExtendVirtualDisk_Task(System.IAsyncResult result) {
            return base.Channel.EndExtendVirtualDisk_Task(result);
        }
        
        /// <summary>
        /// Returns an int straight from the service rather than a reference.
        /// </summary>
        public int QueryVirtualDiskFragmentation(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ManagedObjectReference datacenter) {
            return base.Channel.QueryVirtualDiskFragmentation(_this, name, datacenter);
        }
        
        /// <summary>
        /// Starts the fragmentation query asynchronously.
        /// </summary>
        public System.IAsyncResult BeginQueryVirtualDiskFragmentation(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ManagedObjectReference datacenter, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryVirtualDiskFragmentation(_this, name, datacenter, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the int result of the query begun above.
        /// </summary>
        public int EndQueryVirtualDiskFragmentation(System.IAsyncResult result) {
            return base.Channel.EndQueryVirtualDiskFragmentation(result);
        }
        
        /// <summary>
        /// Shared name and datacenter shape; returns the service's reference.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference DefragmentVirtualDisk_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ManagedObjectReference datacenter) {
            return base.Channel.DefragmentVirtualDisk_Task(_this, name, datacenter);
        }
        
        public System.IAsyncResult BeginDefragmentVirtualDisk_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ManagedObjectReference datacenter, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDefragmentVirtualDisk_Task(_this, name, datacenter, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.ManagedObjectReference EndDefragmentVirtualDisk_Task(System.IAsyncResult result) {
            return base.Channel.EndDefragmentVirtualDisk_Task(result);
        }
        
        /// <summary>
        /// The copy flag is forwarded as given alongside the shared disk arguments.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference ShrinkVirtualDisk_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ManagedObjectReference datacenter, bool copy) {
            return base.Channel.ShrinkVirtualDisk_Task(_this, name, datacenter, copy);
        }
        
        public System.IAsyncResult BeginShrinkVirtualDisk_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ManagedObjectReference datacenter, bool copy, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginShrinkVirtualDisk_Task(_this, name, datacenter, copy, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.ManagedObjectReference EndShrinkVirtualDisk_Task(System.IAsyncResult result) {
            return base.Channel.EndShrinkVirtualDisk_Task(result);
        }
        
        /// <summary>
        /// Shared name and datacenter shape; returns the reference the service sends back.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference InflateVirtualDisk_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ManagedObjectReference datacenter) {
            return base.Channel.InflateVirtualDisk_Task(_this, name, datacenter);
        }
        
        public System.IAsyncResult BeginInflateVirtualDisk_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ManagedObjectReference datacenter, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginInflateVirtualDisk_Task(_this, name, datacenter, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.ManagedObjectReference EndInflateVirtualDisk_Task(System.IAsyncResult result) {
            return base.Channel.EndInflateVirtualDisk_Task(result);
        }
        
        /// <summary>
        /// Same shape as the inflate call.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EagerZeroVirtualDisk_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ManagedObjectReference datacenter) {
            return base.Channel.EagerZeroVirtualDisk_Task(_this, name, datacenter);
        }
        
        public System.IAsyncResult BeginEagerZeroVirtualDisk_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ManagedObjectReference datacenter, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEagerZeroVirtualDisk_Task(_this, name, datacenter, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.ManagedObjectReference EndEagerZeroVirtualDisk_Task(System.IAsyncResult result) {
            return base.Channel.EndEagerZeroVirtualDisk_Task(result);
        }
        
        /// <summary>
        /// Same shape as the eager-zero call.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference ZeroFillVirtualDisk_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ManagedObjectReference datacenter) {
            return base.Channel.ZeroFillVirtualDisk_Task(_this, name, datacenter);
        }
        
        public System.IAsyncResult BeginZeroFillVirtualDisk_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ManagedObjectReference datacenter, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginZeroFillVirtualDisk_Task(_this, name, datacenter, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.ManagedObjectReference EndZeroFillVirtualDisk_Task(System.IAsyncResult result) {
            return base.Channel.EndZeroFillVirtualDisk_Task(result);
        }
        
        /// <summary>
        /// The uuid string is sent as given; the operation returns nothing.
        /// </summary>
        public void SetVirtualDiskUuid(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ManagedObjectReference datacenter, string uuid) {
            base.Channel.SetVirtualDiskUuid(_this, name, datacenter, uuid);
        }
        
        /// <summary>
        /// Asynchronous form; completion and errors are observed through EndSetVirtualDiskUuid.
        /// </summary>
        public System.IAsyncResult BeginSetVirtualDiskUuid(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ManagedObjectReference datacenter, string uuid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetVirtualDiskUuid(_this, name, datacenter, uuid, callback, asyncState);
        }
        
        public void EndSetVirtualDiskUuid(System.IAsyncResult result) {
            base.Channel.EndSetVirtualDiskUuid(result);
        }
        
        /// <summary>
        /// Returns the uuid string the service reports for the named disk.
        /// </summary>
        public string QueryVirtualDiskUuid(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ManagedObjectReference datacenter) {
            return base.Channel.QueryVirtualDiskUuid(_this, name, datacenter);
        }
        
        public System.IAsyncResult BeginQueryVirtualDiskUuid(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ManagedObjectReference datacenter, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryVirtualDiskUuid(_this, name, datacenter, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the string result of the query begun above.
        /// </summary>
        public string EndQueryVirtualDiskUuid(System.IAsyncResult result) {
            return base.Channel.EndQueryVirtualDiskUuid(result);
        }
        
        /// <summary>
        /// Returns a HostDiskDimensionsChs object built from the service reply.
        /// </summary>
        public EvteTo.Vim25Api.HostDiskDimensionsChs QueryVirtualDiskGeometry(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ManagedObjectReference datacenter) {
            return base.Channel.QueryVirtualDiskGeometry(_this, name, datacenter);
        }
        
        public System.IAsyncResult BeginQueryVirtualDiskGeometry(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ManagedObjectReference datacenter, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryVirtualDiskGeometry(_this, name, datacenter, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the geometry for the query begun above.
        /// </summary>
        public EvteTo.Vim25Api.HostDiskDimensionsChs EndQueryVirtualDiskGeometry(System.IAsyncResult result) {
            return base.Channel.EndQueryVirtualDiskGeometry(result);
        }
        
        /// <summary>
        /// The disk argument is named vdisk here rather than name, and a vvolId string follows the
        /// datacenter; nothing is returned.
        /// </summary>
        public void ImportUnmanagedSnapshot(EvteTo.Vim25Api.ManagedObjectReference _this, string vdisk, EvteTo.Vim25Api.ManagedObjectReference datacenter, string vvolId) {
            base.Channel.ImportUnmanagedSnapshot(_this, vdisk, datacenter, vvolId);
        }
        
        /// <summary>
        /// Asynchronous import with the same three operation arguments.
        /// </summary>
        public System.IAsyncResult BeginImportUnmanagedSnapshot(EvteTo.Vim25Api.ManagedObjectReference _this, string vdisk, EvteTo.Vim25Api.ManagedObjectReference datacenter, string vvolId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportUnmanagedSnapshot(_this, vdisk, datacenter, vvolId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the import begun above; any error from that call is thrown here.
        /// </summary>
        public void EndImportUnmanagedSnapshot(System.IAsyncResult result) {
            base.Channel.EndImportUnmanagedSnapshot(result);
        }
    }
}
