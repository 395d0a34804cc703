/*
 * Wraps remote operations as plain method calls on a client built on the WCF ClientBase class,
 * with each operation offered as a blocking call and as a Begin/End asynchronous pair. For
 * operations whose interface method takes a request object, a public overload copies its arguments
 * into a new request, sends it through the explicit interface method by casting this to
 * VimPortType, and hands back only returnval (or nothing, for void overloads). The explicit
 * methods forward the request or IAsyncResult to base.Channel and return the whole response.
 * Operations whose interface method already takes plain arguments forward them straight to
 * base.Channel. The only shared state is the channel held by the base class, and every End call
 * must receive the IAsyncResult from its matching Begin call.
 */
namespace EvteTo.Vim25Api {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.ServiceModel;

    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        
        /// <summary>
        /// Copies the four arguments into a new FindAllByIpRequest and starts the call through the
        /// request-taking interface method. The callback and asyncState pass through unchanged, and
        /// the returned IAsyncResult is the token that must later go to EndFindAllByIp. Nothing
        /// here checks ip or the references for null; they go into the request as given.
        /// </summary>
        public System.IAsyncResult BeginFindAllByIp(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datacenter, string ip, bool vmSearch, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.FindAllByIpRequest inValue = new EvteTo.Vim25Api.FindAllByIpRequest();
            inValue._this = _this;
            inValue.datacenter = datacenter;
            inValue.ip = ip;
            inValue.vmSearch = vmSearch;
            // The cast is what reaches the request-based BeginFindAllByIp. A method implemented
            // explicitly can only be called through the interface type, so calling it by its
            // simple name on the class would not compile.
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginFindAllByIp(inValue, callback, asyncState);
        }

        /// <summary>
        /// Returns the whole FindAllByIpResponse wrapper instead of the array. The Advanced flag
        /// hides it from default editor member lists, which steers callers to the public overload
        /// below that unwraps the result.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.FindAllByIpResponse EvteTo.Vim25Api.VimPortType.EndFindAllByIp(System.IAsyncResult result) {
            return base.Channel.EndFindAllByIp(result);
        }

        /// <summary>
        /// Has the same name and parameter list as the explicit End method above and differs only
        /// in return type. That is why the call inside must go through the interface cast.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference[] EndFindAllByIp(System.IAsyncResult result) {
            // Without the cast, this call would bind to this same method and recurse until the
            // stack overflows. The cast selects the explicit implementation, which takes the
            // response from the channel.
            EvteTo.Vim25Api.FindAllByIpResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndFindAllByIp(result);
            // The caller gets only returnval. The rest of the response object is not kept
            // anywhere.
            return retVal.returnval;
        }

        /// <summary>
        /// Forwarded straight to the channel, because this interface method takes its argument as
        /// is and needs no request wrapper. Any fault or communication exception from the channel
        /// reaches the caller, since nothing in this class catches.
        /// </summary>
        public System.DateTime CurrentTime(EvteTo.Vim25Api.ManagedObjectReference _this) {
            return base.Channel.CurrentTime(_this);
        }
        
        /// <summary>
        /// This Begin/End pair follows the asynchronous programming model: the IAsyncResult
        /// returned here, carrying asyncState, is the only link to the reply. If EndCurrentTime is
        /// called before the reply arrives, it blocks until the reply is there.
        /// </summary>
        public System.IAsyncResult BeginCurrentTime(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCurrentTime(_this, callback, asyncState);
        }
        
        public System.DateTime EndCurrentTime(System.IAsyncResult result) {
            return base.Channel.EndCurrentTime(result);
        }
        
        /// <summary>
        /// Direct pass-through with no wrapper. The ServiceContent object comes back exactly as the
        /// channel produces it.
        /// </summary>
        public EvteTo.Vim25Api.ServiceContent RetrieveServiceContent(EvteTo.Vim25Api.ManagedObjectReference _this) {
            return base.Channel.RetrieveServiceContent(_this);
        }
        
        /// <summary>
        /// The asynchronous form of RetrieveServiceContent. It must be paired with
        /// EndRetrieveServiceContent using the same IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginRetrieveServiceContent(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveServiceContent(_this, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.ServiceContent EndRetrieveServiceContent(System.IAsyncResult result) {
            return base.Channel.EndRetrieveServiceContent(result);
        }

        /// <summary>
        /// Explicit implementation that only forwards the built request to the channel. The public
        /// overload below is the usual entry point and reaches this method through the interface
        /// cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ValidateMigrationResponse EvteTo.Vim25Api.VimPortType.ValidateMigration(EvteTo.Vim25Api.ValidateMigrationRequest request) {
            return base.Channel.ValidateMigration(request);
        }
        
        /// <summary>
        /// Packs six arguments into a ValidateMigrationRequest. vm and testType are arrays and are
        /// assigned to the request as they are. The public signature returns Event[], so callers
        /// never handle the response type.
        /// </summary>
        public EvteTo.Vim25Api.Event[] ValidateMigration(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference[] vm, EvteTo.Vim25Api.VirtualMachinePowerState state, string[] testType, EvteTo.Vim25Api.ManagedObjectReference pool, EvteTo.Vim25Api.ManagedObjectReference host) {
            EvteTo.Vim25Api.ValidateMigrationRequest inValue = new EvteTo.Vim25Api.ValidateMigrationRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.state = state;
            inValue.testType = testType;
            inValue.pool = pool;
            inValue.host = host;
            // The cast is required because the only one-argument ValidateMigration is the explicit
            // implementation. The class exposes no overload taking a ValidateMigrationRequest, so
            // the call would not compile without going through VimPortType.
            EvteTo.Vim25Api.ValidateMigrationResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).ValidateMigration(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginValidateMigration(EvteTo.Vim25Api.ValidateMigrationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValidateMigration(request, callback, asyncState);
        }
        
        /// <summary>
        /// Repeats the same six field assignments as the blocking overload. A field added to or
        /// renamed in ValidateMigrationRequest must be changed in both places, or the two paths
        /// will send different requests.
        /// </summary>
        public System.IAsyncResult BeginValidateMigration(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference[] vm, EvteTo.Vim25Api.VirtualMachinePowerState state, string[] testType, EvteTo.Vim25Api.ManagedObjectReference pool, EvteTo.Vim25Api.ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.ValidateMigrationRequest inValue = new EvteTo.Vim25Api.ValidateMigrationRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.state = state;
            inValue.testType = testType;
            inValue.pool = pool;
            inValue.host = host;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginValidateMigration(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the full response for an asynchronous ValidateMigration. The public
        /// EndValidateMigration calls it through the interface cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ValidateMigrationResponse EvteTo.Vim25Api.VimPortType.EndValidateMigration(System.IAsyncResult result) {
            return base.Channel.EndValidateMigration(result);
        }
        
        /// <summary>
        /// Pass the IAsyncResult from BeginValidateMigration here. A result from a different
        /// operation's Begin call does not belong to this operation's End.
        /// </summary>
        public EvteTo.Vim25Api.Event[] EndValidateMigration(System.IAsyncResult result) {
            // Same name and parameter list as the explicit End above, so the cast is what keeps
            // this call from recursing into itself.
            EvteTo.Vim25Api.ValidateMigrationResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndValidateMigration(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryVMotionCompatibilityResponse EvteTo.Vim25Api.VimPortType.QueryVMotionCompatibility(EvteTo.Vim25Api.QueryVMotionCompatibilityRequest request) {
            return base.Channel.QueryVMotionCompatibility(request);
        }
        
        /// <summary>
        /// Takes one vm reference but an array of host references plus a string array. These go
        /// into the request in that shape, and the result is an array of HostVMotionCompatibility
        /// taken from returnval.
        /// </summary>
        public EvteTo.Vim25Api.HostVMotionCompatibility[] QueryVMotionCompatibility(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.ManagedObjectReference[] host, string[] compatibility) {
            EvteTo.Vim25Api.QueryVMotionCompatibilityRequest inValue = new EvteTo.Vim25Api.QueryVMotionCompatibilityRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.host = host;
            inValue.compatibility = compatibility;
            // Goes through the interface cast to the explicit request-taking method, which
            // forwards to the channel. Only returnval is passed back from the response.
            EvteTo.Vim25Api.QueryVMotionCompatibilityResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryVMotionCompatibility(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginQueryVMotionCompatibility(EvteTo.Vim25Api.QueryVMotionCompatibilityRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryVMotionCompatibility(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same request fields as the blocking overload above, so both must be kept in
        /// step when the request type changes.
        /// </summary>
        public System.IAsyncResult BeginQueryVMotionCompatibility(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.ManagedObjectReference[] host, string[] compatibility, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.QueryVMotionCompatibilityRequest inValue = new EvteTo.Vim25Api.QueryVMotionCompatibilityRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.host = host;
            inValue.compatibility = compatibility;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryVMotionCompatibility(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryVMotionCompatibilityResponse EvteTo.Vim25Api.VimPortType.EndQueryVMotionCompatibility(System.IAsyncResult result) {
            return base.Channel.EndQueryVMotionCompatibility(result);
        }
        
        /// <summary>
        /// The cast picks the explicit End method with the identical parameter list. Without it,
        /// this method would call itself.
        /// </summary>
        public EvteTo.Vim25Api.HostVMotionCompatibility[] EndQueryVMotionCompatibility(System.IAsyncResult result) {
            EvteTo.Vim25Api.QueryVMotionCompatibilityResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryVMotionCompatibility(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RetrieveProductComponentsResponse EvteTo.Vim25Api.VimPortType.RetrieveProductComponents(EvteTo.Vim25Api.RetrieveProductComponentsRequest request) {
            return base.Channel.RetrieveProductComponents(request);
        }
        
        /// <summary>
        /// The request carries only _this. The wrapper is still built because the interface method
        /// for this operation takes a RetrieveProductComponentsRequest, not the bare reference.
        /// </summary>
        public EvteTo.Vim25Api.ProductComponentInfo[] RetrieveProductComponents(EvteTo.Vim25Api.ManagedObjectReference _this) {
            EvteTo.Vim25Api.RetrieveProductComponentsRequest inValue = new EvteTo.Vim25Api.RetrieveProductComponentsRequest();
            inValue._this = _this;
            EvteTo.Vim25Api.RetrieveProductComponentsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).RetrieveProductComponents(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginRetrieveProductComponents(EvteTo.Vim25Api.RetrieveProductComponentsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveProductComponents(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous start for RetrieveProductComponents. It builds the same single-field
        /// request as the blocking call.
        /// </summary>
        public System.IAsyncResult BeginRetrieveProductComponents(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.RetrieveProductComponentsRequest inValue = new EvteTo.Vim25Api.RetrieveProductComponentsRequest();
            inValue._this = _this;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginRetrieveProductComponents(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.RetrieveProductComponentsResponse EvteTo.Vim25Api.VimPortType.EndRetrieveProductComponents(System.IAsyncResult result) {
            return base.Channel.EndRetrieveProductComponents(result);
        }
        
        /// <summary>
        /// Unwraps returnval from the response that the explicit End method fetched from the
        /// channel.
        /// </summary>
        public EvteTo.Vim25Api.ProductComponentInfo[] EndRetrieveProductComponents(System.IAsyncResult result) {
            EvteTo.Vim25Api.RetrieveProductComponentsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndRetrieveProductComponents(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryServiceListResponse EvteTo.Vim25Api.VimPortType.QueryServiceList(EvteTo.Vim25Api.QueryServiceListRequest request) {
            return base.Channel.QueryServiceList(request);
        }
        
        /// <summary>
        /// Packs serviceName and the location array into a QueryServiceListRequest. Neither is
        /// checked for null or emptiness here, so whatever is passed is what gets sent.
        /// </summary>
        public EvteTo.Vim25Api.ServiceManagerServiceInfo[] QueryServiceList(EvteTo.Vim25Api.ManagedObjectReference _this, string serviceName, string[] location) {
            EvteTo.Vim25Api.QueryServiceListRequest inValue = new EvteTo.Vim25Api.QueryServiceListRequest();
            inValue._this = _this;
            inValue.serviceName = serviceName;
            inValue.location = location;
            EvteTo.Vim25Api.QueryServiceListResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryServiceList(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginQueryServiceList(EvteTo.Vim25Api.QueryServiceListRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryServiceList(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same two-field request as the blocking QueryServiceList and starts it through
        /// the interface. The returned IAsyncResult is later given to EndQueryServiceList.
        /// </summary>
        public System.IAsyncResult BeginQueryServiceList(EvteTo.Vim25Api.ManagedObjectReference _this, string serviceName, string[] location, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.QueryServiceListRequest inValue = new EvteTo.Vim25Api.QueryServiceListRequest();
            inValue._this = _this;
            inValue.serviceName = serviceName;
            inValue.location = location;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryServiceList(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryServiceListResponse EvteTo.Vim25Api.VimPortType.EndQueryServiceList(System.IAsyncResult result) {
            return base.Channel.EndQueryServiceList(result);
        }
        
        /// <summary>
        /// The cast routes to the explicit End method, which has the same signature and would
        /// otherwise be shadowed by this one.
        /// </summary>
        public EvteTo.Vim25Api.ServiceManagerServiceInfo[] EndQueryServiceList(System.IAsyncResult result) {
            EvteTo.Vim25Api.QueryServiceListResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryServiceList(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Void operation forwarded directly. There is no result to unwrap, so failure is seen only
        /// as an exception from the channel.
        /// </summary>
        public void UpdateServiceMessage(EvteTo.Vim25Api.ManagedObjectReference _this, string message) {
            base.Channel.UpdateServiceMessage(_this, message);
        }
        
        public System.IAsyncResult BeginUpdateServiceMessage(EvteTo.Vim25Api.ManagedObjectReference _this, string message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateServiceMessage(_this, message, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BeginUpdateServiceMessage. It returns nothing, but it still has to be called
        /// to learn whether the remote call threw.
        /// </summary>
        public void EndUpdateServiceMessage(System.IAsyncResult result) {
            base.Channel.EndUpdateServiceMessage(result);
        }
        
        /// <summary>
        /// Forwards locale straight to the channel and returns the UserSession the channel
        /// produces. No session object is stored in this class.
        /// </summary>
        public EvteTo.Vim25Api.UserSession LoginByToken(EvteTo.Vim25Api.ManagedObjectReference _this, string locale) {
            return base.Channel.LoginByToken(_this, locale);
        }
        
        public System.IAsyncResult BeginLoginByToken(EvteTo.Vim25Api.ManagedObjectReference _this, string locale, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoginByToken(_this, locale, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.UserSession EndLoginByToken(System.IAsyncResult result) {
            return base.Channel.EndLoginByToken(result);
        }
        
        /// <summary>
        /// userName, password and locale go to the channel in a single call and are not kept in any
        /// field here. The returned UserSession is whatever the channel deserializes.
        /// </summary>
        public EvteTo.Vim25Api.UserSession Login(EvteTo.Vim25Api.ManagedObjectReference _this, string userName, string password, string locale) {
            return base.Channel.Login(_this, userName, password, locale);
        }
        
        /// <summary>
        /// Asynchronous login. The credentials travel with this Begin call, and the session is only
        /// available from EndLogin with the same IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginLogin(EvteTo.Vim25Api.ManagedObjectReference _this, string userName, string password, string locale, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogin(_this, userName, password, locale, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.UserSession EndLogin(System.IAsyncResult result) {
            return base.Channel.EndLogin(result);
        }
        
        /// <summary>
        /// Sends base64Token as the string it is given. This method does no encoding or checking of
        /// it.
        /// </summary>
        public EvteTo.Vim25Api.UserSession LoginBySSPI(EvteTo.Vim25Api.ManagedObjectReference _this, string base64Token, string locale) {
            return base.Channel.LoginBySSPI(_this, base64Token, locale);
        }
        
        public System.IAsyncResult BeginLoginBySSPI(EvteTo.Vim25Api.ManagedObjectReference _this, string base64Token, string locale, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoginBySSPI(_this, base64Token, locale, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.UserSession EndLoginBySSPI(System.IAsyncResult result) {
            return base.Channel.EndLoginBySSPI(result);
        }
        
        /// <summary>
        /// Void forward to the channel. A fault from the channel surfaces as an exception here,
        /// since nothing catches it.
        /// </summary>
        public void Logout(EvteTo.Vim25Api.ManagedObjectReference _this) {
            base.Channel.Logout(_this);
        }
        
        public System.IAsyncResult BeginLogout(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogout(_this, callback, asyncState);
        }
        
        public void EndLogout(System.IAsyncResult result) {
            base.Channel.EndLogout(result);
        }
        
        /// <summary>
        /// Returns the SessionManagerLocalTicket object from the channel as is, with only userName
        /// sent alongside _this.
        /// </summary>
        public EvteTo.Vim25Api.SessionManagerLocalTicket AcquireLocalTicket(EvteTo.Vim25Api.ManagedObjectReference _this, string userName) {
            return base.Channel.AcquireLocalTicket(_this, userName);
        }
        
        public System.IAsyncResult BeginAcquireLocalTicket(EvteTo.Vim25Api.ManagedObjectReference _this, string userName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAcquireLocalTicket(_this, userName, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.SessionManagerLocalTicket EndAcquireLocalTicket(System.IAsyncResult result) {
            return base.Channel.EndAcquireLocalTicket(result);
        }
        
        /// <summary>
        /// Forwards the spec object unchanged. The returned ticket type differs from
        /// AcquireLocalTicket's, so the two calls are not interchangeable.
        /// </summary>
        public EvteTo.Vim25Api.SessionManagerGenericServiceTicket AcquireGenericServiceTicket(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.SessionManagerServiceRequestSpec spec) {
            return base.Channel.AcquireGenericServiceTicket(_this, spec);
        }
        
        public System.IAsyncResult BeginAcquireGenericServiceTicket(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.SessionManagerServiceRequestSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAcquireGenericServiceTicket(_this, spec, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.SessionManagerGenericServiceTicket EndAcquireGenericServiceTicket(System.IAsyncResult result) {
            return base.Channel.EndAcquireGenericServiceTicket(result);
        }

        /// <summary>
        /// Explicit implementation returning the full TerminateSessionResponse. The public void
        /// overload below discards it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.TerminateSessionResponse EvteTo.Vim25Api.VimPortType.TerminateSession(EvteTo.Vim25Api.TerminateSessionRequest request) {
            return base.Channel.TerminateSession(request);
        }
        
        /// <summary>
        /// Wraps the sessionId array into a TerminateSessionRequest. An empty or null array is
        /// passed through without a check.
        /// </summary>
        public void TerminateSession(EvteTo.Vim25Api.ManagedObjectReference _this, string[] sessionId) {
            EvteTo.Vim25Api.TerminateSessionRequest inValue = new EvteTo.Vim25Api.TerminateSessionRequest();
            inValue._this = _this;
            // The response returned through the cast is ignored. Only exceptions from the channel
            // tell the caller the call failed.
            inValue.sessionId = sessionId;
            ((EvteTo.Vim25Api.VimPortType)(this)).TerminateSession(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginTerminateSession(EvteTo.Vim25Api.TerminateSessionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTerminateSession(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same request as the blocking TerminateSession, so any change to its fields
        /// must be made in both overloads.
        /// </summary>
        public System.IAsyncResult BeginTerminateSession(EvteTo.Vim25Api.ManagedObjectReference _this, string[] sessionId, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.TerminateSessionRequest inValue = new EvteTo.Vim25Api.TerminateSessionRequest();
            inValue._this = _this;
            inValue.sessionId = sessionId;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginTerminateSession(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.TerminateSessionResponse EvteTo.Vim25Api.VimPortType.EndTerminateSession(System.IAsyncResult result) {
            return base.Channel.EndTerminateSession(result);
        }
        
        /// <summary>
        /// Void End method sharing its parameter list with the explicit End above. It calls that
        /// one through the interface cast, because an unqualified call would resolve to this method
        /// and recurse.
        /// </summary>
        public void EndTerminateSession(System.IAsyncResult result) {
            ((EvteTo.Vim25Api.VimPortType)(this)).EndTerminateSession(result);
        }
        
        /// <summary>
        /// Direct void forward of locale. The class keeps no locale value of its own.
        /// </summary>
        public void SetLocale(EvteTo.Vim25Api.ManagedObjectReference _this, string locale) {
            base.Channel.SetLocale(_this, locale);
        }
        
        public System.IAsyncResult BeginSetLocale(EvteTo.Vim25Api.ManagedObjectReference _this, string locale, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetLocale(_this, locale, callback, asyncState);
        }
        
        public void EndSetLocale(System.IAsyncResult result) {
            base.Channel.EndSetLocale(result);
        }
        
        /// <summary>
        /// Has the same signature as LoginExtensionByCertificate below but calls a different
        /// channel operation. Keep each Begin/End pair matched to its own channel methods when
        /// editing.
        /// </summary>
        public EvteTo.Vim25Api.UserSession LoginExtensionBySubjectName(EvteTo.Vim25Api.ManagedObjectReference _this, string extensionKey, string locale) {
            return base.Channel.LoginExtensionBySubjectName(_this, extensionKey, locale);
        }
        
        public System.IAsyncResult BeginLoginExtensionBySubjectName(EvteTo.Vim25Api.ManagedObjectReference _this, string extensionKey, string locale, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoginExtensionBySubjectName(_this, extensionKey, locale, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.UserSession EndLoginExtensionBySubjectName(System.IAsyncResult result) {
            return base.Channel.EndLoginExtensionBySubjectName(result);
        }
        
        /// <summary>
        /// Like LoginExtensionBySubjectName, it sends extensionKey and locale and gets back a
        /// UserSession. The only difference is the channel operation it calls.
        /// </summary>
        public EvteTo.Vim25Api.UserSession LoginExtensionByCertificate(EvteTo.Vim25Api.ManagedObjectReference _this, string extensionKey, string locale) {
            return base.Channel.LoginExtensionByCertificate(_this, extensionKey, locale);
        }
        
        public System.IAsyncResult BeginLoginExtensionByCertificate(EvteTo.Vim25Api.ManagedObjectReference _this, string extensionKey, string locale, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoginExtensionByCertificate(_this, extensionKey, locale, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.UserSession EndLoginExtensionByCertificate(System.IAsyncResult result) {
            return base.Channel.EndLoginExtensionByCertificate(result);
        }
        
        /// <summary>
        /// Forwards userName and locale directly and returns the UserSession from the channel.
        /// </summary>
        public EvteTo.Vim25Api.UserSession ImpersonateUser(EvteTo.Vim25Api.ManagedObjectReference _this, string userName, string locale) {
            return base.Channel.ImpersonateUser(_this, userName, locale);
        }
        
        public System.IAsyncResult BeginImpersonateUser(EvteTo.Vim25Api.ManagedObjectReference _this, string userName, string locale, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImpersonateUser(_this, userName, locale, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.UserSession EndImpersonateUser(System.IAsyncResult result) {
            return base.Channel.EndImpersonateUser(result);
        }
        
        /// <summary>
        /// Returns the channel's boolean as is. A failed call raises an exception rather than
        /// returning false.
        /// </summary>
        public bool SessionIsActive(EvteTo.Vim25Api.ManagedObjectReference _this, string sessionID, string userName) {
            return base.Channel.SessionIsActive(_this, sessionID, userName);
        }
        
        public System.IAsyncResult BeginSessionIsActive(EvteTo.Vim25Api.ManagedObjectReference _this, string sessionID, string userName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSessionIsActive(_this, sessionID, userName, callback, asyncState);
        }
        
        public bool EndSessionIsActive(System.IAsyncResult result) {
            return base.Channel.EndSessionIsActive(result);
        }
        
        /// <summary>
        /// Returns a plain string from the channel, with _this the only argument sent.
        /// </summary>
        public string AcquireCloneTicket(EvteTo.Vim25Api.ManagedObjectReference _this) {
            return base.Channel.AcquireCloneTicket(_this);
        }
        
        public System.IAsyncResult BeginAcquireCloneTicket(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAcquireCloneTicket(_this, callback, asyncState);
        }
        
        public string EndAcquireCloneTicket(System.IAsyncResult result) {
            return base.Channel.EndAcquireCloneTicket(result);
        }
        
        /// <summary>
        /// Sends cloneTicket as the string given and returns the UserSession from the channel.
        /// </summary>
        public EvteTo.Vim25Api.UserSession CloneSession(EvteTo.Vim25Api.ManagedObjectReference _this, string cloneTicket) {
            return base.Channel.CloneSession(_this, cloneTicket);
        }
        
        public System.IAsyncResult BeginCloneSession(EvteTo.Vim25Api.ManagedObjectReference _this, string cloneTicket, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCloneSession(_this, cloneTicket, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.UserSession EndCloneSession(System.IAsyncResult result) {
            return base.Channel.EndCloneSession(result);
        }
        
        /// <summary>
        /// Explicit implementation passing ExecuteSimpleCommandRequest to the channel. The public
        /// overload below reaches it through the cast and takes its string returnval.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ExecuteSimpleCommandResponse EvteTo.Vim25Api.VimPortType.ExecuteSimpleCommand(EvteTo.Vim25Api.ExecuteSimpleCommandRequest request) {
            return base.Channel.ExecuteSimpleCommand(request);
        }
        
        /// <summary>
        /// Puts the arguments array into the request unchanged. The string result is the response's
        /// returnval, so the caller never sees the response wrapper.
        /// </summary>
        public string ExecuteSimpleCommand(EvteTo.Vim25Api.ManagedObjectReference _this, string[] arguments) {
            EvteTo.Vim25Api.ExecuteSimpleCommandRequest inValue = new EvteTo.Vim25Api.ExecuteSimpleCommandRequest();
            inValue._this = _this;
            inValue.arguments = arguments;
            EvteTo.Vim25Api.ExecuteSimpleCommandResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).ExecuteSimpleCommand(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginExecuteSimpleCommand(EvteTo.Vim25Api.ExecuteSimpleCommandRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExecuteSimpleCommand(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same two-field request as the blocking ExecuteSimpleCommand and starts it
        /// through the interface.
        /// </summary>
        public System.IAsyncResult BeginExecuteSimpleCommand(EvteTo.Vim25Api.ManagedObjectReference _this, string[] arguments, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.ExecuteSimpleCommandRequest inValue = new EvteTo.Vim25Api.ExecuteSimpleCommandRequest();
            inValue._this = _this;
            inValue.arguments = arguments;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginExecuteSimpleCommand(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ExecuteSimpleCommandResponse EvteTo.Vim25Api.VimPortType.EndExecuteSimpleCommand(System.IAsyncResult result) {
            return base.Channel.EndExecuteSimpleCommand(result);
        }
        
        /// <summary>
        /// The cast is needed here because this method and the explicit End share name and
        /// parameters. The string comes from returnval.
        /// </summary>
        public string EndExecuteSimpleCommand(System.IAsyncResult result) {
            EvteTo.Vim25Api.ExecuteSimpleCommandResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndExecuteSimpleCommand(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Direct forward returning the SiteInfo object from the channel.
        /// </summary>
        public EvteTo.Vim25Api.SiteInfo GetSiteInfo(EvteTo.Vim25Api.ManagedObjectReference _this) {
            return base.Channel.GetSiteInfo(_this);
        }
        
        public System.IAsyncResult BeginGetSiteInfo(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSiteInfo(_this, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.SiteInfo EndGetSiteInfo(System.IAsyncResult result) {
            return base.Channel.EndGetSiteInfo(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryHostsWithAttachedLunResponse EvteTo.Vim25Api.VimPortType.QueryHostsWithAttachedLun(EvteTo.Vim25Api.QueryHostsWithAttachedLunRequest request) {
            return base.Channel.QueryHostsWithAttachedLun(request);
        }
        
        /// <summary>
        /// Wraps lunUuid in a QueryHostsWithAttachedLunRequest and returns the array of references
        /// from returnval. The string is not checked or reformatted here.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference[] QueryHostsWithAttachedLun(EvteTo.Vim25Api.ManagedObjectReference _this, string lunUuid) {
            EvteTo.Vim25Api.QueryHostsWithAttachedLunRequest inValue = new EvteTo.Vim25Api.QueryHostsWithAttachedLunRequest();
            inValue._this = _this;
            inValue.lunUuid = lunUuid;
            EvteTo.Vim25Api.QueryHostsWithAttachedLunResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryHostsWithAttachedLun(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginQueryHostsWithAttachedLun(EvteTo.Vim25Api.QueryHostsWithAttachedLunRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryHostsWithAttachedLun(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same request as the blocking form and starts it through the interface.
        /// </summary>
        public System.IAsyncResult BeginQueryHostsWithAttachedLun(EvteTo.Vim25Api.ManagedObjectReference _this, string lunUuid, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.QueryHostsWithAttachedLunRequest inValue = new EvteTo.Vim25Api.QueryHostsWithAttachedLunRequest();
            inValue._this = _this;
            inValue.lunUuid = lunUuid;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryHostsWithAttachedLun(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryHostsWithAttachedLunResponse EvteTo.Vim25Api.VimPortType.EndQueryHostsWithAttachedLun(System.IAsyncResult result) {
            return base.Channel.EndQueryHostsWithAttachedLun(result);
        }
        
        /// <summary>
        /// The cast reaches the explicit End with the same parameter list. Only returnval, the
        /// reference array, goes back to the caller.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference[] EndQueryHostsWithAttachedLun(System.IAsyncResult result) {
            EvteTo.Vim25Api.QueryHostsWithAttachedLunResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryHostsWithAttachedLun(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Forwards datastore and spec directly and returns the ManagedObjectReference from the
        /// channel. That reference is the method's whole result; no other outcome of the operation
        /// is returned here.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference ConfigureDatastoreIORM_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.StorageIORMConfigSpec spec) {
            return base.Channel.ConfigureDatastoreIORM_Task(_this, datastore, spec);
        }
        
        public System.IAsyncResult BeginConfigureDatastoreIORM_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.StorageIORMConfigSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginConfigureDatastoreIORM_Task(_this, datastore, spec, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.ManagedObjectReference EndConfigureDatastoreIORM_Task(System.IAsyncResult result) {
            return base.Channel.EndConfigureDatastoreIORM_Task(result);
        }
        
        /// <summary>
        /// Direct forward taking a host reference and returning the StorageIORMConfigOption from
        /// the channel.
        /// </summary>
        public EvteTo.Vim25Api.StorageIORMConfigOption QueryIORMConfigOption(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference host) {
            return base.Channel.QueryIORMConfigOption(_this, host);
        }
        
        public System.IAsyncResult BeginQueryIORMConfigOption(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryIORMConfigOption(_this, host, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.StorageIORMConfigOption EndQueryIORMConfigOption(System.IAsyncResult result) {
            return base.Channel.EndQueryIORMConfigOption(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryDatastorePerformanceSummaryResponse EvteTo.Vim25Api.VimPortType.QueryDatastorePerformanceSummary(EvteTo.Vim25Api.QueryDatastorePerformanceSummaryRequest request) {
            return base.Channel.QueryDatastorePerformanceSummary(request);
        }
        
        /// <summary>
        /// Wraps the datastore reference in a QueryDatastorePerformanceSummaryRequest and returns
        /// the StoragePerformanceSummary array from returnval.
        /// </summary>
        public EvteTo.Vim25Api.StoragePerformanceSummary[] QueryDatastorePerformanceSummary(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore) {
            EvteTo.Vim25Api.QueryDatastorePerformanceSummaryRequest inValue = new EvteTo.Vim25Api.QueryDatastorePerformanceSummaryRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            EvteTo.Vim25Api.QueryDatastorePerformanceSummaryResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryDatastorePerformanceSummary(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginQueryDatastorePerformanceSummary(EvteTo.Vim25Api.QueryDatastorePerformanceSummaryRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryDatastorePerformanceSummary(request, callback, asyncState);
        }
        
        /// <summary>
        /// Mirrors the blocking overload's request building, so both need the same edits when the
        /// request type changes.
        /// </summary>
        public System.IAsyncResult BeginQueryDatastorePerformanceSummary(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.QueryDatastorePerformanceSummaryRequest inValue = new EvteTo.Vim25Api.QueryDatastorePerformanceSummaryRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryDatastorePerformanceSummary(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryDatastorePerformanceSummaryResponse EvteTo.Vim25Api.VimPortType.EndQueryDatastorePerformanceSummary(System.IAsyncResult result) {
            return base.Channel.EndQueryDatastorePerformanceSummary(result);
        }
        
        /// <summary>
        /// Unwraps returnval after going through the interface cast. A direct call would resolve
        /// back to this same method.
        /// </summary>
        public EvteTo.Vim25Api.StoragePerformanceSummary[] EndQueryDatastorePerformanceSummary(System.IAsyncResult result) {
            EvteTo.Vim25Api.QueryDatastorePerformanceSummaryResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryDatastorePerformanceSummary(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Forwards pod and a single key string directly. The plural
        /// ApplyStorageDrsRecommendation_Task below instead takes a key array wrapped in a request.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference ApplyStorageDrsRecommendationToPod_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference pod, string key) {
            return base.Channel.ApplyStorageDrsRecommendationToPod_Task(_this, pod, key);
        }
        
        public System.IAsyncResult BeginApplyStorageDrsRecommendationToPod_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference pod, string key, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginApplyStorageDrsRecommendationToPod_Task(_this, pod, key, callback, asyncState);
        }
        
        public EvteTo.Vim25Api.ManagedObjectReference EndApplyStorageDrsRecommendationToPod_Task(System.IAsyncResult result) {
            return base.Channel.EndApplyStorageDrsRecommendationToPod_Task(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ApplyStorageDrsRecommendation_TaskResponse EvteTo.Vim25Api.VimPortType.ApplyStorageDrsRecommendation_Task(EvteTo.Vim25Api.ApplyStorageDrsRecommendation_TaskRequest request) {
            return base.Channel.ApplyStorageDrsRecommendation_Task(request);
        }
        
        /// <summary>
        /// Packs the key array into a request and returns one ManagedObjectReference from
        /// returnval, even though several keys can be sent.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference ApplyStorageDrsRecommendation_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string[] key) {
            EvteTo.Vim25Api.ApplyStorageDrsRecommendation_TaskRequest inValue = new EvteTo.Vim25Api.ApplyStorageDrsRecommendation_TaskRequest();
            inValue._this = _this;
            inValue.key = key;
            EvteTo.Vim25Api.ApplyStorageDrsRecommendation_TaskResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).ApplyStorageDrsRecommendation_Task(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginApplyStorageDrsRecommendation_Task(EvteTo.Vim25Api.ApplyStorageDrsRecommendation_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginApplyStorageDrsRecommendation_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts the request-based call with the same key array.
        /// EndApplyStorageDrsRecommendation_Task must receive this IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginApplyStorageDrsRecommendation_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string[] key, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.ApplyStorageDrsRecommendation_TaskRequest inValue = new EvteTo.Vim25Api.ApplyStorageDrsRecommendation_TaskRequest();
            inValue._this = _this;
            inValue.key = key;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginApplyStorageDrsRecommendation_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ApplyStorageDrsRecommendation_TaskResponse EvteTo.Vim25Api.VimPortType.EndApplyStorageDrsRecommendation_Task(System.IAsyncResult result) {
            return base.Channel.EndApplyStorageDrsRecommendation_Task(result);
        }
        
        /// <summary>
        /// The cast selects the explicit End method with the matching parameter list, and returnval
        /// is the single reference handed back.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndApplyStorageDrsRecommendation_Task(System.IAsyncResult result) {
            EvteTo.Vim25Api.ApplyStorageDrsRecommendation_TaskResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndApplyStorageDrsRecommendation_Task(result);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.CancelStorageDrsRecommendationResponse EvteTo.Vim25Api.VimPortType.CancelStorageDrsRecommendation(EvteTo.Vim25Api.CancelStorageDrsRecommendationRequest request) {
            return base.Channel.CancelStorageDrsRecommendation(request);
        }
        
        /// <summary>
        /// Wraps the key array in a CancelStorageDrsRecommendationRequest. The response returned
        /// through the cast is ignored, so only an exception signals a failed call.
        /// </summary>
        public void CancelStorageDrsRecommendation(EvteTo.Vim25Api.ManagedObjectReference _this, string[] key) {
            EvteTo.Vim25Api.CancelStorageDrsRecommendationRequest inValue = new EvteTo.Vim25Api.CancelStorageDrsRecommendationRequest();
            inValue._this = _this;
            inValue.key = key;
            ((EvteTo.Vim25Api.VimPortType)(this)).CancelStorageDrsRecommendation(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginCancelStorageDrsRecommendation(EvteTo.Vim25Api.CancelStorageDrsRecommendationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCancelStorageDrsRecommendation(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same request as the blocking CancelStorageDrsRecommendation and starts it
        /// through the interface.
        /// </summary>
        public System.IAsyncResult BeginCancelStorageDrsRecommendation(EvteTo.Vim25Api.ManagedObjectReference _this, string[] key, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.CancelStorageDrsRecommendationRequest inValue = new EvteTo.Vim25Api.CancelStorageDrsRecommendationRequest();
            inValue._this = _this;
            inValue.key = key;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginCancelStorageDrsRecommendation(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.CancelStorageDrsRecommendationResponse EvteTo.Vim25Api.VimPortType.EndCancelStorageDrsRecommendation(System.IAsyncResult result) {
            return base.Channel.EndCancelStorageDrsRecommendation(result);
        }
        
        /// <summary>
        /// Completes the cancel call through the explicit End method. The cast avoids
        /// self-recursion, and the response is discarded because this overload returns void.
        /// </summary>
        public void EndCancelStorageDrsRecommendation(System.IAsyncResult result) {
            ((EvteTo.Vim25Api.VimPortType)(this)).EndCancelStorageDrsRecommendation(result);
        }
    }
}
