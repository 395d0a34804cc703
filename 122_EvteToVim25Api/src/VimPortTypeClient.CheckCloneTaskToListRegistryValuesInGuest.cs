/*
 * Gives callers typed entry points, both blocking and Begin/End asynchronous, for clone checks,
 * guest aliases and credentials, guest files and directories, guest processes, environment
 * variables, and registry keys and values. Every call is forwarded to the WCF channel that
 * ClientBase holds. Operations whose contract uses wrapped request and response messages get two
 * members: an explicit interface member that hands the message to base.Channel, and a public
 * overload that builds a new request from loose arguments, calls the explicit member through a
 * cast of this, and returns only the response's returnval. All other operations pass their
 * arguments straight to base.Channel in the same order. These members keep no state of their own,
 * and each End call expects the IAsyncResult returned by its matching Begin call.
 */
namespace EvteTo.Vim25Api {
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        /// <summary>
        /// Explicit interface member that finishes the wrapped-message clone check and returns the
        /// whole CheckClone_TaskResponse. Marking it Advanced lets editors hide it, so the
        /// unwrapping public overload below becomes the usual entry point.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.CheckClone_TaskResponse EvteTo.Vim25Api.VimPortType.EndCheckClone_Task(System.IAsyncResult result) {
            return base.Channel.EndCheckClone_Task(result);
        }
        
        /// <summary>
        /// Unwraps the clone-check result. It goes through the explicit member above, which ends
        /// the channel call, and returns only the ManagedObjectReference held in returnval. The
        /// response wrapper is dropped.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndCheckClone_Task(System.IAsyncResult result) {
            // The cast to VimPortType selects the explicit implementation. Without the cast, the
            // name binds to this public method, whose ManagedObjectReference return type does not
            // fit retVal, and the line would not compile.
            EvteTo.Vim25Api.CheckClone_TaskResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndCheckClone_Task(result);
            // returnval is read only after the channel call has returned. If that call throws, the
            // exception leaves this method first and nothing is unwrapped.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Blocking wrapped-message form of the instant-clone check. It sends the request object to
        /// base.Channel unchanged and returns the full response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.CheckInstantClone_TaskResponse EvteTo.Vim25Api.VimPortType.CheckInstantClone_Task(EvteTo.Vim25Api.CheckInstantClone_TaskRequest request) {
            return base.Channel.CheckInstantClone_Task(request);
        }
        
        /// <summary>
        /// Builds a CheckInstantClone_TaskRequest from four arguments, sends it through the
        /// explicit member above, and returns the response's returnval. The arguments are not
        /// checked here, so any null goes into the request as it is.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference CheckInstantClone_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.VirtualMachineInstantCloneSpec spec, string[] testType) {
            EvteTo.Vim25Api.CheckInstantClone_TaskRequest inValue = new EvteTo.Vim25Api.CheckInstantClone_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.spec = spec;
            // testType is an array, so the request holds the same reference as the caller, not a
            // copy.
            inValue.testType = testType;
            // Blocks until the channel returns. An exception raised by the channel propagates out
            // of this method before returnval is read.
            EvteTo.Vim25Api.CheckInstantClone_TaskResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).CheckInstantClone_Task(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Starts the wrapped-message instant-clone check on the channel. callback and asyncState
        /// are passed through so the returned IAsyncResult carries the caller's state and the
        /// callback can run when the call finishes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginCheckInstantClone_Task(EvteTo.Vim25Api.CheckInstantClone_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckInstantClone_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Fills the same four request fields as the blocking overload, then starts the call
        /// through the explicit Begin member. The returned IAsyncResult must later go to
        /// EndCheckInstantClone_Task to obtain the reference.
        /// </summary>
        public System.IAsyncResult BeginCheckInstantClone_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.VirtualMachineInstantCloneSpec spec, string[] testType, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.CheckInstantClone_TaskRequest inValue = new EvteTo.Vim25Api.CheckInstantClone_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.spec = spec;
            inValue.testType = testType;
            // Only the start of the call happens here and no response is read. returnval is
            // unwrapped later by the public End overload.
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginCheckInstantClone_Task(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the wrapped-message instant-clone check and returns the whole response. Callers
        /// normally use the public End overload below, which unwraps it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.CheckInstantClone_TaskResponse EvteTo.Vim25Api.VimPortType.EndCheckInstantClone_Task(System.IAsyncResult result) {
            return base.Channel.EndCheckInstantClone_Task(result);
        }
        
        /// <summary>
        /// Pass the IAsyncResult from BeginCheckInstantClone_Task. The explicit End member ends the
        /// channel call, and this method returns only returnval.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndCheckInstantClone_Task(System.IAsyncResult result) {
            EvteTo.Vim25Api.CheckInstantClone_TaskResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndCheckInstantClone_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Alias calls like this one use no wrapper. Every argument, including mapCert and
        /// base64Cert, goes to base.Channel in the same order, and nothing is returned.
        /// </summary>
        public void AddGuestAlias(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string username, bool mapCert, string base64Cert, EvteTo.Vim25Api.GuestAuthAliasInfo aliasInfo) {
            base.Channel.AddGuestAlias(_this, vm, auth, username, mapCert, base64Cert, aliasInfo);
        }
        
        /// <summary>
        /// Starts AddGuestAlias on the channel. The call has no result, so EndAddGuestAlias only
        /// completes it and rethrows any exception the call produced.
        /// </summary>
        public System.IAsyncResult BeginAddGuestAlias(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string username, bool mapCert, string base64Cert, EvteTo.Vim25Api.GuestAuthAliasInfo aliasInfo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddGuestAlias(_this, vm, auth, username, mapCert, base64Cert, aliasInfo, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from BeginAddGuestAlias. Completing the call here is the
        /// only point where a failure becomes visible to the caller.
        /// </summary>
        public void EndAddGuestAlias(System.IAsyncResult result) {
            base.Channel.EndAddGuestAlias(result);
        }
        
        /// <summary>
        /// Sends username, base64Cert and subject together. RemoveGuestAliasByCert below sends the
        /// same arguments except subject.
        /// </summary>
        public void RemoveGuestAlias(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string username, string base64Cert, EvteTo.Vim25Api.GuestAuthSubject subject) {
            base.Channel.RemoveGuestAlias(_this, vm, auth, username, base64Cert, subject);
        }
        
        /// <summary>
        /// Asynchronous start of RemoveGuestAlias with the same six arguments plus callback and
        /// asyncState, all forwarded unchanged.
        /// </summary>
        public System.IAsyncResult BeginRemoveGuestAlias(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string username, string base64Cert, EvteTo.Vim25Api.GuestAuthSubject subject, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveGuestAlias(_this, vm, auth, username, base64Cert, subject, callback, asyncState);
        }
        
        public void EndRemoveGuestAlias(System.IAsyncResult result) {
            base.Channel.EndRemoveGuestAlias(result);
        }
        
        /// <summary>
        /// Same argument list as RemoveGuestAlias except that no GuestAuthSubject is sent.
        /// </summary>
        public void RemoveGuestAliasByCert(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string username, string base64Cert) {
            base.Channel.RemoveGuestAliasByCert(_this, vm, auth, username, base64Cert);
        }
        
        /// <summary>
        /// Starts RemoveGuestAliasByCert. Finish the call with EndRemoveGuestAliasByCert using the
        /// IAsyncResult returned here.
        /// </summary>
        public System.IAsyncResult BeginRemoveGuestAliasByCert(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string username, string base64Cert, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveGuestAliasByCert(_this, vm, auth, username, base64Cert, callback, asyncState);
        }
        
        public void EndRemoveGuestAliasByCert(System.IAsyncResult result) {
            base.Channel.EndRemoveGuestAliasByCert(result);
        }
        
        /// <summary>
        /// Wrapped-message list of guest aliases. It returns the ListGuestAliasesResponse exactly
        /// as the channel produced it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ListGuestAliasesResponse EvteTo.Vim25Api.VimPortType.ListGuestAliases(EvteTo.Vim25Api.ListGuestAliasesRequest request) {
            return base.Channel.ListGuestAliases(request);
        }
        
        /// <summary>
        /// Builds the request and returns the GuestAliases array from returnval. For example, with
        /// arguments r, v, a and "u", the request gets _this = r, vm = v, auth = a and username =
        /// "u", and the explicit member passes that request to the channel.
        /// </summary>
        public EvteTo.Vim25Api.GuestAliases[] ListGuestAliases(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string username) {
            EvteTo.Vim25Api.ListGuestAliasesRequest inValue = new EvteTo.Vim25Api.ListGuestAliasesRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.auth = auth;
            inValue.username = username;
            // The cast is required because the explicit member is reachable only through the
            // interface. No public ListGuestAliases accepts a ListGuestAliasesRequest.
            EvteTo.Vim25Api.ListGuestAliasesResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).ListGuestAliases(inValue);
            // The array is returned as the response holds it, with no copy and no null check. An
            // empty or null array therefore reaches the caller unchanged.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Starts the wrapped list call. The response is not available until EndListGuestAliases is
        /// called with the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginListGuestAliases(EvteTo.Vim25Api.ListGuestAliasesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListGuestAliases(request, callback, asyncState);
        }
        
        /// <summary>
        /// Fills the same four request fields as the blocking overload. Each overload fills the
        /// request separately, so a field added to ListGuestAliasesRequest must be set in both.
        /// </summary>
        public System.IAsyncResult BeginListGuestAliases(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string username, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.ListGuestAliasesRequest inValue = new EvteTo.Vim25Api.ListGuestAliasesRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.auth = auth;
            inValue.username = username;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginListGuestAliases(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the wrapped list call and returns the response wrapper. Unwrapping is left to the
        /// public overload below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ListGuestAliasesResponse EvteTo.Vim25Api.VimPortType.EndListGuestAliases(System.IAsyncResult result) {
            return base.Channel.EndListGuestAliases(result);
        }
        
        /// <summary>
        /// Uses the explicit End member and then returns returnval, so callers get the GuestAliases
        /// array without the response type.
        /// </summary>
        public EvteTo.Vim25Api.GuestAliases[] EndListGuestAliases(System.IAsyncResult result) {
            EvteTo.Vim25Api.ListGuestAliasesResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndListGuestAliases(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Wrapped-message form for mapped aliases. Unlike ListGuestAliases, its request carries no
        /// username.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ListGuestMappedAliasesResponse EvteTo.Vim25Api.VimPortType.ListGuestMappedAliases(EvteTo.Vim25Api.ListGuestMappedAliasesRequest request) {
            return base.Channel.ListGuestMappedAliases(request);
        }
        
        /// <summary>
        /// Fills only _this, vm and auth, sends the request through the explicit member, and
        /// returns returnval as a GuestMappedAliases array.
        /// </summary>
        public EvteTo.Vim25Api.GuestMappedAliases[] ListGuestMappedAliases(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth) {
            EvteTo.Vim25Api.ListGuestMappedAliasesRequest inValue = new EvteTo.Vim25Api.ListGuestMappedAliasesRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.auth = auth;
            EvteTo.Vim25Api.ListGuestMappedAliasesResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).ListGuestMappedAliases(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginListGuestMappedAliases(EvteTo.Vim25Api.ListGuestMappedAliasesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListGuestMappedAliases(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same three-field request as the blocking overload and starts it. The matching
        /// End overload returns the array.
        /// </summary>
        public System.IAsyncResult BeginListGuestMappedAliases(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.ListGuestMappedAliasesRequest inValue = new EvteTo.Vim25Api.ListGuestMappedAliasesRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.auth = auth;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginListGuestMappedAliases(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ListGuestMappedAliasesResponse EvteTo.Vim25Api.VimPortType.EndListGuestMappedAliases(System.IAsyncResult result) {
            return base.Channel.EndListGuestMappedAliases(result);
        }
        
        /// <summary>
        /// Pass the IAsyncResult from BeginListGuestMappedAliases. Only returnval from the response
        /// is handed back.
        /// </summary>
        public EvteTo.Vim25Api.GuestMappedAliases[] EndListGuestMappedAliases(System.IAsyncResult result) {
            EvteTo.Vim25Api.ListGuestMappedAliasesResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndListGuestMappedAliases(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Passes the three arguments straight to the channel and returns nothing. A failed check
        /// can only reach the caller as an exception from the channel.
        /// </summary>
        public void ValidateCredentialsInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth) {
            base.Channel.ValidateCredentialsInGuest(_this, vm, auth);
        }
        
        public System.IAsyncResult BeginValidateCredentialsInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValidateCredentialsInGuest(_this, vm, auth, callback, asyncState);
        }
        
        public void EndValidateCredentialsInGuest(System.IAsyncResult result) {
            base.Channel.EndValidateCredentialsInGuest(result);
        }
        
        /// <summary>
        /// Returns the GuestAuthentication that the channel sends back. sessionID is forwarded as
        /// given, with no check on zero or negative values.
        /// </summary>
        public EvteTo.Vim25Api.GuestAuthentication AcquireCredentialsInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication requestedAuth, long sessionID) {
            return base.Channel.AcquireCredentialsInGuest(_this, vm, requestedAuth, sessionID);
        }
        
        public System.IAsyncResult BeginAcquireCredentialsInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication requestedAuth, long sessionID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAcquireCredentialsInGuest(_this, vm, requestedAuth, sessionID, callback, asyncState);
        }
        
        /// <summary>
        /// Reads the GuestAuthentication directly from the channel's End call. No response wrapper
        /// sits in between.
        /// </summary>
        public EvteTo.Vim25Api.GuestAuthentication EndAcquireCredentialsInGuest(System.IAsyncResult result) {
            return base.Channel.EndAcquireCredentialsInGuest(result);
        }
        
        /// <summary>
        /// Takes the same three arguments as ValidateCredentialsInGuest and, like it, returns
        /// nothing.
        /// </summary>
        public void ReleaseCredentialsInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth) {
            base.Channel.ReleaseCredentialsInGuest(_this, vm, auth);
        }
        
        public System.IAsyncResult BeginReleaseCredentialsInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReleaseCredentialsInGuest(_this, vm, auth, callback, asyncState);
        }
        
        public void EndReleaseCredentialsInGuest(System.IAsyncResult result) {
            base.Channel.EndReleaseCredentialsInGuest(result);
        }
        
        /// <summary>
        /// directoryPath and createParentDirectories are forwarded exactly as passed. This client
        /// adds no path handling of its own.
        /// </summary>
        public void MakeDirectoryInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string directoryPath, bool createParentDirectories) {
            base.Channel.MakeDirectoryInGuest(_this, vm, auth, directoryPath, createParentDirectories);
        }
        
        public System.IAsyncResult BeginMakeDirectoryInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string directoryPath, bool createParentDirectories, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMakeDirectoryInGuest(_this, vm, auth, directoryPath, createParentDirectories, callback, asyncState);
        }
        
        public void EndMakeDirectoryInGuest(System.IAsyncResult result) {
            base.Channel.EndMakeDirectoryInGuest(result);
        }
        
        /// <summary>
        /// filePath reaches the channel unaltered. An empty or null path is not rejected here.
        /// </summary>
        public void DeleteFileInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string filePath) {
            base.Channel.DeleteFileInGuest(_this, vm, auth, filePath);
        }
        
        public System.IAsyncResult BeginDeleteFileInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string filePath, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteFileInGuest(_this, vm, auth, filePath, callback, asyncState);
        }
        
        public void EndDeleteFileInGuest(System.IAsyncResult result) {
            base.Channel.EndDeleteFileInGuest(result);
        }
        
        /// <summary>
        /// recursive is only forwarded. Whatever it selects is decided past the channel, not in
        /// this method.
        /// </summary>
        public void DeleteDirectoryInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string directoryPath, bool recursive) {
            base.Channel.DeleteDirectoryInGuest(_this, vm, auth, directoryPath, recursive);
        }
        
        public System.IAsyncResult BeginDeleteDirectoryInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string directoryPath, bool recursive, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteDirectoryInGuest(_this, vm, auth, directoryPath, recursive, callback, asyncState);
        }
        
        public void EndDeleteDirectoryInGuest(System.IAsyncResult result) {
            base.Channel.EndDeleteDirectoryInGuest(result);
        }
        
        /// <summary>
        /// Source and destination paths are not compared or normalized here. Both go to the channel
        /// as given.
        /// </summary>
        public void MoveDirectoryInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string srcDirectoryPath, string dstDirectoryPath) {
            base.Channel.MoveDirectoryInGuest(_this, vm, auth, srcDirectoryPath, dstDirectoryPath);
        }
        
        public System.IAsyncResult BeginMoveDirectoryInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string srcDirectoryPath, string dstDirectoryPath, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMoveDirectoryInGuest(_this, vm, auth, srcDirectoryPath, dstDirectoryPath, callback, asyncState);
        }
        
        public void EndMoveDirectoryInGuest(System.IAsyncResult result) {
            base.Channel.EndMoveDirectoryInGuest(result);
        }
        
        /// <summary>
        /// overwrite, like the other flags in these members, is sent unchanged together with both
        /// paths.
        /// </summary>
        public void MoveFileInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string srcFilePath, string dstFilePath, bool overwrite) {
            base.Channel.MoveFileInGuest(_this, vm, auth, srcFilePath, dstFilePath, overwrite);
        }
        
        public System.IAsyncResult BeginMoveFileInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string srcFilePath, string dstFilePath, bool overwrite, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMoveFileInGuest(_this, vm, auth, srcFilePath, dstFilePath, overwrite, callback, asyncState);
        }
        
        public void EndMoveFileInGuest(System.IAsyncResult result) {
            base.Channel.EndMoveFileInGuest(result);
        }
        
        /// <summary>
        /// Returns the string from the channel directly. prefix, suffix and directoryPath are
        /// passed through and are not combined in this method.
        /// </summary>
        public string CreateTemporaryFileInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string prefix, string suffix, string directoryPath) {
            return base.Channel.CreateTemporaryFileInGuest(_this, vm, auth, prefix, suffix, directoryPath);
        }
        
        public System.IAsyncResult BeginCreateTemporaryFileInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string prefix, string suffix, string directoryPath, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateTemporaryFileInGuest(_this, vm, auth, prefix, suffix, directoryPath, callback, asyncState);
        }
        
        public string EndCreateTemporaryFileInGuest(System.IAsyncResult result) {
            return base.Channel.EndCreateTemporaryFileInGuest(result);
        }
        
        /// <summary>
        /// Has the same argument list as CreateTemporaryFileInGuest. Only the channel operation
        /// called differs.
        /// </summary>
        public string CreateTemporaryDirectoryInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string prefix, string suffix, string directoryPath) {
            return base.Channel.CreateTemporaryDirectoryInGuest(_this, vm, auth, prefix, suffix, directoryPath);
        }
        
        public System.IAsyncResult BeginCreateTemporaryDirectoryInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string prefix, string suffix, string directoryPath, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateTemporaryDirectoryInGuest(_this, vm, auth, prefix, suffix, directoryPath, callback, asyncState);
        }
        
        public string EndCreateTemporaryDirectoryInGuest(System.IAsyncResult result) {
            return base.Channel.EndCreateTemporaryDirectoryInGuest(result);
        }
        
        /// <summary>
        /// index, maxResults and matchPattern go to the channel unchanged. The method makes one
        /// call and returns one GuestListFileInfo, with no loop and no range checks.
        /// </summary>
        public EvteTo.Vim25Api.GuestListFileInfo ListFilesInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string filePath, int index, int maxResults, string matchPattern) {
            return base.Channel.ListFilesInGuest(_this, vm, auth, filePath, index, maxResults, matchPattern);
        }
        
        /// <summary>
        /// Asynchronous start with the same arguments. EndListFilesInGuest returns the
        /// GuestListFileInfo directly from the channel.
        /// </summary>
        public System.IAsyncResult BeginListFilesInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string filePath, int index, int maxResults, string matchPattern, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListFilesInGuest(_this, vm, auth, filePath, index, maxResults, matchPattern, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.GuestListFileInfo EndListFilesInGuest(System.IAsyncResult result) {
            return base.Channel.EndListFilesInGuest(result);
        }
        
        /// <summary>
        /// guestFilePath and the GuestFileAttributes object are forwarded as is. The method returns
        /// nothing.
        /// </summary>
        public void ChangeFileAttributesInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string guestFilePath, EvteTo.Vim25Api.GuestFileAttributes fileAttributes) {
            base.Channel.ChangeFileAttributesInGuest(_this, vm, auth, guestFilePath, fileAttributes);
        }
        
        public System.IAsyncResult BeginChangeFileAttributesInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string guestFilePath, EvteTo.Vim25Api.GuestFileAttributes fileAttributes, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginChangeFileAttributesInGuest(_this, vm, auth, guestFilePath, fileAttributes, callback, asyncState);
        }
        
        public void EndChangeFileAttributesInGuest(System.IAsyncResult result) {
            base.Channel.EndChangeFileAttributesInGuest(result);
        }
        
        /// <summary>
        /// Returns the FileTransferInformation object from the channel. No file content passes
        /// through this method.
        /// </summary>
        public EvteTo.Vim25Api.FileTransferInformation InitiateFileTransferFromGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string guestFilePath) {
            return base.Channel.InitiateFileTransferFromGuest(_this, vm, auth, guestFilePath);
        }
        
        public System.IAsyncResult BeginInitiateFileTransferFromGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string guestFilePath, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginInitiateFileTransferFromGuest(_this, vm, auth, guestFilePath, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.FileTransferInformation EndInitiateFileTransferFromGuest(System.IAsyncResult result) {
            return base.Channel.EndInitiateFileTransferFromGuest(result);
        }
        
        /// <summary>
        /// fileSize is a long forwarded unchanged, so values beyond int range pass through. The
        /// returned string comes straight from the channel.
        /// </summary>
        public string InitiateFileTransferToGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string guestFilePath, EvteTo.Vim25Api.GuestFileAttributes fileAttributes, long fileSize, bool overwrite) {
            return base.Channel.InitiateFileTransferToGuest(_this, vm, auth, guestFilePath, fileAttributes, fileSize, overwrite);
        }
        
        public System.IAsyncResult BeginInitiateFileTransferToGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string guestFilePath, EvteTo.Vim25Api.GuestFileAttributes fileAttributes, long fileSize, bool overwrite, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginInitiateFileTransferToGuest(_this, vm, auth, guestFilePath, fileAttributes, fileSize, overwrite, callback, asyncState);
        }
        
        public string EndInitiateFileTransferToGuest(System.IAsyncResult result) {
            return base.Channel.EndInitiateFileTransferToGuest(result);
        }
        
        /// <summary>
        /// Returns the long the channel gives back. The pids of ListProcessesInGuest and the pid of
        /// TerminateProcessInGuest use the same long type.
        /// </summary>
        public long StartProgramInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, EvteTo.Vim25Api.GuestProgramSpec spec) {
            return base.Channel.StartProgramInGuest(_this, vm, auth, spec);
        }
        
        public System.IAsyncResult BeginStartProgramInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, EvteTo.Vim25Api.GuestProgramSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStartProgramInGuest(_this, vm, auth, spec, callback, asyncState);
        }
        
        public long EndStartProgramInGuest(System.IAsyncResult result) {
            return base.Channel.EndStartProgramInGuest(result);
        }
        
        /// <summary>
        /// Wrapped-message form of the process listing. The response is returned whole.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ListProcessesInGuestResponse EvteTo.Vim25Api.VimPortType.ListProcessesInGuest(EvteTo.Vim25Api.ListProcessesInGuestRequest request) {
            return base.Channel.ListProcessesInGuest(request);
        }
        
        /// <summary>
        /// pids is stored in the request by reference. A null or empty array is sent as given,
        /// because nothing here inspects it.
        /// </summary>
        public EvteTo.Vim25Api.GuestProcessInfo[] ListProcessesInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, long[] pids) {
            EvteTo.Vim25Api.ListProcessesInGuestRequest inValue = new EvteTo.Vim25Api.ListProcessesInGuestRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.auth = auth;
            inValue.pids = pids;
            // Goes through the explicit member, which is the only place that reaches base.Channel
            // for this operation.
            EvteTo.Vim25Api.ListProcessesInGuestResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).ListProcessesInGuest(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginListProcessesInGuest(EvteTo.Vim25Api.ListProcessesInGuestRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListProcessesInGuest(request, callback, asyncState);
        }
        
        /// <summary>
        /// Fills the same four fields as the blocking overload and starts the call. The
        /// GuestProcessInfo array becomes available from EndListProcessesInGuest.
        /// </summary>
        public System.IAsyncResult BeginListProcessesInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, long[] pids, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.ListProcessesInGuestRequest inValue = new EvteTo.Vim25Api.ListProcessesInGuestRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.auth = auth;
            inValue.pids = pids;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginListProcessesInGuest(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ListProcessesInGuestResponse EvteTo.Vim25Api.VimPortType.EndListProcessesInGuest(System.IAsyncResult result) {
            return base.Channel.EndListProcessesInGuest(result);
        }
        
        /// <summary>
        /// Unwraps returnval after the explicit End member completes the channel call.
        /// </summary>
        public EvteTo.Vim25Api.GuestProcessInfo[] EndListProcessesInGuest(System.IAsyncResult result) {
            EvteTo.Vim25Api.ListProcessesInGuestResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndListProcessesInGuest(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Sends a single pid per call. Acting on several values means making one call for each.
        /// </summary>
        public void TerminateProcessInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, long pid) {
            base.Channel.TerminateProcessInGuest(_this, vm, auth, pid);
        }
        
        public System.IAsyncResult BeginTerminateProcessInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, long pid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTerminateProcessInGuest(_this, vm, auth, pid, callback, asyncState);
        }
        
        public void EndTerminateProcessInGuest(System.IAsyncResult result) {
            base.Channel.EndTerminateProcessInGuest(result);
        }
        
        /// <summary>
        /// Wrapped-message form for reading environment variables. The response is returned whole.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ReadEnvironmentVariableInGuestResponse EvteTo.Vim25Api.VimPortType.ReadEnvironmentVariableInGuest(EvteTo.Vim25Api.ReadEnvironmentVariableInGuestRequest request) {
            return base.Channel.ReadEnvironmentVariableInGuest(request);
        }
        
        /// <summary>
        /// names is forwarded by reference, like pids. The string array returned is whatever
        /// returnval holds, with no copy and no null check.
        /// </summary>
        public string[] ReadEnvironmentVariableInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string[] names) {
            EvteTo.Vim25Api.ReadEnvironmentVariableInGuestRequest inValue = new EvteTo.Vim25Api.ReadEnvironmentVariableInGuestRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.auth = auth;
            inValue.names = names;
            EvteTo.Vim25Api.ReadEnvironmentVariableInGuestResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).ReadEnvironmentVariableInGuest(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginReadEnvironmentVariableInGuest(EvteTo.Vim25Api.ReadEnvironmentVariableInGuestRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReadEnvironmentVariableInGuest(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same request as the blocking overload. Keep both in step if
        /// ReadEnvironmentVariableInGuestRequest changes.
        /// </summary>
        public System.IAsyncResult BeginReadEnvironmentVariableInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string[] names, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.ReadEnvironmentVariableInGuestRequest inValue = new EvteTo.Vim25Api.ReadEnvironmentVariableInGuestRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.auth = auth;
            inValue.names = names;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginReadEnvironmentVariableInGuest(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ReadEnvironmentVariableInGuestResponse EvteTo.Vim25Api.VimPortType.EndReadEnvironmentVariableInGuest(System.IAsyncResult result) {
            return base.Channel.EndReadEnvironmentVariableInGuest(result);
        }
        
        /// <summary>
        /// Pass the IAsyncResult from BeginReadEnvironmentVariableInGuest. Only returnval is handed
        /// back.
        /// </summary>
        public string[] EndReadEnvironmentVariableInGuest(System.IAsyncResult result) {
            EvteTo.Vim25Api.ReadEnvironmentVariableInGuestResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndReadEnvironmentVariableInGuest(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// keyName, isVolatile and classType are forwarded unchanged, and nothing is returned.
        /// </summary>
        public void CreateRegistryKeyInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, EvteTo.Vim25Api.GuestRegKeyNameSpec keyName, bool isVolatile, string classType) {
            base.Channel.CreateRegistryKeyInGuest(_this, vm, auth, keyName, isVolatile, classType);
        }
        
        public System.IAsyncResult BeginCreateRegistryKeyInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, EvteTo.Vim25Api.GuestRegKeyNameSpec keyName, bool isVolatile, string classType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateRegistryKeyInGuest(_this, vm, auth, keyName, isVolatile, classType, callback, asyncState);
        }
        
        public void EndCreateRegistryKeyInGuest(System.IAsyncResult result) {
            base.Channel.EndCreateRegistryKeyInGuest(result);
        }
        
        /// <summary>
        /// Wrapped-message form for listing registry keys. The response is returned whole.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ListRegistryKeysInGuestResponse EvteTo.Vim25Api.VimPortType.ListRegistryKeysInGuest(EvteTo.Vim25Api.ListRegistryKeysInGuestRequest request) {
            return base.Channel.ListRegistryKeysInGuest(request);
        }
        
        /// <summary>
        /// Fills a six-field request, including keyName, recursive and matchPattern, and returns a
        /// GuestRegKeyRecordSpec array from returnval.
        /// </summary>
        public EvteTo.Vim25Api.GuestRegKeyRecordSpec[] ListRegistryKeysInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, EvteTo.Vim25Api.GuestRegKeyNameSpec keyName, bool recursive, string matchPattern) {
            EvteTo.Vim25Api.ListRegistryKeysInGuestRequest inValue = new EvteTo.Vim25Api.ListRegistryKeysInGuestRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.auth = auth;
            inValue.keyName = keyName;
            inValue.recursive = recursive;
            inValue.matchPattern = matchPattern;
            // The cast reaches the explicit member. Calling by name without it finds no overload
            // that takes a ListRegistryKeysInGuestRequest.
            EvteTo.Vim25Api.ListRegistryKeysInGuestResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).ListRegistryKeysInGuest(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginListRegistryKeysInGuest(EvteTo.Vim25Api.ListRegistryKeysInGuestRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListRegistryKeysInGuest(request, callback, asyncState);
        }
        
        /// <summary>
        /// Duplicates the six field assignments of the blocking overload, then starts the call. A
        /// field added to the request must be set here as well.
        /// </summary>
        public System.IAsyncResult BeginListRegistryKeysInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, EvteTo.Vim25Api.GuestRegKeyNameSpec keyName, bool recursive, string matchPattern, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.ListRegistryKeysInGuestRequest inValue = new EvteTo.Vim25Api.ListRegistryKeysInGuestRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.auth = auth;
            inValue.keyName = keyName;
            inValue.recursive = recursive;
            inValue.matchPattern = matchPattern;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginListRegistryKeysInGuest(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ListRegistryKeysInGuestResponse EvteTo.Vim25Api.VimPortType.EndListRegistryKeysInGuest(System.IAsyncResult result) {
            return base.Channel.EndListRegistryKeysInGuest(result);
        }
        
        /// <summary>
        /// Unwraps returnval after the explicit End member finishes the channel call.
        /// </summary>
        public EvteTo.Vim25Api.GuestRegKeyRecordSpec[] EndListRegistryKeysInGuest(System.IAsyncResult result) {
            EvteTo.Vim25Api.ListRegistryKeysInGuestResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndListRegistryKeysInGuest(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// keyName and recursive go to the channel as given, and nothing is returned.
        /// </summary>
        public void DeleteRegistryKeyInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, EvteTo.Vim25Api.GuestRegKeyNameSpec keyName, bool recursive) {
            base.Channel.DeleteRegistryKeyInGuest(_this, vm, auth, keyName, recursive);
        }
        
        public System.IAsyncResult BeginDeleteRegistryKeyInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, EvteTo.Vim25Api.GuestRegKeyNameSpec keyName, bool recursive, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteRegistryKeyInGuest(_this, vm, auth, keyName, recursive, callback, asyncState);
        }
        
        public void EndDeleteRegistryKeyInGuest(System.IAsyncResult result) {
            base.Channel.EndDeleteRegistryKeyInGuest(result);
        }
        
        /// <summary>
        /// Takes a single GuestRegValueSpec. ListRegistryValuesInGuest returns arrays of this same
        /// type, so its elements can be passed here one at a time.
        /// </summary>
        public void SetRegistryValueInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, EvteTo.Vim25Api.GuestRegValueSpec value) {
            base.Channel.SetRegistryValueInGuest(_this, vm, auth, value);
        }
        
        public System.IAsyncResult BeginSetRegistryValueInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, EvteTo.Vim25Api.GuestRegValueSpec value, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetRegistryValueInGuest(_this, vm, auth, value, callback, asyncState);
        }
        
        public void EndSetRegistryValueInGuest(System.IAsyncResult result) {
            base.Channel.EndSetRegistryValueInGuest(result);
        }
        
        /// <summary>
        /// Wrapped-message form for listing registry values. The response is returned whole.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ListRegistryValuesInGuestResponse EvteTo.Vim25Api.VimPortType.ListRegistryValuesInGuest(EvteTo.Vim25Api.ListRegistryValuesInGuestRequest request) {
            return base.Channel.ListRegistryValuesInGuest(request);
        }
        
        /// <summary>
        /// Builds a six-field request with keyName, expandStrings and matchPattern, sends it
        /// through the explicit member, and returns the GuestRegValueSpec array from returnval.
        /// </summary>
        public EvteTo.Vim25Api.GuestRegValueSpec[] ListRegistryValuesInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, EvteTo.Vim25Api.GuestRegKeyNameSpec keyName, bool expandStrings, string matchPattern) {
            EvteTo.Vim25Api.ListRegistryValuesInGuestRequest inValue = new EvteTo.Vim25Api.ListRegistryValuesInGuestRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.auth = auth;
            inValue.keyName = keyName;
            inValue.expandStrings = expandStrings;
            inValue.matchPattern = matchPattern;
            // Blocks until the channel returns. An exception from the channel leaves the method
            // before returnval is read.
            EvteTo.Vim25Api.ListRegistryValuesInGuestResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).ListRegistryValuesInGuest(inValue);
            // The array is returned by reference, with no copy and no null check.
            return retVal.returnval;
        }
    }
}
