/*
 * Wraps, in a partial WCF client class, service operations for reading, querying and posting
 * events, describing event arguments, joining or leaving a domain, managing smart card trust
 * anchors, fetching a description tree, passthrough and vendor device group info, assignable
 * hardware, autostart, boot devices, host cache and host certificates. Most operations come as a
 * blocking call plus an asynchronous Begin/End pair. Where the interface uses request and response
 * message objects, a public overload packs the arguments into the request, calls the explicit
 * VimPortType implementation through an interface cast, and unwraps returnval from the response.
 * The other operations pass their arguments straight to base.Channel. The class keeps no state of
 * its own beyond the channel owned by ClientBase, and nothing here catches exceptions, so faults
 * and communication errors reach the caller as the channel throws them.
 */
namespace EvteTo.Vim25Api {
    using System;
    
    
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<EvteTo.Vim25Api.VimPortType>, EvteTo.Vim25Api.VimPortType {
        
        /// <summary>
        /// Explicit interface implementation that finishes an asynchronous ReadNextEvents call and
        /// returns the whole response message; EditorBrowsable Advanced keeps it out of default
        /// IntelliSense, and it is reachable only through a VimPortType reference.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ReadNextEventsResponse EvteTo.Vim25Api.VimPortType.EndReadNextEvents(System.IAsyncResult result) {
            // Must receive the IAsyncResult returned by the matching begin call; if the reply has
            // not arrived yet, the channel's End method blocks until it does, and any fault is
            // rethrown here.
            return base.Channel.EndReadNextEvents(result);
        }

        // CODEGEN: Generating message contract since the operation ReadNextEvents is neither RPC nor document wrapped.
        public Event[] EndReadNextEvents(System.IAsyncResult result) {
            // The cast is required: the public EndReadNextEvents has the same parameter list, so
            // calling EndReadNextEvents(result) on this without the cast would bind to itself and
            // recurse until the stack overflows.
            ReadNextEventsResponse retVal = ((VimPortType)(this)).EndReadNextEvents(result);
            // Unwraps the event array; it is returned as received, with no copy or null check, and
            // a null response would make this line throw NullReferenceException.
            return retVal.returnval;
        }

        /// <summary>
        /// Sends a fully built ReadPreviousEventsRequest over the channel and returns the raw
        /// response message; the public two-argument overload below builds that request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ReadPreviousEventsResponse EvteTo.Vim25Api.VimPortType.ReadPreviousEvents(EvteTo.Vim25Api.ReadPreviousEventsRequest request) {
            // No validation or retry happens here, so a channel failure surfaces to the caller
            // directly.
            return base.Channel.ReadPreviousEvents(request);
        }

        // CODEGEN: Generating message contract since the operation ReadPreviousEvents is neither RPC nor document wrapped.
        public Event[] ReadPreviousEvents(EvteTo.Vim25Api.ManagedObjectReference _this, System.Int32 maxCount) {
            // A fresh request object per call means concurrent calls on the same client never
            // share message state.
            EvteTo.Vim25Api.ReadPreviousEventsRequest inValue = new EvteTo.Vim25Api.ReadPreviousEventsRequest();
            inValue._this = _this;
            // maxCount is not range-checked here; zero or negative values are sent to the service
            // unchanged and it decides what they mean.
            inValue.maxCount = maxCount;
            // Calling through the interface cast reaches the explicit implementation above, which
            // is the only path that talks to base.Channel for this operation.
            EvteTo.Vim25Api.ReadPreviousEventsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).ReadPreviousEvents(inValue);
            // Only the returnval array is handed back; anything else the response message carries
            // is dropped.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Starts ReadPreviousEvents asynchronously with a prepared request; callback and
        /// asyncState pass through untouched so the caller can find its own context when the
        /// callback fires.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginReadPreviousEvents(EvteTo.Vim25Api.ReadPreviousEventsRequest request, System.AsyncCallback callback, object asyncState) {
            // Returns immediately with the channel's IAsyncResult; the caller must later hand that
            // object to EndReadPreviousEvents to get the events or the error.
            return base.Channel.BeginReadPreviousEvents(request, callback, asyncState);
        }

        // CODEGEN: Generating message contract since the operation ReadPreviousEvents is neither RPC nor document wrapped.
        public System.IAsyncResult BeginReadPreviousEvents(EvteTo.Vim25Api.ManagedObjectReference _this, System.Int32 maxCount, System.AsyncCallback callback, object asyncState) {
            // Builds the request the same way as the blocking overload, so both paths send
            // identical messages for the same arguments.
            EvteTo.Vim25Api.ReadPreviousEventsRequest inValue = new EvteTo.Vim25Api.ReadPreviousEventsRequest();
            inValue._this = _this;
            inValue.maxCount = maxCount;
            // Delegates to the explicit Begin implementation; the returned IAsyncResult belongs to
            // the channel and is the token EndReadPreviousEvents expects.
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginReadPreviousEvents(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous ReadPreviousEvents call and returns the full response message
        /// rather than just the array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ReadPreviousEventsResponse EvteTo.Vim25Api.VimPortType.EndReadPreviousEvents(System.IAsyncResult result) {
            // Blocks if the operation is still running, and rethrows any fault the service
            // returned for the request.
            return base.Channel.EndReadPreviousEvents(result);
        }

        // CODEGEN: Generating message contract since the operation ReadPreviousEvents is neither RPC nor document wrapped.
        public Event[] EndReadPreviousEvents(System.IAsyncResult result) {
            // As with EndReadNextEvents, the interface cast avoids the public method of identical
            // signature calling itself recursively.
            EvteTo.Vim25Api.ReadPreviousEventsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndReadPreviousEvents(result);
            // For example, if the service answered with three events, this returns that
            // three-element array unchanged.
            return retVal.returnval;
        }

        /// <summary>
        /// Sends a prepared RetrieveArgumentDescriptionRequest and returns the response message;
        /// the public overload below creates that request from two arguments.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RetrieveArgumentDescriptionResponse EvteTo.Vim25Api.VimPortType.RetrieveArgumentDescription(EvteTo.Vim25Api.RetrieveArgumentDescriptionRequest request) {
            // Pure pass-through to the channel with no local handling.
            return base.Channel.RetrieveArgumentDescription(request);
        }

        // CODEGEN: Generating message contract since the operation RetrieveArgumentDescription is neither RPC nor document wrapped.
        public EventArgDesc[] RetrieveArgumentDescription(EvteTo.Vim25Api.ManagedObjectReference _this, System.String eventTypeId) {
            // The request object carries both the target reference and the event type id as fields
            // the message contract serializes.
            EvteTo.Vim25Api.RetrieveArgumentDescriptionRequest inValue = new EvteTo.Vim25Api.RetrieveArgumentDescriptionRequest();
            inValue._this = _this;
            // eventTypeId is copied by reference without checks, so null or an empty string is
            // sent as given.
            inValue.eventTypeId = eventTypeId;
            // Goes through the interface cast because the explicit implementation cannot be called
            // on the class type directly.
            EvteTo.Vim25Api.RetrieveArgumentDescriptionResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).RetrieveArgumentDescription(inValue);
            // Returns the EventArgDesc array exactly as the response holds it.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Starts RetrieveArgumentDescription asynchronously with a prepared request, passing
        /// callback and asyncState through unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginRetrieveArgumentDescription(EvteTo.Vim25Api.RetrieveArgumentDescriptionRequest request, System.AsyncCallback callback, object asyncState) {
            // The IAsyncResult returned here must be passed to EndRetrieveArgumentDescription to
            // complete the call and observe errors.
            return base.Channel.BeginRetrieveArgumentDescription(request, callback, asyncState);
        }

        // CODEGEN: Generating message contract since the operation RetrieveArgumentDescription is neither RPC nor document wrapped.
        public System.IAsyncResult BeginRetrieveArgumentDescription(EvteTo.Vim25Api.ManagedObjectReference _this, System.String eventTypeId, System.AsyncCallback callback, object asyncState) {
            // Builds the same request the blocking overload would build, so both paths behave
            // alike.
            EvteTo.Vim25Api.RetrieveArgumentDescriptionRequest inValue = new EvteTo.Vim25Api.RetrieveArgumentDescriptionRequest();
            inValue._this = _this;
            inValue.eventTypeId = eventTypeId;
            // Hands the packed request to the explicit Begin implementation via the interface
            // cast.
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginRetrieveArgumentDescription(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the asynchronous RetrieveArgumentDescription call and returns the whole
        /// response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RetrieveArgumentDescriptionResponse EvteTo.Vim25Api.VimPortType.EndRetrieveArgumentDescription(System.IAsyncResult result) {
            // Blocks until completion if needed; a service fault is thrown from this point rather
            // than from Begin.
            return base.Channel.EndRetrieveArgumentDescription(result);
        }

        // CODEGEN: Generating message contract since the operation RetrieveArgumentDescription is neither RPC nor document wrapped.
        public EventArgDesc[] EndRetrieveArgumentDescription(System.IAsyncResult result) {
            // The cast again selects the explicit implementation; without it the call would
            // resolve to this same public method and recurse.
            EvteTo.Vim25Api.RetrieveArgumentDescriptionResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndRetrieveArgumentDescription(result);
            // The unwrapped array is returned as received.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Operations from here on use plain parameters in the interface, so no request or response
        /// wrapper is needed and arguments go straight to the channel.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference CreateCollectorForEvents(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.EventFilterSpec filter) {
            // The filter object is sent as given; the returned ManagedObjectReference is whatever
            // the service sends back.
            return base.Channel.CreateCollectorForEvents(_this, filter);
        }
        
        /// <summary>
        /// Asynchronous form of CreateCollectorForEvents; the callback runs when the channel
        /// completes, and asyncState is available on the IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginCreateCollectorForEvents(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.EventFilterSpec filter, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateCollectorForEvents(_this, filter, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the same kind of ManagedObjectReference as the blocking form once the operation
        /// completes.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndCreateCollectorForEvents(System.IAsyncResult result) {
            return base.Channel.EndCreateCollectorForEvents(result);
        }
        
        /// <summary>
        /// Has no return value; success is signalled only by the absence of an exception from the
        /// channel.
        /// </summary>
        public void LogUserEvent(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference entity, System.String msg) {
            base.Channel.LogUserEvent(_this, entity, msg);
        }
        
        /// <summary>
        /// entity and msg are forwarded without checks; completion and failure are observed only
        /// through EndLogUserEvent.
        /// </summary>
        public System.IAsyncResult BeginLogUserEvent(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference entity, System.String msg, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogUserEvent(_this, entity, msg, callback, asyncState);
        }
        
        /// <summary>
        /// Calling this is still required to learn whether the asynchronous call failed, even
        /// though nothing is returned.
        /// </summary>
        public void EndLogUserEvent(System.IAsyncResult result) {
            base.Channel.EndLogUserEvent(result);
        }
        
        /// <summary>
        /// Sends a prepared QueryEventsRequest and returns the full response message; the public
        /// overload below fills in that request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryEventsResponse EvteTo.Vim25Api.VimPortType.QueryEvents(EvteTo.Vim25Api.QueryEventsRequest request) {
            // No filtering or paging happens locally; everything is decided by the filter the
            // service receives.
            return base.Channel.QueryEvents(request);
        }

        // CODEGEN: Generating message contract since the operation QueryEvents is neither RPC nor document wrapped.
        public Event[] QueryEvents(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.EventFilterSpec filter) {
            // Packs the target reference and filter into the message-contract request object for
            // the interface call.
            EvteTo.Vim25Api.QueryEventsRequest inValue = new EvteTo.Vim25Api.QueryEventsRequest();
            inValue._this = _this;
            inValue.filter = filter;
            // The interface cast is how this overload reaches the explicit implementation that
            // uses base.Channel.
            EvteTo.Vim25Api.QueryEventsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryEvents(inValue);
            // Returns the Event array from the response unchanged.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Starts QueryEvents asynchronously with a prepared request, passing callback and
        /// asyncState through.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginQueryEvents(EvteTo.Vim25Api.QueryEventsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryEvents(request, callback, asyncState);
        }

        // CODEGEN: Generating message contract since the operation QueryEvents is neither RPC nor document wrapped.
        public System.IAsyncResult BeginQueryEvents(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.EventFilterSpec filter, System.AsyncCallback callback, object asyncState) {
            // Same request construction as the blocking QueryEvents overload.
            EvteTo.Vim25Api.QueryEventsRequest inValue = new EvteTo.Vim25Api.QueryEventsRequest();
            inValue._this = _this;
            inValue.filter = filter;
            // The IAsyncResult returned here must later go to EndQueryEvents.
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryEvents(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes an asynchronous QueryEvents and returns the whole response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryEventsResponse EvteTo.Vim25Api.VimPortType.EndQueryEvents(System.IAsyncResult result) {
            return base.Channel.EndQueryEvents(result);
        }

        // CODEGEN: Generating message contract since the operation QueryEvents is neither RPC nor document wrapped.
        public Event[] EndQueryEvents(System.IAsyncResult result) {
            // The cast prevents the public EndQueryEvents from calling itself, since both take a
            // single IAsyncResult.
            EvteTo.Vim25Api.QueryEventsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryEvents(result);
            // Only the event array is given back to the caller.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Forwards the event and its task info to the service; nothing is returned, so errors
        /// arrive only as exceptions.
        /// </summary>
        public void PostEvent(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.Event eventToPost, EvteTo.Vim25Api.TaskInfo taskInfo) {
            base.Channel.PostEvent(_this, eventToPost, taskInfo);
        }
        
        /// <summary>
        /// Asynchronous form of PostEvent with the same three operation arguments plus callback and
        /// state.
        /// </summary>
        public System.IAsyncResult BeginPostEvent(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.Event eventToPost, EvteTo.Vim25Api.TaskInfo taskInfo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPostEvent(_this, eventToPost, taskInfo, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous PostEvent and rethrows any failure from the service.
        /// </summary>
        public void EndPostEvent(System.IAsyncResult result) {
            base.Channel.EndPostEvent(result);
        }
        
        /// <summary>
        /// domainName, userName and password are forwarded as plain strings with no local handling;
        /// the returned reference comes straight from the service.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference JoinDomain_Task(EvteTo.Vim25Api.ManagedObjectReference _this, System.String domainName, System.String userName, System.String password) {
            return base.Channel.JoinDomain_Task(_this, domainName, userName, password);
        }
        
        /// <summary>
        /// Asynchronous form of JoinDomain_Task; the same string arguments are handed to the
        /// channel unchanged.
        /// </summary>
        public System.IAsyncResult BeginJoinDomain_Task(EvteTo.Vim25Api.ManagedObjectReference _this, System.String domainName, System.String userName, System.String password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginJoinDomain_Task(_this, domainName, userName, password, callback, asyncState);
        }
        
        /// <summary>
        /// Yields the ManagedObjectReference the blocking form would have returned.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndJoinDomain_Task(System.IAsyncResult result) {
            return base.Channel.EndJoinDomain_Task(result);
        }
        
        /// <summary>
        /// Forwards the domain name and camServer string unchanged and returns the service's
        /// reference.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference JoinDomainWithCAM_Task(EvteTo.Vim25Api.ManagedObjectReference _this, System.String domainName, System.String camServer) {
            return base.Channel.JoinDomainWithCAM_Task(_this, domainName, camServer);
        }
        
        /// <summary>
        /// Asynchronous form of JoinDomainWithCAM_Task; finish it with EndJoinDomainWithCAM_Task.
        /// </summary>
        public System.IAsyncResult BeginJoinDomainWithCAM_Task(EvteTo.Vim25Api.ManagedObjectReference _this, System.String domainName, System.String camServer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginJoinDomainWithCAM_Task(_this, domainName, camServer, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.ManagedObjectReference EndJoinDomainWithCAM_Task(System.IAsyncResult result) {
            return base.Channel.EndJoinDomainWithCAM_Task(result);
        }
        
        /// <summary>
        /// certPath and camServer are passed through as strings; this client does not read or check
        /// any file.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference ImportCertificateForCAM_Task(EvteTo.Vim25Api.ManagedObjectReference _this, System.String certPath, System.String camServer) {
            return base.Channel.ImportCertificateForCAM_Task(_this, certPath, camServer);
        }
        
        public System.IAsyncResult BeginImportCertificateForCAM_Task(EvteTo.Vim25Api.ManagedObjectReference _this, System.String certPath, System.String camServer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportCertificateForCAM_Task(_this, certPath, camServer, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.ManagedObjectReference EndImportCertificateForCAM_Task(System.IAsyncResult result) {
            return base.Channel.EndImportCertificateForCAM_Task(result);
        }
        
        /// <summary>
        /// The force flag is sent as given; its effect is decided by the service.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference LeaveCurrentDomain_Task(EvteTo.Vim25Api.ManagedObjectReference _this, System.Boolean force) {
            return base.Channel.LeaveCurrentDomain_Task(_this, force);
        }
        
        /// <summary>
        /// Asynchronous form of LeaveCurrentDomain_Task; finish it with EndLeaveCurrentDomain_Task.
        /// </summary>
        public System.IAsyncResult BeginLeaveCurrentDomain_Task(EvteTo.Vim25Api.ManagedObjectReference _this, System.Boolean force, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLeaveCurrentDomain_Task(_this, force, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.ManagedObjectReference EndLeaveCurrentDomain_Task(System.IAsyncResult result) {
            return base.Channel.EndLeaveCurrentDomain_Task(result);
        }
        
        /// <summary>
        /// Takes only the target reference; nothing is returned, so success means no exception was
        /// thrown.
        /// </summary>
        public void EnableSmartCardAuthentication(EvteTo.Vim25Api.ManagedObjectReference _this) {
            base.Channel.EnableSmartCardAuthentication(_this);
        }
        
        /// <summary>
        /// Asynchronous form of EnableSmartCardAuthentication with callback and state passed
        /// through.
        /// </summary>
        public System.IAsyncResult BeginEnableSmartCardAuthentication(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEnableSmartCardAuthentication(_this, callback, asyncState);
        }
        
        public void EndEnableSmartCardAuthentication(System.IAsyncResult result) {
            base.Channel.EndEnableSmartCardAuthentication(result);
        }
        
        /// <summary>
        /// The certificate is sent as a string exactly as supplied, with no parsing here.
        /// </summary>
        public void InstallSmartCardTrustAnchor(EvteTo.Vim25Api.ManagedObjectReference _this, System.String cert) {
            base.Channel.InstallSmartCardTrustAnchor(_this, cert);
        }
        
        public System.IAsyncResult BeginInstallSmartCardTrustAnchor(EvteTo.Vim25Api.ManagedObjectReference _this, System.String cert, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginInstallSmartCardTrustAnchor(_this, cert, callback, asyncState);
        }
        
        public void EndInstallSmartCardTrustAnchor(System.IAsyncResult result) {
            base.Channel.EndInstallSmartCardTrustAnchor(result);
        }
        
        /// <summary>
        /// Sends a prepared ReplaceSmartCardTrustAnchorsRequest and returns the response message;
        /// the public overload below discards that message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ReplaceSmartCardTrustAnchorsResponse EvteTo.Vim25Api.VimPortType.ReplaceSmartCardTrustAnchors(EvteTo.Vim25Api.ReplaceSmartCardTrustAnchorsRequest request) {
            // Direct hand-off to the channel with no local handling.
            return base.Channel.ReplaceSmartCardTrustAnchors(request);
        }

        // CODEGEN: Generating message contract since the operation ReplaceSmartCardTrustAnchors is neither RPC nor document wrapped.
        public void ReplaceSmartCardTrustAnchors(EvteTo.Vim25Api.ManagedObjectReference _this, System.String[] certs) {
            // Wraps the target reference and certificate array in the message-contract request.
            EvteTo.Vim25Api.ReplaceSmartCardTrustAnchorsRequest inValue = new EvteTo.Vim25Api.ReplaceSmartCardTrustAnchorsRequest();
            inValue._this = _this;
            // The request holds the caller's array itself, not a copy, so the caller should leave
            // it unchanged until the call has completed.
            inValue.certs = certs;
            ((EvteTo.Vim25Api.VimPortType)(this)).ReplaceSmartCardTrustAnchors(inValue);
        }
        
        /// <summary>
        /// Starts ReplaceSmartCardTrustAnchors asynchronously with a prepared request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginReplaceSmartCardTrustAnchors(EvteTo.Vim25Api.ReplaceSmartCardTrustAnchorsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReplaceSmartCardTrustAnchors(request, callback, asyncState);
        }

        // CODEGEN: Generating message contract since the operation ReplaceSmartCardTrustAnchors is neither RPC nor document wrapped.
        public System.IAsyncResult BeginReplaceSmartCardTrustAnchors(EvteTo.Vim25Api.ManagedObjectReference _this, System.String[] certs, System.AsyncCallback callback, object asyncState) {
            // Same request construction as the blocking overload.
            EvteTo.Vim25Api.ReplaceSmartCardTrustAnchorsRequest inValue = new EvteTo.Vim25Api.ReplaceSmartCardTrustAnchorsRequest();
            inValue._this = _this;
            inValue.certs = certs;
            // Return the resulting IAsyncResult to EndReplaceSmartCardTrustAnchors to complete the
            // call.
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginReplaceSmartCardTrustAnchors(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous call and returns the response message; the public End
        /// overload that follows calls this through the interface cast and discards the message, so
        /// only exceptions signal failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ReplaceSmartCardTrustAnchorsResponse EvteTo.Vim25Api.VimPortType.EndReplaceSmartCardTrustAnchors(System.IAsyncResult result) {
            // Blocks until the reply arrives if needed and rethrows any service fault.
            return base.Channel.EndReplaceSmartCardTrustAnchors(result);
        }

        // CODEGEN: Generating message contract since the operation ReplaceSmartCardTrustAnchors is neither RPC nor document wrapped.
        public void EndReplaceSmartCardTrustAnchors(System.IAsyncResult result) {
            ((EvteTo.Vim25Api.VimPortType)(this)).EndReplaceSmartCardTrustAnchors(result);
        }
        
        /// <summary>
        /// issuer and serial are forwarded as strings unchanged; nothing is returned.
        /// </summary>
        public void RemoveSmartCardTrustAnchor(EvteTo.Vim25Api.ManagedObjectReference _this, System.String issuer, System.String serial) {
            base.Channel.RemoveSmartCardTrustAnchor(_this, issuer, serial);
        }
        
        /// <summary>
        /// Asynchronous form of RemoveSmartCardTrustAnchor; finish it with
        /// EndRemoveSmartCardTrustAnchor.
        /// </summary>
        public System.IAsyncResult BeginRemoveSmartCardTrustAnchor(EvteTo.Vim25Api.ManagedObjectReference _this, System.String issuer, System.String serial, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveSmartCardTrustAnchor(_this, issuer, serial, callback, asyncState);
        }
        
        public void EndRemoveSmartCardTrustAnchor(System.IAsyncResult result) {
            base.Channel.EndRemoveSmartCardTrustAnchor(result);
        }
        
        /// <summary>
        /// fingerprint and digest are forwarded unchanged; no format checks happen locally.
        /// </summary>
        public void RemoveSmartCardTrustAnchorByFingerprint(EvteTo.Vim25Api.ManagedObjectReference _this, System.String fingerprint, System.String digest) {
            base.Channel.RemoveSmartCardTrustAnchorByFingerprint(_this, fingerprint, digest);
        }
        
        /// <summary>
        /// Asynchronous form of RemoveSmartCardTrustAnchorByFingerprint with callback and state
        /// passed through.
        /// </summary>
        public System.IAsyncResult BeginRemoveSmartCardTrustAnchorByFingerprint(EvteTo.Vim25Api.ManagedObjectReference _this, System.String fingerprint, System.String digest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveSmartCardTrustAnchorByFingerprint(_this, fingerprint, digest, callback, asyncState);
        }
        
        public void EndRemoveSmartCardTrustAnchorByFingerprint(System.IAsyncResult result) {
            base.Channel.EndRemoveSmartCardTrustAnchorByFingerprint(result);
        }
        
        /// <summary>
        /// Sends a prepared ListSmartCardTrustAnchorsRequest and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ListSmartCardTrustAnchorsResponse EvteTo.Vim25Api.VimPortType.ListSmartCardTrustAnchors(EvteTo.Vim25Api.ListSmartCardTrustAnchorsRequest request) {
            return base.Channel.ListSmartCardTrustAnchors(request);
        }

        // CODEGEN: Generating message contract since the operation ListSmartCardTrustAnchors is neither RPC nor document wrapped.
        public string[] ListSmartCardTrustAnchors(EvteTo.Vim25Api.ManagedObjectReference _this) {
            // The request carries only the target reference, since the operation takes no other
            // input.
            EvteTo.Vim25Api.ListSmartCardTrustAnchorsRequest inValue = new EvteTo.Vim25Api.ListSmartCardTrustAnchorsRequest();
            inValue._this = _this;
            // The interface cast reaches the explicit implementation above.
            EvteTo.Vim25Api.ListSmartCardTrustAnchorsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).ListSmartCardTrustAnchors(inValue);
            // Returns the string array from the response without copying.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Starts ListSmartCardTrustAnchors asynchronously with a prepared request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginListSmartCardTrustAnchors(EvteTo.Vim25Api.ListSmartCardTrustAnchorsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListSmartCardTrustAnchors(request, callback, asyncState);
        }

        // CODEGEN: Generating message contract since the operation ListSmartCardTrustAnchors is neither RPC nor document wrapped.
        public System.IAsyncResult BeginListSmartCardTrustAnchors(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Builds the single-field request for the asynchronous path.
            EvteTo.Vim25Api.ListSmartCardTrustAnchorsRequest inValue = new EvteTo.Vim25Api.ListSmartCardTrustAnchorsRequest();
            inValue._this = _this;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginListSmartCardTrustAnchors(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous ListSmartCardTrustAnchors and returns the full response
        /// message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ListSmartCardTrustAnchorsResponse EvteTo.Vim25Api.VimPortType.EndListSmartCardTrustAnchors(System.IAsyncResult result) {
            return base.Channel.EndListSmartCardTrustAnchors(result);
        }

        // CODEGEN: Generating message contract since the operation ListSmartCardTrustAnchors is neither RPC nor document wrapped.
        public string[] EndListSmartCardTrustAnchors(System.IAsyncResult result) {
            // The cast prevents the public method of identical signature from recursing into
            // itself.
            EvteTo.Vim25Api.ListSmartCardTrustAnchorsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndListSmartCardTrustAnchors(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Takes only the target reference and returns nothing; failures surface as exceptions.
        /// </summary>
        public void DisableSmartCardAuthentication(EvteTo.Vim25Api.ManagedObjectReference _this) {
            base.Channel.DisableSmartCardAuthentication(_this);
        }
        
        /// <summary>
        /// Asynchronous form of DisableSmartCardAuthentication; finish it with
        /// EndDisableSmartCardAuthentication.
        /// </summary>
        public System.IAsyncResult BeginDisableSmartCardAuthentication(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDisableSmartCardAuthentication(_this, callback, asyncState);
        }
        
        public void EndDisableSmartCardAuthentication(System.IAsyncResult result) {
            base.Channel.EndDisableSmartCardAuthentication(result);
        }

        /// <summary>
        /// Sends a prepared DownloadDescriptionTreeRequest and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.DownloadDescriptionTreeResponse EvteTo.Vim25Api.VimPortType.DownloadDescriptionTree(EvteTo.Vim25Api.DownloadDescriptionTreeRequest request) {
            return base.Channel.DownloadDescriptionTree(request);
        }

        // CODEGEN: Generating message contract since the operation DownloadDescriptionTree is neither RPC nor document wrapped.
        public byte[] DownloadDescriptionTree(EvteTo.Vim25Api.ManagedObjectReference _this) {
            // Wraps the target reference in the request object the interface expects.
            EvteTo.Vim25Api.DownloadDescriptionTreeRequest inValue = new EvteTo.Vim25Api.DownloadDescriptionTreeRequest();
            inValue._this = _this;
            EvteTo.Vim25Api.DownloadDescriptionTreeResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).DownloadDescriptionTree(inValue);
            // The byte array is returned as received; no decoding happens in this class.
            return retVal.returnval;
        }

        /// <summary>
        /// Starts DownloadDescriptionTree asynchronously with a prepared request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginDownloadDescriptionTree(EvteTo.Vim25Api.DownloadDescriptionTreeRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDownloadDescriptionTree(request, callback, asyncState);
        }

        // CODEGEN: Generating message contract since the operation DownloadDescriptionTree is neither RPC nor document wrapped.
        public System.IAsyncResult BeginDownloadDescriptionTree(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Same single-field request as the blocking overload.
            EvteTo.Vim25Api.DownloadDescriptionTreeRequest inValue = new EvteTo.Vim25Api.DownloadDescriptionTreeRequest();
            inValue._this = _this;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginDownloadDescriptionTree(inValue, callback, asyncState);
        }

        /// <summary>
        /// Completes the asynchronous DownloadDescriptionTree and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.DownloadDescriptionTreeResponse EvteTo.Vim25Api.VimPortType.EndDownloadDescriptionTree(System.IAsyncResult result) {
            return base.Channel.EndDownloadDescriptionTree(result);
        }

        // CODEGEN: Generating message contract since the operation DownloadDescriptionTree is neither RPC nor document wrapped.
        public byte[] EndDownloadDescriptionTree(System.IAsyncResult result) {
            // The interface cast selects the explicit implementation and avoids self-recursion.
            EvteTo.Vim25Api.DownloadDescriptionTreeResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndDownloadDescriptionTree(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Sends a prepared RetrieveDynamicPassthroughInfoRequest and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RetrieveDynamicPassthroughInfoResponse EvteTo.Vim25Api.VimPortType.RetrieveDynamicPassthroughInfo(EvteTo.Vim25Api.RetrieveDynamicPassthroughInfoRequest request) {
            return base.Channel.RetrieveDynamicPassthroughInfo(request);
        }

        // CODEGEN: Generating message contract since the operation RetrieveDynamicPassthroughInfo is neither RPC nor document wrapped.
        public VirtualMachineDynamicPassthroughInfo[] RetrieveDynamicPassthroughInfo(EvteTo.Vim25Api.ManagedObjectReference _this) {
            // Packs only the target reference into the request.
            EvteTo.Vim25Api.RetrieveDynamicPassthroughInfoRequest inValue = new EvteTo.Vim25Api.RetrieveDynamicPassthroughInfoRequest();
            inValue._this = _this;
            // Calls through the interface so the explicit implementation forwards to the channel.
            EvteTo.Vim25Api.RetrieveDynamicPassthroughInfoResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).RetrieveDynamicPassthroughInfo(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Starts RetrieveDynamicPassthroughInfo asynchronously with a prepared request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginRetrieveDynamicPassthroughInfo(EvteTo.Vim25Api.RetrieveDynamicPassthroughInfoRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveDynamicPassthroughInfo(request, callback, asyncState);
        }

        // CODEGEN: Generating message contract since the operation RetrieveDynamicPassthroughInfo is neither RPC nor document wrapped.
        public System.IAsyncResult BeginRetrieveDynamicPassthroughInfo(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Builds the same request as the blocking path before starting the asynchronous call.
            EvteTo.Vim25Api.RetrieveDynamicPassthroughInfoRequest inValue = new EvteTo.Vim25Api.RetrieveDynamicPassthroughInfoRequest();
            inValue._this = _this;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginRetrieveDynamicPassthroughInfo(inValue, callback, asyncState);
        }

        /// <summary>
        /// Completes the asynchronous call and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RetrieveDynamicPassthroughInfoResponse EvteTo.Vim25Api.VimPortType.EndRetrieveDynamicPassthroughInfo(System.IAsyncResult result) {
            return base.Channel.EndRetrieveDynamicPassthroughInfo(result);
        }

        // CODEGEN: Generating message contract since the operation RetrieveDynamicPassthroughInfo is neither RPC nor document wrapped.
        public VirtualMachineDynamicPassthroughInfo[] EndRetrieveDynamicPassthroughInfo(System.IAsyncResult result) {
            // Unwraps returnval after the cast-based call; the array is returned as is.
            EvteTo.Vim25Api.RetrieveDynamicPassthroughInfoResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndRetrieveDynamicPassthroughInfo(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Sends a prepared RetrieveVendorDeviceGroupInfoRequest and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RetrieveVendorDeviceGroupInfoResponse EvteTo.Vim25Api.VimPortType.RetrieveVendorDeviceGroupInfo(EvteTo.Vim25Api.RetrieveVendorDeviceGroupInfoRequest request) {
            return base.Channel.RetrieveVendorDeviceGroupInfo(request);
        }

        // CODEGEN: Generating message contract since the operation RetrieveVendorDeviceGroupInfo is neither RPC nor document wrapped.
        public VirtualMachineVendorDeviceGroupInfo[] RetrieveVendorDeviceGroupInfo(EvteTo.Vim25Api.ManagedObjectReference _this) {
            // Wraps the target reference in the request object.
            EvteTo.Vim25Api.RetrieveVendorDeviceGroupInfoRequest inValue = new EvteTo.Vim25Api.RetrieveVendorDeviceGroupInfoRequest();
            inValue._this = _this;
            EvteTo.Vim25Api.RetrieveVendorDeviceGroupInfoResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).RetrieveVendorDeviceGroupInfo(inValue);
            // Returns the VirtualMachineVendorDeviceGroupInfo array from the response unchanged.
            return retVal.returnval;
        }

        /// <summary>
        /// Starts RetrieveVendorDeviceGroupInfo asynchronously with a prepared request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginRetrieveVendorDeviceGroupInfo(EvteTo.Vim25Api.RetrieveVendorDeviceGroupInfoRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveVendorDeviceGroupInfo(request, callback, asyncState);
        }

        // CODEGEN: Generating message contract since the operation RetrieveVendorDeviceGroupInfo is neither RPC nor document wrapped.
        public System.IAsyncResult BeginRetrieveVendorDeviceGroupInfo(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Same request construction as the blocking overload.
            EvteTo.Vim25Api.RetrieveVendorDeviceGroupInfoRequest inValue = new EvteTo.Vim25Api.RetrieveVendorDeviceGroupInfoRequest();
            inValue._this = _this;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginRetrieveVendorDeviceGroupInfo(inValue, callback, asyncState);
        }

        /// <summary>
        /// Completes the asynchronous call and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RetrieveVendorDeviceGroupInfoResponse EvteTo.Vim25Api.VimPortType.EndRetrieveVendorDeviceGroupInfo(System.IAsyncResult result) {
            return base.Channel.EndRetrieveVendorDeviceGroupInfo(result);
        }

        // CODEGEN: Generating message contract since the operation RetrieveVendorDeviceGroupInfo is neither RPC nor document wrapped.
        public VirtualMachineVendorDeviceGroupInfo[] EndRetrieveVendorDeviceGroupInfo(System.IAsyncResult result) {
            // The cast is needed because the public End method shares this signature.
            EvteTo.Vim25Api.RetrieveVendorDeviceGroupInfoResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndRetrieveVendorDeviceGroupInfo(result);
            return retVal.returnval;
        }

        /// <summary>
        /// The config object is sent unchanged and nothing is returned.
        /// </summary>
        public void UpdateAssignableHardwareConfig(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostAssignableHardwareConfig config) {
            base.Channel.UpdateAssignableHardwareConfig(_this, config);
        }
        
        /// <summary>
        /// Asynchronous form of UpdateAssignableHardwareConfig; finish it with
        /// EndUpdateAssignableHardwareConfig.
        /// </summary>
        public System.IAsyncResult BeginUpdateAssignableHardwareConfig(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostAssignableHardwareConfig config, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateAssignableHardwareConfig(_this, config, callback, asyncState);
        }
        
        public void EndUpdateAssignableHardwareConfig(System.IAsyncResult result) {
            base.Channel.EndUpdateAssignableHardwareConfig(result);
        }
        
        /// <summary>
        /// Forwards the autostart spec unchanged; only an exception signals failure.
        /// </summary>
        public void ReconfigureAutostart(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostAutoStartManagerConfig spec) {
            base.Channel.ReconfigureAutostart(_this, spec);
        }
        
        /// <summary>
        /// Asynchronous form of ReconfigureAutostart with callback and state passed through.
        /// </summary>
        public System.IAsyncResult BeginReconfigureAutostart(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostAutoStartManagerConfig spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReconfigureAutostart(_this, spec, callback, asyncState);
        }
        
        public void EndReconfigureAutostart(System.IAsyncResult result) {
            base.Channel.EndReconfigureAutostart(result);
        }
        
        /// <summary>
        /// Takes only the target reference; nothing is returned.
        /// </summary>
        public void AutoStartPowerOn(EvteTo.Vim25Api.ManagedObjectReference _this) {
            base.Channel.AutoStartPowerOn(_this);
        }
        
        /// <summary>
        /// Asynchronous form of AutoStartPowerOn; finish it with EndAutoStartPowerOn.
        /// </summary>
        public System.IAsyncResult BeginAutoStartPowerOn(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAutoStartPowerOn(_this, callback, asyncState);
        }
        
        public void EndAutoStartPowerOn(System.IAsyncResult result) {
            base.Channel.EndAutoStartPowerOn(result);
        }
        
        /// <summary>
        /// Takes only the target reference; nothing is returned.
        /// </summary>
        public void AutoStartPowerOff(EvteTo.Vim25Api.ManagedObjectReference _this) {
            base.Channel.AutoStartPowerOff(_this);
        }
        
        /// <summary>
        /// Asynchronous form of AutoStartPowerOff; finish it with EndAutoStartPowerOff.
        /// </summary>
        public System.IAsyncResult BeginAutoStartPowerOff(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAutoStartPowerOff(_this, callback, asyncState);
        }
        
        public void EndAutoStartPowerOff(System.IAsyncResult result) {
            base.Channel.EndAutoStartPowerOff(result);
        }
        
        /// <summary>
        /// Returns the HostBootDeviceInfo object the channel deserializes from the reply.
        /// </summary>
        public EvteTo.Vim25Api.HostBootDeviceInfo QueryBootDevices(EvteTo.Vim25Api.ManagedObjectReference _this) {
            return base.Channel.QueryBootDevices(_this);
        }
        
        public System.IAsyncResult BeginQueryBootDevices(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryBootDevices(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Yields the same HostBootDeviceInfo result as the blocking form.
        /// </summary>
        public EvteTo.Vim25Api.HostBootDeviceInfo EndQueryBootDevices(System.IAsyncResult result) {
            return base.Channel.EndQueryBootDevices(result);
        }
        
        /// <summary>
        /// key is forwarded as given; there is no local lookup or check against QueryBootDevices
        /// results.
        /// </summary>
        public void UpdateBootDevice(EvteTo.Vim25Api.ManagedObjectReference _this, System.String key) {
            base.Channel.UpdateBootDevice(_this, key);
        }
        
        /// <summary>
        /// Asynchronous form of UpdateBootDevice; finish it with EndUpdateBootDevice.
        /// </summary>
        public System.IAsyncResult BeginUpdateBootDevice(EvteTo.Vim25Api.ManagedObjectReference _this, System.String key, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateBootDevice(_this, key, callback, asyncState);
        }
        
        public void EndUpdateBootDevice(System.IAsyncResult result) {
            base.Channel.EndUpdateBootDevice(result);
        }
        
        /// <summary>
        /// Forwards the cache configuration spec and returns the service's reference unchanged.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference ConfigureHostCache_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostCacheConfigurationSpec spec) {
            return base.Channel.ConfigureHostCache_Task(_this, spec);
        }
        
        /// <summary>
        /// Asynchronous form of ConfigureHostCache_Task with callback and state passed through.
        /// </summary>
        public System.IAsyncResult BeginConfigureHostCache_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostCacheConfigurationSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginConfigureHostCache_Task(_this, spec, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the same reference type as the blocking form when the operation completes.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndConfigureHostCache_Task(System.IAsyncResult result) {
            return base.Channel.EndConfigureHostCache_Task(result);
        }
        
        /// <summary>
        /// Sends a prepared RetrieveCertificateInfoListRequest and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RetrieveCertificateInfoListResponse EvteTo.Vim25Api.VimPortType.RetrieveCertificateInfoList(EvteTo.Vim25Api.RetrieveCertificateInfoListRequest request) {
            return base.Channel.RetrieveCertificateInfoList(request);
        }

        // CODEGEN: Generating message contract since the operation RetrieveCertificateInfoList is neither RPC nor document wrapped.
        public HostCertificateManagerCertificateInfo[] RetrieveCertificateInfoList(EvteTo.Vim25Api.ManagedObjectReference _this) {
            // Wraps the target reference in the request object.
            EvteTo.Vim25Api.RetrieveCertificateInfoListRequest inValue = new EvteTo.Vim25Api.RetrieveCertificateInfoListRequest();
            inValue._this = _this;
            EvteTo.Vim25Api.RetrieveCertificateInfoListResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).RetrieveCertificateInfoList(inValue);
            // Returns the certificate info array from the response as received.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Starts RetrieveCertificateInfoList asynchronously with a prepared request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginRetrieveCertificateInfoList(EvteTo.Vim25Api.RetrieveCertificateInfoListRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveCertificateInfoList(request, callback, asyncState);
        }

        // CODEGEN: Generating message contract since the operation RetrieveCertificateInfoList is neither RPC nor document wrapped.
        public System.IAsyncResult BeginRetrieveCertificateInfoList(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Same single-field request as the blocking overload.
            EvteTo.Vim25Api.RetrieveCertificateInfoListRequest inValue = new EvteTo.Vim25Api.RetrieveCertificateInfoListRequest();
            inValue._this = _this;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginRetrieveCertificateInfoList(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous call and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RetrieveCertificateInfoListResponse EvteTo.Vim25Api.VimPortType.EndRetrieveCertificateInfoList(System.IAsyncResult result) {
            return base.Channel.EndRetrieveCertificateInfoList(result);
        }

        // CODEGEN: Generating message contract since the operation RetrieveCertificateInfoList is neither RPC nor document wrapped.
        public HostCertificateManagerCertificateInfo[] EndRetrieveCertificateInfoList(System.IAsyncResult result) {
            // The cast avoids the public method of identical signature calling itself.
            EvteTo.Vim25Api.RetrieveCertificateInfoListResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndRetrieveCertificateInfoList(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// useIpAddressAsCommonName and spec are forwarded unchanged; the returned string comes
        /// straight from the service.
        /// </summary>
        public string GenerateCertificateSigningRequest(EvteTo.Vim25Api.ManagedObjectReference _this, bool useIpAddressAsCommonName, EvteTo.Vim25Api.HostCertificateManagerCertificateSpec spec) {
            return base.Channel.GenerateCertificateSigningRequest(_this, useIpAddressAsCommonName, spec);
        }
        
        /// <summary>
        /// Asynchronous form of GenerateCertificateSigningRequest; finish it with
        /// EndGenerateCertificateSigningRequest.
        /// </summary>
        public System.IAsyncResult BeginGenerateCertificateSigningRequest(EvteTo.Vim25Api.ManagedObjectReference _this, bool useIpAddressAsCommonName, EvteTo.Vim25Api.HostCertificateManagerCertificateSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGenerateCertificateSigningRequest(_this, useIpAddressAsCommonName, spec, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the same string the blocking form would.
        /// </summary>
        public string EndGenerateCertificateSigningRequest(System.IAsyncResult result) {
            return base.Channel.EndGenerateCertificateSigningRequest(result);
        }
        
        /// <summary>
        /// The distinguished name is sent as given, with no parsing here.
        /// </summary>
        public string GenerateCertificateSigningRequestByDn(EvteTo.Vim25Api.ManagedObjectReference _this, System.String distinguishedName, EvteTo.Vim25Api.HostCertificateManagerCertificateSpec spec) {
            return base.Channel.GenerateCertificateSigningRequestByDn(_this, distinguishedName, spec);
        }
        
        /// <summary>
        /// Asynchronous form of GenerateCertificateSigningRequestByDn with callback and state
        /// passed through.
        /// </summary>
        public System.IAsyncResult BeginGenerateCertificateSigningRequestByDn(EvteTo.Vim25Api.ManagedObjectReference _this, System.String distinguishedName, EvteTo.Vim25Api.HostCertificateManagerCertificateSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGenerateCertificateSigningRequestByDn(_this, distinguishedName, spec, callback, asyncState);
        }
        
        public string EndGenerateCertificateSigningRequestByDn(System.IAsyncResult result) {
            return base.Channel.EndGenerateCertificateSigningRequestByDn(result);
        }
        
        /// <summary>
        /// The certificate string is forwarded unchanged and nothing is returned.
        /// </summary>
        public void InstallServerCertificate(EvteTo.Vim25Api.ManagedObjectReference _this, System.String cert) {
            base.Channel.InstallServerCertificate(_this, cert);
        }
        
        /// <summary>
        /// Asynchronous form of InstallServerCertificate; finish it with
        /// EndInstallServerCertificate.
        /// </summary>
        public System.IAsyncResult BeginInstallServerCertificate(EvteTo.Vim25Api.ManagedObjectReference _this, System.String cert, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginInstallServerCertificate(_this, cert, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous install and rethrows any failure from the service.
        /// </summary>
        public void EndInstallServerCertificate(System.IAsyncResult result) {
            base.Channel.EndInstallServerCertificate(result);
        }
        
        /// <summary>
        /// Sends a prepared ReplaceCACertificatesAndCRLsRequest over the channel and returns the
        /// response message; it is reachable only through a VimPortType reference.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ReplaceCACertificatesAndCRLsResponse EvteTo.Vim25Api.VimPortType.ReplaceCACertificatesAndCRLs(EvteTo.Vim25Api.ReplaceCACertificatesAndCRLsRequest request) {
            // The request is passed on as built by the caller, with no local checks.
            return base.Channel.ReplaceCACertificatesAndCRLs(request);
        }
    }
}
