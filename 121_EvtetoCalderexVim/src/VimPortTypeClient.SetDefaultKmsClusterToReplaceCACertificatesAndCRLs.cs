#pragma warning disable 1591

namespace Evteto.Calderex.Vim {
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        
        /// <summary>
        /// Returns the channel's task without awaiting it, so the caller sees completion and any
        /// fault through that task. No argument is checked here: whatever the caller passes for
        /// _this and cluster, including null, goes straight to the channel.
        /// </summary>
        public System.Threading.Tasks.Task<bool> IsKmsClusterActiveAsync(ManagedObjectReference _this, KeyProviderId cluster) {
            return base.Channel.IsKmsClusterActiveAsync(_this, cluster);
        }
        
        /// <summary>
        /// Synchronous and void: the call returns when the channel operation returns, and since no
        /// result is read, failure can show up only as an exception from the channel. No method in
        /// this class catches or wraps errors.
        /// </summary>
        public void SetDefaultKmsCluster(ManagedObjectReference _this, ManagedObjectReference entity, KeyProviderId clusterId) {
            base.Channel.SetDefaultKmsCluster(_this, entity, clusterId);
        }
        
        /// <summary>
        /// Async form of SetDefaultKmsCluster with the same three arguments. The returned Task has
        /// no result value, matching the void synchronous form.
        /// </summary>
        public System.Threading.Tasks.Task SetDefaultKmsClusterAsync(ManagedObjectReference _this, ManagedObjectReference entity, KeyProviderId clusterId) {
            return base.Channel.SetDefaultKmsClusterAsync(_this, entity, clusterId);
        }
        
        /// <summary>
        /// defaultsToParent is forwarded untouched. Any fallback it selects is not done in this
        /// method, which only returns the KeyProviderId the channel gives back.
        /// </summary>
        public KeyProviderId GetDefaultKmsCluster(ManagedObjectReference _this, ManagedObjectReference entity, bool defaultsToParent) {
            return base.Channel.GetDefaultKmsCluster(_this, entity, defaultsToParent);
        }
        
        /// <summary>
        /// Returns the channel's Task&lt;KeyProviderId&gt; as is. Its result type matches the
        /// synchronous GetDefaultKmsCluster, unlike the wrapped operations below, whose async forms
        /// yield whole response objects.
        /// </summary>
        public System.Threading.Tasks.Task<KeyProviderId> GetDefaultKmsClusterAsync(ManagedObjectReference _this, ManagedObjectReference entity, bool defaultsToParent) {
            return base.Channel.GetDefaultKmsClusterAsync(_this, entity, defaultsToParent);
        }
        
        /// <summary>
        /// Explicit interface implementation, so it can be called only through a VimPortType
        /// reference, which is why the public overload below casts this. The EditorBrowsable
        /// Advanced attribute keeps it out of ordinary editor completion lists, so callers normally
        /// use the loose-argument overload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryCryptoKeyStatusResponse VimPortType.QueryCryptoKeyStatus(QueryCryptoKeyStatusRequest request) {
            return base.Channel.QueryCryptoKeyStatus(request);
        }
        
        /// <summary>
        /// Packs the three arguments into a fresh QueryCryptoKeyStatusRequest, sends it through the
        /// explicit implementation above and returns only the status array. checkKeyBitMap is
        /// stored as given: a caller passing 1 sends 1, and no bits are checked or masked here.
        /// </summary>
        public CryptoManagerKmipCryptoKeyStatus[] QueryCryptoKeyStatus(ManagedObjectReference _this, CryptoKeyId[] keyIds, int checkKeyBitMap) {
            QueryCryptoKeyStatusRequest inValue = new QueryCryptoKeyStatusRequest();
            inValue._this = _this;
            inValue.keyIds = keyIds;
            inValue.checkKeyBitMap = checkKeyBitMap;
            // The cast makes the explicit implementation callable. Through the class type only the
            // loose-argument overloads are visible, so passing inValue without the cast would not
            // compile. If the response were null, reading returnval would throw a
            // NullReferenceException.
            return ((VimPortType)(this)).QueryCryptoKeyStatus(inValue).returnval;
        }
        
        /// <summary>
        /// Async counterpart of the explicit implementation. It returns the channel's task of the
        /// whole response object, unwrapped by nobody.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryCryptoKeyStatusResponse> VimPortType.QueryCryptoKeyStatusAsync(QueryCryptoKeyStatusRequest request) {
            return base.Channel.QueryCryptoKeyStatusAsync(request);
        }
        
        /// <summary>
        /// Unlike the synchronous overload, this returns Task&lt;QueryCryptoKeyStatusResponse&gt;
        /// rather than the status array, so callers must read returnval themselves after awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<QueryCryptoKeyStatusResponse> QueryCryptoKeyStatusAsync(ManagedObjectReference _this, CryptoKeyId[] keyIds, int checkKeyBitMap) {
            QueryCryptoKeyStatusRequest inValue = new QueryCryptoKeyStatusRequest();
            inValue._this = _this;
            inValue.keyIds = keyIds;
            inValue.checkKeyBitMap = checkKeyBitMap;
            // No await: the request is filled in synchronously before the interface call, so every
            // field is set when the channel receives it, and the call's task is handed back
            // unchanged.
            return ((VimPortType)(this)).QueryCryptoKeyStatusAsync(inValue);
        }
        
        /// <summary>
        /// managementType is a free string forwarded as given. This class checks neither its value
        /// nor whether the cluster is already registered.
        /// </summary>
        public void RegisterKmsCluster(ManagedObjectReference _this, KeyProviderId clusterId, string managementType) {
            base.Channel.RegisterKmsCluster(_this, clusterId, managementType);
        }
        
        public System.Threading.Tasks.Task RegisterKmsClusterAsync(ManagedObjectReference _this, KeyProviderId clusterId, string managementType) {
            return base.Channel.RegisterKmsClusterAsync(_this, clusterId, managementType);
        }
        
        /// <summary>
        /// The counterpart of RegisterKmsCluster, taking only the cluster id. It is a void
        /// pass-through, so its outcome is known only by whether the channel throws.
        /// </summary>
        public void UnregisterKmsCluster(ManagedObjectReference _this, KeyProviderId clusterId) {
            base.Channel.UnregisterKmsCluster(_this, clusterId);
        }
        
        public System.Threading.Tasks.Task UnregisterKmsClusterAsync(ManagedObjectReference _this, KeyProviderId clusterId) {
            return base.Channel.UnregisterKmsClusterAsync(_this, clusterId);
        }
        
        /// <summary>
        /// Explicit implementation shared by the synchronous ListKmsClusters overload through the
        /// cast. It keeps the request/response pair out of the class's public surface.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListKmsClustersResponse VimPortType.ListKmsClusters(ListKmsClustersRequest request) {
            return base.Channel.ListKmsClusters(request);
        }
        
        /// <summary>
        /// For example, ListKmsClusters(r, true, 0, 0) builds a request with _this = r,
        /// includeKmsServers = true and both filters 0, then returns that response's returnval
        /// array. The two int filters are passed through unchanged, and their meaning is not
        /// interpreted in this class.
        /// </summary>
        public KmipClusterInfo[] ListKmsClusters(ManagedObjectReference _this, bool includeKmsServers, int managementTypeFilter, int statusFilter) {
            ListKmsClustersRequest inValue = new ListKmsClustersRequest();
            inValue._this = _this;
            inValue.includeKmsServers = includeKmsServers;
            inValue.managementTypeFilter = managementTypeFilter;
            inValue.statusFilter = statusFilter;
            return ((VimPortType)(this)).ListKmsClusters(inValue).returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ListKmsClustersResponse> VimPortType.ListKmsClustersAsync(ListKmsClustersRequest request) {
            return base.Channel.ListKmsClustersAsync(request);
        }
        
        /// <summary>
        /// Packs the arguments exactly as the synchronous overload does, but the task's result is
        /// the full ListKmsClustersResponse, so the caller reads returnval.
        /// </summary>
        public System.Threading.Tasks.Task<ListKmsClustersResponse> ListKmsClustersAsync(ManagedObjectReference _this, bool includeKmsServers, int managementTypeFilter, int statusFilter) {
            ListKmsClustersRequest inValue = new ListKmsClustersRequest();
            inValue._this = _this;
            inValue.includeKmsServers = includeKmsServers;
            inValue.managementTypeFilter = managementTypeFilter;
            inValue.statusFilter = statusFilter;
            return ((VimPortType)(this)).ListKmsClustersAsync(inValue);
        }
        
        /// <summary>
        /// A direct pass-through: keyId and spec reach the channel unchanged, and the channel's
        /// CryptoKeyResult is returned as is.
        /// </summary>
        public CryptoKeyResult SetKeyCustomAttributes(ManagedObjectReference _this, CryptoKeyId keyId, CryptoManagerKmipCustomAttributeSpec spec) {
            return base.Channel.SetKeyCustomAttributes(_this, keyId, spec);
        }
        
        public System.Threading.Tasks.Task<CryptoKeyResult> SetKeyCustomAttributesAsync(ManagedObjectReference _this, CryptoKeyId keyId, CryptoManagerKmipCustomAttributeSpec spec) {
            return base.Channel.SetKeyCustomAttributesAsync(_this, keyId, spec);
        }
        
        /// <summary>
        /// Explicit implementation reached by the synchronous ReadNextEvents overload via the cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReadNextEventsResponse VimPortType.ReadNextEvents(ReadNextEventsRequest request) {
            return base.Channel.ReadNextEvents(request);
        }
        
        /// <summary>
        /// Apart from _this, maxCount is the only input. The Event array returned is whatever
        /// returnval holds, with no local trimming to maxCount. For example, ReadNextEvents(c, 50)
        /// sends one request carrying 50 and returns that response's events.
        /// </summary>
        public Event[] ReadNextEvents(ManagedObjectReference _this, int maxCount) {
            ReadNextEventsRequest inValue = new ReadNextEventsRequest();
            inValue._this = _this;
            inValue.maxCount = maxCount;
            return ((VimPortType)(this)).ReadNextEvents(inValue).returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ReadNextEventsResponse> VimPortType.ReadNextEventsAsync(ReadNextEventsRequest request) {
            return base.Channel.ReadNextEventsAsync(request);
        }
        
        /// <summary>
        /// Builds the same request as ReadNextEvents but returns the task of the whole
        /// ReadNextEventsResponse.
        /// </summary>
        public System.Threading.Tasks.Task<ReadNextEventsResponse> ReadNextEventsAsync(ManagedObjectReference _this, int maxCount) {
            ReadNextEventsRequest inValue = new ReadNextEventsRequest();
            inValue._this = _this;
            inValue.maxCount = maxCount;
            return ((VimPortType)(this)).ReadNextEventsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReadPreviousEventsResponse VimPortType.ReadPreviousEvents(ReadPreviousEventsRequest request) {
            return base.Channel.ReadPreviousEvents(request);
        }
        
        /// <summary>
        /// Built exactly like ReadNextEvents but with ReadPreviousEventsRequest, so each reading
        /// direction goes through its own contract operation and response type.
        /// </summary>
        public Event[] ReadPreviousEvents(ManagedObjectReference _this, int maxCount) {
            ReadPreviousEventsRequest inValue = new ReadPreviousEventsRequest();
            inValue._this = _this;
            inValue.maxCount = maxCount;
            return ((VimPortType)(this)).ReadPreviousEvents(inValue).returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ReadPreviousEventsResponse> VimPortType.ReadPreviousEventsAsync(ReadPreviousEventsRequest request) {
            return base.Channel.ReadPreviousEventsAsync(request);
        }
        
        /// <summary>
        /// Async form of ReadPreviousEvents. The result is the whole response, not the Event array.
        /// </summary>
        public System.Threading.Tasks.Task<ReadPreviousEventsResponse> ReadPreviousEventsAsync(ManagedObjectReference _this, int maxCount) {
            ReadPreviousEventsRequest inValue = new ReadPreviousEventsRequest();
            inValue._this = _this;
            inValue.maxCount = maxCount;
            return ((VimPortType)(this)).ReadPreviousEventsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveArgumentDescriptionResponse VimPortType.RetrieveArgumentDescription(RetrieveArgumentDescriptionRequest request) {
            return base.Channel.RetrieveArgumentDescription(request);
        }
        
        /// <summary>
        /// eventTypeId is forwarded untouched as a string. The result is the response's returnval
        /// array of EventArgDesc.
        /// </summary>
        public EventArgDesc[] RetrieveArgumentDescription(ManagedObjectReference _this, string eventTypeId) {
            RetrieveArgumentDescriptionRequest inValue = new RetrieveArgumentDescriptionRequest();
            inValue._this = _this;
            inValue.eventTypeId = eventTypeId;
            return ((VimPortType)(this)).RetrieveArgumentDescription(inValue).returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RetrieveArgumentDescriptionResponse> VimPortType.RetrieveArgumentDescriptionAsync(RetrieveArgumentDescriptionRequest request) {
            return base.Channel.RetrieveArgumentDescriptionAsync(request);
        }
        
        public System.Threading.Tasks.Task<RetrieveArgumentDescriptionResponse> RetrieveArgumentDescriptionAsync(ManagedObjectReference _this, string eventTypeId) {
            RetrieveArgumentDescriptionRequest inValue = new RetrieveArgumentDescriptionRequest();
            inValue._this = _this;
            inValue.eventTypeId = eventTypeId;
            return ((VimPortType)(this)).RetrieveArgumentDescriptionAsync(inValue);
        }
        
        /// <summary>
        /// A direct pass-through: the filter object is sent as given, and the
        /// ManagedObjectReference the channel returns is handed back.
        /// </summary>
        public ManagedObjectReference CreateCollectorForEvents(ManagedObjectReference _this, EventFilterSpec filter) {
            return base.Channel.CreateCollectorForEvents(_this, filter);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CreateCollectorForEventsAsync(ManagedObjectReference _this, EventFilterSpec filter) {
            return base.Channel.CreateCollectorForEventsAsync(_this, filter);
        }
        
        /// <summary>
        /// Void pass-through with entity and msg unchanged. Nothing here validates or formats the
        /// message text.
        /// </summary>
        public void LogUserEvent(ManagedObjectReference _this, ManagedObjectReference entity, string msg) {
            base.Channel.LogUserEvent(_this, entity, msg);
        }
        
        public System.Threading.Tasks.Task LogUserEventAsync(ManagedObjectReference _this, ManagedObjectReference entity, string msg) {
            return base.Channel.LogUserEventAsync(_this, entity, msg);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryEventsResponse VimPortType.QueryEvents(QueryEventsRequest request) {
            return base.Channel.QueryEvents(request);
        }
        
        /// <summary>
        /// Packs filter and eventViewSpec into one QueryEventsRequest. Either may be null, and it
        /// is set on the request as given before the explicit implementation is called and
        /// returnval is returned.
        /// </summary>
        public Event[] QueryEvents(ManagedObjectReference _this, EventFilterSpec filter, EventManagerEventViewSpec eventViewSpec) {
            QueryEventsRequest inValue = new QueryEventsRequest();
            inValue._this = _this;
            inValue.filter = filter;
            inValue.eventViewSpec = eventViewSpec;
            return ((VimPortType)(this)).QueryEvents(inValue).returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryEventsResponse> VimPortType.QueryEventsAsync(QueryEventsRequest request) {
            return base.Channel.QueryEventsAsync(request);
        }
        
        /// <summary>
        /// Same packing as QueryEvents, but it returns the task of the full QueryEventsResponse.
        /// </summary>
        public System.Threading.Tasks.Task<QueryEventsResponse> QueryEventsAsync(ManagedObjectReference _this, EventFilterSpec filter, EventManagerEventViewSpec eventViewSpec) {
            QueryEventsRequest inValue = new QueryEventsRequest();
            inValue._this = _this;
            inValue.filter = filter;
            inValue.eventViewSpec = eventViewSpec;
            return ((VimPortType)(this)).QueryEventsAsync(inValue);
        }
        
        /// <summary>
        /// eventToPost and taskInfo are forwarded even if taskInfo is null. This method adds
        /// nothing and returns nothing.
        /// </summary>
        public void PostEvent(ManagedObjectReference _this, Event eventToPost, TaskInfo taskInfo) {
            base.Channel.PostEvent(_this, eventToPost, taskInfo);
        }
        
        public System.Threading.Tasks.Task PostEventAsync(ManagedObjectReference _this, Event eventToPost, TaskInfo taskInfo) {
            return base.Channel.PostEventAsync(_this, eventToPost, taskInfo);
        }
        
        /// <summary>
        /// Like every _Task-suffixed method in this class, it returns the channel's
        /// ManagedObjectReference rather than a completion flag. domainName, userName and password
        /// go to the channel as plain string arguments, with no local handling.
        /// </summary>
        public ManagedObjectReference JoinDomain_Task(ManagedObjectReference _this, string domainName, string userName, string password) {
            return base.Channel.JoinDomain_Task(_this, domainName, userName, password);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> JoinDomain_TaskAsync(ManagedObjectReference _this, string domainName, string userName, string password) {
            return base.Channel.JoinDomain_TaskAsync(_this, domainName, userName, password);
        }
        
        /// <summary>
        /// A variant of JoinDomain_Task that passes a camServer string instead of user credentials.
        /// Both strings are forwarded unchanged.
        /// </summary>
        public ManagedObjectReference JoinDomainWithCAM_Task(ManagedObjectReference _this, string domainName, string camServer) {
            return base.Channel.JoinDomainWithCAM_Task(_this, domainName, camServer);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> JoinDomainWithCAM_TaskAsync(ManagedObjectReference _this, string domainName, string camServer) {
            return base.Channel.JoinDomainWithCAM_TaskAsync(_this, domainName, camServer);
        }
        
        /// <summary>
        /// certPath is forwarded only as a string. Nothing in this method reads a file.
        /// </summary>
        public ManagedObjectReference ImportCertificateForCAM_Task(ManagedObjectReference _this, string certPath, string camServer) {
            return base.Channel.ImportCertificateForCAM_Task(_this, certPath, camServer);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> ImportCertificateForCAM_TaskAsync(ManagedObjectReference _this, string certPath, string camServer) {
            return base.Channel.ImportCertificateForCAM_TaskAsync(_this, certPath, camServer);
        }
        
        /// <summary>
        /// The force flag is forwarded unchanged. The returned ManagedObjectReference comes
        /// straight from the channel.
        /// </summary>
        public ManagedObjectReference LeaveCurrentDomain_Task(ManagedObjectReference _this, bool force) {
            return base.Channel.LeaveCurrentDomain_Task(_this, force);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> LeaveCurrentDomain_TaskAsync(ManagedObjectReference _this, bool force) {
            return base.Channel.LeaveCurrentDomain_TaskAsync(_this, force);
        }
        
        /// <summary>
        /// Takes only _this and returns nothing. It pairs with DisableSmartCardAuthentication
        /// further down, and each is a separate channel call.
        /// </summary>
        public void EnableSmartCardAuthentication(ManagedObjectReference _this) {
            base.Channel.EnableSmartCardAuthentication(_this);
        }
        
        public System.Threading.Tasks.Task EnableSmartCardAuthenticationAsync(ManagedObjectReference _this) {
            return base.Channel.EnableSmartCardAuthenticationAsync(_this);
        }
        
        /// <summary>
        /// Sends a single certificate string. ReplaceSmartCardTrustAnchors below takes an array
        /// instead and goes through a request object.
        /// </summary>
        public void InstallSmartCardTrustAnchor(ManagedObjectReference _this, string cert) {
            base.Channel.InstallSmartCardTrustAnchor(_this, cert);
        }
        
        public System.Threading.Tasks.Task InstallSmartCardTrustAnchorAsync(ManagedObjectReference _this, string cert) {
            return base.Channel.InstallSmartCardTrustAnchorAsync(_this, cert);
        }
        
        /// <summary>
        /// Explicit implementation that returns the response object, even though the public
        /// synchronous overload below returns void.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReplaceSmartCardTrustAnchorsResponse VimPortType.ReplaceSmartCardTrustAnchors(ReplaceSmartCardTrustAnchorsRequest request) {
            return base.Channel.ReplaceSmartCardTrustAnchors(request);
        }
        
        /// <summary>
        /// A void overload: it builds the request and calls the explicit implementation but
        /// discards the ReplaceSmartCardTrustAnchorsResponse, so only an exception signals failure.
        /// </summary>
        public void ReplaceSmartCardTrustAnchors(ManagedObjectReference _this, string[] certs) {
            ReplaceSmartCardTrustAnchorsRequest inValue = new ReplaceSmartCardTrustAnchorsRequest();
            inValue._this = _this;
            inValue.certs = certs;
            ((VimPortType)(this)).ReplaceSmartCardTrustAnchors(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ReplaceSmartCardTrustAnchorsResponse> VimPortType.ReplaceSmartCardTrustAnchorsAsync(ReplaceSmartCardTrustAnchorsRequest request) {
            return base.Channel.ReplaceSmartCardTrustAnchorsAsync(request);
        }
        
        /// <summary>
        /// Unlike the void synchronous form, this returns
        /// Task&lt;ReplaceSmartCardTrustAnchorsResponse&gt;, giving async callers the response
        /// object.
        /// </summary>
        public System.Threading.Tasks.Task<ReplaceSmartCardTrustAnchorsResponse> ReplaceSmartCardTrustAnchorsAsync(ManagedObjectReference _this, string[] certs) {
            ReplaceSmartCardTrustAnchorsRequest inValue = new ReplaceSmartCardTrustAnchorsRequest();
            inValue._this = _this;
            inValue.certs = certs;
            return ((VimPortType)(this)).ReplaceSmartCardTrustAnchorsAsync(inValue);
        }
        
        /// <summary>
        /// Removes by issuer and serial. The two neighbouring methods take fingerprint and digest,
        /// or the whole certificate, and all three are plain void pass-throughs.
        /// </summary>
        public void RemoveSmartCardTrustAnchor(ManagedObjectReference _this, string issuer, string serial) {
            base.Channel.RemoveSmartCardTrustAnchor(_this, issuer, serial);
        }
        
        public System.Threading.Tasks.Task RemoveSmartCardTrustAnchorAsync(ManagedObjectReference _this, string issuer, string serial) {
            return base.Channel.RemoveSmartCardTrustAnchorAsync(_this, issuer, serial);
        }
        
        /// <summary>
        /// fingerprint and digest are forwarded as given. This method computes and normalizes
        /// nothing.
        /// </summary>
        public void RemoveSmartCardTrustAnchorByFingerprint(ManagedObjectReference _this, string fingerprint, string digest) {
            base.Channel.RemoveSmartCardTrustAnchorByFingerprint(_this, fingerprint, digest);
        }
        
        public System.Threading.Tasks.Task RemoveSmartCardTrustAnchorByFingerprintAsync(ManagedObjectReference _this, string fingerprint, string digest) {
            return base.Channel.RemoveSmartCardTrustAnchorByFingerprintAsync(_this, fingerprint, digest);
        }
        
        /// <summary>
        /// The certificate string is forwarded as given.
        /// </summary>
        public void RemoveSmartCardTrustAnchorCertificate(ManagedObjectReference _this, string certificate) {
            base.Channel.RemoveSmartCardTrustAnchorCertificate(_this, certificate);
        }
        
        public System.Threading.Tasks.Task RemoveSmartCardTrustAnchorCertificateAsync(ManagedObjectReference _this, string certificate) {
            return base.Channel.RemoveSmartCardTrustAnchorCertificateAsync(_this, certificate);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListSmartCardTrustAnchorsResponse VimPortType.ListSmartCardTrustAnchors(ListSmartCardTrustAnchorsRequest request) {
            return base.Channel.ListSmartCardTrustAnchors(request);
        }
        
        /// <summary>
        /// Only _this goes into the request. The result is the response's returnval string array.
        /// </summary>
        public string[] ListSmartCardTrustAnchors(ManagedObjectReference _this) {
            ListSmartCardTrustAnchorsRequest inValue = new ListSmartCardTrustAnchorsRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).ListSmartCardTrustAnchors(inValue).returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ListSmartCardTrustAnchorsResponse> VimPortType.ListSmartCardTrustAnchorsAsync(ListSmartCardTrustAnchorsRequest request) {
            return base.Channel.ListSmartCardTrustAnchorsAsync(request);
        }
        
        /// <summary>
        /// Builds the same single-field request, but the task's result is the whole
        /// ListSmartCardTrustAnchorsResponse.
        /// </summary>
        public System.Threading.Tasks.Task<ListSmartCardTrustAnchorsResponse> ListSmartCardTrustAnchorsAsync(ManagedObjectReference _this) {
            ListSmartCardTrustAnchorsRequest inValue = new ListSmartCardTrustAnchorsRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).ListSmartCardTrustAnchorsAsync(inValue);
        }
        
        /// <summary>
        /// Takes only _this. It is the disabling counterpart of EnableSmartCardAuthentication.
        /// </summary>
        public void DisableSmartCardAuthentication(ManagedObjectReference _this) {
            base.Channel.DisableSmartCardAuthentication(_this);
        }
        
        public System.Threading.Tasks.Task DisableSmartCardAuthenticationAsync(ManagedObjectReference _this) {
            return base.Channel.DisableSmartCardAuthenticationAsync(_this);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DownloadDescriptionTreeResponse VimPortType.DownloadDescriptionTree(DownloadDescriptionTreeRequest request) {
            return base.Channel.DownloadDescriptionTree(request);
        }
        
        /// <summary>
        /// Returns the response's byte array as given. Nothing here parses or checks its contents.
        /// </summary>
        public byte[] DownloadDescriptionTree(ManagedObjectReference _this) {
            DownloadDescriptionTreeRequest inValue = new DownloadDescriptionTreeRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).DownloadDescriptionTree(inValue).returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DownloadDescriptionTreeResponse> VimPortType.DownloadDescriptionTreeAsync(DownloadDescriptionTreeRequest request) {
            return base.Channel.DownloadDescriptionTreeAsync(request);
        }
        
        /// <summary>
        /// Async form. The caller gets the full DownloadDescriptionTreeResponse and reads returnval
        /// for the bytes.
        /// </summary>
        public System.Threading.Tasks.Task<DownloadDescriptionTreeResponse> DownloadDescriptionTreeAsync(ManagedObjectReference _this) {
            DownloadDescriptionTreeRequest inValue = new DownloadDescriptionTreeRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).DownloadDescriptionTreeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveDynamicPassthroughInfoResponse VimPortType.RetrieveDynamicPassthroughInfo(RetrieveDynamicPassthroughInfoRequest request) {
            return base.Channel.RetrieveDynamicPassthroughInfo(request);
        }
        
        /// <summary>
        /// Request carrying only _this. It returns returnval, an array of
        /// VirtualMachineDynamicPassthroughInfo.
        /// </summary>
        public VirtualMachineDynamicPassthroughInfo[] RetrieveDynamicPassthroughInfo(ManagedObjectReference _this) {
            RetrieveDynamicPassthroughInfoRequest inValue = new RetrieveDynamicPassthroughInfoRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).RetrieveDynamicPassthroughInfo(inValue).returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RetrieveDynamicPassthroughInfoResponse> VimPortType.RetrieveDynamicPassthroughInfoAsync(RetrieveDynamicPassthroughInfoRequest request) {
            return base.Channel.RetrieveDynamicPassthroughInfoAsync(request);
        }
        
        /// <summary>
        /// Async form returning the whole RetrieveDynamicPassthroughInfoResponse.
        /// </summary>
        public System.Threading.Tasks.Task<RetrieveDynamicPassthroughInfoResponse> RetrieveDynamicPassthroughInfoAsync(ManagedObjectReference _this) {
            RetrieveDynamicPassthroughInfoRequest inValue = new RetrieveDynamicPassthroughInfoRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).RetrieveDynamicPassthroughInfoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveVendorDeviceGroupInfoResponse VimPortType.RetrieveVendorDeviceGroupInfo(RetrieveVendorDeviceGroupInfoRequest request) {
            return base.Channel.RetrieveVendorDeviceGroupInfo(request);
        }
        
        /// <summary>
        /// Same shape as RetrieveDynamicPassthroughInfo, with its own request and response types
        /// and a VirtualMachineVendorDeviceGroupInfo array result.
        /// </summary>
        public VirtualMachineVendorDeviceGroupInfo[] RetrieveVendorDeviceGroupInfo(ManagedObjectReference _this) {
            RetrieveVendorDeviceGroupInfoRequest inValue = new RetrieveVendorDeviceGroupInfoRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).RetrieveVendorDeviceGroupInfo(inValue).returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RetrieveVendorDeviceGroupInfoResponse> VimPortType.RetrieveVendorDeviceGroupInfoAsync(RetrieveVendorDeviceGroupInfoRequest request) {
            return base.Channel.RetrieveVendorDeviceGroupInfoAsync(request);
        }
        
        /// <summary>
        /// Async form returning the whole RetrieveVendorDeviceGroupInfoResponse.
        /// </summary>
        public System.Threading.Tasks.Task<RetrieveVendorDeviceGroupInfoResponse> RetrieveVendorDeviceGroupInfoAsync(ManagedObjectReference _this) {
            RetrieveVendorDeviceGroupInfoRequest inValue = new RetrieveVendorDeviceGroupInfoRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).RetrieveVendorDeviceGroupInfoAsync(inValue);
        }
        
        /// <summary>
        /// config is forwarded unchanged, and the call returns nothing.
        /// </summary>
        public void UpdateAssignableHardwareConfig(ManagedObjectReference _this, HostAssignableHardwareConfig config) {
            base.Channel.UpdateAssignableHardwareConfig(_this, config);
        }
        
        public System.Threading.Tasks.Task UpdateAssignableHardwareConfigAsync(ManagedObjectReference _this, HostAssignableHardwareConfig config) {
            return base.Channel.UpdateAssignableHardwareConfigAsync(_this, config);
        }
        
        /// <summary>
        /// spec is forwarded unchanged. AutoStartPowerOn and AutoStartPowerOff below take only
        /// _this.
        /// </summary>
        public void ReconfigureAutostart(ManagedObjectReference _this, HostAutoStartManagerConfig spec) {
            base.Channel.ReconfigureAutostart(_this, spec);
        }
        
        public System.Threading.Tasks.Task ReconfigureAutostartAsync(ManagedObjectReference _this, HostAutoStartManagerConfig spec) {
            return base.Channel.ReconfigureAutostartAsync(_this, spec);
        }
        
        /// <summary>
        /// A parameterless apart from _this, void pass-through to the channel.
        /// </summary>
        public void AutoStartPowerOn(ManagedObjectReference _this) {
            base.Channel.AutoStartPowerOn(_this);
        }
        
        public System.Threading.Tasks.Task AutoStartPowerOnAsync(ManagedObjectReference _this) {
            return base.Channel.AutoStartPowerOnAsync(_this);
        }
        
        /// <summary>
        /// Mirrors AutoStartPowerOn with the power-off operation.
        /// </summary>
        public void AutoStartPowerOff(ManagedObjectReference _this) {
            base.Channel.AutoStartPowerOff(_this);
        }
        
        public System.Threading.Tasks.Task AutoStartPowerOffAsync(ManagedObjectReference _this) {
            return base.Channel.AutoStartPowerOffAsync(_this);
        }
        
        /// <summary>
        /// A direct pass-through returning the channel's HostBootDeviceInfo as is.
        /// </summary>
        public HostBootDeviceInfo QueryBootDevices(ManagedObjectReference _this) {
            return base.Channel.QueryBootDevices(_this);
        }
        
        public System.Threading.Tasks.Task<HostBootDeviceInfo> QueryBootDevicesAsync(ManagedObjectReference _this) {
            return base.Channel.QueryBootDevicesAsync(_this);
        }
        
        /// <summary>
        /// key is a string forwarded unchanged. This class does not check it against
        /// QueryBootDevices results.
        /// </summary>
        public void UpdateBootDevice(ManagedObjectReference _this, string key) {
            base.Channel.UpdateBootDevice(_this, key);
        }
        
        public System.Threading.Tasks.Task UpdateBootDeviceAsync(ManagedObjectReference _this, string key) {
            return base.Channel.UpdateBootDeviceAsync(_this, key);
        }
        
        /// <summary>
        /// spec is forwarded unchanged, and the channel's ManagedObjectReference is returned.
        /// </summary>
        public ManagedObjectReference ConfigureHostCache_Task(ManagedObjectReference _this, HostCacheConfigurationSpec spec) {
            return base.Channel.ConfigureHostCache_Task(_this, spec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> ConfigureHostCache_TaskAsync(ManagedObjectReference _this, HostCacheConfigurationSpec spec) {
            return base.Channel.ConfigureHostCache_TaskAsync(_this, spec);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveCertificateInfoListResponse VimPortType.RetrieveCertificateInfoList(RetrieveCertificateInfoListRequest request) {
            return base.Channel.RetrieveCertificateInfoList(request);
        }
        
        /// <summary>
        /// Request carrying only _this. It returns returnval, an array of
        /// HostCertificateManagerCertificateInfo.
        /// </summary>
        public HostCertificateManagerCertificateInfo[] RetrieveCertificateInfoList(ManagedObjectReference _this) {
            RetrieveCertificateInfoListRequest inValue = new RetrieveCertificateInfoListRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).RetrieveCertificateInfoList(inValue).returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RetrieveCertificateInfoListResponse> VimPortType.RetrieveCertificateInfoListAsync(RetrieveCertificateInfoListRequest request) {
            return base.Channel.RetrieveCertificateInfoListAsync(request);
        }
        
        /// <summary>
        /// Async form returning the whole RetrieveCertificateInfoListResponse.
        /// </summary>
        public System.Threading.Tasks.Task<RetrieveCertificateInfoListResponse> RetrieveCertificateInfoListAsync(ManagedObjectReference _this) {
            RetrieveCertificateInfoListRequest inValue = new RetrieveCertificateInfoListRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).RetrieveCertificateInfoListAsync(inValue);
        }
        
        /// <summary>
        /// useIpAddressAsCommonName and spec are forwarded unchanged. The returned string is the
        /// channel's result as is.
        /// </summary>
        public string GenerateCertificateSigningRequest(ManagedObjectReference _this, bool useIpAddressAsCommonName, HostCertificateManagerCertificateSpec spec) {
            return base.Channel.GenerateCertificateSigningRequest(_this, useIpAddressAsCommonName, spec);
        }
        
        public System.Threading.Tasks.Task<string> GenerateCertificateSigningRequestAsync(ManagedObjectReference _this, bool useIpAddressAsCommonName, HostCertificateManagerCertificateSpec spec) {
            return base.Channel.GenerateCertificateSigningRequestAsync(_this, useIpAddressAsCommonName, spec);
        }
        
        /// <summary>
        /// Takes a distinguishedName string in place of the bool used by
        /// GenerateCertificateSigningRequest. Everything else is passed and returned the same way.
        /// </summary>
        public string GenerateCertificateSigningRequestByDn(ManagedObjectReference _this, string distinguishedName, HostCertificateManagerCertificateSpec spec) {
            return base.Channel.GenerateCertificateSigningRequestByDn(_this, distinguishedName, spec);
        }
        
        public System.Threading.Tasks.Task<string> GenerateCertificateSigningRequestByDnAsync(ManagedObjectReference _this, string distinguishedName, HostCertificateManagerCertificateSpec spec) {
            return base.Channel.GenerateCertificateSigningRequestByDnAsync(_this, distinguishedName, spec);
        }
        
        /// <summary>
        /// The key string goes to the channel as a plain argument, with no local handling or
        /// clearing.
        /// </summary>
        public void ProvisionServerPrivateKey(ManagedObjectReference _this, string key) {
            base.Channel.ProvisionServerPrivateKey(_this, key);
        }
        
        public System.Threading.Tasks.Task ProvisionServerPrivateKeyAsync(ManagedObjectReference _this, string key) {
            return base.Channel.ProvisionServerPrivateKeyAsync(_this, key);
        }
        
        /// <summary>
        /// cert is forwarded as given. No parsing happens in this class.
        /// </summary>
        public void InstallServerCertificate(ManagedObjectReference _this, string cert) {
            base.Channel.InstallServerCertificate(_this, cert);
        }
        
        public System.Threading.Tasks.Task InstallServerCertificateAsync(ManagedObjectReference _this, string cert) {
            return base.Channel.InstallServerCertificateAsync(_this, cert);
        }
        
        /// <summary>
        /// Explicit implementation returning the response object, which the synchronous public
        /// overload below discards.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReplaceCACertificatesAndCRLsResponse VimPortType.ReplaceCACertificatesAndCRLs(ReplaceCACertificatesAndCRLsRequest request) {
            return base.Channel.ReplaceCACertificatesAndCRLs(request);
        }
        
        /// <summary>
        /// Packs both arrays into one request. caCert and caCrl travel together in a single call,
        /// and the void return means failure is seen only as an exception.
        /// </summary>
        public void ReplaceCACertificatesAndCRLs(ManagedObjectReference _this, string[] caCert, string[] caCrl) {
            ReplaceCACertificatesAndCRLsRequest inValue = new ReplaceCACertificatesAndCRLsRequest();
            inValue._this = _this;
            inValue.caCert = caCert;
            inValue.caCrl = caCrl;
            ((VimPortType)(this)).ReplaceCACertificatesAndCRLs(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ReplaceCACertificatesAndCRLsResponse> VimPortType.ReplaceCACertificatesAndCRLsAsync(ReplaceCACertificatesAndCRLsRequest request) {
            return base.Channel.ReplaceCACertificatesAndCRLsAsync(request);
        }
        
        /// <summary>
        /// Same packing as the synchronous form, but it returns the task of the whole
        /// ReplaceCACertificatesAndCRLsResponse.
        /// </summary>
        public System.Threading.Tasks.Task<ReplaceCACertificatesAndCRLsResponse> ReplaceCACertificatesAndCRLsAsync(ManagedObjectReference _this, string[] caCert, string[] caCrl) {
            ReplaceCACertificatesAndCRLsRequest inValue = new ReplaceCACertificatesAndCRLsRequest();
            inValue._this = _this;
            inValue.caCert = caCert;
            inValue.caCrl = caCrl;
            return ((VimPortType)(this)).ReplaceCACertificatesAndCRLsAsync(inValue);
        }
        
        /// <summary>
        /// Callable through a VimPortType reference, as in
        /// ((VimPortType)client).NotifyAffectedServices(request). It hands the request to the
        /// channel and returns the response unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NotifyAffectedServicesResponse VimPortType.NotifyAffectedServices(NotifyAffectedServicesRequest request) {
            return base.Channel.NotifyAffectedServices(request);
        }
    }
}
#pragma warning restore 1591
