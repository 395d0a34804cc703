/*
 * Exposes a set of remote operations on a WCF client, each in two layers: an explicit VimPortType
 * member that passes a request message to base.Channel and returns the raw response message, and a
 * public overload that takes plain arguments. The public overload fills a new request object,
 * calls the explicit member through a cast to VimPortType, and returns the response's returnval
 * field. Most operations also come as a Begin/End pair, where Begin builds the same request and
 * End unwraps the result of the matching Begin. ReconfigureDomObject has no request or response
 * objects. No state is kept here beyond the channel that ClientBase owns.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace EvteTo.Vim25Api {
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<EvteTo.Vim25Api.VimPortType>, VimPortType {

        /// <summary>
        /// Explicit implementation behind the public EndQueryCmmds below. It completes, on the
        /// channel, the asynchronous call identified by result and returns the whole response
        /// message. The EditorBrowsable Advanced attribute hides it from IntelliSense under default
        /// editor settings, which points callers to the unwrapped overload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryCmmdsResponse VimPortType.EndQueryCmmds(System.IAsyncResult result) {
            // A fault or communication error raised by the channel surfaces here as an exception,
            // because nothing in this class catches it.
            return base.Channel.EndQueryCmmds(result);
        }
        
        /// <summary>
        /// Public counterpart that returns only the string payload. result must be the IAsyncResult
        /// that the Begin call for this same operation returned. Under the standard asynchronous
        /// pattern, calling End before the operation has finished blocks until it does.
        /// </summary>
        public string EndQueryCmmds(System.IAsyncResult result) {
            // The cast to VimPortType is what selects the explicit member. Without it,
            // this.EndQueryCmmds(result) has the same signature as this public method, so it would
            // call itself recursively until the stack overflowed.
            EvteTo.Vim25Api.QueryCmmdsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryCmmds(result);
            // The response wrapper is discarded at this point; callers see only its returnval
            // field.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level synchronous call: the request is already fully built, and the response
        /// message comes back unchanged. The public overload that follows is the usual entry point.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryPhysicalVsanDisksResponse VimPortType.QueryPhysicalVsanDisks(EvteTo.Vim25Api.QueryPhysicalVsanDisksRequest request) {
            return base.Channel.QueryPhysicalVsanDisks(request);
        }
        
        /// <summary>
        /// Flattens the request into arguments. For example, QueryPhysicalVsanDisks(hostRef, new[]
        /// { "a", "b" }) builds a request whose _this is hostRef and whose props holds those two
        /// strings. It sends the request and returns the response's returnval string, blocking the
        /// calling thread until the channel answers or throws.
        /// </summary>
        public string QueryPhysicalVsanDisks(EvteTo.Vim25Api.ManagedObjectReference _this, string[] props) {
            EvteTo.Vim25Api.QueryPhysicalVsanDisksRequest inValue = new EvteTo.Vim25Api.QueryPhysicalVsanDisksRequest();
            // _this identifies the server-side object the operation runs against. Every request
            // built in this file sets it next to the operation's own arguments.
            inValue._this = _this;
            inValue.props = props;
            // The call goes through the interface rather than straight to base.Channel, so both
            // the flat overload and message-level callers share one path, and a change to the
            // explicit member affects both.
            EvteTo.Vim25Api.QueryPhysicalVsanDisksResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryPhysicalVsanDisks(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Starts the call without waiting for it. callback runs when the call completes, and
        /// asyncState reaches the caller unchanged as IAsyncResult.AsyncState.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryPhysicalVsanDisks(EvteTo.Vim25Api.QueryPhysicalVsanDisksRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryPhysicalVsanDisks(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same request as the synchronous overload and returns at once. The caller must
        /// later pass the returned IAsyncResult to EndQueryPhysicalVsanDisks to get the string or
        /// to see any error.
        /// </summary>
        public System.IAsyncResult BeginQueryPhysicalVsanDisks(EvteTo.Vim25Api.ManagedObjectReference _this, string[] props, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.QueryPhysicalVsanDisksRequest inValue = new EvteTo.Vim25Api.QueryPhysicalVsanDisksRequest();
            inValue._this = _this;
            inValue.props = props;
            // The cast again routes to the explicit member; calling
            // BeginQueryPhysicalVsanDisks(inValue, callback, asyncState) on this instance would
            // resolve to that same member, but only through the interface.
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryPhysicalVsanDisks(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes, on the channel, the call started by BeginQueryPhysicalVsanDisks and returns
        /// the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryPhysicalVsanDisksResponse VimPortType.EndQueryPhysicalVsanDisks(System.IAsyncResult result) {
            return base.Channel.EndQueryPhysicalVsanDisks(result);
        }
        
        /// <summary>
        /// Works for a call begun through either Begin overload, because both reach the same
        /// channel Begin method.
        /// </summary>
        public string EndQueryPhysicalVsanDisks(System.IAsyncResult result) {
            EvteTo.Vim25Api.QueryPhysicalVsanDisksResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryPhysicalVsanDisks(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level synchronous form of QueryVsanObjects, forwarded unchanged to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryVsanObjectsResponse VimPortType.QueryVsanObjects(EvteTo.Vim25Api.QueryVsanObjectsRequest request) {
            return base.Channel.QueryVsanObjects(request);
        }
        
        /// <summary>
        /// Same shape as QueryPhysicalVsanDisks, but the array goes into the request's uuids field.
        /// The strings go out as given; this side does not check for null, empty or repeated
        /// entries.
        /// </summary>
        public string QueryVsanObjects(EvteTo.Vim25Api.ManagedObjectReference _this, string[] uuids) {
            EvteTo.Vim25Api.QueryVsanObjectsRequest inValue = new EvteTo.Vim25Api.QueryVsanObjectsRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            EvteTo.Vim25Api.QueryVsanObjectsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryVsanObjects(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level start of QueryVsanObjects; it returns the channel's IAsyncResult directly.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryVsanObjects(EvteTo.Vim25Api.QueryVsanObjectsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryVsanObjects(request, callback, asyncState);
        }
        
        /// <summary>
        /// Sets _this and uuids, then passes callback and asyncState through without inspecting
        /// them.
        /// </summary>
        public System.IAsyncResult BeginQueryVsanObjects(EvteTo.Vim25Api.ManagedObjectReference _this, string[] uuids, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.QueryVsanObjectsRequest inValue = new EvteTo.Vim25Api.QueryVsanObjectsRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryVsanObjects(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a QueryVsanObjects call at message level.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryVsanObjectsResponse VimPortType.EndQueryVsanObjects(System.IAsyncResult result) {
            return base.Channel.EndQueryVsanObjects(result);
        }
        
        /// <summary>
        /// Returns the string result of the QueryVsanObjects call tied to result.
        /// </summary>
        public string EndQueryVsanObjects(System.IAsyncResult result) {
            EvteTo.Vim25Api.QueryVsanObjectsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryVsanObjects(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level synchronous form of QueryObjectsOnPhysicalVsanDisk.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryObjectsOnPhysicalVsanDiskResponse VimPortType.QueryObjectsOnPhysicalVsanDisk(EvteTo.Vim25Api.QueryObjectsOnPhysicalVsanDiskRequest request) {
            return base.Channel.QueryObjectsOnPhysicalVsanDisk(request);
        }
        
        /// <summary>
        /// Puts the disks array into the request's disks field and returns the response's string
        /// returnval. The call blocks until the channel completes.
        /// </summary>
        public string QueryObjectsOnPhysicalVsanDisk(EvteTo.Vim25Api.ManagedObjectReference _this, string[] disks) {
            EvteTo.Vim25Api.QueryObjectsOnPhysicalVsanDiskRequest inValue = new EvteTo.Vim25Api.QueryObjectsOnPhysicalVsanDiskRequest();
            inValue._this = _this;
            inValue.disks = disks;
            EvteTo.Vim25Api.QueryObjectsOnPhysicalVsanDiskResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryObjectsOnPhysicalVsanDisk(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level asynchronous start, forwarded straight to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryObjectsOnPhysicalVsanDisk(EvteTo.Vim25Api.QueryObjectsOnPhysicalVsanDiskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryObjectsOnPhysicalVsanDisk(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same disks request as the synchronous overload. The result is collected later
        /// through EndQueryObjectsOnPhysicalVsanDisk.
        /// </summary>
        public System.IAsyncResult BeginQueryObjectsOnPhysicalVsanDisk(EvteTo.Vim25Api.ManagedObjectReference _this, string[] disks, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.QueryObjectsOnPhysicalVsanDiskRequest inValue = new EvteTo.Vim25Api.QueryObjectsOnPhysicalVsanDiskRequest();
            inValue._this = _this;
            inValue.disks = disks;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryObjectsOnPhysicalVsanDisk(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the channel call and returns the full response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryObjectsOnPhysicalVsanDiskResponse VimPortType.EndQueryObjectsOnPhysicalVsanDisk(System.IAsyncResult result) {
            return base.Channel.EndQueryObjectsOnPhysicalVsanDisk(result);
        }
        
        /// <summary>
        /// Unwraps the string returnval of the finished QueryObjectsOnPhysicalVsanDisk call.
        /// </summary>
        public string EndQueryObjectsOnPhysicalVsanDisk(System.IAsyncResult result) {
            EvteTo.Vim25Api.QueryObjectsOnPhysicalVsanDiskResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryObjectsOnPhysicalVsanDisk(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level synchronous form of AbdicateDomOwnership.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.AbdicateDomOwnershipResponse VimPortType.AbdicateDomOwnership(EvteTo.Vim25Api.AbdicateDomOwnershipRequest request) {
            return base.Channel.AbdicateDomOwnership(request);
        }
        
        /// <summary>
        /// Unlike the query methods above, this returns a string array. The caller receives the
        /// array exactly as the response holds it; nothing here filters or reorders it.
        /// </summary>
        public string[] AbdicateDomOwnership(EvteTo.Vim25Api.ManagedObjectReference _this, string[] uuids) {
            EvteTo.Vim25Api.AbdicateDomOwnershipRequest inValue = new EvteTo.Vim25Api.AbdicateDomOwnershipRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            EvteTo.Vim25Api.AbdicateDomOwnershipResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).AbdicateDomOwnership(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level asynchronous start of AbdicateDomOwnership.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginAbdicateDomOwnership(EvteTo.Vim25Api.AbdicateDomOwnershipRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAbdicateDomOwnership(request, callback, asyncState);
        }
        
        /// <summary>
        /// Fills uuids and _this. The callback receives the IAsyncResult that must then be passed
        /// to EndAbdicateDomOwnership.
        /// </summary>
        public System.IAsyncResult BeginAbdicateDomOwnership(EvteTo.Vim25Api.ManagedObjectReference _this, string[] uuids, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.AbdicateDomOwnershipRequest inValue = new EvteTo.Vim25Api.AbdicateDomOwnershipRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginAbdicateDomOwnership(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.AbdicateDomOwnershipResponse VimPortType.EndAbdicateDomOwnership(System.IAsyncResult result) {
            return base.Channel.EndAbdicateDomOwnership(result);
        }
        
        /// <summary>
        /// Returns the string array from the finished call's response.
        /// </summary>
        public string[] EndAbdicateDomOwnership(System.IAsyncResult result) {
            EvteTo.Vim25Api.AbdicateDomOwnershipResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndAbdicateDomOwnership(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level synchronous form of QueryVsanStatistics.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryVsanStatisticsResponse VimPortType.QueryVsanStatistics(EvteTo.Vim25Api.QueryVsanStatisticsRequest request) {
            return base.Channel.QueryVsanStatistics(request);
        }
        
        /// <summary>
        /// The labels array becomes the request's labels field. The result is the response's single
        /// string returnval.
        /// </summary>
        public string QueryVsanStatistics(EvteTo.Vim25Api.ManagedObjectReference _this, string[] labels) {
            EvteTo.Vim25Api.QueryVsanStatisticsRequest inValue = new EvteTo.Vim25Api.QueryVsanStatisticsRequest();
            inValue._this = _this;
            inValue.labels = labels;
            EvteTo.Vim25Api.QueryVsanStatisticsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryVsanStatistics(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level asynchronous start of QueryVsanStatistics.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryVsanStatistics(EvteTo.Vim25Api.QueryVsanStatisticsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryVsanStatistics(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the labels request and returns without waiting for the server.
        /// </summary>
        public System.IAsyncResult BeginQueryVsanStatistics(EvteTo.Vim25Api.ManagedObjectReference _this, string[] labels, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.QueryVsanStatisticsRequest inValue = new EvteTo.Vim25Api.QueryVsanStatisticsRequest();
            inValue._this = _this;
            inValue.labels = labels;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryVsanStatistics(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the channel call and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryVsanStatisticsResponse VimPortType.EndQueryVsanStatistics(System.IAsyncResult result) {
            return base.Channel.EndQueryVsanStatistics(result);
        }
        
        /// <summary>
        /// Returns the string from the finished QueryVsanStatistics call.
        /// </summary>
        public string EndQueryVsanStatistics(System.IAsyncResult result) {
            EvteTo.Vim25Api.QueryVsanStatisticsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryVsanStatistics(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Unlike the other operations here, the channel method takes _this, uuid and policy as
        /// separate parameters and returns nothing. There is no request object to build and no
        /// returnval to unwrap, so returning normally is the only sign of success.
        /// </summary>
        public void ReconfigureDomObject(EvteTo.Vim25Api.ManagedObjectReference _this, string uuid, string policy) {
            base.Channel.ReconfigureDomObject(_this, uuid, policy);
        }
        
        /// <summary>
        /// Passes the three arguments, together with callback and asyncState, straight to the
        /// channel's Begin method.
        /// </summary>
        public System.IAsyncResult BeginReconfigureDomObject(EvteTo.Vim25Api.ManagedObjectReference _this, string uuid, string policy, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReconfigureDomObject(_this, uuid, policy, callback, asyncState);
        }
        
        /// <summary>
        /// Produces no value. For the caller, its only observable outcome is returning normally or
        /// throwing whatever error the channel reports for the call.
        /// </summary>
        public void EndReconfigureDomObject(System.IAsyncResult result) {
            base.Channel.EndReconfigureDomObject(result);
        }
        
        /// <summary>
        /// Message-level synchronous form of QuerySyncingVsanObjects.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QuerySyncingVsanObjectsResponse VimPortType.QuerySyncingVsanObjects(EvteTo.Vim25Api.QuerySyncingVsanObjectsRequest request) {
            return base.Channel.QuerySyncingVsanObjects(request);
        }
        
        /// <summary>
        /// Sends the uuids array in the request's uuids field and returns the string returnval,
        /// blocking until the channel answers.
        /// </summary>
        public string QuerySyncingVsanObjects(EvteTo.Vim25Api.ManagedObjectReference _this, string[] uuids) {
            EvteTo.Vim25Api.QuerySyncingVsanObjectsRequest inValue = new EvteTo.Vim25Api.QuerySyncingVsanObjectsRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            EvteTo.Vim25Api.QuerySyncingVsanObjectsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QuerySyncingVsanObjects(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level asynchronous start of QuerySyncingVsanObjects.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQuerySyncingVsanObjects(EvteTo.Vim25Api.QuerySyncingVsanObjectsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQuerySyncingVsanObjects(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same uuids request as the synchronous overload and hands control back at
        /// once.
        /// </summary>
        public System.IAsyncResult BeginQuerySyncingVsanObjects(EvteTo.Vim25Api.ManagedObjectReference _this, string[] uuids, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.QuerySyncingVsanObjectsRequest inValue = new EvteTo.Vim25Api.QuerySyncingVsanObjectsRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQuerySyncingVsanObjects(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the channel call and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QuerySyncingVsanObjectsResponse VimPortType.EndQuerySyncingVsanObjects(System.IAsyncResult result) {
            return base.Channel.EndQuerySyncingVsanObjects(result);
        }
        
        /// <summary>
        /// Returns the string result of the QuerySyncingVsanObjects call tied to result.
        /// </summary>
        public string EndQuerySyncingVsanObjects(System.IAsyncResult result) {
            EvteTo.Vim25Api.QuerySyncingVsanObjectsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQuerySyncingVsanObjects(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level synchronous form of RunVsanPhysicalDiskDiagnostics.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RunVsanPhysicalDiskDiagnosticsResponse VimPortType.RunVsanPhysicalDiskDiagnostics(EvteTo.Vim25Api.RunVsanPhysicalDiskDiagnosticsRequest request) {
            return base.Channel.RunVsanPhysicalDiskDiagnostics(request);
        }
        
        /// <summary>
        /// Takes the disks array like QueryObjectsOnPhysicalVsanDisk, but returns a typed array of
        /// HostVsanInternalSystemVsanPhysicalDiskDiagnosticsResult objects instead of a string.
        /// </summary>
        public EvteTo.Vim25Api.HostVsanInternalSystemVsanPhysicalDiskDiagnosticsResult[] RunVsanPhysicalDiskDiagnostics(EvteTo.Vim25Api.ManagedObjectReference _this, string[] disks) {
            EvteTo.Vim25Api.RunVsanPhysicalDiskDiagnosticsRequest inValue = new EvteTo.Vim25Api.RunVsanPhysicalDiskDiagnosticsRequest();
            inValue._this = _this;
            inValue.disks = disks;
            EvteTo.Vim25Api.RunVsanPhysicalDiskDiagnosticsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).RunVsanPhysicalDiskDiagnostics(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level asynchronous start of RunVsanPhysicalDiskDiagnostics.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginRunVsanPhysicalDiskDiagnostics(EvteTo.Vim25Api.RunVsanPhysicalDiskDiagnosticsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRunVsanPhysicalDiskDiagnostics(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the disks request. The typed results are available only from
        /// EndRunVsanPhysicalDiskDiagnostics.
        /// </summary>
        public System.IAsyncResult BeginRunVsanPhysicalDiskDiagnostics(EvteTo.Vim25Api.ManagedObjectReference _this, string[] disks, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.RunVsanPhysicalDiskDiagnosticsRequest inValue = new EvteTo.Vim25Api.RunVsanPhysicalDiskDiagnosticsRequest();
            inValue._this = _this;
            inValue.disks = disks;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginRunVsanPhysicalDiskDiagnostics(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RunVsanPhysicalDiskDiagnosticsResponse VimPortType.EndRunVsanPhysicalDiskDiagnostics(System.IAsyncResult result) {
            return base.Channel.EndRunVsanPhysicalDiskDiagnostics(result);
        }
        
        /// <summary>
        /// Unwraps the diagnostics result array of the finished call.
        /// </summary>
        public EvteTo.Vim25Api.HostVsanInternalSystemVsanPhysicalDiskDiagnosticsResult[] EndRunVsanPhysicalDiskDiagnostics(System.IAsyncResult result) {
            EvteTo.Vim25Api.RunVsanPhysicalDiskDiagnosticsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndRunVsanPhysicalDiskDiagnostics(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level synchronous form of GetVsanObjExtAttrs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.GetVsanObjExtAttrsResponse VimPortType.GetVsanObjExtAttrs(EvteTo.Vim25Api.GetVsanObjExtAttrsRequest request) {
            return base.Channel.GetVsanObjExtAttrs(request);
        }
        
        /// <summary>
        /// Sends uuids in the request's uuids field and returns the response's string returnval.
        /// </summary>
        public string GetVsanObjExtAttrs(EvteTo.Vim25Api.ManagedObjectReference _this, string[] uuids) {
            EvteTo.Vim25Api.GetVsanObjExtAttrsRequest inValue = new EvteTo.Vim25Api.GetVsanObjExtAttrsRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            EvteTo.Vim25Api.GetVsanObjExtAttrsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).GetVsanObjExtAttrs(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level asynchronous start of GetVsanObjExtAttrs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginGetVsanObjExtAttrs(EvteTo.Vim25Api.GetVsanObjExtAttrsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetVsanObjExtAttrs(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the uuids request and returns the channel's IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginGetVsanObjExtAttrs(EvteTo.Vim25Api.ManagedObjectReference _this, string[] uuids, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.GetVsanObjExtAttrsRequest inValue = new EvteTo.Vim25Api.GetVsanObjExtAttrsRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginGetVsanObjExtAttrs(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the channel call and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.GetVsanObjExtAttrsResponse VimPortType.EndGetVsanObjExtAttrs(System.IAsyncResult result) {
            return base.Channel.EndGetVsanObjExtAttrs(result);
        }
        
        /// <summary>
        /// Returns the string from the finished GetVsanObjExtAttrs call.
        /// </summary>
        public string EndGetVsanObjExtAttrs(System.IAsyncResult result) {
            EvteTo.Vim25Api.GetVsanObjExtAttrsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndGetVsanObjExtAttrs(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level synchronous form of ReconfigurationSatisfiable.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ReconfigurationSatisfiableResponse VimPortType.ReconfigurationSatisfiable(EvteTo.Vim25Api.ReconfigurationSatisfiableRequest request) {
            return base.Channel.ReconfigurationSatisfiable(request);
        }
        
        /// <summary>
        /// Copies three inputs into the request: _this, the pcbs batch array and the
        /// ignoreSatisfiability flag. It returns an array of VsanPolicySatisfiability. The flag is
        /// sent as given, whether true or false; this side attaches no meaning to it.
        /// </summary>
        public EvteTo.Vim25Api.VsanPolicySatisfiability[] ReconfigurationSatisfiable(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.VsanPolicyChangeBatch[] pcbs, bool ignoreSatisfiability) {
            EvteTo.Vim25Api.ReconfigurationSatisfiableRequest inValue = new EvteTo.Vim25Api.ReconfigurationSatisfiableRequest();
            inValue._this = _this;
            inValue.pcbs = pcbs;
            inValue.ignoreSatisfiability = ignoreSatisfiability;
            EvteTo.Vim25Api.ReconfigurationSatisfiableResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).ReconfigurationSatisfiable(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level asynchronous start of ReconfigurationSatisfiable.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginReconfigurationSatisfiable(EvteTo.Vim25Api.ReconfigurationSatisfiableRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReconfigurationSatisfiable(request, callback, asyncState);
        }
        
        /// <summary>
        /// Sets the same three request fields as the synchronous overload before starting the call,
        /// so both paths send identical requests for identical arguments.
        /// </summary>
        public System.IAsyncResult BeginReconfigurationSatisfiable(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.VsanPolicyChangeBatch[] pcbs, bool ignoreSatisfiability, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.ReconfigurationSatisfiableRequest inValue = new EvteTo.Vim25Api.ReconfigurationSatisfiableRequest();
            inValue._this = _this;
            inValue.pcbs = pcbs;
            inValue.ignoreSatisfiability = ignoreSatisfiability;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginReconfigurationSatisfiable(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the channel call and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ReconfigurationSatisfiableResponse VimPortType.EndReconfigurationSatisfiable(System.IAsyncResult result) {
            return base.Channel.EndReconfigurationSatisfiable(result);
        }
        
        /// <summary>
        /// Returns the VsanPolicySatisfiability array of the finished call.
        /// </summary>
        public EvteTo.Vim25Api.VsanPolicySatisfiability[] EndReconfigurationSatisfiable(System.IAsyncResult result) {
            EvteTo.Vim25Api.ReconfigurationSatisfiableResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndReconfigurationSatisfiable(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level synchronous form of CanProvisionObjects.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.CanProvisionObjectsResponse VimPortType.CanProvisionObjects(EvteTo.Vim25Api.CanProvisionObjectsRequest request) {
            return base.Channel.CanProvisionObjects(request);
        }
        
        /// <summary>
        /// Mirrors ReconfigurationSatisfiable, except that the batches are VsanNewPolicyBatch
        /// values in the npbs field. It returns the same VsanPolicySatisfiability array type.
        /// </summary>
        public EvteTo.Vim25Api.VsanPolicySatisfiability[] CanProvisionObjects(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.VsanNewPolicyBatch[] npbs, bool ignoreSatisfiability) {
            EvteTo.Vim25Api.CanProvisionObjectsRequest inValue = new EvteTo.Vim25Api.CanProvisionObjectsRequest();
            inValue._this = _this;
            inValue.npbs = npbs;
            inValue.ignoreSatisfiability = ignoreSatisfiability;
            EvteTo.Vim25Api.CanProvisionObjectsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).CanProvisionObjects(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level asynchronous start of CanProvisionObjects.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginCanProvisionObjects(EvteTo.Vim25Api.CanProvisionObjectsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCanProvisionObjects(request, callback, asyncState);
        }
        
        /// <summary>
        /// Fills _this, npbs and ignoreSatisfiability, then starts the call.
        /// </summary>
        public System.IAsyncResult BeginCanProvisionObjects(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.VsanNewPolicyBatch[] npbs, bool ignoreSatisfiability, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.CanProvisionObjectsRequest inValue = new EvteTo.Vim25Api.CanProvisionObjectsRequest();
            inValue._this = _this;
            inValue.npbs = npbs;
            inValue.ignoreSatisfiability = ignoreSatisfiability;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginCanProvisionObjects(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the channel call and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.CanProvisionObjectsResponse VimPortType.EndCanProvisionObjects(System.IAsyncResult result) {
            return base.Channel.EndCanProvisionObjects(result);
        }
        
        /// <summary>
        /// Returns the VsanPolicySatisfiability array from the finished CanProvisionObjects call.
        /// </summary>
        public EvteTo.Vim25Api.VsanPolicySatisfiability[] EndCanProvisionObjects(System.IAsyncResult result) {
            EvteTo.Vim25Api.CanProvisionObjectsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndCanProvisionObjects(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level synchronous form of DeleteVsanObjects.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.DeleteVsanObjectsResponse VimPortType.DeleteVsanObjects(EvteTo.Vim25Api.DeleteVsanObjectsRequest request) {
            return base.Channel.DeleteVsanObjects(request);
        }
        
        /// <summary>
        /// Sends uuids with the force flag and returns an array of
        /// HostVsanInternalSystemDeleteVsanObjectsResult. force goes out unchanged, so the server
        /// alone decides what it alters.
        /// </summary>
        public EvteTo.Vim25Api.HostVsanInternalSystemDeleteVsanObjectsResult[] DeleteVsanObjects(EvteTo.Vim25Api.ManagedObjectReference _this, string[] uuids, bool force) {
            EvteTo.Vim25Api.DeleteVsanObjectsRequest inValue = new EvteTo.Vim25Api.DeleteVsanObjectsRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            inValue.force = force;
            EvteTo.Vim25Api.DeleteVsanObjectsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).DeleteVsanObjects(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level asynchronous start of DeleteVsanObjects.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginDeleteVsanObjects(EvteTo.Vim25Api.DeleteVsanObjectsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteVsanObjects(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same uuids and force request as the synchronous overload.
        /// </summary>
        public System.IAsyncResult BeginDeleteVsanObjects(EvteTo.Vim25Api.ManagedObjectReference _this, string[] uuids, bool force, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.DeleteVsanObjectsRequest inValue = new EvteTo.Vim25Api.DeleteVsanObjectsRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            inValue.force = force;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginDeleteVsanObjects(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the channel call and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.DeleteVsanObjectsResponse VimPortType.EndDeleteVsanObjects(System.IAsyncResult result) {
            return base.Channel.EndDeleteVsanObjects(result);
        }
        
        /// <summary>
        /// Unwraps the delete result array of the finished call.
        /// </summary>
        public EvteTo.Vim25Api.HostVsanInternalSystemDeleteVsanObjectsResult[] EndDeleteVsanObjects(System.IAsyncResult result) {
            EvteTo.Vim25Api.DeleteVsanObjectsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndDeleteVsanObjects(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level synchronous form of UpgradeVsanObjects.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.UpgradeVsanObjectsResponse VimPortType.UpgradeVsanObjects(EvteTo.Vim25Api.UpgradeVsanObjectsRequest request) {
            return base.Channel.UpgradeVsanObjects(request);
        }
        
        /// <summary>
        /// Sends uuids and the integer newVersion and returns
        /// HostVsanInternalSystemVsanObjectOperationResult entries. newVersion is not range-checked
        /// here; any int, including zero or a negative number, is sent as is.
        /// </summary>
        public EvteTo.Vim25Api.HostVsanInternalSystemVsanObjectOperationResult[] UpgradeVsanObjects(EvteTo.Vim25Api.ManagedObjectReference _this, string[] uuids, int newVersion) {
            EvteTo.Vim25Api.UpgradeVsanObjectsRequest inValue = new EvteTo.Vim25Api.UpgradeVsanObjectsRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            inValue.newVersion = newVersion;
            EvteTo.Vim25Api.UpgradeVsanObjectsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).UpgradeVsanObjects(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level asynchronous start of UpgradeVsanObjects.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginUpgradeVsanObjects(EvteTo.Vim25Api.UpgradeVsanObjectsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpgradeVsanObjects(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the uuids and newVersion request, then starts the call.
        /// </summary>
        public System.IAsyncResult BeginUpgradeVsanObjects(EvteTo.Vim25Api.ManagedObjectReference _this, string[] uuids, int newVersion, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.UpgradeVsanObjectsRequest inValue = new EvteTo.Vim25Api.UpgradeVsanObjectsRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            inValue.newVersion = newVersion;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginUpgradeVsanObjects(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the channel call and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.UpgradeVsanObjectsResponse VimPortType.EndUpgradeVsanObjects(System.IAsyncResult result) {
            return base.Channel.EndUpgradeVsanObjects(result);
        }
        
        /// <summary>
        /// Returns the operation result array from the finished upgrade call.
        /// </summary>
        public EvteTo.Vim25Api.HostVsanInternalSystemVsanObjectOperationResult[] EndUpgradeVsanObjects(System.IAsyncResult result) {
            EvteTo.Vim25Api.UpgradeVsanObjectsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndUpgradeVsanObjects(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level synchronous form of QueryVsanObjectUuidsByFilter.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryVsanObjectUuidsByFilterResponse VimPortType.QueryVsanObjectUuidsByFilter(EvteTo.Vim25Api.QueryVsanObjectUuidsByFilterRequest request) {
            return base.Channel.QueryVsanObjectUuidsByFilter(request);
        }
        
        /// <summary>
        /// Sends uuids together with the integers limit and version and returns a string array.
        /// Neither integer is validated on this side. For example, limit 0 or version -1 reaches
        /// the server unchanged, and any handling of those values happens there.
        /// </summary>
        public string[] QueryVsanObjectUuidsByFilter(EvteTo.Vim25Api.ManagedObjectReference _this, string[] uuids, int limit, int version) {
            EvteTo.Vim25Api.QueryVsanObjectUuidsByFilterRequest inValue = new EvteTo.Vim25Api.QueryVsanObjectUuidsByFilterRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            inValue.limit = limit;
            inValue.version = version;
            EvteTo.Vim25Api.QueryVsanObjectUuidsByFilterResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryVsanObjectUuidsByFilter(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level asynchronous start of QueryVsanObjectUuidsByFilter.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryVsanObjectUuidsByFilter(EvteTo.Vim25Api.QueryVsanObjectUuidsByFilterRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryVsanObjectUuidsByFilter(request, callback, asyncState);
        }
        
        /// <summary>
        /// Fills the same four request fields as the synchronous overload before starting the call.
        /// </summary>
        public System.IAsyncResult BeginQueryVsanObjectUuidsByFilter(EvteTo.Vim25Api.ManagedObjectReference _this, string[] uuids, int limit, int version, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.QueryVsanObjectUuidsByFilterRequest inValue = new EvteTo.Vim25Api.QueryVsanObjectUuidsByFilterRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            inValue.limit = limit;
            inValue.version = version;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryVsanObjectUuidsByFilter(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the channel call and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryVsanObjectUuidsByFilterResponse VimPortType.EndQueryVsanObjectUuidsByFilter(System.IAsyncResult result) {
            return base.Channel.EndQueryVsanObjectUuidsByFilter(result);
        }
        
        /// <summary>
        /// Returns the string array from the finished filter query.
        /// </summary>
        public string[] EndQueryVsanObjectUuidsByFilter(System.IAsyncResult result) {
            EvteTo.Vim25Api.QueryVsanObjectUuidsByFilterResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryVsanObjectUuidsByFilter(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level synchronous form of QueryDisksForVsan.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryDisksForVsanResponse VimPortType.QueryDisksForVsan(EvteTo.Vim25Api.QueryDisksForVsanRequest request) {
            return base.Channel.QueryDisksForVsan(request);
        }
        
        /// <summary>
        /// The canonicalName array fills the request field of the same name. It returns an array of
        /// VsanHostDiskResult rather than a string.
        /// </summary>
        public EvteTo.Vim25Api.VsanHostDiskResult[] QueryDisksForVsan(EvteTo.Vim25Api.ManagedObjectReference _this, string[] canonicalName) {
            EvteTo.Vim25Api.QueryDisksForVsanRequest inValue = new EvteTo.Vim25Api.QueryDisksForVsanRequest();
            inValue._this = _this;
            inValue.canonicalName = canonicalName;
            EvteTo.Vim25Api.QueryDisksForVsanResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryDisksForVsan(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level asynchronous start of QueryDisksForVsan.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryDisksForVsan(EvteTo.Vim25Api.QueryDisksForVsanRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryDisksForVsan(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the canonicalName request and returns without waiting.
        /// </summary>
        public System.IAsyncResult BeginQueryDisksForVsan(EvteTo.Vim25Api.ManagedObjectReference _this, string[] canonicalName, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.QueryDisksForVsanRequest inValue = new EvteTo.Vim25Api.QueryDisksForVsanRequest();
            inValue._this = _this;
            inValue.canonicalName = canonicalName;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryDisksForVsan(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the channel call and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryDisksForVsanResponse VimPortType.EndQueryDisksForVsan(System.IAsyncResult result) {
            return base.Channel.EndQueryDisksForVsan(result);
        }
        
        /// <summary>
        /// Returns the VsanHostDiskResult array from the finished call.
        /// </summary>
        public EvteTo.Vim25Api.VsanHostDiskResult[] EndQueryDisksForVsan(System.IAsyncResult result) {
            EvteTo.Vim25Api.QueryDisksForVsanResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryDisksForVsan(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level synchronous form of AddDisks_Task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.AddDisks_TaskResponse VimPortType.AddDisks_Task(EvteTo.Vim25Api.AddDisks_TaskRequest request) {
            return base.Channel.AddDisks_Task(request);
        }
        
        /// <summary>
        /// Sends the HostScsiDisk array in the disk field and returns a ManagedObjectReference from
        /// returnval, not a result array. The method returns as soon as the server sends that
        /// reference back.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference AddDisks_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostScsiDisk[] disk) {
            EvteTo.Vim25Api.AddDisks_TaskRequest inValue = new EvteTo.Vim25Api.AddDisks_TaskRequest();
            inValue._this = _this;
            inValue.disk = disk;
            EvteTo.Vim25Api.AddDisks_TaskResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).AddDisks_Task(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level asynchronous start of AddDisks_Task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginAddDisks_Task(EvteTo.Vim25Api.AddDisks_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddDisks_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same disk request as the synchronous overload and starts the call. callback
        /// fires once the channel has the response.
        /// </summary>
        public System.IAsyncResult BeginAddDisks_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostScsiDisk[] disk, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.AddDisks_TaskRequest inValue = new EvteTo.Vim25Api.AddDisks_TaskRequest();
            inValue._this = _this;
            inValue.disk = disk;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginAddDisks_Task(inValue, callback, asyncState);
        }
    }
}
