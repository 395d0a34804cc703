/*
 * Provides synchronous and Begin/End asynchronous client calls for a group of remote operations,
 * each forwarded over the WCF channel that ClientBase<VimPortType> exposes as base.Channel.
 * Operations come in two shapes. Some pass their parameters straight to the channel and return its
 * result unchanged. Others pack their parameters into a generated Request object, send it through
 * an explicit VimPortType member, and hand back only the returnval field of the matching Response.
 * Beyond the inherited channel, these methods keep no state of their own. Every Begin call must be
 * finished by the End method of the same operation, given the IAsyncResult that Begin returned.
 */
namespace EvteTo.Vim25Api {
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {

        /// <summary>
        /// Completes an asynchronous QueryPolicyMetadata call. The IAsyncResult from the matching
        /// Begin call goes to the VimPortType implementation, and only the returnval array of the
        /// response reaches the caller, unchanged even if it is null or empty.
        /// </summary>
        public ProfilePolicyMetadata[] EndQueryPolicyMetadata(System.IAsyncResult result) {
            // This public method and the interface member share the same parameter list and differ
            // only in return type. Without the cast to VimPortType, the call would bind back to
            // this method and recurse without end.
            QueryPolicyMetadataResponse retVal = ((VimPortType)(this)).EndQueryPolicyMetadata(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Explicit VimPortType member that hands the request object unchanged to the channel and
        /// returns the whole response wrapper. EditorBrowsable(Advanced) keeps it out of default
        /// completion lists, so callers reach the flattened overload instead.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FindAssociatedProfileResponse VimPortType.FindAssociatedProfile(FindAssociatedProfileRequest request) {
            return base.Channel.FindAssociatedProfile(request);
        }

        /// <summary>
        /// Flattens the call for callers. FindAssociatedProfile(p, e) builds a request with _this =
        /// p and entity = e, sends it through the explicit member above, and returns the response's
        /// returnval array as it arrives.
        /// </summary>
        public ManagedObjectReference[] FindAssociatedProfile(ManagedObjectReference _this, ManagedObjectReference entity) {
            FindAssociatedProfileRequest inValue = new FindAssociatedProfileRequest();
            inValue._this = _this;
            inValue.entity = entity;
            // An explicit interface implementation can only be called through the interface type.
            // No public overload takes a FindAssociatedProfileRequest, so the call would not
            // compile without this cast.
            FindAssociatedProfileResponse retVal = ((VimPortType)(this)).FindAssociatedProfile(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Starts the wrapped request on the channel without waiting for it. callback and
        /// asyncState pass through untouched, so completion handling stays entirely with the
        /// caller.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginFindAssociatedProfile(FindAssociatedProfileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAssociatedProfile(request, callback, asyncState);
        }

        /// <summary>
        /// Builds the same two-field request as the synchronous overload, then starts it. The
        /// returned IAsyncResult must later be given to EndFindAssociatedProfile, not to the End
        /// method of another operation.
        /// </summary>
        public System.IAsyncResult BeginFindAssociatedProfile(ManagedObjectReference _this, ManagedObjectReference entity, System.AsyncCallback callback, object asyncState) {
            FindAssociatedProfileRequest inValue = new FindAssociatedProfileRequest();
            inValue._this = _this;
            inValue.entity = entity;
            return ((VimPortType)(this)).BeginFindAssociatedProfile(inValue, callback, asyncState);
        }

        /// <summary>
        /// Explicit End member that returns the full FindAssociatedProfileResponse. The public End
        /// below exists to strip this wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FindAssociatedProfileResponse VimPortType.EndFindAssociatedProfile(System.IAsyncResult result) {
            return base.Channel.EndFindAssociatedProfile(result);
        }

        /// <summary>
        /// As with EndQueryPolicyMetadata, the cast on the next line keeps this method from calling
        /// itself. The caller receives only the ManagedObjectReference array held in returnval.
        /// </summary>
        public ManagedObjectReference[] EndFindAssociatedProfile(System.IAsyncResult result) {
            FindAssociatedProfileResponse retVal = ((VimPortType)(this)).EndFindAssociatedProfile(result);
            return retVal.returnval;
        }

        /// <summary>
        /// This operation has no request or response wrapper types. Both arguments go straight to
        /// the channel, and nothing is returned to the caller.
        /// </summary>
        public void UpdateClusterProfile(ManagedObjectReference _this, ClusterProfileConfigSpec config) {
            base.Channel.UpdateClusterProfile(_this, config);
        }

        /// <summary>
        /// Asynchronous form of UpdateClusterProfile. There is no response to unwrap, so the
        /// channel's IAsyncResult is returned directly.
        /// </summary>
        public System.IAsyncResult BeginUpdateClusterProfile(ManagedObjectReference _this, ClusterProfileConfigSpec config, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateClusterProfile(_this, config, callback, asyncState);
        }

        /// <summary>
        /// Finishes the call started by BeginUpdateClusterProfile. Under the Begin/End pattern, a
        /// failure of the asynchronous operation surfaces as an exception here rather than in the
        /// Begin call.
        /// </summary>
        public void EndUpdateClusterProfile(System.IAsyncResult result) {
            base.Channel.EndUpdateClusterProfile(result);
        }

        /// <summary>
        /// Sends only the target reference; the operation takes no other input and returns no
        /// value.
        /// </summary>
        public void HostProfileResetValidationState(ManagedObjectReference _this) {
            base.Channel.HostProfileResetValidationState(_this);
        }

        /// <summary>
        /// Begin form of HostProfileResetValidationState. Pair the IAsyncResult it returns with
        /// EndHostProfileResetValidationState.
        /// </summary>
        public System.IAsyncResult BeginHostProfileResetValidationState(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHostProfileResetValidationState(_this, callback, asyncState);
        }

        /// <summary>
        /// Returns nothing, but calling it is still how the caller completes the asynchronous
        /// operation and observes any error it raised.
        /// </summary>
        public void EndHostProfileResetValidationState(System.IAsyncResult result) {
            base.Channel.EndHostProfileResetValidationState(result);
        }

        /// <summary>
        /// Target and host references are forwarded as given, in the same direct, unwrapped shape
        /// as UpdateClusterProfile.
        /// </summary>
        public void UpdateReferenceHost(ManagedObjectReference _this, ManagedObjectReference host) {
            base.Channel.UpdateReferenceHost(_this, host);
        }

        /// <summary>
        /// Starts UpdateReferenceHost asynchronously, passing both references, the callback and the
        /// state object unchanged.
        /// </summary>
        public System.IAsyncResult BeginUpdateReferenceHost(ManagedObjectReference _this, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateReferenceHost(_this, host, callback, asyncState);
        }

        /// <summary>
        /// Completes UpdateReferenceHost. result must be the value returned by
        /// BeginUpdateReferenceHost.
        /// </summary>
        public void EndUpdateReferenceHost(System.IAsyncResult result) {
            base.Channel.EndUpdateReferenceHost(result);
        }

        /// <summary>
        /// The HostProfileConfigSpec is handed to the channel as received. This method neither
        /// inspects it nor copies it.
        /// </summary>
        public void UpdateHostProfile(ManagedObjectReference _this, HostProfileConfigSpec config) {
            base.Channel.UpdateHostProfile(_this, config);
        }

        /// <summary>
        /// Asynchronous start of UpdateHostProfile, with callback and asyncState appended after the
        /// operation's own two parameters.
        /// </summary>
        public System.IAsyncResult BeginUpdateHostProfile(ManagedObjectReference _this, HostProfileConfigSpec config, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateHostProfile(_this, config, callback, asyncState);
        }

        /// <summary>
        /// Ends UpdateHostProfile. There is no return value, so the only outcome is normal
        /// completion or an exception.
        /// </summary>
        public void EndUpdateHostProfile(System.IAsyncResult result) {
            base.Channel.EndUpdateHostProfile(result);
        }

        /// <summary>
        /// Explicit member for the wrapped ExecuteHostProfile operation. It forwards the request
        /// and returns the full response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecuteHostProfileResponse VimPortType.ExecuteHostProfile(ExecuteHostProfileRequest request) {
            return base.Channel.ExecuteHostProfile(request);
        }

        /// <summary>
        /// Packs three arguments into one request. The deferredParam array is stored as given,
        /// whether null, empty or populated.
        /// </summary>
        public ProfileExecuteResult ExecuteHostProfile(ManagedObjectReference _this, ManagedObjectReference host, ProfileDeferredPolicyOptionParameter[] deferredParam) {
            ExecuteHostProfileRequest inValue = new ExecuteHostProfileRequest();
            inValue._this = _this;
            inValue.host = host;
            inValue.deferredParam = deferredParam;
            // The cast selects the explicit implementation. Unlike most wrapped calls in this
            // class, returnval here is a single ProfileExecuteResult rather than an array.
            ExecuteHostProfileResponse retVal = ((VimPortType)(this)).ExecuteHostProfile(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Explicit Begin member that forwards the packed request, callback and state to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginExecuteHostProfile(ExecuteHostProfileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExecuteHostProfile(request, callback, asyncState);
        }

        /// <summary>
        /// Fills the same three request fields as the synchronous overload, then starts the call.
        /// The caller ends it with EndExecuteHostProfile.
        /// </summary>
        public System.IAsyncResult BeginExecuteHostProfile(ManagedObjectReference _this, ManagedObjectReference host, ProfileDeferredPolicyOptionParameter[] deferredParam, System.AsyncCallback callback, object asyncState) {
            ExecuteHostProfileRequest inValue = new ExecuteHostProfileRequest();
            inValue._this = _this;
            inValue.host = host;
            inValue.deferredParam = deferredParam;
            return ((VimPortType)(this)).BeginExecuteHostProfile(inValue, callback, asyncState);
        }

        /// <summary>
        /// Explicit End member that returns the ExecuteHostProfileResponse wrapper intact.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecuteHostProfileResponse VimPortType.EndExecuteHostProfile(System.IAsyncResult result) {
            return base.Channel.EndExecuteHostProfile(result);
        }

        /// <summary>
        /// Unwraps the asynchronous result. The cast prevents self-recursion, since this method
        /// shares its parameter list with the interface member.
        /// </summary>
        public ProfileExecuteResult EndExecuteHostProfile(System.IAsyncResult result) {
            ExecuteHostProfileResponse retVal = ((VimPortType)(this)).EndExecuteHostProfile(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Three parameters go directly to the channel. The host reference and hostSpec are not
        /// combined into a request object here.
        /// </summary>
        public void UpdateHostSpecification(ManagedObjectReference _this, ManagedObjectReference host, HostSpecification hostSpec) {
            base.Channel.UpdateHostSpecification(_this, host, hostSpec);
        }

        /// <summary>
        /// Asynchronous start of UpdateHostSpecification, with its arguments passed through in the
        /// same order as the synchronous form.
        /// </summary>
        public System.IAsyncResult BeginUpdateHostSpecification(ManagedObjectReference _this, ManagedObjectReference host, HostSpecification hostSpec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateHostSpecification(_this, host, hostSpec, callback, asyncState);
        }

        /// <summary>
        /// Completes UpdateHostSpecification; it returns nothing to the caller.
        /// </summary>
        public void EndUpdateHostSpecification(System.IAsyncResult result) {
            base.Channel.EndUpdateHostSpecification(result);
        }

        /// <summary>
        /// Same direct shape as UpdateHostSpecification, but it carries a HostSubSpecification
        /// instead of a full HostSpecification.
        /// </summary>
        public void UpdateHostSubSpecification(ManagedObjectReference _this, ManagedObjectReference host, HostSubSpecification hostSubSpec) {
            base.Channel.UpdateHostSubSpecification(_this, host, hostSubSpec);
        }

        /// <summary>
        /// Begin form of UpdateHostSubSpecification. Its IAsyncResult belongs to
        /// EndUpdateHostSubSpecification.
        /// </summary>
        public System.IAsyncResult BeginUpdateHostSubSpecification(ManagedObjectReference _this, ManagedObjectReference host, HostSubSpecification hostSubSpec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateHostSubSpecification(_this, host, hostSubSpec, callback, asyncState);
        }

        /// <summary>
        /// Finishes the asynchronous UpdateHostSubSpecification call.
        /// </summary>
        public void EndUpdateHostSubSpecification(System.IAsyncResult result) {
            base.Channel.EndUpdateHostSubSpecification(result);
        }

        /// <summary>
        /// Returns whatever HostSpecification the channel yields. fromHost is a plain bool passed
        /// through, so both true and false reach the service unchanged.
        /// </summary>
        public HostSpecification RetrieveHostSpecification(ManagedObjectReference _this, ManagedObjectReference host, bool fromHost) {
            return base.Channel.RetrieveHostSpecification(_this, host, fromHost);
        }

        /// <summary>
        /// Starts RetrieveHostSpecification asynchronously, forwarding fromHost with the other
        /// arguments.
        /// </summary>
        public System.IAsyncResult BeginRetrieveHostSpecification(ManagedObjectReference _this, ManagedObjectReference host, bool fromHost, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveHostSpecification(_this, host, fromHost, callback, asyncState);
        }

        /// <summary>
        /// Returns the HostSpecification directly, because this operation has no response wrapper
        /// to unwrap.
        /// </summary>
        public HostSpecification EndRetrieveHostSpecification(System.IAsyncResult result) {
            return base.Channel.EndRetrieveHostSpecification(result);
        }

        /// <summary>
        /// subSpecName is forwarded as given. This method does no check on null or empty strings
        /// before the call.
        /// </summary>
        public void DeleteHostSubSpecification(ManagedObjectReference _this, ManagedObjectReference host, string subSpecName) {
            base.Channel.DeleteHostSubSpecification(_this, host, subSpecName);
        }

        /// <summary>
        /// Begin form of DeleteHostSubSpecification, passing the name string through unchanged.
        /// </summary>
        public System.IAsyncResult BeginDeleteHostSubSpecification(ManagedObjectReference _this, ManagedObjectReference host, string subSpecName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteHostSubSpecification(_this, host, subSpecName, callback, asyncState);
        }

        /// <summary>
        /// Completes DeleteHostSubSpecification; any error from the operation is observed here.
        /// </summary>
        public void EndDeleteHostSubSpecification(System.IAsyncResult result) {
            base.Channel.EndDeleteHostSubSpecification(result);
        }

        /// <summary>
        /// Forwards the target and host references to remove a host specification; it returns no
        /// value.
        /// </summary>
        public void DeleteHostSpecification(ManagedObjectReference _this, ManagedObjectReference host) {
            base.Channel.DeleteHostSpecification(_this, host);
        }

        /// <summary>
        /// Asynchronous start of DeleteHostSpecification.
        /// </summary>
        public System.IAsyncResult BeginDeleteHostSpecification(ManagedObjectReference _this, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteHostSpecification(_this, host, callback, asyncState);
        }

        /// <summary>
        /// Ends DeleteHostSpecification. result must come from BeginDeleteHostSpecification.
        /// </summary>
        public void EndDeleteHostSpecification(System.IAsyncResult result) {
            base.Channel.EndDeleteHostSpecification(result);
        }

        /// <summary>
        /// Explicit member taking the wrapped request for HostSpecGetUpdatedHosts and returning the
        /// full response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HostSpecGetUpdatedHostsResponse VimPortType.HostSpecGetUpdatedHosts(HostSpecGetUpdatedHostsRequest request) {
            return base.Channel.HostSpecGetUpdatedHosts(request);
        }

        /// <summary>
        /// HostSpecGetUpdatedHosts(t, s, e) sets _this = t, startChangeID = s and endChangeID = e,
        /// with both strings stored exactly as passed. It then returns the response's returnval
        /// array.
        /// </summary>
        public ManagedObjectReference[] HostSpecGetUpdatedHosts(ManagedObjectReference _this, string startChangeID, string endChangeID) {
            HostSpecGetUpdatedHostsRequest inValue = new HostSpecGetUpdatedHostsRequest();
            inValue._this = _this;
            inValue.startChangeID = startChangeID;
            inValue.endChangeID = endChangeID;
            // Routes through the interface, because the request-taking overload exists only as an
            // explicit implementation.
            HostSpecGetUpdatedHostsResponse retVal = ((VimPortType)(this)).HostSpecGetUpdatedHosts(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Explicit Begin member that forwards the request, callback and state unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginHostSpecGetUpdatedHosts(HostSpecGetUpdatedHostsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHostSpecGetUpdatedHosts(request, callback, asyncState);
        }

        /// <summary>
        /// Builds the same three-field request as the synchronous overload. The returned
        /// IAsyncResult is later handed to EndHostSpecGetUpdatedHosts.
        /// </summary>
        public System.IAsyncResult BeginHostSpecGetUpdatedHosts(ManagedObjectReference _this, string startChangeID, string endChangeID, System.AsyncCallback callback, object asyncState) {
            HostSpecGetUpdatedHostsRequest inValue = new HostSpecGetUpdatedHostsRequest();
            inValue._this = _this;
            inValue.startChangeID = startChangeID;
            inValue.endChangeID = endChangeID;
            return ((VimPortType)(this)).BeginHostSpecGetUpdatedHosts(inValue, callback, asyncState);
        }

        /// <summary>
        /// Explicit End member; it returns the response wrapper without unwrapping it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HostSpecGetUpdatedHostsResponse VimPortType.EndHostSpecGetUpdatedHosts(System.IAsyncResult result) {
            return base.Channel.EndHostSpecGetUpdatedHosts(result);
        }

        /// <summary>
        /// The cast avoids calling this method again. Only the ManagedObjectReference array in
        /// returnval is returned.
        /// </summary>
        public ManagedObjectReference[] EndHostSpecGetUpdatedHosts(System.IAsyncResult result) {
            HostSpecGetUpdatedHostsResponse retVal = ((VimPortType)(this)).EndHostSpecGetUpdatedHosts(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Explicit member for the wrapped ApplyHostConfig_Task operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ApplyHostConfig_TaskResponse VimPortType.ApplyHostConfig_Task(ApplyHostConfig_TaskRequest request) {
            return base.Channel.ApplyHostConfig_Task(request);
        }

        /// <summary>
        /// Fills four request fields: the target, host, configSpec and the userInput array. The
        /// result is the single ManagedObjectReference in returnval, not an array.
        /// </summary>
        public ManagedObjectReference ApplyHostConfig_Task(ManagedObjectReference _this, ManagedObjectReference host, HostConfigSpec configSpec, ProfileDeferredPolicyOptionParameter[] userInput) {
            ApplyHostConfig_TaskRequest inValue = new ApplyHostConfig_TaskRequest();
            inValue._this = _this;
            inValue.host = host;
            inValue.configSpec = configSpec;
            inValue.userInput = userInput;
            // The cast is required to reach the explicit implementation that takes the request
            // object.
            ApplyHostConfig_TaskResponse retVal = ((VimPortType)(this)).ApplyHostConfig_Task(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Explicit Begin member that starts the packed ApplyHostConfig_Task request on the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginApplyHostConfig_Task(ApplyHostConfig_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginApplyHostConfig_Task(request, callback, asyncState);
        }

        /// <summary>
        /// Same four request fields as the synchronous overload, followed by callback and
        /// asyncState.
        /// </summary>
        public System.IAsyncResult BeginApplyHostConfig_Task(ManagedObjectReference _this, ManagedObjectReference host, HostConfigSpec configSpec, ProfileDeferredPolicyOptionParameter[] userInput, System.AsyncCallback callback, object asyncState) {
            ApplyHostConfig_TaskRequest inValue = new ApplyHostConfig_TaskRequest();
            inValue._this = _this;
            inValue.host = host;
            inValue.configSpec = configSpec;
            inValue.userInput = userInput;
            return ((VimPortType)(this)).BeginApplyHostConfig_Task(inValue, callback, asyncState);
        }

        /// <summary>
        /// Explicit End member that returns the whole ApplyHostConfig_TaskResponse.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ApplyHostConfig_TaskResponse VimPortType.EndApplyHostConfig_Task(System.IAsyncResult result) {
            return base.Channel.EndApplyHostConfig_Task(result);
        }

        /// <summary>
        /// Extracts the single returned reference from the asynchronous response.
        /// </summary>
        public ManagedObjectReference EndApplyHostConfig_Task(System.IAsyncResult result) {
            ApplyHostConfig_TaskResponse retVal = ((VimPortType)(this)).EndApplyHostConfig_Task(result);
            return retVal.returnval;
        }

        /// <summary>
        /// A direct-forward operation even though it uses the same types as ApplyHostConfig_Task.
        /// Note that the parameter order here is configSpec before host, the reverse of
        /// ApplyHostConfig_Task.
        /// </summary>
        public HostProfileManagerConfigTaskList GenerateConfigTaskList(ManagedObjectReference _this, HostConfigSpec configSpec, ManagedObjectReference host) {
            return base.Channel.GenerateConfigTaskList(_this, configSpec, host);
        }

        /// <summary>
        /// Begin form that keeps the configSpec-then-host order of the synchronous call.
        /// </summary>
        public System.IAsyncResult BeginGenerateConfigTaskList(ManagedObjectReference _this, HostConfigSpec configSpec, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGenerateConfigTaskList(_this, configSpec, host, callback, asyncState);
        }

        /// <summary>
        /// Returns the HostProfileManagerConfigTaskList directly from the channel, with no wrapper
        /// involved.
        /// </summary>
        public HostProfileManagerConfigTaskList EndGenerateConfigTaskList(System.IAsyncResult result) {
            return base.Channel.EndGenerateConfigTaskList(result);
        }

        /// <summary>
        /// Uses the same parameter order as GenerateConfigTaskList, but returns a
        /// ManagedObjectReference instead of a task list.
        /// </summary>
        public ManagedObjectReference GenerateHostProfileTaskList_Task(ManagedObjectReference _this, HostConfigSpec configSpec, ManagedObjectReference host) {
            return base.Channel.GenerateHostProfileTaskList_Task(_this, configSpec, host);
        }

        /// <summary>
        /// Asynchronous start of GenerateHostProfileTaskList_Task.
        /// </summary>
        public System.IAsyncResult BeginGenerateHostProfileTaskList_Task(ManagedObjectReference _this, HostConfigSpec configSpec, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGenerateHostProfileTaskList_Task(_this, configSpec, host, callback, asyncState);
        }

        /// <summary>
        /// Completes the call and returns the channel's ManagedObjectReference unchanged.
        /// </summary>
        public ManagedObjectReference EndGenerateHostProfileTaskList_Task(System.IAsyncResult result) {
            return base.Channel.EndGenerateHostProfileTaskList_Task(result);
        }

        /// <summary>
        /// Explicit member for the wrapped QueryHostProfileMetadata operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryHostProfileMetadataResponse VimPortType.QueryHostProfileMetadata(QueryHostProfileMetadataRequest request) {
            return base.Channel.QueryHostProfileMetadata(request);
        }

        /// <summary>
        /// profileName is a string array and profile a single reference. Both are set on the
        /// request as given, and the ProfileMetadata array from returnval is returned.
        /// </summary>
        public ProfileMetadata[] QueryHostProfileMetadata(ManagedObjectReference _this, string[] profileName, ManagedObjectReference profile) {
            QueryHostProfileMetadataRequest inValue = new QueryHostProfileMetadataRequest();
            inValue._this = _this;
            inValue.profileName = profileName;
            inValue.profile = profile;
            QueryHostProfileMetadataResponse retVal = ((VimPortType)(this)).QueryHostProfileMetadata(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Explicit Begin member that forwards the request with callback and state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryHostProfileMetadata(QueryHostProfileMetadataRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryHostProfileMetadata(request, callback, asyncState);
        }

        /// <summary>
        /// Packs profileName and profile exactly as the synchronous overload does, then starts the
        /// call asynchronously.
        /// </summary>
        public System.IAsyncResult BeginQueryHostProfileMetadata(ManagedObjectReference _this, string[] profileName, ManagedObjectReference profile, System.AsyncCallback callback, object asyncState) {
            QueryHostProfileMetadataRequest inValue = new QueryHostProfileMetadataRequest();
            inValue._this = _this;
            inValue.profileName = profileName;
            inValue.profile = profile;
            return ((VimPortType)(this)).BeginQueryHostProfileMetadata(inValue, callback, asyncState);
        }

        /// <summary>
        /// Explicit End member that returns the QueryHostProfileMetadataResponse wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryHostProfileMetadataResponse VimPortType.EndQueryHostProfileMetadata(System.IAsyncResult result) {
            return base.Channel.EndQueryHostProfileMetadata(result);
        }

        /// <summary>
        /// Unwraps returnval after completion. The cast keeps the call from recursing into this
        /// method.
        /// </summary>
        public ProfileMetadata[] EndQueryHostProfileMetadata(System.IAsyncResult result) {
            QueryHostProfileMetadataResponse retVal = ((VimPortType)(this)).EndQueryHostProfileMetadata(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Passes the target and profile references directly and returns the channel's
        /// ProfileProfileStructure.
        /// </summary>
        public ProfileProfileStructure QueryProfileStructure(ManagedObjectReference _this, ManagedObjectReference profile) {
            return base.Channel.QueryProfileStructure(_this, profile);
        }

        /// <summary>
        /// Begin form of QueryProfileStructure.
        /// </summary>
        public System.IAsyncResult BeginQueryProfileStructure(ManagedObjectReference _this, ManagedObjectReference profile, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryProfileStructure(_this, profile, callback, asyncState);
        }

        /// <summary>
        /// Returns the structure directly, since this operation has no response wrapper.
        /// </summary>
        public ProfileProfileStructure EndQueryProfileStructure(System.IAsyncResult result) {
            return base.Channel.EndQueryProfileStructure(result);
        }

        /// <summary>
        /// Four parameters, including two strings, go straight to the channel. The method returns
        /// the ApplyProfile the channel yields.
        /// </summary>
        public ApplyProfile CreateDefaultProfile(ManagedObjectReference _this, string profileType, string profileTypeName, ManagedObjectReference profile) {
            return base.Channel.CreateDefaultProfile(_this, profileType, profileTypeName, profile);
        }

        /// <summary>
        /// Asynchronous start of CreateDefaultProfile, with arguments in the same order as the
        /// synchronous form.
        /// </summary>
        public System.IAsyncResult BeginCreateDefaultProfile(ManagedObjectReference _this, string profileType, string profileTypeName, ManagedObjectReference profile, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateDefaultProfile(_this, profileType, profileTypeName, profile, callback, asyncState);
        }

        /// <summary>
        /// Completes CreateDefaultProfile and returns its ApplyProfile.
        /// </summary>
        public ApplyProfile EndCreateDefaultProfile(System.IAsyncResult result) {
            return base.Channel.EndCreateDefaultProfile(result);
        }

        /// <summary>
        /// Forwards the host and AnswerFileCreateSpec directly, returning the channel's
        /// ManagedObjectReference.
        /// </summary>
        public ManagedObjectReference UpdateAnswerFile_Task(ManagedObjectReference _this, ManagedObjectReference host, AnswerFileCreateSpec configSpec) {
            return base.Channel.UpdateAnswerFile_Task(_this, host, configSpec);
        }

        /// <summary>
        /// Begin form of UpdateAnswerFile_Task.
        /// </summary>
        public System.IAsyncResult BeginUpdateAnswerFile_Task(ManagedObjectReference _this, ManagedObjectReference host, AnswerFileCreateSpec configSpec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateAnswerFile_Task(_this, host, configSpec, callback, asyncState);
        }

        /// <summary>
        /// Ends UpdateAnswerFile_Task and passes back its reference unchanged.
        /// </summary>
        public ManagedObjectReference EndUpdateAnswerFile_Task(System.IAsyncResult result) {
            return base.Channel.EndUpdateAnswerFile_Task(result);
        }

        /// <summary>
        /// Forwards the target and host references and returns the AnswerFile the channel yields.
        /// </summary>
        public AnswerFile RetrieveAnswerFile(ManagedObjectReference _this, ManagedObjectReference host) {
            return base.Channel.RetrieveAnswerFile(_this, host);
        }

        /// <summary>
        /// Asynchronous start of RetrieveAnswerFile.
        /// </summary>
        public System.IAsyncResult BeginRetrieveAnswerFile(ManagedObjectReference _this, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveAnswerFile(_this, host, callback, asyncState);
        }

        /// <summary>
        /// Completes RetrieveAnswerFile and returns the AnswerFile directly.
        /// </summary>
        public AnswerFile EndRetrieveAnswerFile(System.IAsyncResult result) {
            return base.Channel.EndRetrieveAnswerFile(result);
        }

        /// <summary>
        /// Like RetrieveAnswerFile, but it also passes a HostApplyProfile, forwarded unchanged.
        /// </summary>
        public AnswerFile RetrieveAnswerFileForProfile(ManagedObjectReference _this, ManagedObjectReference host, HostApplyProfile applyProfile) {
            return base.Channel.RetrieveAnswerFileForProfile(_this, host, applyProfile);
        }

        /// <summary>
        /// Begin form of RetrieveAnswerFileForProfile.
        /// </summary>
        public System.IAsyncResult BeginRetrieveAnswerFileForProfile(ManagedObjectReference _this, ManagedObjectReference host, HostApplyProfile applyProfile, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveAnswerFileForProfile(_this, host, applyProfile, callback, asyncState);
        }

        /// <summary>
        /// Returns the AnswerFile once the asynchronous call completes.
        /// </summary>
        public AnswerFile EndRetrieveAnswerFileForProfile(System.IAsyncResult result) {
            return base.Channel.EndRetrieveAnswerFileForProfile(result);
        }

        /// <summary>
        /// Direct call that forwards the target and host and returns a ManagedObjectReference.
        /// </summary>
        public ManagedObjectReference ExportAnswerFile_Task(ManagedObjectReference _this, ManagedObjectReference host) {
            return base.Channel.ExportAnswerFile_Task(_this, host);
        }

        /// <summary>
        /// Asynchronous start of ExportAnswerFile_Task.
        /// </summary>
        public System.IAsyncResult BeginExportAnswerFile_Task(ManagedObjectReference _this, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportAnswerFile_Task(_this, host, callback, asyncState);
        }

        /// <summary>
        /// Completes ExportAnswerFile_Task and returns its reference unchanged.
        /// </summary>
        public ManagedObjectReference EndExportAnswerFile_Task(System.IAsyncResult result) {
            return base.Channel.EndExportAnswerFile_Task(result);
        }

        /// <summary>
        /// Explicit member for the wrapped CheckAnswerFileStatus_Task operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckAnswerFileStatus_TaskResponse VimPortType.CheckAnswerFileStatus_Task(CheckAnswerFileStatus_TaskRequest request) {
            return base.Channel.CheckAnswerFileStatus_Task(request);
        }

        /// <summary>
        /// Here host is an array of references, unlike the single host of most operations in this
        /// class. The array is placed on the request unchanged.
        /// </summary>
        public ManagedObjectReference CheckAnswerFileStatus_Task(ManagedObjectReference _this, ManagedObjectReference[] host) {
            CheckAnswerFileStatus_TaskRequest inValue = new CheckAnswerFileStatus_TaskRequest();
            inValue._this = _this;
            inValue.host = host;
            CheckAnswerFileStatus_TaskResponse retVal = ((VimPortType)(this)).CheckAnswerFileStatus_Task(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Explicit Begin member that forwards the request, callback and state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginCheckAnswerFileStatus_Task(CheckAnswerFileStatus_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckAnswerFileStatus_Task(request, callback, asyncState);
        }

        /// <summary>
        /// Builds the same two-field request with the host array, then starts the call.
        /// </summary>
        public System.IAsyncResult BeginCheckAnswerFileStatus_Task(ManagedObjectReference _this, ManagedObjectReference[] host, System.AsyncCallback callback, object asyncState) {
            CheckAnswerFileStatus_TaskRequest inValue = new CheckAnswerFileStatus_TaskRequest();
            inValue._this = _this;
            inValue.host = host;
            return ((VimPortType)(this)).BeginCheckAnswerFileStatus_Task(inValue, callback, asyncState);
        }

        /// <summary>
        /// Explicit End member that returns the response wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckAnswerFileStatus_TaskResponse VimPortType.EndCheckAnswerFileStatus_Task(System.IAsyncResult result) {
            return base.Channel.EndCheckAnswerFileStatus_Task(result);
        }

        /// <summary>
        /// Unwraps the single ManagedObjectReference returned for the whole host array.
        /// </summary>
        public ManagedObjectReference EndCheckAnswerFileStatus_Task(System.IAsyncResult result) {
            CheckAnswerFileStatus_TaskResponse retVal = ((VimPortType)(this)).EndCheckAnswerFileStatus_Task(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Explicit member for QueryAnswerFileStatus, which uses the same request shape as
        /// CheckAnswerFileStatus_Task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryAnswerFileStatusResponse VimPortType.QueryAnswerFileStatus(QueryAnswerFileStatusRequest request) {
            return base.Channel.QueryAnswerFileStatus(request);
        }

        /// <summary>
        /// Unlike CheckAnswerFileStatus_Task, this call returns an AnswerFileStatusResult array
        /// taken from returnval.
        /// </summary>
        public AnswerFileStatusResult[] QueryAnswerFileStatus(ManagedObjectReference _this, ManagedObjectReference[] host) {
            QueryAnswerFileStatusRequest inValue = new QueryAnswerFileStatusRequest();
            inValue._this = _this;
            inValue.host = host;
            QueryAnswerFileStatusResponse retVal = ((VimPortType)(this)).QueryAnswerFileStatus(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Explicit Begin member for QueryAnswerFileStatus.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryAnswerFileStatus(QueryAnswerFileStatusRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryAnswerFileStatus(request, callback, asyncState);
        }

        /// <summary>
        /// Packs the target and host array, then starts the call asynchronously.
        /// </summary>
        public System.IAsyncResult BeginQueryAnswerFileStatus(ManagedObjectReference _this, ManagedObjectReference[] host, System.AsyncCallback callback, object asyncState) {
            QueryAnswerFileStatusRequest inValue = new QueryAnswerFileStatusRequest();
            inValue._this = _this;
            inValue.host = host;
            return ((VimPortType)(this)).BeginQueryAnswerFileStatus(inValue, callback, asyncState);
        }

        /// <summary>
        /// Explicit End member that returns QueryAnswerFileStatusResponse intact.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryAnswerFileStatusResponse VimPortType.EndQueryAnswerFileStatus(System.IAsyncResult result) {
            return base.Channel.EndQueryAnswerFileStatus(result);
        }

        /// <summary>
        /// Returns the status array after completion. The cast prevents self-recursion.
        /// </summary>
        public AnswerFileStatusResult[] EndQueryAnswerFileStatus(System.IAsyncResult result) {
            QueryAnswerFileStatusResponse retVal = ((VimPortType)(this)).EndQueryAnswerFileStatus(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Explicit member for RetrieveHostCustomizations.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveHostCustomizationsResponse VimPortType.RetrieveHostCustomizations(RetrieveHostCustomizationsRequest request) {
            return base.Channel.RetrieveHostCustomizations(request);
        }

        /// <summary>
        /// The request field is named hosts, plural, unlike host in the answer-file status
        /// requests. The StructuredCustomizations array from returnval is returned.
        /// </summary>
        public StructuredCustomizations[] RetrieveHostCustomizations(ManagedObjectReference _this, ManagedObjectReference[] hosts) {
            RetrieveHostCustomizationsRequest inValue = new RetrieveHostCustomizationsRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            RetrieveHostCustomizationsResponse retVal = ((VimPortType)(this)).RetrieveHostCustomizations(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Explicit Begin member that forwards the request, callback and state to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginRetrieveHostCustomizations(RetrieveHostCustomizationsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveHostCustomizations(request, callback, asyncState);
        }

        /// <summary>
        /// Builds the two-field request and starts it; pair the result with
        /// EndRetrieveHostCustomizations.
        /// </summary>
        public System.IAsyncResult BeginRetrieveHostCustomizations(ManagedObjectReference _this, ManagedObjectReference[] hosts, System.AsyncCallback callback, object asyncState) {
            RetrieveHostCustomizationsRequest inValue = new RetrieveHostCustomizationsRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            return ((VimPortType)(this)).BeginRetrieveHostCustomizations(inValue, callback, asyncState);
        }

        /// <summary>
        /// Explicit End member that returns the wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveHostCustomizationsResponse VimPortType.EndRetrieveHostCustomizations(System.IAsyncResult result) {
            return base.Channel.EndRetrieveHostCustomizations(result);
        }

        /// <summary>
        /// Unwraps the StructuredCustomizations array from the completed response.
        /// </summary>
        public StructuredCustomizations[] EndRetrieveHostCustomizations(System.IAsyncResult result) {
            RetrieveHostCustomizationsResponse retVal = ((VimPortType)(this)).EndRetrieveHostCustomizations(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Explicit member for RetrieveHostCustomizationsForProfile.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveHostCustomizationsForProfileResponse VimPortType.RetrieveHostCustomizationsForProfile(RetrieveHostCustomizationsForProfileRequest request) {
            return base.Channel.RetrieveHostCustomizationsForProfile(request);
        }

        /// <summary>
        /// Adds an applyProfile field to the hosts array of RetrieveHostCustomizations. Both values
        /// are stored as passed.
        /// </summary>
        public StructuredCustomizations[] RetrieveHostCustomizationsForProfile(ManagedObjectReference _this, ManagedObjectReference[] hosts, HostApplyProfile applyProfile) {
            RetrieveHostCustomizationsForProfileRequest inValue = new RetrieveHostCustomizationsForProfileRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.applyProfile = applyProfile;
            RetrieveHostCustomizationsForProfileResponse retVal = ((VimPortType)(this)).RetrieveHostCustomizationsForProfile(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Explicit Begin member that forwards the three-field request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginRetrieveHostCustomizationsForProfile(RetrieveHostCustomizationsForProfileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveHostCustomizationsForProfile(request, callback, asyncState);
        }

        /// <summary>
        /// Packs hosts and applyProfile exactly as the synchronous overload does, then starts the
        /// call.
        /// </summary>
        public System.IAsyncResult BeginRetrieveHostCustomizationsForProfile(ManagedObjectReference _this, ManagedObjectReference[] hosts, HostApplyProfile applyProfile, System.AsyncCallback callback, object asyncState) {
            RetrieveHostCustomizationsForProfileRequest inValue = new RetrieveHostCustomizationsForProfileRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.applyProfile = applyProfile;
            return ((VimPortType)(this)).BeginRetrieveHostCustomizationsForProfile(inValue, callback, asyncState);
        }

        /// <summary>
        /// Explicit End member that returns the response wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveHostCustomizationsForProfileResponse VimPortType.EndRetrieveHostCustomizationsForProfile(System.IAsyncResult result) {
            return base.Channel.EndRetrieveHostCustomizationsForProfile(result);
        }

        /// <summary>
        /// Returns the StructuredCustomizations array in returnval after completion.
        /// </summary>
        public StructuredCustomizations[] EndRetrieveHostCustomizationsForProfile(System.IAsyncResult result) {
            RetrieveHostCustomizationsForProfileResponse retVal = ((VimPortType)(this)).EndRetrieveHostCustomizationsForProfile(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Explicit member for GenerateHostConfigTaskSpec_Task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GenerateHostConfigTaskSpec_TaskResponse VimPortType.GenerateHostConfigTaskSpec_Task(GenerateHostConfigTaskSpec_TaskRequest request) {
            return base.Channel.GenerateHostConfigTaskSpec_Task(request);
        }

        /// <summary>
        /// Takes a StructuredCustomizations array, the same element type the customization
        /// retrieval calls return. It is stored in hostsInfo unchanged.
        /// </summary>
        public ManagedObjectReference GenerateHostConfigTaskSpec_Task(ManagedObjectReference _this, StructuredCustomizations[] hostsInfo) {
            GenerateHostConfigTaskSpec_TaskRequest inValue = new GenerateHostConfigTaskSpec_TaskRequest();
            inValue._this = _this;
            inValue.hostsInfo = hostsInfo;
            // The cast reaches the explicit implementation, and returnval supplies the single
            // ManagedObjectReference that is returned.
            GenerateHostConfigTaskSpec_TaskResponse retVal = ((VimPortType)(this)).GenerateHostConfigTaskSpec_Task(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Explicit Begin member that forwards the packed request with callback and asyncState, so
        /// a caller holding a VimPortType reference can start the call asynchronously.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginGenerateHostConfigTaskSpec_Task(GenerateHostConfigTaskSpec_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGenerateHostConfigTaskSpec_Task(request, callback, asyncState);
        }
    }
}
