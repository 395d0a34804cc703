/*
 * Exposes a block of remote operations of the VimPortType contract as ordinary C# methods, each
 * forwarding its arguments through the channel that System.ServiceModel.ClientBase<VimPortType>
 * supplies. Every operation comes as a blocking method plus a Task-returning twin that sends the
 * same arguments. Most methods pass their parameters straight to base.Channel. A subset packs them
 * into a request object, sends that through an explicit VimPortType member, and in the blocking
 * form hands back only the response's returnval. The methods keep no state of their own and
 * enforce no call order, and every public method takes _this first as the server-side object the
 * operation acts on.
 */
namespace Evteto.Calderex.Vim {
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        
        /// <summary>
        /// Unlike Login below, this takes no credential argument: only _this and locale are sent,
        /// and the UserSession the channel yields is returned unchanged.
        /// </summary>
        public UserSession LoginByToken(ManagedObjectReference _this, string locale) {
            return base.Channel.LoginByToken(_this, locale);
        }
        
        /// <summary>
        /// Returns the channel's Task as is, without awaiting it, so this method adds no
        /// continuation or error handling of its own around the call.
        /// </summary>
        public System.Threading.Tasks.Task<UserSession> LoginByTokenAsync(ManagedObjectReference _this, string locale) {
            return base.Channel.LoginByTokenAsync(_this, locale);
        }
        
        /// <summary>
        /// userName and password are forwarded exactly as given, with no trimming, null check or
        /// emptiness check on this side, so an empty password reaches the channel like any other
        /// string.
        /// </summary>
        public UserSession Login(ManagedObjectReference _this, string userName, string password, string locale) {
            return base.Channel.Login(_this, userName, password, locale);
        }
        
        /// <summary>
        /// Same argument order as Login, userName before password; both are plain strings, so
        /// swapping them at a call site still compiles and only the server would notice.
        /// </summary>
        public System.Threading.Tasks.Task<UserSession> LoginAsync(ManagedObjectReference _this, string userName, string password, string locale) {
            return base.Channel.LoginAsync(_this, userName, password, locale);
        }
        
        /// <summary>
        /// base64Token is forwarded as text; this method neither decodes it nor checks that it is
        /// valid Base64.
        /// </summary>
        public UserSession LoginBySSPI(ManagedObjectReference _this, string base64Token, string locale) {
            return base.Channel.LoginBySSPI(_this, base64Token, locale);
        }
        
        /// <summary>
        /// Awaiting the returned Task yields the same UserSession object the blocking LoginBySSPI
        /// would return.
        /// </summary>
        public System.Threading.Tasks.Task<UserSession> LoginBySSPIAsync(ManagedObjectReference _this, string base64Token, string locale) {
            return base.Channel.LoginBySSPIAsync(_this, base64Token, locale);
        }
        
        /// <summary>
        /// Nothing comes back, so a failed logout can only surface as an exception from the
        /// channel; the method does not close or dispose the channel, so ending a session and
        /// closing this client are separate steps.
        /// </summary>
        public void Logout(ManagedObjectReference _this) {
            base.Channel.Logout(_this);
        }
        
        /// <summary>
        /// The Task has no result; its completion is the only signal that the logout exchange
        /// finished.
        /// </summary>
        public System.Threading.Tasks.Task LogoutAsync(ManagedObjectReference _this) {
            return base.Channel.LogoutAsync(_this);
        }
        
        /// <summary>
        /// The SessionManagerLocalTicket object is returned as received; reading its fields is left
        /// to the caller.
        /// </summary>
        public SessionManagerLocalTicket AcquireLocalTicket(ManagedObjectReference _this, string userName) {
            return base.Channel.AcquireLocalTicket(_this, userName);
        }
        
        /// <summary>
        /// Async twin; the ticket arrives as the result of the Task.
        /// </summary>
        public System.Threading.Tasks.Task<SessionManagerLocalTicket> AcquireLocalTicketAsync(ManagedObjectReference _this, string userName) {
            return base.Channel.AcquireLocalTicketAsync(_this, userName);
        }
        
        /// <summary>
        /// The whole SessionManagerServiceRequestSpec is handed over as one object; none of its
        /// members are inspected or filled in before sending.
        /// </summary>
        public SessionManagerGenericServiceTicket AcquireGenericServiceTicket(ManagedObjectReference _this, SessionManagerServiceRequestSpec spec) {
            return base.Channel.AcquireGenericServiceTicket(_this, spec);
        }
        
        public System.Threading.Tasks.Task<SessionManagerGenericServiceTicket> AcquireGenericServiceTicketAsync(ManagedObjectReference _this, SessionManagerServiceRequestSpec spec) {
            return base.Channel.AcquireGenericServiceTicketAsync(_this, spec);
        }
        
        /// <summary>
        /// Explicit VimPortType member that sends a ready-made TerminateSessionRequest. The
        /// EditorBrowsable Advanced attribute hides it from ordinary code completion, and as an
        /// explicit interface member it is only reachable through a VimPortType reference, which is
        /// why the overloads below cast this before calling it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TerminateSessionResponse VimPortType.TerminateSession(TerminateSessionRequest request) {
            return base.Channel.TerminateSession(request);
        }
        
        /// <summary>
        /// Wraps _this and the sessionId array into a TerminateSessionRequest and sends it through
        /// the explicit member above. The response object is dropped, which is why this overload is
        /// void. The array is not checked, so null or empty goes into the request as is.
        /// </summary>
        public void TerminateSession(ManagedObjectReference _this, string[] sessionId) {
            TerminateSessionRequest inValue = new TerminateSessionRequest();
            inValue._this = _this;
            inValue.sessionId = sessionId;
            ((VimPortType)(this)).TerminateSession(inValue);
        }
        
        /// <summary>
        /// Async explicit counterpart, reached from the overload below through the same cast to
        /// VimPortType.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TerminateSessionResponse> VimPortType.TerminateSessionAsync(TerminateSessionRequest request) {
            return base.Channel.TerminateSessionAsync(request);
        }
        
        /// <summary>
        /// Unlike the void blocking overload, this returns the Task of the whole
        /// TerminateSessionResponse, so the sync and async forms of one operation have different
        /// result shapes.
        /// </summary>
        public System.Threading.Tasks.Task<TerminateSessionResponse> TerminateSessionAsync(ManagedObjectReference _this, string[] sessionId) {
            TerminateSessionRequest inValue = new TerminateSessionRequest();
            inValue._this = _this;
            inValue.sessionId = sessionId;
            return ((VimPortType)(this)).TerminateSessionAsync(inValue);
        }
        
        /// <summary>
        /// The locale string is sent for the object named by _this with no format check here, so
        /// any string goes out unchanged.
        /// </summary>
        public void SetLocale(ManagedObjectReference _this, string locale) {
            base.Channel.SetLocale(_this, locale);
        }
        
        public System.Threading.Tasks.Task SetLocaleAsync(ManagedObjectReference _this, string locale) {
            return base.Channel.SetLocaleAsync(_this, locale);
        }
        
        /// <summary>
        /// Same parameter list as LoginExtensionByCertificate below. The two differ only in which
        /// channel operation they invoke, so a call site that mixes them up still compiles.
        /// </summary>
        public UserSession LoginExtensionBySubjectName(ManagedObjectReference _this, string extensionKey, string locale) {
            return base.Channel.LoginExtensionBySubjectName(_this, extensionKey, locale);
        }
        
        public System.Threading.Tasks.Task<UserSession> LoginExtensionBySubjectNameAsync(ManagedObjectReference _this, string extensionKey, string locale) {
            return base.Channel.LoginExtensionBySubjectNameAsync(_this, extensionKey, locale);
        }
        
        /// <summary>
        /// extensionKey and locale are forwarded unchanged and the UserSession comes straight back
        /// from the channel.
        /// </summary>
        public UserSession LoginExtensionByCertificate(ManagedObjectReference _this, string extensionKey, string locale) {
            return base.Channel.LoginExtensionByCertificate(_this, extensionKey, locale);
        }
        
        public System.Threading.Tasks.Task<UserSession> LoginExtensionByCertificateAsync(ManagedObjectReference _this, string extensionKey, string locale) {
            return base.Channel.LoginExtensionByCertificateAsync(_this, extensionKey, locale);
        }
        
        /// <summary>
        /// Returns the UserSession the channel yields. This class stores nothing, so keeping track
        /// of which session is current is up to the caller.
        /// </summary>
        public UserSession ImpersonateUser(ManagedObjectReference _this, string userName, string locale) {
            return base.Channel.ImpersonateUser(_this, userName, locale);
        }
        
        public System.Threading.Tasks.Task<UserSession> ImpersonateUserAsync(ManagedObjectReference _this, string userName, string locale) {
            return base.Channel.ImpersonateUserAsync(_this, userName, locale);
        }
        
        /// <summary>
        /// sessionID and userName are both strings and must stay in this order, since swapping them
        /// compiles. The bool result is returned straight from the channel.
        /// </summary>
        public bool SessionIsActive(ManagedObjectReference _this, string sessionID, string userName) {
            return base.Channel.SessionIsActive(_this, sessionID, userName);
        }
        
        public System.Threading.Tasks.Task<bool> SessionIsActiveAsync(ManagedObjectReference _this, string sessionID, string userName) {
            return base.Channel.SessionIsActiveAsync(_this, sessionID, userName);
        }
        
        /// <summary>
        /// The server's answer comes back as a plain string with no wrapper type.
        /// </summary>
        public string AcquireCloneTicket(ManagedObjectReference _this) {
            return base.Channel.AcquireCloneTicket(_this);
        }
        
        public System.Threading.Tasks.Task<string> AcquireCloneTicketAsync(ManagedObjectReference _this) {
            return base.Channel.AcquireCloneTicketAsync(_this);
        }
        
        /// <summary>
        /// cloneTicket is passed through unchanged and the resulting UserSession is returned.
        /// </summary>
        public UserSession CloneSession(ManagedObjectReference _this, string cloneTicket) {
            return base.Channel.CloneSession(_this, cloneTicket);
        }
        
        public System.Threading.Tasks.Task<UserSession> CloneSessionAsync(ManagedObjectReference _this, string cloneTicket) {
            return base.Channel.CloneSessionAsync(_this, cloneTicket);
        }
        
        /// <summary>
        /// Explicit member taking the wrapped request. The public overload below is the usual entry
        /// point and unwraps returnval from what this returns.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecuteSimpleCommandResponse VimPortType.ExecuteSimpleCommand(ExecuteSimpleCommandRequest request) {
            return base.Channel.ExecuteSimpleCommand(request);
        }
        
        /// <summary>
        /// Builds the request from _this and arguments, sends it, and returns only returnval, a
        /// single string. With arguments = ["x"], the request holds that array and the caller
        /// receives whatever string the response carries in returnval.
        /// </summary>
        public string ExecuteSimpleCommand(ManagedObjectReference _this, string[] arguments) {
            ExecuteSimpleCommandRequest inValue = new ExecuteSimpleCommandRequest();
            inValue._this = _this;
            inValue.arguments = arguments;
            return ((VimPortType)(this)).ExecuteSimpleCommand(inValue).returnval;
        }
        
        /// <summary>
        /// Async path for the wrapped request; it returns the response Task without touching
        /// returnval.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ExecuteSimpleCommandResponse> VimPortType.ExecuteSimpleCommandAsync(ExecuteSimpleCommandRequest request) {
            return base.Channel.ExecuteSimpleCommandAsync(request);
        }
        
        /// <summary>
        /// Yields Task&lt;ExecuteSimpleCommandResponse&gt;, so after awaiting it the caller must
        /// read .returnval itself to get the string that the blocking overload returns directly.
        /// </summary>
        public System.Threading.Tasks.Task<ExecuteSimpleCommandResponse> ExecuteSimpleCommandAsync(ManagedObjectReference _this, string[] arguments) {
            ExecuteSimpleCommandRequest inValue = new ExecuteSimpleCommandRequest();
            inValue._this = _this;
            inValue.arguments = arguments;
            return ((VimPortType)(this)).ExecuteSimpleCommandAsync(inValue);
        }
        
        /// <summary>
        /// Only _this is sent; the SiteInfo object is returned as the channel gives it.
        /// </summary>
        public SiteInfo GetSiteInfo(ManagedObjectReference _this) {
            return base.Channel.GetSiteInfo(_this);
        }
        
        public System.Threading.Tasks.Task<SiteInfo> GetSiteInfoAsync(ManagedObjectReference _this) {
            return base.Channel.GetSiteInfoAsync(_this);
        }
        
        /// <summary>
        /// Explicit wrapped form, used by the overloads below through a cast to VimPortType.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryHostsWithAttachedLunResponse VimPortType.QueryHostsWithAttachedLun(QueryHostsWithAttachedLunRequest request) {
            return base.Channel.QueryHostsWithAttachedLun(request);
        }
        
        /// <summary>
        /// lunUuid goes into the request unchanged and the ManagedObjectReference array in
        /// returnval is returned. There is no null-to-empty conversion, so if returnval is null the
        /// caller gets null.
        /// </summary>
        public ManagedObjectReference[] QueryHostsWithAttachedLun(ManagedObjectReference _this, string lunUuid) {
            QueryHostsWithAttachedLunRequest inValue = new QueryHostsWithAttachedLunRequest();
            inValue._this = _this;
            inValue.lunUuid = lunUuid;
            return ((VimPortType)(this)).QueryHostsWithAttachedLun(inValue).returnval;
        }
        
        /// <summary>
        /// Async explicit counterpart; it hands the channel's Task back untouched.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryHostsWithAttachedLunResponse> VimPortType.QueryHostsWithAttachedLunAsync(QueryHostsWithAttachedLunRequest request) {
            return base.Channel.QueryHostsWithAttachedLunAsync(request);
        }
        
        /// <summary>
        /// Returns the Task of the whole response, so awaiting code reads returnval to get the host
        /// array.
        /// </summary>
        public System.Threading.Tasks.Task<QueryHostsWithAttachedLunResponse> QueryHostsWithAttachedLunAsync(ManagedObjectReference _this, string lunUuid) {
            QueryHostsWithAttachedLunRequest inValue = new QueryHostsWithAttachedLunRequest();
            inValue._this = _this;
            inValue.lunUuid = lunUuid;
            return ((VimPortType)(this)).QueryHostsWithAttachedLunAsync(inValue);
        }
        
        /// <summary>
        /// Returns a ManagedObjectReference, not the applied configuration; this method neither
        /// waits on nor reads the object that reference points to.
        /// </summary>
        public ManagedObjectReference ConfigureDatastoreIORM_Task(ManagedObjectReference _this, ManagedObjectReference datastore, StorageIORMConfigSpec spec) {
            return base.Channel.ConfigureDatastoreIORM_Task(_this, datastore, spec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> ConfigureDatastoreIORM_TaskAsync(ManagedObjectReference _this, ManagedObjectReference datastore, StorageIORMConfigSpec spec) {
            return base.Channel.ConfigureDatastoreIORM_TaskAsync(_this, datastore, spec);
        }
        
        /// <summary>
        /// host is a separate reference from _this, and both are passed to the channel in that
        /// order.
        /// </summary>
        public StorageIORMConfigOption QueryIORMConfigOption(ManagedObjectReference _this, ManagedObjectReference host) {
            return base.Channel.QueryIORMConfigOption(_this, host);
        }
        
        public System.Threading.Tasks.Task<StorageIORMConfigOption> QueryIORMConfigOptionAsync(ManagedObjectReference _this, ManagedObjectReference host) {
            return base.Channel.QueryIORMConfigOptionAsync(_this, host);
        }
        
        /// <summary>
        /// Explicit wrapped form, reached only through a VimPortType reference.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryDatastorePerformanceSummaryResponse VimPortType.QueryDatastorePerformanceSummary(QueryDatastorePerformanceSummaryRequest request) {
            return base.Channel.QueryDatastorePerformanceSummary(request);
        }
        
        /// <summary>
        /// Packs _this and the datastore reference into the request and returns the
        /// StoragePerformanceSummary array from returnval unchanged.
        /// </summary>
        public StoragePerformanceSummary[] QueryDatastorePerformanceSummary(ManagedObjectReference _this, ManagedObjectReference datastore) {
            QueryDatastorePerformanceSummaryRequest inValue = new QueryDatastorePerformanceSummaryRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            return ((VimPortType)(this)).QueryDatastorePerformanceSummary(inValue).returnval;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryDatastorePerformanceSummaryResponse> VimPortType.QueryDatastorePerformanceSummaryAsync(QueryDatastorePerformanceSummaryRequest request) {
            return base.Channel.QueryDatastorePerformanceSummaryAsync(request);
        }
        
        /// <summary>
        /// The async form hands back the response Task; the caller reads returnval after awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<QueryDatastorePerformanceSummaryResponse> QueryDatastorePerformanceSummaryAsync(ManagedObjectReference _this, ManagedObjectReference datastore) {
            QueryDatastorePerformanceSummaryRequest inValue = new QueryDatastorePerformanceSummaryRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            return ((VimPortType)(this)).QueryDatastorePerformanceSummaryAsync(inValue);
        }
        
        /// <summary>
        /// key is a single string here and the call goes straight to the channel, whereas
        /// ApplyStorageDrsRecommendation_Task below takes a string[] and goes through a request
        /// object.
        /// </summary>
        public ManagedObjectReference ApplyStorageDrsRecommendationToPod_Task(ManagedObjectReference _this, ManagedObjectReference pod, string key) {
            return base.Channel.ApplyStorageDrsRecommendationToPod_Task(_this, pod, key);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> ApplyStorageDrsRecommendationToPod_TaskAsync(ManagedObjectReference _this, ManagedObjectReference pod, string key) {
            return base.Channel.ApplyStorageDrsRecommendationToPod_TaskAsync(_this, pod, key);
        }
        
        /// <summary>
        /// Explicit member that sends the wrapped request for the overloads below.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ApplyStorageDrsRecommendation_TaskResponse VimPortType.ApplyStorageDrsRecommendation_Task(ApplyStorageDrsRecommendation_TaskRequest request) {
            return base.Channel.ApplyStorageDrsRecommendation_Task(request);
        }
        
        /// <summary>
        /// Copies _this and the key array into one request and returns the reference in returnval.
        /// With key = ["1", "2"], both keys travel in a single request, so the client makes one
        /// channel call rather than one per key.
        /// </summary>
        public ManagedObjectReference ApplyStorageDrsRecommendation_Task(ManagedObjectReference _this, string[] key) {
            ApplyStorageDrsRecommendation_TaskRequest inValue = new ApplyStorageDrsRecommendation_TaskRequest();
            inValue._this = _this;
            inValue.key = key;
            return ((VimPortType)(this)).ApplyStorageDrsRecommendation_Task(inValue).returnval;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ApplyStorageDrsRecommendation_TaskResponse> VimPortType.ApplyStorageDrsRecommendation_TaskAsync(ApplyStorageDrsRecommendation_TaskRequest request) {
            return base.Channel.ApplyStorageDrsRecommendation_TaskAsync(request);
        }
        
        /// <summary>
        /// Async overload; the caller reads returnval from the awaited response to get the same
        /// reference the blocking form returns.
        /// </summary>
        public System.Threading.Tasks.Task<ApplyStorageDrsRecommendation_TaskResponse> ApplyStorageDrsRecommendation_TaskAsync(ManagedObjectReference _this, string[] key) {
            ApplyStorageDrsRecommendation_TaskRequest inValue = new ApplyStorageDrsRecommendation_TaskRequest();
            inValue._this = _this;
            inValue.key = key;
            return ((VimPortType)(this)).ApplyStorageDrsRecommendation_TaskAsync(inValue);
        }
        
        /// <summary>
        /// Explicit wrapped form used by both CancelStorageDrsRecommendation overloads.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        CancelStorageDrsRecommendationResponse VimPortType.CancelStorageDrsRecommendation(CancelStorageDrsRecommendationRequest request) {
            return base.Channel.CancelStorageDrsRecommendation(request);
        }
        
        /// <summary>
        /// Sends the key array in one request and discards the response. A null or empty array is
        /// not filtered out before sending.
        /// </summary>
        public void CancelStorageDrsRecommendation(ManagedObjectReference _this, string[] key) {
            CancelStorageDrsRecommendationRequest inValue = new CancelStorageDrsRecommendationRequest();
            inValue._this = _this;
            inValue.key = key;
            ((VimPortType)(this)).CancelStorageDrsRecommendation(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CancelStorageDrsRecommendationResponse> VimPortType.CancelStorageDrsRecommendationAsync(CancelStorageDrsRecommendationRequest request) {
            return base.Channel.CancelStorageDrsRecommendationAsync(request);
        }
        
        /// <summary>
        /// Unlike the void blocking overload, this exposes the
        /// CancelStorageDrsRecommendationResponse through its Task.
        /// </summary>
        public System.Threading.Tasks.Task<CancelStorageDrsRecommendationResponse> CancelStorageDrsRecommendationAsync(ManagedObjectReference _this, string[] key) {
            CancelStorageDrsRecommendationRequest inValue = new CancelStorageDrsRecommendationRequest();
            inValue._this = _this;
            inValue.key = key;
            return ((VimPortType)(this)).CancelStorageDrsRecommendationAsync(inValue);
        }
        
        /// <summary>
        /// Returns nothing, whereas RefreshStorageDrsRecommendationsForPod_Task below takes the
        /// same arguments and returns a ManagedObjectReference; each invokes its own channel
        /// operation.
        /// </summary>
        public void RefreshStorageDrsRecommendation(ManagedObjectReference _this, ManagedObjectReference pod) {
            base.Channel.RefreshStorageDrsRecommendation(_this, pod);
        }
        
        public System.Threading.Tasks.Task RefreshStorageDrsRecommendationAsync(ManagedObjectReference _this, ManagedObjectReference pod) {
            return base.Channel.RefreshStorageDrsRecommendationAsync(_this, pod);
        }
        
        /// <summary>
        /// Returns the reference from the channel without waiting on or reading what it points to.
        /// </summary>
        public ManagedObjectReference RefreshStorageDrsRecommendationsForPod_Task(ManagedObjectReference _this, ManagedObjectReference pod) {
            return base.Channel.RefreshStorageDrsRecommendationsForPod_Task(_this, pod);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> RefreshStorageDrsRecommendationsForPod_TaskAsync(ManagedObjectReference _this, ManagedObjectReference pod) {
            return base.Channel.RefreshStorageDrsRecommendationsForPod_TaskAsync(_this, pod);
        }
        
        /// <summary>
        /// spec is not inspected and modify is forwarded as given, so how true and false differ is
        /// decided beyond the channel.
        /// </summary>
        public ManagedObjectReference ConfigureStorageDrsForPod_Task(ManagedObjectReference _this, ManagedObjectReference pod, StorageDrsConfigSpec spec, bool modify) {
            return base.Channel.ConfigureStorageDrsForPod_Task(_this, pod, spec, modify);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> ConfigureStorageDrsForPod_TaskAsync(ManagedObjectReference _this, ManagedObjectReference pod, StorageDrsConfigSpec spec, bool modify) {
            return base.Channel.ConfigureStorageDrsForPod_TaskAsync(_this, pod, spec, modify);
        }
        
        /// <summary>
        /// The LocalizedMethodFault comes back as an ordinary return value rather than as an
        /// exception. Callers must check the returned object themselves; nothing here throws based
        /// on it.
        /// </summary>
        public LocalizedMethodFault ValidateStoragePodConfig(ManagedObjectReference _this, ManagedObjectReference pod, StorageDrsConfigSpec spec) {
            return base.Channel.ValidateStoragePodConfig(_this, pod, spec);
        }
        
        public System.Threading.Tasks.Task<LocalizedMethodFault> ValidateStoragePodConfigAsync(ManagedObjectReference _this, ManagedObjectReference pod, StorageDrsConfigSpec spec) {
            return base.Channel.ValidateStoragePodConfigAsync(_this, pod, spec);
        }
        
        /// <summary>
        /// storageSpec is sent whole and the StoragePlacementResult is returned without inspection.
        /// </summary>
        public StoragePlacementResult RecommendDatastores(ManagedObjectReference _this, StoragePlacementSpec storageSpec) {
            return base.Channel.RecommendDatastores(_this, storageSpec);
        }
        
        public System.Threading.Tasks.Task<StoragePlacementResult> RecommendDatastoresAsync(ManagedObjectReference _this, StoragePlacementSpec storageSpec) {
            return base.Channel.RecommendDatastoresAsync(_this, storageSpec);
        }
        
        /// <summary>
        /// Only _this is sent. The void return means a refused cancel can only show up as an
        /// exception from the channel.
        /// </summary>
        public void CancelTask(ManagedObjectReference _this) {
            base.Channel.CancelTask(_this);
        }
        
        public System.Threading.Tasks.Task CancelTaskAsync(ManagedObjectReference _this) {
            return base.Channel.CancelTaskAsync(_this);
        }
        
        /// <summary>
        /// percentDone is neither clamped nor validated on this side, so values such as -5 or 150
        /// are sent unchanged.
        /// </summary>
        public void UpdateProgress(ManagedObjectReference _this, int percentDone) {
            base.Channel.UpdateProgress(_this, percentDone);
        }
        
        public System.Threading.Tasks.Task UpdateProgressAsync(ManagedObjectReference _this, int percentDone) {
            return base.Channel.UpdateProgressAsync(_this, percentDone);
        }
        
        /// <summary>
        /// All four arguments go in one call. result is typed object, and nothing here ties whether
        /// result or fault is set to the value of state.
        /// </summary>
        public void SetTaskState(ManagedObjectReference _this, TaskInfoState state, object result, LocalizedMethodFault fault) {
            base.Channel.SetTaskState(_this, state, result, fault);
        }
        
        public System.Threading.Tasks.Task SetTaskStateAsync(ManagedObjectReference _this, TaskInfoState state, object result, LocalizedMethodFault fault) {
            return base.Channel.SetTaskStateAsync(_this, state, result, fault);
        }
        
        /// <summary>
        /// The LocalizableMessage is sent as one object without inspection.
        /// </summary>
        public void SetTaskDescription(ManagedObjectReference _this, LocalizableMessage description) {
            base.Channel.SetTaskDescription(_this, description);
        }
        
        public System.Threading.Tasks.Task SetTaskDescriptionAsync(ManagedObjectReference _this, LocalizableMessage description) {
            return base.Channel.SetTaskDescriptionAsync(_this, description);
        }
        
        /// <summary>
        /// Explicit wrapped form for ReadNextTasks, reached through a cast to VimPortType.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ReadNextTasksResponse VimPortType.ReadNextTasks(ReadNextTasksRequest request) {
            return base.Channel.ReadNextTasks(request);
        }
        
        /// <summary>
        /// Wraps maxCount with _this and returns returnval. With maxCount = 10, the request carries
        /// 10, and the array in the response goes back unchanged whatever its length, since this
        /// method neither trims nor pads it.
        /// </summary>
        public TaskInfo[] ReadNextTasks(ManagedObjectReference _this, int maxCount) {
            ReadNextTasksRequest inValue = new ReadNextTasksRequest();
            inValue._this = _this;
            inValue.maxCount = maxCount;
            return ((VimPortType)(this)).ReadNextTasks(inValue).returnval;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ReadNextTasksResponse> VimPortType.ReadNextTasksAsync(ReadNextTasksRequest request) {
            return base.Channel.ReadNextTasksAsync(request);
        }
        
        /// <summary>
        /// The async overload returns the Task of the whole response rather than the TaskInfo
        /// array.
        /// </summary>
        public System.Threading.Tasks.Task<ReadNextTasksResponse> ReadNextTasksAsync(ManagedObjectReference _this, int maxCount) {
            ReadNextTasksRequest inValue = new ReadNextTasksRequest();
            inValue._this = _this;
            inValue.maxCount = maxCount;
            return ((VimPortType)(this)).ReadNextTasksAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ReadPreviousTasksResponse VimPortType.ReadPreviousTasks(ReadPreviousTasksRequest request) {
            return base.Channel.ReadPreviousTasks(request);
        }
        
        /// <summary>
        /// Same shape as ReadNextTasks but builds a ReadPreviousTasksRequest, so each of the two
        /// sends its own request type to a different channel operation.
        /// </summary>
        public TaskInfo[] ReadPreviousTasks(ManagedObjectReference _this, int maxCount) {
            ReadPreviousTasksRequest inValue = new ReadPreviousTasksRequest();
            inValue._this = _this;
            inValue.maxCount = maxCount;
            return ((VimPortType)(this)).ReadPreviousTasks(inValue).returnval;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ReadPreviousTasksResponse> VimPortType.ReadPreviousTasksAsync(ReadPreviousTasksRequest request) {
            return base.Channel.ReadPreviousTasksAsync(request);
        }
        
        /// <summary>
        /// Async form; read returnval from the awaited response for the TaskInfo array.
        /// </summary>
        public System.Threading.Tasks.Task<ReadPreviousTasksResponse> ReadPreviousTasksAsync(ManagedObjectReference _this, int maxCount) {
            ReadPreviousTasksRequest inValue = new ReadPreviousTasksRequest();
            inValue._this = _this;
            inValue.maxCount = maxCount;
            return ((VimPortType)(this)).ReadPreviousTasksAsync(inValue);
        }
        
        /// <summary>
        /// filter is sent as is and the reference returned by the channel is passed straight back.
        /// </summary>
        public ManagedObjectReference CreateCollectorForTasks(ManagedObjectReference _this, TaskFilterSpec filter) {
            return base.Channel.CreateCollectorForTasks(_this, filter);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CreateCollectorForTasksAsync(ManagedObjectReference _this, TaskFilterSpec filter) {
            return base.Channel.CreateCollectorForTasksAsync(_this, filter);
        }
        
        /// <summary>
        /// Takes both a TaskFilterSpec and a TaskInfoFilterSpec, in that order; this method checks
        /// neither, so null goes out as null.
        /// </summary>
        public ManagedObjectReference CreateCollectorWithInfoFilterForTasks(ManagedObjectReference _this, TaskFilterSpec filter, TaskInfoFilterSpec infoFilter) {
            return base.Channel.CreateCollectorWithInfoFilterForTasks(_this, filter, infoFilter);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CreateCollectorWithInfoFilterForTasksAsync(ManagedObjectReference _this, TaskFilterSpec filter, TaskInfoFilterSpec infoFilter) {
            return base.Channel.CreateCollectorWithInfoFilterForTasksAsync(_this, filter, infoFilter);
        }
        
        /// <summary>
        /// Seven arguments go to the channel positionally. Four of them (taskTypeId, initiatedBy,
        /// parentTaskKey, activationId) are strings, so reordering them compiles, and cancelable is
        /// a plain bool sent as given.
        /// </summary>
        public TaskInfo CreateTask(ManagedObjectReference _this, ManagedObjectReference obj, string taskTypeId, string initiatedBy, bool cancelable, string parentTaskKey, string activationId) {
            return base.Channel.CreateTask(_this, obj, taskTypeId, initiatedBy, cancelable, parentTaskKey, activationId);
        }
        
        public System.Threading.Tasks.Task<TaskInfo> CreateTaskAsync(ManagedObjectReference _this, ManagedObjectReference obj, string taskTypeId, string initiatedBy, bool cancelable, string parentTaskKey, string activationId) {
            return base.Channel.CreateTaskAsync(_this, obj, taskTypeId, initiatedBy, cancelable, parentTaskKey, activationId);
        }
        
        /// <summary>
        /// Explicit wrapped form for ReadNextTasksByViewSpec.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ReadNextTasksByViewSpecResponse VimPortType.ReadNextTasksByViewSpec(ReadNextTasksByViewSpecRequest request) {
            return base.Channel.ReadNextTasksByViewSpec(request);
        }
        
        /// <summary>
        /// Packs the three spec objects and _this into one request. Each spec is assigned as given,
        /// so a null spec is sent as null rather than replaced by a default.
        /// </summary>
        public TaskInfo[] ReadNextTasksByViewSpec(ManagedObjectReference _this, TaskManagerTaskViewSpec viewSpec, TaskFilterSpec filterSpec, TaskInfoFilterSpec infoFilterSpec) {
            ReadNextTasksByViewSpecRequest inValue = new ReadNextTasksByViewSpecRequest();
            inValue._this = _this;
            inValue.viewSpec = viewSpec;
            inValue.filterSpec = filterSpec;
            inValue.infoFilterSpec = infoFilterSpec;
            return ((VimPortType)(this)).ReadNextTasksByViewSpec(inValue).returnval;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ReadNextTasksByViewSpecResponse> VimPortType.ReadNextTasksByViewSpecAsync(ReadNextTasksByViewSpecRequest request) {
            return base.Channel.ReadNextTasksByViewSpecAsync(request);
        }
        
        /// <summary>
        /// Same field-by-field fill as the blocking overload, but it returns the response Task
        /// instead of unwrapping returnval.
        /// </summary>
        public System.Threading.Tasks.Task<ReadNextTasksByViewSpecResponse> ReadNextTasksByViewSpecAsync(ManagedObjectReference _this, TaskManagerTaskViewSpec viewSpec, TaskFilterSpec filterSpec, TaskInfoFilterSpec infoFilterSpec) {
            ReadNextTasksByViewSpecRequest inValue = new ReadNextTasksByViewSpecRequest();
            inValue._this = _this;
            inValue.viewSpec = viewSpec;
            inValue.filterSpec = filterSpec;
            inValue.infoFilterSpec = infoFilterSpec;
            return ((VimPortType)(this)).ReadNextTasksByViewSpecAsync(inValue);
        }
        
        /// <summary>
        /// Explicit wrapped form for RetrieveUserGroups.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveUserGroupsResponse VimPortType.RetrieveUserGroups(RetrieveUserGroupsRequest request) {
            return base.Channel.RetrieveUserGroups(request);
        }
        
        /// <summary>
        /// Fills all eight request fields from the arguments and returns returnval. The flags are
        /// copied verbatim, so exactMatch = false, findUsers = true, findGroups = false sends
        /// exactly those values. No combination is rejected here, including both find flags set to
        /// false.
        /// </summary>
        public UserSearchResult[] RetrieveUserGroups(ManagedObjectReference _this, string domain, string searchStr, string belongsToGroup, string belongsToUser, bool exactMatch, bool findUsers, bool findGroups) {
            RetrieveUserGroupsRequest inValue = new RetrieveUserGroupsRequest();
            inValue._this = _this;
            inValue.domain = domain;
            inValue.searchStr = searchStr;
            inValue.belongsToGroup = belongsToGroup;
            inValue.belongsToUser = belongsToUser;
            inValue.exactMatch = exactMatch;
            inValue.findUsers = findUsers;
            inValue.findGroups = findGroups;
            return ((VimPortType)(this)).RetrieveUserGroups(inValue).returnval;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RetrieveUserGroupsResponse> VimPortType.RetrieveUserGroupsAsync(RetrieveUserGroupsRequest request) {
            return base.Channel.RetrieveUserGroupsAsync(request);
        }
        
        /// <summary>
        /// Repeats the assignments of the blocking overload separately, so both lists must be kept
        /// in step when a request field is added or renamed.
        /// </summary>
        public System.Threading.Tasks.Task<RetrieveUserGroupsResponse> RetrieveUserGroupsAsync(ManagedObjectReference _this, string domain, string searchStr, string belongsToGroup, string belongsToUser, bool exactMatch, bool findUsers, bool findGroups) {
            RetrieveUserGroupsRequest inValue = new RetrieveUserGroupsRequest();
            inValue._this = _this;
            inValue.domain = domain;
            inValue.searchStr = searchStr;
            inValue.belongsToGroup = belongsToGroup;
            inValue.belongsToUser = belongsToUser;
            inValue.exactMatch = exactMatch;
            inValue.findUsers = findUsers;
            inValue.findGroups = findGroups;
            return ((VimPortType)(this)).RetrieveUserGroupsAsync(inValue);
        }
        
        /// <summary>
        /// The VAppConfigSpec is forwarded whole. The void return leaves exceptions from the
        /// channel as the only failure signal.
        /// </summary>
        public void UpdateVAppConfig(ManagedObjectReference _this, VAppConfigSpec spec) {
            base.Channel.UpdateVAppConfig(_this, spec);
        }
        
        public System.Threading.Tasks.Task UpdateVAppConfigAsync(ManagedObjectReference _this, VAppConfigSpec spec) {
            return base.Channel.UpdateVAppConfigAsync(_this, spec);
        }
        
        /// <summary>
        /// Explicit wrapped form for UpdateLinkedChildren.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateLinkedChildrenResponse VimPortType.UpdateLinkedChildren(UpdateLinkedChildrenRequest request) {
            return base.Channel.UpdateLinkedChildren(request);
        }
        
        /// <summary>
        /// addChangeSet and removeSet travel in one request, so additions and removals go out in a
        /// single call. Either array may be null or empty without any check here, and the response
        /// is discarded.
        /// </summary>
        public void UpdateLinkedChildren(ManagedObjectReference _this, VirtualAppLinkInfo[] addChangeSet, ManagedObjectReference[] removeSet) {
            UpdateLinkedChildrenRequest inValue = new UpdateLinkedChildrenRequest();
            inValue._this = _this;
            inValue.addChangeSet = addChangeSet;
            inValue.removeSet = removeSet;
            ((VimPortType)(this)).UpdateLinkedChildren(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdateLinkedChildrenResponse> VimPortType.UpdateLinkedChildrenAsync(UpdateLinkedChildrenRequest request) {
            return base.Channel.UpdateLinkedChildrenAsync(request);
        }
        
        /// <summary>
        /// Async twin that keeps the response, returning Task&lt;UpdateLinkedChildrenResponse&gt;.
        /// </summary>
        public System.Threading.Tasks.Task<UpdateLinkedChildrenResponse> UpdateLinkedChildrenAsync(ManagedObjectReference _this, VirtualAppLinkInfo[] addChangeSet, ManagedObjectReference[] removeSet) {
            UpdateLinkedChildrenRequest inValue = new UpdateLinkedChildrenRequest();
            inValue._this = _this;
            inValue.addChangeSet = addChangeSet;
            inValue.removeSet = removeSet;
            return ((VimPortType)(this)).UpdateLinkedChildrenAsync(inValue);
        }
        
        /// <summary>
        /// name, target and spec are passed after _this in that order, and the returned reference
        /// comes back without waiting.
        /// </summary>
        public ManagedObjectReference CloneVApp_Task(ManagedObjectReference _this, string name, ManagedObjectReference target, VAppCloneSpec spec) {
            return base.Channel.CloneVApp_Task(_this, name, target, spec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CloneVApp_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference target, VAppCloneSpec spec) {
            return base.Channel.CloneVApp_TaskAsync(_this, name, target, spec);
        }
        
        /// <summary>
        /// Returns a ManagedObjectReference even though its name lacks the _Task suffix, and hands
        /// it straight back like the others.
        /// </summary>
        public ManagedObjectReference ExportVApp(ManagedObjectReference _this) {
            return base.Channel.ExportVApp(_this);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> ExportVAppAsync(ManagedObjectReference _this) {
            return base.Channel.ExportVAppAsync(_this);
        }
        
        /// <summary>
        /// Only _this is sent; the returned reference is passed back without waiting on it.
        /// </summary>
        public ManagedObjectReference PowerOnVApp_Task(ManagedObjectReference _this) {
            return base.Channel.PowerOnVApp_Task(_this);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> PowerOnVApp_TaskAsync(ManagedObjectReference _this) {
            return base.Channel.PowerOnVApp_TaskAsync(_this);
        }
        
        /// <summary>
        /// force is forwarded as given. The call has the same shape for true and false, so any
        /// difference is decided beyond the channel.
        /// </summary>
        public ManagedObjectReference PowerOffVApp_Task(ManagedObjectReference _this, bool force) {
            return base.Channel.PowerOffVApp_Task(_this, force);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> PowerOffVApp_TaskAsync(ManagedObjectReference _this, bool force) {
            return base.Channel.PowerOffVApp_TaskAsync(_this, force);
        }
        
        /// <summary>
        /// Like PowerOnVApp_Task, only _this goes out and a reference comes back.
        /// </summary>
        public ManagedObjectReference SuspendVApp_Task(ManagedObjectReference _this) {
            return base.Channel.SuspendVApp_Task(_this);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> SuspendVApp_TaskAsync(ManagedObjectReference _this) {
            return base.Channel.SuspendVApp_TaskAsync(_this);
        }
        
        /// <summary>
        /// The lower-case initial must stay exactly as written, because the method implements a
        /// member of the VimPortType contract and its name has to match that member.
        /// </summary>
        public ManagedObjectReference unregisterVApp_Task(ManagedObjectReference _this) {
            return base.Channel.unregisterVApp_Task(_this);
        }
        
        /// <summary>
        /// Async twin of unregisterVApp_Task; it returns the channel's
        /// Task&lt;ManagedObjectReference&gt; without awaiting it.
        /// </summary>
        public System.Threading.Tasks.Task<ManagedObjectReference> unregisterVApp_TaskAsync(ManagedObjectReference _this) {
            return base.Channel.unregisterVApp_TaskAsync(_this);
        }
    }
}
