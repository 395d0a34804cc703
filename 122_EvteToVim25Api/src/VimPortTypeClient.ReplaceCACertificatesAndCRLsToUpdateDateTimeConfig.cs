/*
 * Exposes one slice of a SOAP client proxy: each remote operation gets a blocking method, plus a
 * Begin/End pair in the asynchronous pattern that hands back an IAsyncResult and later completes
 * it. Some operations go straight to the inherited ClientBase Channel with their parameters
 * unchanged. Others use a message contract: a public wrapper packs its arguments into a Request
 * object and calls an explicit VimPortType member, which forwards that object to Channel. The
 * wrapper then takes the returnval member out of the Response object. Nothing is cached between
 * calls; all state lives in the channel that ClientBase manages.
 */
namespace EvteTo.Vim25Api {
    
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        // CODEGEN: Generating message contract since the operation ReplaceCACertificatesAndCRLs is neither RPC nor document wrapped.
        public void ReplaceCACertificatesAndCRLs(EvteTo.Vim25Api.ManagedObjectReference _this, string[] caCert, string[] caCrl) {
            // Packs the three arguments into a request message, because the channel's contract
            // method for this operation takes one Request object rather than separate parameters.
            // Nothing checks for null or empty arrays here, so whatever the caller passes is
            // handed to the channel as given.
            EvteTo.Vim25Api.ReplaceCACertificatesAndCRLsRequest inValue = new EvteTo.Vim25Api.ReplaceCACertificatesAndCRLsRequest();
            // _this names the server-side object the call targets; every wrapper in this class
            // places it first in the request.
            inValue._this = _this;
            inValue.caCert = caCert;
            // After this line the request is complete; no further members are set, so any other
            // member of the request keeps the value its constructor gives it.
            inValue.caCrl = caCrl;
            ((EvteTo.Vim25Api.VimPortType)(this)).ReplaceCACertificatesAndCRLs(inValue);
        }
        
        /// <summary>
        /// Explicit interface member, marked Advanced so that editors which honour the attribute
        /// tend to hide it from completion lists. It forwards the prebuilt request unchanged and is
        /// reached through the interface cast in the public Begin overload below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginReplaceCACertificatesAndCRLs(EvteTo.Vim25Api.ReplaceCACertificatesAndCRLsRequest request, System.AsyncCallback callback, object asyncState) {
            // The callback and asyncState pass through untouched. The IAsyncResult returned by
            // Channel is what the caller must later hand to EndReplaceCACertificatesAndCRLs.
            return this.Channel.BeginReplaceCACertificatesAndCRLs(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form of ReplaceCACertificatesAndCRLs with the same packing steps. Call it
        /// first and keep the returned IAsyncResult; pass that object, not one from another Begin
        /// call, to the matching End method to finish the operation.
        /// </summary>
        public System.IAsyncResult BeginReplaceCACertificatesAndCRLs(EvteTo.Vim25Api.ManagedObjectReference _this, string[] caCert, string[] caCrl, System.AsyncCallback callback, object asyncState) {
            // A new request object is built for every call, so concurrent Begin calls share no
            // message state through this class.
            EvteTo.Vim25Api.ReplaceCACertificatesAndCRLsRequest inValue = new EvteTo.Vim25Api.ReplaceCACertificatesAndCRLsRequest();
            inValue._this = _this;
            inValue.caCert = caCert;
            inValue.caCrl = caCrl;
            // Routed through the interface cast for the same reason as the synchronous version:
            // the request-typed Begin overload is explicit.
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginReplaceCACertificatesAndCRLs(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit End member that returns the raw Response message. The public End overload below
        /// calls it and ignores the result, since this operation yields no value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ReplaceCACertificatesAndCRLsResponse EvteTo.Vim25Api.VimPortType.EndReplaceCACertificatesAndCRLs(System.IAsyncResult result) {
            // Completes the channel operation tied to result; in the .NET asynchronous pattern, an
            // error from the remote call surfaces as an exception at this point, not at Begin.
            return this.Channel.EndReplaceCACertificatesAndCRLs(result);
        }
        
        /// <summary>
        /// Must still be called after BeginReplaceCACertificatesAndCRLs even though it returns
        /// nothing, because this is where completion and any fault are observed.
        /// </summary>
        public void EndReplaceCACertificatesAndCRLs(System.IAsyncResult result) {
            ((EvteTo.Vim25Api.VimPortType)(this)).EndReplaceCACertificatesAndCRLs(result);
        }
        
        // CODEGEN: Generating message contract since the operation ListCACertificates is neither RPC nor document wrapped.
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ListCACertificatesResponse EvteTo.Vim25Api.VimPortType.ListCACertificates(EvteTo.Vim25Api.ListCACertificatesRequest request) {
            // Synchronous message-contract entry point for listing CA certificates: it forwards
            // the request object to Channel and returns the whole Response, leaving the public
            // wrapper to pull the string array out of it.
            return this.Channel.ListCACertificates(request);
        }
        
        /// <summary>
        /// Only the target reference is needed to build this request. The result flows Channel →
        /// explicit member → retVal.returnval. For example, a server reply carrying two certificate
        /// strings reaches the caller as a two-element string array.
        /// </summary>
        public string[] ListCACertificates(EvteTo.Vim25Api.ManagedObjectReference _this) {
            EvteTo.Vim25Api.ListCACertificatesRequest inValue = new EvteTo.Vim25Api.ListCACertificatesRequest();
            inValue._this = _this;
            // Goes through the explicit interface member, so any change to how that member
            // forwards requests affects this wrapper too.
            EvteTo.Vim25Api.ListCACertificatesResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).ListCACertificates(inValue);
            // Only returnval is exposed. If the Response object itself were null this line would
            // throw a NullReferenceException; a null returnval is passed back as null rather than
            // an empty array.
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginListCACertificates(EvteTo.Vim25Api.ListCACertificatesRequest request, System.AsyncCallback callback, object asyncState) {
            // Forwards the request-typed Begin for the list operation to Channel; used by the
            // public Begin overload just below.
            return this.Channel.BeginListCACertificates(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous counterpart of ListCACertificates. The string array is not available here;
        /// it comes back from EndListCACertificates once the operation has finished.
        /// </summary>
        public System.IAsyncResult BeginListCACertificates(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.ListCACertificatesRequest inValue = new EvteTo.Vim25Api.ListCACertificatesRequest();
            inValue._this = _this;
            // Interface cast again needed because the request-typed Begin overload is explicitly
            // implemented.
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginListCACertificates(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ListCACertificatesResponse EvteTo.Vim25Api.VimPortType.EndListCACertificates(System.IAsyncResult result) {
            // Returns the full Response message; the public End overload unwraps it.
            return this.Channel.EndListCACertificates(result);
        }
        
        /// <summary>
        /// Finishes a BeginListCACertificates call and extracts the certificate strings. It must
        /// receive the IAsyncResult from that Begin call; a result from another operation's Begin
        /// is not valid for this channel call.
        /// </summary>
        public string[] EndListCACertificates(System.IAsyncResult result) {
            EvteTo.Vim25Api.ListCACertificatesResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndListCACertificates(result);
            // Same unwrapping as the synchronous path, so both paths return an identical shape for
            // the same server reply.
            return retVal.returnval;
        }
        
        // CODEGEN: Generating message contract since the operation ListCACertificateRevocationLists is neither RPC nor document wrapped.
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ListCACertificateRevocationListsResponse EvteTo.Vim25Api.VimPortType.ListCACertificateRevocationLists(EvteTo.Vim25Api.ListCACertificateRevocationListsRequest request) {
            // Message-contract forwarder for the revocation-list query; it mirrors the
            // certificate-list forwarder above but uses its own Request and Response types.
            return this.Channel.ListCACertificateRevocationLists(request);
        }
        
        /// <summary>
        /// Builds the request from the target reference alone and unwraps returnval, exactly as
        /// ListCACertificates does. A reply with three revocation-list strings yields a
        /// three-element array.
        /// </summary>
        public string[] ListCACertificateRevocationLists(EvteTo.Vim25Api.ManagedObjectReference _this) {
            EvteTo.Vim25Api.ListCACertificateRevocationListsRequest inValue = new EvteTo.Vim25Api.ListCACertificateRevocationListsRequest();
            inValue._this = _this;
            // Call routed through the explicit member so the Request/Response types stay hidden
            // from callers of this public method.
            EvteTo.Vim25Api.ListCACertificateRevocationListsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).ListCACertificateRevocationLists(inValue);
            // A null returnval is handed back as null; callers iterating the result need to handle
            // that case themselves.
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginListCACertificateRevocationLists(EvteTo.Vim25Api.ListCACertificateRevocationListsRequest request, System.AsyncCallback callback, object asyncState) {
            // Explicit Begin forwarder; callback and asyncState reach Channel unchanged.
            return this.Channel.BeginListCACertificateRevocationLists(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts the revocation-list query without blocking; finish it with
        /// EndListCACertificateRevocationLists using the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginListCACertificateRevocationLists(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.ListCACertificateRevocationListsRequest inValue = new EvteTo.Vim25Api.ListCACertificateRevocationListsRequest();
            inValue._this = _this;
            // The request built on the lines above is the only message sent; no other state is
            // attached to it.
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginListCACertificateRevocationLists(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ListCACertificateRevocationListsResponse EvteTo.Vim25Api.VimPortType.EndListCACertificateRevocationLists(System.IAsyncResult result) {
            // Returns the raw Response for the revocation-list query to the public End overload.
            return this.Channel.EndListCACertificateRevocationLists(result);
        }
        
        /// <summary>
        /// Completes the asynchronous revocation-list query and returns the same string array the
        /// synchronous method would.
        /// </summary>
        public string[] EndListCACertificateRevocationLists(System.IAsyncResult result) {
            EvteTo.Vim25Api.ListCACertificateRevocationListsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndListCACertificateRevocationLists(result);
            // Unwraps returnval; remote errors have already surfaced as exceptions from the End
            // call on the line above.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Direct-style operation: no message contract, so the target reference is handed straight
        /// to the channel and nothing comes back.
        /// </summary>
        public void EnableHyperThreading(EvteTo.Vim25Api.ManagedObjectReference _this) {
            base.Channel.EnableHyperThreading(_this);
        }
        
        /// <summary>
        /// Begin/End pair with no wrapping; the IAsyncResult from Channel is returned as is.
        /// </summary>
        public System.IAsyncResult BeginEnableHyperThreading(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEnableHyperThreading(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BeginEnableHyperThreading; call it even though there is no return value, so
        /// that failures are observed.
        /// </summary>
        public void EndEnableHyperThreading(System.IAsyncResult result) {
            base.Channel.EndEnableHyperThreading(result);
        }
        
        /// <summary>
        /// Counterpart of EnableHyperThreading with the same direct forwarding and void result.
        /// </summary>
        public void DisableHyperThreading(EvteTo.Vim25Api.ManagedObjectReference _this) {
            base.Channel.DisableHyperThreading(_this);
        }
        
        /// <summary>
        /// Starts the disable operation asynchronously; pair it with EndDisableHyperThreading.
        /// </summary>
        public System.IAsyncResult BeginDisableHyperThreading(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDisableHyperThreading(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Observes completion or failure of the asynchronous disable call.
        /// </summary>
        public void EndDisableHyperThreading(System.IAsyncResult result) {
            base.Channel.EndDisableHyperThreading(result);
        }
        
        /// <summary>
        /// Returns a ManagedObjectReference, not search results, so the caller needs further calls
        /// to obtain the outcome it refers to. datastorePath and searchSpec go to the channel
        /// unchanged.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference SearchDatastore_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string datastorePath, EvteTo.Vim25Api.HostDatastoreBrowserSearchSpec searchSpec) {
            return base.Channel.SearchDatastore_Task(_this, datastorePath, searchSpec);
        }
        
        /// <summary>
        /// Asynchronous start of SearchDatastore_Task; the reference comes from
        /// EndSearchDatastore_Task.
        /// </summary>
        public System.IAsyncResult BeginSearchDatastore_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string datastorePath, EvteTo.Vim25Api.HostDatastoreBrowserSearchSpec searchSpec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSearchDatastore_Task(_this, datastorePath, searchSpec, callback, asyncState);
        }
        
        /// <summary>
        /// Yields the same ManagedObjectReference the blocking form returns.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndSearchDatastore_Task(System.IAsyncResult result) {
            return base.Channel.EndSearchDatastore_Task(result);
        }
        
        /// <summary>
        /// Same signature and return shape as SearchDatastore_Task but a separate remote operation,
        /// so the two are not interchangeable even though their parameters match.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference SearchDatastoreSubFolders_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string datastorePath, EvteTo.Vim25Api.HostDatastoreBrowserSearchSpec searchSpec) {
            return base.Channel.SearchDatastoreSubFolders_Task(_this, datastorePath, searchSpec);
        }
        
        /// <summary>
        /// Begin form of the subfolder search; parameters forwarded unchanged.
        /// </summary>
        public System.IAsyncResult BeginSearchDatastoreSubFolders_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string datastorePath, EvteTo.Vim25Api.HostDatastoreBrowserSearchSpec searchSpec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSearchDatastoreSubFolders_Task(_this, datastorePath, searchSpec, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the subfolder search call and returns the reference obtained from the channel.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndSearchDatastoreSubFolders_Task(System.IAsyncResult result) {
            return base.Channel.EndSearchDatastoreSubFolders_Task(result);
        }
        
        /// <summary>
        /// Forwards a path string to the server; this method does not check or normalise the path.
        /// </summary>
        public void DeleteFile(EvteTo.Vim25Api.ManagedObjectReference _this, string datastorePath) {
            base.Channel.DeleteFile(_this, datastorePath);
        }
        
        /// <summary>
        /// Starts the delete asynchronously; completion is only known once EndDeleteFile returns.
        /// </summary>
        public System.IAsyncResult BeginDeleteFile(EvteTo.Vim25Api.ManagedObjectReference _this, string datastorePath, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteFile(_this, datastorePath, callback, asyncState);
        }
        
        /// <summary>
        /// Observes completion of BeginDeleteFile and surfaces any failure.
        /// </summary>
        public void EndDeleteFile(System.IAsyncResult result) {
            base.Channel.EndDeleteFile(result);
        }
        
        /// <summary>
        /// Both the target and the datastore are references to server-side objects; neither is
        /// resolved or checked locally.
        /// </summary>
        public void UpdateLocalSwapDatastore(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore) {
            base.Channel.UpdateLocalSwapDatastore(_this, datastore);
        }
        
        /// <summary>
        /// Asynchronous form; pair with EndUpdateLocalSwapDatastore.
        /// </summary>
        public System.IAsyncResult BeginUpdateLocalSwapDatastore(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateLocalSwapDatastore(_this, datastore, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the swap-datastore update.
        /// </summary>
        public void EndUpdateLocalSwapDatastore(System.IAsyncResult result) {
            base.Channel.EndUpdateLocalSwapDatastore(result);
        }
        
        // CODEGEN: Generating message contract since the operation QueryAvailableDisksForVmfs is neither RPC nor document wrapped.
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryAvailableDisksForVmfsResponse EvteTo.Vim25Api.VimPortType.QueryAvailableDisksForVmfs(EvteTo.Vim25Api.QueryAvailableDisksForVmfsRequest request) {
            // Message-contract forwarder: hands the disk query request to Channel and returns the
            // whole Response.
            return this.Channel.QueryAvailableDisksForVmfs(request);
        }
        
        /// <summary>
        /// Packs the target and datastore references into a request and returns returnval, an array
        /// of HostScsiDisk. The wrapper does not filter or sort it, so the server's order is kept.
        /// </summary>
        public EvteTo.Vim25Api.HostScsiDisk[] QueryAvailableDisksForVmfs(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore) {
            EvteTo.Vim25Api.QueryAvailableDisksForVmfsRequest inValue = new EvteTo.Vim25Api.QueryAvailableDisksForVmfsRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            // The cast is required to reach the explicit request-typed member.
            EvteTo.Vim25Api.QueryAvailableDisksForVmfsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryAvailableDisksForVmfs(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginQueryAvailableDisksForVmfs(EvteTo.Vim25Api.QueryAvailableDisksForVmfsRequest request, System.AsyncCallback callback, object asyncState) {
            // Explicit Begin forwarder for the disk query.
            return this.Channel.BeginQueryAvailableDisksForVmfs(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous disk query; the HostScsiDisk array comes from
        /// EndQueryAvailableDisksForVmfs.
        /// </summary>
        public System.IAsyncResult BeginQueryAvailableDisksForVmfs(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.QueryAvailableDisksForVmfsRequest inValue = new EvteTo.Vim25Api.QueryAvailableDisksForVmfsRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryAvailableDisksForVmfs(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryAvailableDisksForVmfsResponse EvteTo.Vim25Api.VimPortType.EndQueryAvailableDisksForVmfs(System.IAsyncResult result) {
            // Returns the raw Response for the disk query.
            return this.Channel.EndQueryAvailableDisksForVmfs(result);
        }
        
        /// <summary>
        /// Unwraps the disk array after the asynchronous call completes.
        /// </summary>
        public EvteTo.Vim25Api.HostScsiDisk[] EndQueryAvailableDisksForVmfs(System.IAsyncResult result) {
            EvteTo.Vim25Api.QueryAvailableDisksForVmfsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryAvailableDisksForVmfs(result);
            return retVal.returnval;
        }
        
        // CODEGEN: Generating message contract since the operation QueryVmfsDatastoreCreateOptions is neither RPC nor document wrapped.
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryVmfsDatastoreCreateOptionsResponse EvteTo.Vim25Api.VimPortType.QueryVmfsDatastoreCreateOptions(EvteTo.Vim25Api.QueryVmfsDatastoreCreateOptionsRequest request) {
            // Forwards the create-options request; returns the full Response.
            return this.Channel.QueryVmfsDatastoreCreateOptions(request);
        }
        
        /// <summary>
        /// The caller's vmfsMajorVersion is copied into the request without any range check, so any
        /// int, including zero or negative values, is sent as given along with devicePath.
        /// </summary>
        public EvteTo.Vim25Api.VmfsDatastoreOption[] QueryVmfsDatastoreCreateOptions(EvteTo.Vim25Api.ManagedObjectReference _this, string devicePath, int vmfsMajorVersion) {
            EvteTo.Vim25Api.QueryVmfsDatastoreCreateOptionsRequest inValue = new EvteTo.Vim25Api.QueryVmfsDatastoreCreateOptionsRequest();
            inValue._this = _this;
            inValue.devicePath = devicePath;
            inValue.vmfsMajorVersion = vmfsMajorVersion;
            // Routed through the explicit member; the returned VmfsDatastoreOption array is then
            // lifted out of retVal.
            EvteTo.Vim25Api.QueryVmfsDatastoreCreateOptionsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryVmfsDatastoreCreateOptions(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginQueryVmfsDatastoreCreateOptions(EvteTo.Vim25Api.QueryVmfsDatastoreCreateOptionsRequest request, System.AsyncCallback callback, object asyncState) {
            // Explicit Begin forwarder for the create-options query.
            return this.Channel.BeginQueryVmfsDatastoreCreateOptions(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same three-field request as the synchronous form, so both paths send
        /// identical messages for identical arguments.
        /// </summary>
        public System.IAsyncResult BeginQueryVmfsDatastoreCreateOptions(EvteTo.Vim25Api.ManagedObjectReference _this, string devicePath, int vmfsMajorVersion, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.QueryVmfsDatastoreCreateOptionsRequest inValue = new EvteTo.Vim25Api.QueryVmfsDatastoreCreateOptionsRequest();
            inValue._this = _this;
            inValue.devicePath = devicePath;
            inValue.vmfsMajorVersion = vmfsMajorVersion;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryVmfsDatastoreCreateOptions(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryVmfsDatastoreCreateOptionsResponse EvteTo.Vim25Api.VimPortType.EndQueryVmfsDatastoreCreateOptions(System.IAsyncResult result) {
            // Returns the raw Response to the public End overload.
            return this.Channel.EndQueryVmfsDatastoreCreateOptions(result);
        }
        
        /// <summary>
        /// Completes the create-options query and returns the option array.
        /// </summary>
        public EvteTo.Vim25Api.VmfsDatastoreOption[] EndQueryVmfsDatastoreCreateOptions(System.IAsyncResult result) {
            EvteTo.Vim25Api.QueryVmfsDatastoreCreateOptionsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryVmfsDatastoreCreateOptions(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Direct-style create call taking a spec object and returning a reference from the
        /// channel.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference CreateVmfsDatastore(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.VmfsDatastoreCreateSpec spec) {
            return base.Channel.CreateVmfsDatastore(_this, spec);
        }
        
        /// <summary>
        /// Begin form; the reference becomes available from EndCreateVmfsDatastore.
        /// </summary>
        public System.IAsyncResult BeginCreateVmfsDatastore(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.VmfsDatastoreCreateSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateVmfsDatastore(_this, spec, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference produced by the asynchronous create.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndCreateVmfsDatastore(System.IAsyncResult result) {
            return base.Channel.EndCreateVmfsDatastore(result);
        }
        
        // CODEGEN: Generating message contract since the operation QueryVmfsDatastoreExtendOptions is neither RPC nor document wrapped.
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryVmfsDatastoreExtendOptionsResponse EvteTo.Vim25Api.VimPortType.QueryVmfsDatastoreExtendOptions(EvteTo.Vim25Api.QueryVmfsDatastoreExtendOptionsRequest request) {
            // Forwards the extend-options request and returns the full Response.
            return this.Channel.QueryVmfsDatastoreExtendOptions(request);
        }
        
        /// <summary>
        /// The request carries four members. suppressExpandCandidates is a plain bool, so false is
        /// always sent explicitly rather than being left out.
        /// </summary>
        public EvteTo.Vim25Api.VmfsDatastoreOption[] QueryVmfsDatastoreExtendOptions(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore, string devicePath, bool suppressExpandCandidates) {
            EvteTo.Vim25Api.QueryVmfsDatastoreExtendOptionsRequest inValue = new EvteTo.Vim25Api.QueryVmfsDatastoreExtendOptionsRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            inValue.devicePath = devicePath;
            inValue.suppressExpandCandidates = suppressExpandCandidates;
            // Sent through the explicit member; the VmfsDatastoreOption array is read from
            // returnval.
            EvteTo.Vim25Api.QueryVmfsDatastoreExtendOptionsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryVmfsDatastoreExtendOptions(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginQueryVmfsDatastoreExtendOptions(EvteTo.Vim25Api.QueryVmfsDatastoreExtendOptionsRequest request, System.AsyncCallback callback, object asyncState) {
            // Explicit Begin forwarder for the extend-options query.
            return this.Channel.BeginQueryVmfsDatastoreExtendOptions(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous extend-options query; fills the same four request members as the blocking
        /// form.
        /// </summary>
        public System.IAsyncResult BeginQueryVmfsDatastoreExtendOptions(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore, string devicePath, bool suppressExpandCandidates, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.QueryVmfsDatastoreExtendOptionsRequest inValue = new EvteTo.Vim25Api.QueryVmfsDatastoreExtendOptionsRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            inValue.devicePath = devicePath;
            inValue.suppressExpandCandidates = suppressExpandCandidates;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryVmfsDatastoreExtendOptions(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryVmfsDatastoreExtendOptionsResponse EvteTo.Vim25Api.VimPortType.EndQueryVmfsDatastoreExtendOptions(System.IAsyncResult result) {
            // Returns the raw Response for the extend-options query.
            return this.Channel.EndQueryVmfsDatastoreExtendOptions(result);
        }
        
        /// <summary>
        /// Unwraps the option array from the completed asynchronous call.
        /// </summary>
        public EvteTo.Vim25Api.VmfsDatastoreOption[] EndQueryVmfsDatastoreExtendOptions(System.IAsyncResult result) {
            EvteTo.Vim25Api.QueryVmfsDatastoreExtendOptionsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryVmfsDatastoreExtendOptions(result);
            return retVal.returnval;
        }
        
        // CODEGEN: Generating message contract since the operation QueryVmfsDatastoreExpandOptions is neither RPC nor document wrapped.
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryVmfsDatastoreExpandOptionsResponse EvteTo.Vim25Api.VimPortType.QueryVmfsDatastoreExpandOptions(EvteTo.Vim25Api.QueryVmfsDatastoreExpandOptionsRequest request) {
            // Forwards the expand-options request unchanged.
            return this.Channel.QueryVmfsDatastoreExpandOptions(request);
        }
        
        /// <summary>
        /// Unlike the extend query, this request holds only the target and the datastore; there is
        /// no device path or flag.
        /// </summary>
        public EvteTo.Vim25Api.VmfsDatastoreOption[] QueryVmfsDatastoreExpandOptions(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore) {
            EvteTo.Vim25Api.QueryVmfsDatastoreExpandOptionsRequest inValue = new EvteTo.Vim25Api.QueryVmfsDatastoreExpandOptionsRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            EvteTo.Vim25Api.QueryVmfsDatastoreExpandOptionsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryVmfsDatastoreExpandOptions(inValue);
            // Returns returnval as is; a null is not replaced by an empty array.
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginQueryVmfsDatastoreExpandOptions(EvteTo.Vim25Api.QueryVmfsDatastoreExpandOptionsRequest request, System.AsyncCallback callback, object asyncState) {
            // Explicit Begin forwarder for the expand-options query.
            return this.Channel.BeginQueryVmfsDatastoreExpandOptions(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form with the same two-member request as the synchronous method.
        /// </summary>
        public System.IAsyncResult BeginQueryVmfsDatastoreExpandOptions(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.QueryVmfsDatastoreExpandOptionsRequest inValue = new EvteTo.Vim25Api.QueryVmfsDatastoreExpandOptionsRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryVmfsDatastoreExpandOptions(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryVmfsDatastoreExpandOptionsResponse EvteTo.Vim25Api.VimPortType.EndQueryVmfsDatastoreExpandOptions(System.IAsyncResult result) {
            // Returns the raw Response for the expand-options query.
            return this.Channel.EndQueryVmfsDatastoreExpandOptions(result);
        }
        
        /// <summary>
        /// Completes the expand-options query and returns the options.
        /// </summary>
        public EvteTo.Vim25Api.VmfsDatastoreOption[] EndQueryVmfsDatastoreExpandOptions(System.IAsyncResult result) {
            EvteTo.Vim25Api.QueryVmfsDatastoreExpandOptionsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryVmfsDatastoreExpandOptions(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Direct-style extend call: the target, the datastore and the spec go straight to the
        /// channel.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference ExtendVmfsDatastore(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.VmfsDatastoreExtendSpec spec) {
            return base.Channel.ExtendVmfsDatastore(_this, datastore, spec);
        }
        
        /// <summary>
        /// Asynchronous extend; finish it with EndExtendVmfsDatastore.
        /// </summary>
        public System.IAsyncResult BeginExtendVmfsDatastore(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.VmfsDatastoreExtendSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExtendVmfsDatastore(_this, datastore, spec, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference produced by the extend call.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndExtendVmfsDatastore(System.IAsyncResult result) {
            return base.Channel.EndExtendVmfsDatastore(result);
        }
        
        /// <summary>
        /// Forwards the datastore reference directly; the method returns nothing.
        /// </summary>
        public void EnableClusteredVmdkSupport(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore) {
            base.Channel.EnableClusteredVmdkSupport(_this, datastore);
        }
        
        /// <summary>
        /// Starts the enable call asynchronously.
        /// </summary>
        public System.IAsyncResult BeginEnableClusteredVmdkSupport(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEnableClusteredVmdkSupport(_this, datastore, callback, asyncState);
        }
        
        /// <summary>
        /// Observes completion and any failure of the enable call.
        /// </summary>
        public void EndEnableClusteredVmdkSupport(System.IAsyncResult result) {
            base.Channel.EndEnableClusteredVmdkSupport(result);
        }
        
        /// <summary>
        /// Mirror of EnableClusteredVmdkSupport with the same parameters.
        /// </summary>
        public void DisableClusteredVmdkSupport(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore) {
            base.Channel.DisableClusteredVmdkSupport(_this, datastore);
        }
        
        /// <summary>
        /// Begin form of the disable call.
        /// </summary>
        public System.IAsyncResult BeginDisableClusteredVmdkSupport(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDisableClusteredVmdkSupport(_this, datastore, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous disable call.
        /// </summary>
        public void EndDisableClusteredVmdkSupport(System.IAsyncResult result) {
            base.Channel.EndDisableClusteredVmdkSupport(result);
        }
        
        /// <summary>
        /// Direct-style expand call; note that extend and expand each have their own spec type and
        /// remote operation.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference ExpandVmfsDatastore(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.VmfsDatastoreExpandSpec spec) {
            return base.Channel.ExpandVmfsDatastore(_this, datastore, spec);
        }
        
        /// <summary>
        /// Asynchronous expand; the reference comes from EndExpandVmfsDatastore.
        /// </summary>
        public System.IAsyncResult BeginExpandVmfsDatastore(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.VmfsDatastoreExpandSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExpandVmfsDatastore(_this, datastore, spec, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference from the completed expand.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndExpandVmfsDatastore(System.IAsyncResult result) {
            return base.Channel.EndExpandVmfsDatastore(result);
        }
        
        /// <summary>
        /// Creates through a HostNasVolumeSpec; the spec is forwarded without local checks.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference CreateNasDatastore(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostNasVolumeSpec spec) {
            return base.Channel.CreateNasDatastore(_this, spec);
        }
        
        /// <summary>
        /// Begin form of the NAS create.
        /// </summary>
        public System.IAsyncResult BeginCreateNasDatastore(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostNasVolumeSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateNasDatastore(_this, spec, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference from the completed NAS create.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndCreateNasDatastore(System.IAsyncResult result) {
            return base.Channel.EndCreateNasDatastore(result);
        }
        
        /// <summary>
        /// name and path are plain strings sent unchanged; no empty-string handling happens here.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference CreateLocalDatastore(EvteTo.Vim25Api.ManagedObjectReference _this, string name, string path) {
            return base.Channel.CreateLocalDatastore(_this, name, path);
        }
        
        /// <summary>
        /// Begin form of the local create.
        /// </summary>
        public System.IAsyncResult BeginCreateLocalDatastore(EvteTo.Vim25Api.ManagedObjectReference _this, string name, string path, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateLocalDatastore(_this, name, path, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference from the completed local create.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndCreateLocalDatastore(System.IAsyncResult result) {
            return base.Channel.EndCreateLocalDatastore(result);
        }
        
        /// <summary>
        /// Forwards the create spec directly to the channel.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference CreateVvolDatastore(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostDatastoreSystemVvolDatastoreSpec spec) {
            return base.Channel.CreateVvolDatastore(_this, spec);
        }
        
        /// <summary>
        /// Begin form of the create call.
        /// </summary>
        public System.IAsyncResult BeginCreateVvolDatastore(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostDatastoreSystemVvolDatastoreSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateVvolDatastore(_this, spec, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference from the completed create.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndCreateVvolDatastore(System.IAsyncResult result) {
            return base.Channel.EndCreateVvolDatastore(result);
        }
        
        /// <summary>
        /// Single-datastore removal with a void result; see RemoveDatastoreEx_Task for the array
        /// form.
        /// </summary>
        public void RemoveDatastore(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore) {
            base.Channel.RemoveDatastore(_this, datastore);
        }
        
        /// <summary>
        /// Begin form of the single removal.
        /// </summary>
        public System.IAsyncResult BeginRemoveDatastore(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveDatastore(_this, datastore, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the single removal and surfaces any failure.
        /// </summary>
        public void EndRemoveDatastore(System.IAsyncResult result) {
            base.Channel.EndRemoveDatastore(result);
        }
        
        /// <summary>
        /// maxQdepth is a long passed unchanged; no bounds check happens on the client side.
        /// </summary>
        public void SetMaxQueueDepth(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore, long maxQdepth) {
            base.Channel.SetMaxQueueDepth(_this, datastore, maxQdepth);
        }
        
        /// <summary>
        /// Begin form of the queue-depth setter.
        /// </summary>
        public System.IAsyncResult BeginSetMaxQueueDepth(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore, long maxQdepth, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetMaxQueueDepth(_this, datastore, maxQdepth, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the queue-depth update.
        /// </summary>
        public void EndSetMaxQueueDepth(System.IAsyncResult result) {
            base.Channel.EndSetMaxQueueDepth(result);
        }
        
        /// <summary>
        /// Reads the value back as a long straight from the channel, with no message-contract
        /// unwrapping.
        /// </summary>
        public long QueryMaxQueueDepth(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore) {
            return base.Channel.QueryMaxQueueDepth(_this, datastore);
        }
        
        /// <summary>
        /// Begin form of the queue-depth query.
        /// </summary>
        public System.IAsyncResult BeginQueryMaxQueueDepth(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryMaxQueueDepth(_this, datastore, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the long value once the asynchronous query completes.
        /// </summary>
        public long EndQueryMaxQueueDepth(System.IAsyncResult result) {
            return base.Channel.EndQueryMaxQueueDepth(result);
        }
        
        // CODEGEN: Generating message contract since the operation RemoveDatastoreEx_Task is neither RPC nor document wrapped.
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RemoveDatastoreEx_TaskResponse EvteTo.Vim25Api.VimPortType.RemoveDatastoreEx_Task(EvteTo.Vim25Api.RemoveDatastoreEx_TaskRequest request) {
            // Message-contract forwarder for the multi-datastore removal.
            return this.Channel.RemoveDatastoreEx_Task(request);
        }
        
        /// <summary>
        /// Accepts an array of datastore references, unlike RemoveDatastore, and returns a single
        /// reference taken from returnval. An empty or null array is passed to the channel as
        /// given.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference RemoveDatastoreEx_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference[] datastore) {
            EvteTo.Vim25Api.RemoveDatastoreEx_TaskRequest inValue = new EvteTo.Vim25Api.RemoveDatastoreEx_TaskRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            // The cast reaches the explicit request-typed member, as in the other message-contract
            // wrappers.
            EvteTo.Vim25Api.RemoveDatastoreEx_TaskResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).RemoveDatastoreEx_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginRemoveDatastoreEx_Task(EvteTo.Vim25Api.RemoveDatastoreEx_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            // Explicit Begin forwarder for the multi-datastore removal.
            return this.Channel.BeginRemoveDatastoreEx_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous multi-datastore removal; the reference comes from
        /// EndRemoveDatastoreEx_Task.
        /// </summary>
        public System.IAsyncResult BeginRemoveDatastoreEx_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference[] datastore, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.RemoveDatastoreEx_TaskRequest inValue = new EvteTo.Vim25Api.RemoveDatastoreEx_TaskRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginRemoveDatastoreEx_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RemoveDatastoreEx_TaskResponse EvteTo.Vim25Api.VimPortType.EndRemoveDatastoreEx_Task(System.IAsyncResult result) {
            // Returns the raw Response for the removal.
            return this.Channel.EndRemoveDatastoreEx_Task(result);
        }
        
        /// <summary>
        /// Unwraps the single reference from the completed removal.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndRemoveDatastoreEx_Task(System.IAsyncResult result) {
            EvteTo.Vim25Api.RemoveDatastoreEx_TaskResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndRemoveDatastoreEx_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Forwards userName and password as plain strings to the channel; this method does no
        /// processing of them.
        /// </summary>
        public void ConfigureDatastorePrincipal(EvteTo.Vim25Api.ManagedObjectReference _this, string userName, string password) {
            base.Channel.ConfigureDatastorePrincipal(_this, userName, password);
        }
        
        /// <summary>
        /// Begin form; the same credential strings are handed to Channel with the callback.
        /// </summary>
        public System.IAsyncResult BeginConfigureDatastorePrincipal(EvteTo.Vim25Api.ManagedObjectReference _this, string userName, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginConfigureDatastorePrincipal(_this, userName, password, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the principal configuration.
        /// </summary>
        public void EndConfigureDatastorePrincipal(System.IAsyncResult result) {
            base.Channel.EndConfigureDatastorePrincipal(result);
        }
        
        // CODEGEN: Generating message contract since the operation QueryUnresolvedVmfsVolumes is neither RPC nor document wrapped.
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryUnresolvedVmfsVolumesResponse EvteTo.Vim25Api.VimPortType.QueryUnresolvedVmfsVolumes(EvteTo.Vim25Api.QueryUnresolvedVmfsVolumesRequest request) {
            // Forwards the unresolved-volume query request.
            return this.Channel.QueryUnresolvedVmfsVolumes(request);
        }
        
        /// <summary>
        /// Needs only the target reference; returns the HostUnresolvedVmfsVolume array from
        /// returnval.
        /// </summary>
        public EvteTo.Vim25Api.HostUnresolvedVmfsVolume[] QueryUnresolvedVmfsVolumes(EvteTo.Vim25Api.ManagedObjectReference _this) {
            EvteTo.Vim25Api.QueryUnresolvedVmfsVolumesRequest inValue = new EvteTo.Vim25Api.QueryUnresolvedVmfsVolumesRequest();
            inValue._this = _this;
            EvteTo.Vim25Api.QueryUnresolvedVmfsVolumesResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryUnresolvedVmfsVolumes(inValue);
            // A null returnval is returned as null, so callers should not assume an empty array.
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginQueryUnresolvedVmfsVolumes(EvteTo.Vim25Api.QueryUnresolvedVmfsVolumesRequest request, System.AsyncCallback callback, object asyncState) {
            // Explicit Begin forwarder for the unresolved-volume query.
            return this.Channel.BeginQueryUnresolvedVmfsVolumes(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form; the array comes from EndQueryUnresolvedVmfsVolumes.
        /// </summary>
        public System.IAsyncResult BeginQueryUnresolvedVmfsVolumes(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.QueryUnresolvedVmfsVolumesRequest inValue = new EvteTo.Vim25Api.QueryUnresolvedVmfsVolumesRequest();
            inValue._this = _this;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryUnresolvedVmfsVolumes(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryUnresolvedVmfsVolumesResponse EvteTo.Vim25Api.VimPortType.EndQueryUnresolvedVmfsVolumes(System.IAsyncResult result) {
            // Returns the raw Response for the unresolved-volume query.
            return this.Channel.EndQueryUnresolvedVmfsVolumes(result);
        }
        
        /// <summary>
        /// Unwraps the volume array after completion.
        /// </summary>
        public EvteTo.Vim25Api.HostUnresolvedVmfsVolume[] EndQueryUnresolvedVmfsVolumes(System.IAsyncResult result) {
            EvteTo.Vim25Api.QueryUnresolvedVmfsVolumesResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryUnresolvedVmfsVolumes(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Direct-style call taking a resignature spec and returning a reference from the channel.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference ResignatureUnresolvedVmfsVolume_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostUnresolvedVmfsResignatureSpec resolutionSpec) {
            return base.Channel.ResignatureUnresolvedVmfsVolume_Task(_this, resolutionSpec);
        }
        
        /// <summary>
        /// Begin form of the resignature call.
        /// </summary>
        public System.IAsyncResult BeginResignatureUnresolvedVmfsVolume_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostUnresolvedVmfsResignatureSpec resolutionSpec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginResignatureUnresolvedVmfsVolume_Task(_this, resolutionSpec, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference from the completed resignature.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndResignatureUnresolvedVmfsVolume_Task(System.IAsyncResult result) {
            return base.Channel.EndResignatureUnresolvedVmfsVolume_Task(result);
        }
        
        /// <summary>
        /// Sends the HostDateTimeConfig object as given; the method returns nothing.
        /// </summary>
        public void UpdateDateTimeConfig(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostDateTimeConfig config) {
            base.Channel.UpdateDateTimeConfig(_this, config);
        }
        
        /// <summary>
        /// Begin form of the date/time update.
        /// </summary>
        public System.IAsyncResult BeginUpdateDateTimeConfig(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostDateTimeConfig config, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateDateTimeConfig(_this, config, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the date/time update and surfaces any failure from the remote call.
        /// </summary>
        public void EndUpdateDateTimeConfig(System.IAsyncResult result) {
            base.Channel.EndUpdateDateTimeConfig(result);
        }
    }
}
