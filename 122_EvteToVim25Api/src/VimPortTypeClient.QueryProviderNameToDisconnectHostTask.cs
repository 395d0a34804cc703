/*
 * Exposes service operations as ordinary methods that forward each call over the WCF channel held
 * by ClientBase, with one synchronous form and one Begin/End asynchronous pair per operation. Some
 * operations use wrapped messages: the public overload packs its arguments into a request object
 * and calls a hidden explicit interface member through a cast to VimPortType. That member hands
 * the request to the channel, and the synchronous or End overload takes returnval out of the
 * response. Other operations pass their arguments to the channel directly. No method keeps state
 * of its own, and an async call is finished only by giving the IAsyncResult from its Begin method
 * to the End method of the same operation.
 */
namespace EvteTo.Vim25Api {
    using System;
    
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {

        /// <summary>
        /// Forwards both arguments straight to the channel with no request object, so this
        /// operation's contract takes bare parameters. Nothing is checked locally, and a null _this
        /// or id is sent as given. Any exception the channel raises propagates to the caller
        /// because no method here catches anything.
        /// </summary>
        public string QueryProviderName(ManagedObjectReference _this, string id) {
            return base.Channel.QueryProviderName(_this, id);
        }

        /// <summary>
        /// Starts the same call without blocking and returns the channel's IAsyncResult at once.
        /// The callback, if given, runs when the call completes, and asyncState comes back
        /// unchanged on the IAsyncResult for the caller's own use.
        /// </summary>
        public System.IAsyncResult BeginQueryProviderName(ManagedObjectReference _this, string id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryProviderName(_this, id, callback, asyncState);
        }

        /// <summary>
        /// Must be passed the IAsyncResult from BeginQueryProviderName on this client. It waits if
        /// the call has not yet completed, then returns the string result or rethrows the failure
        /// the channel recorded.
        /// </summary>
        public string EndQueryProviderName(System.IAsyncResult result) {
            return base.Channel.EndQueryProviderName(result);
        }

        /// <summary>
        /// Implements the interface member in its message form. EditorBrowsableState.Advanced hides
        /// it from ordinary editor listings, and as an explicit implementation it can be called
        /// only through a VimPortType reference, never through a VimPortTypeClient variable.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryHealthUpdateInfosResponse EvteTo.Vim25Api.VimPortType.QueryHealthUpdateInfos(EvteTo.Vim25Api.QueryHealthUpdateInfosRequest request) {
            return base.Channel.QueryHealthUpdateInfos(request);
        }

        /// <summary>
        /// Builds a QueryHealthUpdateInfosRequest from the two arguments and returns only the array
        /// inside the response. For example, a call with a provider id of "p1" sends a request
        /// whose providerId is "p1"; if the response holds two HealthUpdateInfo entries, the caller
        /// gets an array of length 2.
        /// </summary>
        public EvteTo.Vim25Api.HealthUpdateInfo[] QueryHealthUpdateInfos(EvteTo.Vim25Api.ManagedObjectReference _this, string providerId) {
            EvteTo.Vim25Api.QueryHealthUpdateInfosRequest inValue = new EvteTo.Vim25Api.QueryHealthUpdateInfosRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            // The cast is required because the message-form overload is an explicit interface
            // implementation. Without the cast, name lookup on the class would not find it, and
            // the request would never reach the channel.
            EvteTo.Vim25Api.QueryHealthUpdateInfosResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryHealthUpdateInfos(inValue);
            // Only returnval is handed back, and the response wrapper is dropped.
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginQueryHealthUpdateInfos(EvteTo.Vim25Api.QueryHealthUpdateInfosRequest request, System.AsyncCallback callback, object asyncState) {
            // Passes the prepared request, callback and state to the channel unchanged.
            return base.Channel.BeginQueryHealthUpdateInfos(request, callback, asyncState);
        }

        /// <summary>
        /// Packs the arguments the same way as the synchronous overload but returns only the
        /// pending IAsyncResult. The array result is available later from
        /// EndQueryHealthUpdateInfos.
        /// </summary>
        public System.IAsyncResult BeginQueryHealthUpdateInfos(EvteTo.Vim25Api.ManagedObjectReference _this, string providerId, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.QueryHealthUpdateInfosRequest inValue = new EvteTo.Vim25Api.QueryHealthUpdateInfosRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryHealthUpdateInfos(inValue, callback, asyncState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryHealthUpdateInfosResponse EvteTo.Vim25Api.VimPortType.EndQueryHealthUpdateInfos(System.IAsyncResult result) {
            // Returns the whole response object. The public End overload below unwraps it.
            return base.Channel.EndQueryHealthUpdateInfos(result);
        }

        /// <summary>
        /// Completes a call started by either BeginQueryHealthUpdateInfos overload, since both
        /// reach the same channel operation, and yields the returnval array from the response.
        /// </summary>
        public EvteTo.Vim25Api.HealthUpdateInfo[] EndQueryHealthUpdateInfos(System.IAsyncResult result) {
            EvteTo.Vim25Api.QueryHealthUpdateInfosResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryHealthUpdateInfos(result);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.AddMonitoredEntitiesResponse EvteTo.Vim25Api.VimPortType.AddMonitoredEntities(EvteTo.Vim25Api.AddMonitoredEntitiesRequest request) {
            return base.Channel.AddMonitoredEntities(request);
        }

        /// <summary>
        /// Fills providerId and the entities array into an AddMonitoredEntitiesRequest and sends
        /// it. The request holds a reference to the caller's array, not a copy made here, so the
        /// array should not be changed while the call is in progress.
        /// </summary>
        public void AddMonitoredEntities(EvteTo.Vim25Api.ManagedObjectReference _this, string providerId, EvteTo.Vim25Api.ManagedObjectReference[] entities) {
            EvteTo.Vim25Api.AddMonitoredEntitiesRequest inValue = new EvteTo.Vim25Api.AddMonitoredEntitiesRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            inValue.entities = entities;
            ((EvteTo.Vim25Api.VimPortType)(this)).AddMonitoredEntities(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginAddMonitoredEntities(EvteTo.Vim25Api.AddMonitoredEntitiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddMonitoredEntities(request, callback, asyncState);
        }

        /// <summary>
        /// Wraps the same three values as the synchronous form. Only the IAsyncResult is returned,
        /// since there is no result value to unwrap later.
        /// </summary>
        public System.IAsyncResult BeginAddMonitoredEntities(EvteTo.Vim25Api.ManagedObjectReference _this, string providerId, EvteTo.Vim25Api.ManagedObjectReference[] entities, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.AddMonitoredEntitiesRequest inValue = new EvteTo.Vim25Api.AddMonitoredEntitiesRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            inValue.entities = entities;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginAddMonitoredEntities(inValue, callback, asyncState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.AddMonitoredEntitiesResponse EvteTo.Vim25Api.VimPortType.EndAddMonitoredEntities(System.IAsyncResult result) {
            return base.Channel.EndAddMonitoredEntities(result);
        }

        /// <summary>
        /// Returns nothing, but calling it is still how the caller completes the operation and
        /// learns whether it failed. Any exception recorded by the channel is rethrown here.
        /// </summary>
        public void EndAddMonitoredEntities(System.IAsyncResult result) {
            ((EvteTo.Vim25Api.VimPortType)(this)).EndAddMonitoredEntities(result);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RemoveMonitoredEntitiesResponse EvteTo.Vim25Api.VimPortType.RemoveMonitoredEntities(EvteTo.Vim25Api.RemoveMonitoredEntitiesRequest request) {
            return base.Channel.RemoveMonitoredEntities(request);
        }

        /// <summary>
        /// Mirrors AddMonitoredEntities with a RemoveMonitoredEntitiesRequest, using the same
        /// providerId and entities layout. The response is dropped after the call returns.
        /// </summary>
        public void RemoveMonitoredEntities(EvteTo.Vim25Api.ManagedObjectReference _this, string providerId, EvteTo.Vim25Api.ManagedObjectReference[] entities) {
            EvteTo.Vim25Api.RemoveMonitoredEntitiesRequest inValue = new EvteTo.Vim25Api.RemoveMonitoredEntitiesRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            inValue.entities = entities;
            ((EvteTo.Vim25Api.VimPortType)(this)).RemoveMonitoredEntities(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginRemoveMonitoredEntities(EvteTo.Vim25Api.RemoveMonitoredEntitiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveMonitoredEntities(request, callback, asyncState);
        }

        /// <summary>
        /// Builds the removal request and starts it asynchronously. EndRemoveMonitoredEntities must
        /// receive the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginRemoveMonitoredEntities(EvteTo.Vim25Api.ManagedObjectReference _this, string providerId, EvteTo.Vim25Api.ManagedObjectReference[] entities, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.RemoveMonitoredEntitiesRequest inValue = new EvteTo.Vim25Api.RemoveMonitoredEntitiesRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            inValue.entities = entities;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginRemoveMonitoredEntities(inValue, callback, asyncState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RemoveMonitoredEntitiesResponse EvteTo.Vim25Api.VimPortType.EndRemoveMonitoredEntities(System.IAsyncResult result) {
            return base.Channel.EndRemoveMonitoredEntities(result);
        }

        /// <summary>
        /// Finishes the removal. Its only observable effect is to block until completion and
        /// rethrow a failure if one occurred.
        /// </summary>
        public void EndRemoveMonitoredEntities(System.IAsyncResult result) {
            ((EvteTo.Vim25Api.VimPortType)(this)).EndRemoveMonitoredEntities(result);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryMonitoredEntitiesResponse EvteTo.Vim25Api.VimPortType.QueryMonitoredEntities(EvteTo.Vim25Api.QueryMonitoredEntitiesRequest request) {
            return base.Channel.QueryMonitoredEntities(request);
        }

        /// <summary>
        /// Sends only _this and providerId and returns the response's ManagedObjectReference array
        /// unchanged, in whatever order and length the channel produced.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference[] QueryMonitoredEntities(EvteTo.Vim25Api.ManagedObjectReference _this, string providerId) {
            EvteTo.Vim25Api.QueryMonitoredEntitiesRequest inValue = new EvteTo.Vim25Api.QueryMonitoredEntitiesRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            EvteTo.Vim25Api.QueryMonitoredEntitiesResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryMonitoredEntities(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginQueryMonitoredEntities(EvteTo.Vim25Api.QueryMonitoredEntitiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryMonitoredEntities(request, callback, asyncState);
        }

        /// <summary>
        /// Same two-field request as the synchronous query. The array result is retrieved by
        /// EndQueryMonitoredEntities.
        /// </summary>
        public System.IAsyncResult BeginQueryMonitoredEntities(EvteTo.Vim25Api.ManagedObjectReference _this, string providerId, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.QueryMonitoredEntitiesRequest inValue = new EvteTo.Vim25Api.QueryMonitoredEntitiesRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryMonitoredEntities(inValue, callback, asyncState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryMonitoredEntitiesResponse EvteTo.Vim25Api.VimPortType.EndQueryMonitoredEntities(System.IAsyncResult result) {
            return base.Channel.EndQueryMonitoredEntities(result);
        }

        /// <summary>
        /// Unwraps returnval from the completed QueryMonitoredEntities response.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference[] EndQueryMonitoredEntities(System.IAsyncResult result) {
            EvteTo.Vim25Api.QueryMonitoredEntitiesResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryMonitoredEntities(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Uses the direct form: the three arguments go to the channel without a request wrapper,
        /// and the channel's bool is returned as is.
        /// </summary>
        public bool HasMonitoredEntity(EvteTo.Vim25Api.ManagedObjectReference _this, string providerId, EvteTo.Vim25Api.ManagedObjectReference entity) {
            return base.Channel.HasMonitoredEntity(_this, providerId, entity);
        }

        /// <summary>
        /// Asynchronous form of the membership check. The bool result comes from
        /// EndHasMonitoredEntity.
        /// </summary>
        public System.IAsyncResult BeginHasMonitoredEntity(EvteTo.Vim25Api.ManagedObjectReference _this, string providerId, EvteTo.Vim25Api.ManagedObjectReference entity, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHasMonitoredEntity(_this, providerId, entity, callback, asyncState);
        }

        /// <summary>
        /// Returns the bool of the completed check, or rethrows its failure.
        /// </summary>
        public bool EndHasMonitoredEntity(System.IAsyncResult result) {
            return base.Channel.EndHasMonitoredEntity(result);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryUnmonitoredHostsResponse EvteTo.Vim25Api.VimPortType.QueryUnmonitoredHosts(EvteTo.Vim25Api.QueryUnmonitoredHostsRequest request) {
            return base.Channel.QueryUnmonitoredHosts(request);
        }

        /// <summary>
        /// Adds cluster as a third request field alongside _this and providerId, then returns the
        /// ManagedObjectReference array from the response.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference[] QueryUnmonitoredHosts(EvteTo.Vim25Api.ManagedObjectReference _this, string providerId, EvteTo.Vim25Api.ManagedObjectReference cluster) {
            EvteTo.Vim25Api.QueryUnmonitoredHostsRequest inValue = new EvteTo.Vim25Api.QueryUnmonitoredHostsRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            inValue.cluster = cluster;
            EvteTo.Vim25Api.QueryUnmonitoredHostsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryUnmonitoredHosts(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginQueryUnmonitoredHosts(EvteTo.Vim25Api.QueryUnmonitoredHostsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryUnmonitoredHosts(request, callback, asyncState);
        }

        /// <summary>
        /// Packs providerId and cluster exactly as the synchronous overload does and returns the
        /// pending IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginQueryUnmonitoredHosts(EvteTo.Vim25Api.ManagedObjectReference _this, string providerId, EvteTo.Vim25Api.ManagedObjectReference cluster, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.QueryUnmonitoredHostsRequest inValue = new EvteTo.Vim25Api.QueryUnmonitoredHostsRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            inValue.cluster = cluster;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryUnmonitoredHosts(inValue, callback, asyncState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryUnmonitoredHostsResponse EvteTo.Vim25Api.VimPortType.EndQueryUnmonitoredHosts(System.IAsyncResult result) {
            return base.Channel.EndQueryUnmonitoredHosts(result);
        }

        /// <summary>
        /// Completes the unmonitored-hosts query and returns its returnval array.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference[] EndQueryUnmonitoredHosts(System.IAsyncResult result) {
            EvteTo.Vim25Api.QueryUnmonitoredHostsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryUnmonitoredHosts(result);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.PostHealthUpdatesResponse EvteTo.Vim25Api.VimPortType.PostHealthUpdates(EvteTo.Vim25Api.PostHealthUpdatesRequest request) {
            return base.Channel.PostHealthUpdates(request);
        }

        /// <summary>
        /// Places the HealthUpdate array into a PostHealthUpdatesRequest and sends it. There is no
        /// return value, so success is only implied by the call returning without an exception.
        /// </summary>
        public void PostHealthUpdates(EvteTo.Vim25Api.ManagedObjectReference _this, string providerId, EvteTo.Vim25Api.HealthUpdate[] updates) {
            EvteTo.Vim25Api.PostHealthUpdatesRequest inValue = new EvteTo.Vim25Api.PostHealthUpdatesRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            inValue.updates = updates;
            ((EvteTo.Vim25Api.VimPortType)(this)).PostHealthUpdates(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginPostHealthUpdates(EvteTo.Vim25Api.PostHealthUpdatesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPostHealthUpdates(request, callback, asyncState);
        }

        /// <summary>
        /// Starts the post asynchronously. The caller still has to call EndPostHealthUpdates to
        /// find out whether it failed.
        /// </summary>
        public System.IAsyncResult BeginPostHealthUpdates(EvteTo.Vim25Api.ManagedObjectReference _this, string providerId, EvteTo.Vim25Api.HealthUpdate[] updates, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.PostHealthUpdatesRequest inValue = new EvteTo.Vim25Api.PostHealthUpdatesRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            inValue.updates = updates;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginPostHealthUpdates(inValue, callback, asyncState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.PostHealthUpdatesResponse EvteTo.Vim25Api.VimPortType.EndPostHealthUpdates(System.IAsyncResult result) {
            return base.Channel.EndPostHealthUpdates(result);
        }

        /// <summary>
        /// Completes the post and discards the response, so any failure appears only as an
        /// exception here.
        /// </summary>
        public void EndPostHealthUpdates(System.IAsyncResult result) {
            ((EvteTo.Vim25Api.VimPortType)(this)).EndPostHealthUpdates(result);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryHealthUpdatesResponse EvteTo.Vim25Api.VimPortType.QueryHealthUpdates(EvteTo.Vim25Api.QueryHealthUpdatesRequest request) {
            return base.Channel.QueryHealthUpdates(request);
        }

        /// <summary>
        /// Two-field request like QueryMonitoredEntities, but returns a HealthUpdate array rather
        /// than object references.
        /// </summary>
        public EvteTo.Vim25Api.HealthUpdate[] QueryHealthUpdates(EvteTo.Vim25Api.ManagedObjectReference _this, string providerId) {
            EvteTo.Vim25Api.QueryHealthUpdatesRequest inValue = new EvteTo.Vim25Api.QueryHealthUpdatesRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            EvteTo.Vim25Api.QueryHealthUpdatesResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryHealthUpdates(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginQueryHealthUpdates(EvteTo.Vim25Api.QueryHealthUpdatesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryHealthUpdates(request, callback, asyncState);
        }

        /// <summary>
        /// Builds the same request as QueryHealthUpdates and returns the pending call.
        /// </summary>
        public System.IAsyncResult BeginQueryHealthUpdates(EvteTo.Vim25Api.ManagedObjectReference _this, string providerId, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.QueryHealthUpdatesRequest inValue = new EvteTo.Vim25Api.QueryHealthUpdatesRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryHealthUpdates(inValue, callback, asyncState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryHealthUpdatesResponse EvteTo.Vim25Api.VimPortType.EndQueryHealthUpdates(System.IAsyncResult result) {
            return base.Channel.EndQueryHealthUpdates(result);
        }

        /// <summary>
        /// Returns the HealthUpdate array of the completed query.
        /// </summary>
        public EvteTo.Vim25Api.HealthUpdate[] EndQueryHealthUpdates(System.IAsyncResult result) {
            EvteTo.Vim25Api.QueryHealthUpdatesResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryHealthUpdates(result);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.AddFilterResponse EvteTo.Vim25Api.VimPortType.AddFilter(EvteTo.Vim25Api.AddFilterRequest request) {
            return base.Channel.AddFilter(request);
        }

        /// <summary>
        /// Packs providerId, filterName and the infoIds array into one request and returns the
        /// single string found in the response's returnval.
        /// </summary>
        public string AddFilter(EvteTo.Vim25Api.ManagedObjectReference _this, string providerId, string filterName, string[] infoIds) {
            EvteTo.Vim25Api.AddFilterRequest inValue = new EvteTo.Vim25Api.AddFilterRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            inValue.filterName = filterName;
            inValue.infoIds = infoIds;
            EvteTo.Vim25Api.AddFilterResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).AddFilter(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginAddFilter(EvteTo.Vim25Api.AddFilterRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddFilter(request, callback, asyncState);
        }

        /// <summary>
        /// Packs all four values as the synchronous overload does. The string result is read later
        /// through EndAddFilter.
        /// </summary>
        public System.IAsyncResult BeginAddFilter(EvteTo.Vim25Api.ManagedObjectReference _this, string providerId, string filterName, string[] infoIds, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.AddFilterRequest inValue = new EvteTo.Vim25Api.AddFilterRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            inValue.filterName = filterName;
            inValue.infoIds = infoIds;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginAddFilter(inValue, callback, asyncState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.AddFilterResponse EvteTo.Vim25Api.VimPortType.EndAddFilter(System.IAsyncResult result) {
            return base.Channel.EndAddFilter(result);
        }

        /// <summary>
        /// Returns the string carried in the completed AddFilter response.
        /// </summary>
        public string EndAddFilter(System.IAsyncResult result) {
            EvteTo.Vim25Api.AddFilterResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndAddFilter(result);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryFilterListResponse EvteTo.Vim25Api.VimPortType.QueryFilterList(EvteTo.Vim25Api.QueryFilterListRequest request) {
            return base.Channel.QueryFilterList(request);
        }

        /// <summary>
        /// Returns a string array taken from returnval. The request carries only _this and
        /// providerId.
        /// </summary>
        public string[] QueryFilterList(EvteTo.Vim25Api.ManagedObjectReference _this, string providerId) {
            EvteTo.Vim25Api.QueryFilterListRequest inValue = new EvteTo.Vim25Api.QueryFilterListRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            EvteTo.Vim25Api.QueryFilterListResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryFilterList(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginQueryFilterList(EvteTo.Vim25Api.QueryFilterListRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryFilterList(request, callback, asyncState);
        }

        /// <summary>
        /// Asynchronous form of the filter list query. EndQueryFilterList yields the strings.
        /// </summary>
        public System.IAsyncResult BeginQueryFilterList(EvteTo.Vim25Api.ManagedObjectReference _this, string providerId, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.QueryFilterListRequest inValue = new EvteTo.Vim25Api.QueryFilterListRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryFilterList(inValue, callback, asyncState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryFilterListResponse EvteTo.Vim25Api.VimPortType.EndQueryFilterList(System.IAsyncResult result) {
            return base.Channel.EndQueryFilterList(result);
        }

        /// <summary>
        /// Unwraps the completed filter list response into its string array.
        /// </summary>
        public string[] EndQueryFilterList(System.IAsyncResult result) {
            EvteTo.Vim25Api.QueryFilterListResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryFilterList(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Unlike the neighbouring filter operations, this one has no request wrapper: filterId
        /// goes straight to the channel and its string result is returned as is.
        /// </summary>
        public string QueryFilterName(EvteTo.Vim25Api.ManagedObjectReference _this, string filterId) {
            return base.Channel.QueryFilterName(_this, filterId);
        }

        /// <summary>
        /// Starts the name lookup. EndQueryFilterName must get the same IAsyncResult back.
        /// </summary>
        public System.IAsyncResult BeginQueryFilterName(EvteTo.Vim25Api.ManagedObjectReference _this, string filterId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryFilterName(_this, filterId, callback, asyncState);
        }

        /// <summary>
        /// Returns the looked-up name or rethrows the recorded failure.
        /// </summary>
        public string EndQueryFilterName(System.IAsyncResult result) {
            return base.Channel.EndQueryFilterName(result);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryFilterInfoIdsResponse EvteTo.Vim25Api.VimPortType.QueryFilterInfoIds(EvteTo.Vim25Api.QueryFilterInfoIdsRequest request) {
            return base.Channel.QueryFilterInfoIds(request);
        }

        /// <summary>
        /// The request's key field is filterId rather than providerId, so the request identifies
        /// the filter directly. The string array in returnval is returned.
        /// </summary>
        public string[] QueryFilterInfoIds(EvteTo.Vim25Api.ManagedObjectReference _this, string filterId) {
            EvteTo.Vim25Api.QueryFilterInfoIdsRequest inValue = new EvteTo.Vim25Api.QueryFilterInfoIdsRequest();
            inValue._this = _this;
            inValue.filterId = filterId;
            EvteTo.Vim25Api.QueryFilterInfoIdsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryFilterInfoIds(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginQueryFilterInfoIds(EvteTo.Vim25Api.QueryFilterInfoIdsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryFilterInfoIds(request, callback, asyncState);
        }

        /// <summary>
        /// Packs _this and filterId and starts the query without waiting.
        /// </summary>
        public System.IAsyncResult BeginQueryFilterInfoIds(EvteTo.Vim25Api.ManagedObjectReference _this, string filterId, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.QueryFilterInfoIdsRequest inValue = new EvteTo.Vim25Api.QueryFilterInfoIdsRequest();
            inValue._this = _this;
            inValue.filterId = filterId;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryFilterInfoIds(inValue, callback, asyncState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryFilterInfoIdsResponse EvteTo.Vim25Api.VimPortType.EndQueryFilterInfoIds(System.IAsyncResult result) {
            return base.Channel.EndQueryFilterInfoIds(result);
        }

        /// <summary>
        /// Completes the query and returns its string array.
        /// </summary>
        public string[] EndQueryFilterInfoIds(System.IAsyncResult result) {
            EvteTo.Vim25Api.QueryFilterInfoIdsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryFilterInfoIds(result);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryFilterEntitiesResponse EvteTo.Vim25Api.VimPortType.QueryFilterEntities(EvteTo.Vim25Api.QueryFilterEntitiesRequest request) {
            return base.Channel.QueryFilterEntities(request);
        }

        /// <summary>
        /// Keyed by filterId, like QueryFilterInfoIds, but returns the ManagedObjectReference array
        /// held in the response.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference[] QueryFilterEntities(EvteTo.Vim25Api.ManagedObjectReference _this, string filterId) {
            EvteTo.Vim25Api.QueryFilterEntitiesRequest inValue = new EvteTo.Vim25Api.QueryFilterEntitiesRequest();
            inValue._this = _this;
            inValue.filterId = filterId;
            EvteTo.Vim25Api.QueryFilterEntitiesResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryFilterEntities(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginQueryFilterEntities(EvteTo.Vim25Api.QueryFilterEntitiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryFilterEntities(request, callback, asyncState);
        }

        /// <summary>
        /// Starts the filter entities query. The array comes from EndQueryFilterEntities.
        /// </summary>
        public System.IAsyncResult BeginQueryFilterEntities(EvteTo.Vim25Api.ManagedObjectReference _this, string filterId, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.QueryFilterEntitiesRequest inValue = new EvteTo.Vim25Api.QueryFilterEntitiesRequest();
            inValue._this = _this;
            inValue.filterId = filterId;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryFilterEntities(inValue, callback, asyncState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryFilterEntitiesResponse EvteTo.Vim25Api.VimPortType.EndQueryFilterEntities(System.IAsyncResult result) {
            return base.Channel.EndQueryFilterEntities(result);
        }

        /// <summary>
        /// Unwraps returnval from the completed filter entities response.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference[] EndQueryFilterEntities(System.IAsyncResult result) {
            EvteTo.Vim25Api.QueryFilterEntitiesResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryFilterEntities(result);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.AddFilterEntitiesResponse EvteTo.Vim25Api.VimPortType.AddFilterEntities(EvteTo.Vim25Api.AddFilterEntitiesRequest request) {
            return base.Channel.AddFilterEntities(request);
        }

        /// <summary>
        /// Same shape as AddMonitoredEntities but keyed by filterId instead of providerId. The
        /// entities array is sent by reference and the response is dropped.
        /// </summary>
        public void AddFilterEntities(EvteTo.Vim25Api.ManagedObjectReference _this, string filterId, EvteTo.Vim25Api.ManagedObjectReference[] entities) {
            EvteTo.Vim25Api.AddFilterEntitiesRequest inValue = new EvteTo.Vim25Api.AddFilterEntitiesRequest();
            inValue._this = _this;
            inValue.filterId = filterId;
            inValue.entities = entities;
            ((EvteTo.Vim25Api.VimPortType)(this)).AddFilterEntities(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginAddFilterEntities(EvteTo.Vim25Api.AddFilterEntitiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddFilterEntities(request, callback, asyncState);
        }

        /// <summary>
        /// Builds the filter-entity request and returns the pending call for EndAddFilterEntities.
        /// </summary>
        public System.IAsyncResult BeginAddFilterEntities(EvteTo.Vim25Api.ManagedObjectReference _this, string filterId, EvteTo.Vim25Api.ManagedObjectReference[] entities, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.AddFilterEntitiesRequest inValue = new EvteTo.Vim25Api.AddFilterEntitiesRequest();
            inValue._this = _this;
            inValue.filterId = filterId;
            inValue.entities = entities;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginAddFilterEntities(inValue, callback, asyncState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.AddFilterEntitiesResponse EvteTo.Vim25Api.VimPortType.EndAddFilterEntities(System.IAsyncResult result) {
            return base.Channel.EndAddFilterEntities(result);
        }

        /// <summary>
        /// Completes the add. Calling it is still needed to surface a failure.
        /// </summary>
        public void EndAddFilterEntities(System.IAsyncResult result) {
            ((EvteTo.Vim25Api.VimPortType)(this)).EndAddFilterEntities(result);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RemoveFilterEntitiesResponse EvteTo.Vim25Api.VimPortType.RemoveFilterEntities(EvteTo.Vim25Api.RemoveFilterEntitiesRequest request) {
            return base.Channel.RemoveFilterEntities(request);
        }

        /// <summary>
        /// Removal counterpart of AddFilterEntities, using the same filterId and entities fields.
        /// </summary>
        public void RemoveFilterEntities(EvteTo.Vim25Api.ManagedObjectReference _this, string filterId, EvteTo.Vim25Api.ManagedObjectReference[] entities) {
            EvteTo.Vim25Api.RemoveFilterEntitiesRequest inValue = new EvteTo.Vim25Api.RemoveFilterEntitiesRequest();
            inValue._this = _this;
            inValue.filterId = filterId;
            inValue.entities = entities;
            ((EvteTo.Vim25Api.VimPortType)(this)).RemoveFilterEntities(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginRemoveFilterEntities(EvteTo.Vim25Api.RemoveFilterEntitiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveFilterEntities(request, callback, asyncState);
        }

        /// <summary>
        /// Starts the removal asynchronously with the same request layout.
        /// </summary>
        public System.IAsyncResult BeginRemoveFilterEntities(EvteTo.Vim25Api.ManagedObjectReference _this, string filterId, EvteTo.Vim25Api.ManagedObjectReference[] entities, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.RemoveFilterEntitiesRequest inValue = new EvteTo.Vim25Api.RemoveFilterEntitiesRequest();
            inValue._this = _this;
            inValue.filterId = filterId;
            inValue.entities = entities;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginRemoveFilterEntities(inValue, callback, asyncState);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RemoveFilterEntitiesResponse EvteTo.Vim25Api.VimPortType.EndRemoveFilterEntities(System.IAsyncResult result) {
            return base.Channel.EndRemoveFilterEntities(result);
        }

        /// <summary>
        /// Finishes the removal and rethrows any recorded failure.
        /// </summary>
        public void EndRemoveFilterEntities(System.IAsyncResult result) {
            ((EvteTo.Vim25Api.VimPortType)(this)).EndRemoveFilterEntities(result);
        }

        /// <summary>
        /// Direct form: only the target and filterId are sent, and nothing is returned.
        /// </summary>
        public void RemoveFilter(EvteTo.Vim25Api.ManagedObjectReference _this, string filterId) {
            base.Channel.RemoveFilter(_this, filterId);
        }

        /// <summary>
        /// Starts the filter removal. EndRemoveFilter completes it.
        /// </summary>
        public System.IAsyncResult BeginRemoveFilter(EvteTo.Vim25Api.ManagedObjectReference _this, string filterId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveFilter(_this, filterId, callback, asyncState);
        }

        /// <summary>
        /// Blocks until the removal finishes. It has no result beyond success or an exception.
        /// </summary>
        public void EndRemoveFilter(System.IAsyncResult result) {
            base.Channel.EndRemoveFilter(result);
        }

        /// <summary>
        /// maxCount is forwarded with no local check, so zero or negative values reach the channel
        /// exactly as passed.
        /// </summary>
        public void SetCollectorPageSize(EvteTo.Vim25Api.ManagedObjectReference _this, int maxCount) {
            base.Channel.SetCollectorPageSize(_this, maxCount);
        }

        /// <summary>
        /// Asynchronous form of the page-size change. The int goes to the channel unchanged.
        /// </summary>
        public System.IAsyncResult BeginSetCollectorPageSize(EvteTo.Vim25Api.ManagedObjectReference _this, int maxCount, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetCollectorPageSize(_this, maxCount, callback, asyncState);
        }

        /// <summary>
        /// Completes the page-size change.
        /// </summary>
        public void EndSetCollectorPageSize(System.IAsyncResult result) {
            base.Channel.EndSetCollectorPageSize(result);
        }

        /// <summary>
        /// Takes only the target reference and sends nothing else, so any state change happens
        /// entirely on the service side.
        /// </summary>
        public void RewindCollector(EvteTo.Vim25Api.ManagedObjectReference _this) {
            base.Channel.RewindCollector(_this);
        }

        /// <summary>
        /// Starts the rewind. EndRewindCollector must receive its IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginRewindCollector(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRewindCollector(_this, callback, asyncState);
        }

        /// <summary>
        /// Waits for the rewind to complete or rethrows its failure.
        /// </summary>
        public void EndRewindCollector(System.IAsyncResult result) {
            base.Channel.EndRewindCollector(result);
        }

        /// <summary>
        /// Also takes only the target reference. It is a separate channel operation from
        /// RewindCollector even though both have the same parameters.
        /// </summary>
        public void ResetCollector(EvteTo.Vim25Api.ManagedObjectReference _this) {
            base.Channel.ResetCollector(_this);
        }

        /// <summary>
        /// Starts the reset asynchronously.
        /// </summary>
        public System.IAsyncResult BeginResetCollector(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginResetCollector(_this, callback, asyncState);
        }

        /// <summary>
        /// Completes the reset.
        /// </summary>
        public void EndResetCollector(System.IAsyncResult result) {
            base.Channel.EndResetCollector(result);
        }

        /// <summary>
        /// Sends a single reference. After this returns, the referenced object should not be
        /// expected to accept further calls through this client.
        /// </summary>
        public void DestroyCollector(EvteTo.Vim25Api.ManagedObjectReference _this) {
            base.Channel.DestroyCollector(_this);
        }

        /// <summary>
        /// Starts the destroy call. Its outcome is known only after EndDestroyCollector.
        /// </summary>
        public System.IAsyncResult BeginDestroyCollector(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDestroyCollector(_this, callback, asyncState);
        }

        /// <summary>
        /// Completes the destroy call and rethrows any failure.
        /// </summary>
        public void EndDestroyCollector(System.IAsyncResult result) {
            base.Channel.EndDestroyCollector(result);
        }

        /// <summary>
        /// Returns the HostTpmAttestationReport object exactly as the channel deserialized it, with
        /// no local processing.
        /// </summary>
        public EvteTo.Vim25Api.HostTpmAttestationReport QueryTpmAttestationReport(EvteTo.Vim25Api.ManagedObjectReference _this) {
            return base.Channel.QueryTpmAttestationReport(_this);
        }

        /// <summary>
        /// Asynchronous form. The report is obtained from EndQueryTpmAttestationReport.
        /// </summary>
        public System.IAsyncResult BeginQueryTpmAttestationReport(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryTpmAttestationReport(_this, callback, asyncState);
        }

        /// <summary>
        /// Returns the report of the completed call.
        /// </summary>
        public EvteTo.Vim25Api.HostTpmAttestationReport EndQueryTpmAttestationReport(System.IAsyncResult result) {
            return base.Channel.EndQueryTpmAttestationReport(result);
        }

        /// <summary>
        /// Direct pass-through returning the channel's HostConnectInfo object.
        /// </summary>
        public EvteTo.Vim25Api.HostConnectInfo QueryHostConnectionInfo(EvteTo.Vim25Api.ManagedObjectReference _this) {
            return base.Channel.QueryHostConnectionInfo(_this);
        }

        /// <summary>
        /// Starts the connection info query.
        /// </summary>
        public System.IAsyncResult BeginQueryHostConnectionInfo(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryHostConnectionInfo(_this, callback, asyncState);
        }

        /// <summary>
        /// Returns the HostConnectInfo of the completed call.
        /// </summary>
        public EvteTo.Vim25Api.HostConnectInfo EndQueryHostConnectionInfo(System.IAsyncResult result) {
            return base.Channel.EndQueryHostConnectionInfo(result);
        }

        /// <summary>
        /// Sends the HostSystemResourceInfo object as given. Nothing is validated or copied
        /// locally.
        /// </summary>
        public void UpdateSystemResources(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostSystemResourceInfo resourceInfo) {
            base.Channel.UpdateSystemResources(_this, resourceInfo);
        }

        /// <summary>
        /// Starts the resource update without waiting.
        /// </summary>
        public System.IAsyncResult BeginUpdateSystemResources(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostSystemResourceInfo resourceInfo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateSystemResources(_this, resourceInfo, callback, asyncState);
        }

        /// <summary>
        /// Completes the resource update.
        /// </summary>
        public void EndUpdateSystemResources(System.IAsyncResult result) {
            base.Channel.EndUpdateSystemResources(result);
        }

        /// <summary>
        /// Forwards the swap configuration object unchanged. A failure is reported only as an
        /// exception from the channel.
        /// </summary>
        public void UpdateSystemSwapConfiguration(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostSystemSwapConfiguration sysSwapConfig) {
            base.Channel.UpdateSystemSwapConfiguration(_this, sysSwapConfig);
        }

        /// <summary>
        /// Starts the swap configuration update.
        /// </summary>
        public System.IAsyncResult BeginUpdateSystemSwapConfiguration(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostSystemSwapConfiguration sysSwapConfig, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateSystemSwapConfiguration(_this, sysSwapConfig, callback, asyncState);
        }

        /// <summary>
        /// Completes the swap configuration update.
        /// </summary>
        public void EndUpdateSystemSwapConfiguration(System.IAsyncResult result) {
            base.Channel.EndUpdateSystemSwapConfiguration(result);
        }

        /// <summary>
        /// Sends both spec objects and returns the ManagedObjectReference the channel yields rather
        /// than any detailed result, so a caller wanting more must make a later call with that
        /// reference.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference ReconnectHost_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostConnectSpec cnxSpec, EvteTo.Vim25Api.HostSystemReconnectSpec reconnectSpec) {
            return base.Channel.ReconnectHost_Task(_this, cnxSpec, reconnectSpec);
        }

        /// <summary>
        /// Starts the reconnect. The reference is obtained from EndReconnectHost_Task with the
        /// returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginReconnectHost_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostConnectSpec cnxSpec, EvteTo.Vim25Api.HostSystemReconnectSpec reconnectSpec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReconnectHost_Task(_this, cnxSpec, reconnectSpec, callback, asyncState);
        }

        /// <summary>
        /// Returns the ManagedObjectReference of the completed reconnect call.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndReconnectHost_Task(System.IAsyncResult result) {
            return base.Channel.EndReconnectHost_Task(result);
        }

        /// <summary>
        /// Takes only the target and returns the channel's ManagedObjectReference, in the same way
        /// as ReconnectHost_Task.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference DisconnectHost_Task(EvteTo.Vim25Api.ManagedObjectReference _this) {
            return base.Channel.DisconnectHost_Task(_this);
        }

        /// <summary>
        /// Starts the disconnect call and returns the channel's IAsyncResult for completion by the
        /// matching End operation.
        /// </summary>
        public System.IAsyncResult BeginDisconnectHost_Task(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDisconnectHost_Task(_this, callback, asyncState);
        }
    }
}
