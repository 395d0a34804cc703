/*
 * Gives C# callers typed methods for a SOAP service's host operations, and every call here is
 * routed through the WCF channel held by the ClientBase<VimPortType> base class. The operations
 * cover service notification, certificate and revocation lists, hyperthreading, datastore browsing
 * and management, VMFS volumes, date and time, diagnostic partitions, agent configuration and
 * firewall rulesets. Operations whose contract uses message types get two parts: an explicit
 * VimPortType member that passes a ...Request to base.Channel, and a public overload that fills a
 * fresh Request from plain arguments and calls through the interface. The synchronous overloads
 * return the reply's returnval, while the asynchronous ones return the whole response message. The
 * remaining operations forward their arguments to the channel unchanged, and this part of the
 * class keeps no fields of its own.
 */
namespace Evteto.Calderex.Vim {
    using System;
    
    
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        /// <summary>
        /// Packs the target reference and the service names into one request and sends it through
        /// the interface's request-taking member. Nothing comes back, so a failure is seen only as
        /// an exception from this call.
        /// </summary>
        public void NotifyAffectedServices(ManagedObjectReference _this, string[] services) {
            // A new request object is built on every call, so concurrent callers never share or
            // overwrite each other's request fields.
            NotifyAffectedServicesRequest inValue = new NotifyAffectedServicesRequest();
            inValue._this = _this;
            inValue.services = services;
            ((VimPortType)(this)).NotifyAffectedServices(inValue);
        }
        
        /// <summary>
        /// An explicit interface member can be called only through a VimPortType reference, which
        /// is why the public overloads cast this before calling it. EditorBrowsable Advanced keeps
        /// it out of the default IntelliSense list, so callers see the plain-argument overload
        /// first.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<NotifyAffectedServicesResponse> VimPortType.NotifyAffectedServicesAsync(NotifyAffectedServicesRequest request) {
            // Passes the request to the WCF channel unchanged. The task completes with the full
            // response message, and a service fault appears when the task is awaited.
            return base.Channel.NotifyAffectedServicesAsync(request);
        }
        
        /// <summary>
        /// Unlike the synchronous wrappers, the asynchronous overloads return the response message
        /// rather than an unwrapped value. Callers therefore await a
        /// NotifyAffectedServicesResponse.
        /// </summary>
        public System.Threading.Tasks.Task<NotifyAffectedServicesResponse> NotifyAffectedServicesAsync(ManagedObjectReference _this, string[] services) {
            NotifyAffectedServicesRequest inValue = new NotifyAffectedServicesRequest();
            inValue._this = _this;
            inValue.services = services;
            // The cast selects the explicit member above. Without it the call would not bind,
            // because the public overload with this name takes a reference and an array, not a
            // request.
            return ((VimPortType)(this)).NotifyAffectedServicesAsync(inValue);
        }
        
        /// <summary>
        /// Transport-level half of the certificate listing. It takes and returns message objects,
        /// and the public overload below wraps it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListCACertificatesResponse VimPortType.ListCACertificates(ListCACertificatesRequest request) {
            return base.Channel.ListCACertificates(request);
        }
        
        /// <summary>
        /// Returns the string array carried in returnval and drops the wrapper. For example, if the
        /// reply holds two entries, the caller receives that two-element array directly.
        /// </summary>
        public string[] ListCACertificates(ManagedObjectReference _this) {
            ListCACertificatesRequest inValue = new ListCACertificatesRequest();
            inValue._this = _this;
            // Goes through the interface rather than base.Channel directly, so the explicit member
            // above stays the single place where this operation meets the channel.
            ListCACertificatesResponse retVal = ((VimPortType)(this)).ListCACertificates(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ListCACertificatesResponse> VimPortType.ListCACertificatesAsync(ListCACertificatesRequest request) {
            return base.Channel.ListCACertificatesAsync(request);
        }
        
        /// <summary>
        /// After awaiting, the caller must read returnval from the response, because this overload
        /// does not unwrap it the way the synchronous one does.
        /// </summary>
        public System.Threading.Tasks.Task<ListCACertificatesResponse> ListCACertificatesAsync(ManagedObjectReference _this) {
            ListCACertificatesRequest inValue = new ListCACertificatesRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).ListCACertificatesAsync(inValue);
        }
        
        /// <summary>
        /// Sends the revocation-list request as given and returns the channel's response object
        /// without looking inside it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListCACertificateRevocationListsResponse VimPortType.ListCACertificateRevocationLists(ListCACertificateRevocationListsRequest request) {
            return base.Channel.ListCACertificateRevocationLists(request);
        }
        
        /// <summary>
        /// Follows the same build, call and unwrap sequence as ListCACertificates, but targets the
        /// revocation-list operation. Only returnval reaches the caller.
        /// </summary>
        public string[] ListCACertificateRevocationLists(ManagedObjectReference _this) {
            ListCACertificateRevocationListsRequest inValue = new ListCACertificateRevocationListsRequest();
            inValue._this = _this;
            ListCACertificateRevocationListsResponse retVal = ((VimPortType)(this)).ListCACertificateRevocationLists(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ListCACertificateRevocationListsResponse> VimPortType.ListCACertificateRevocationListsAsync(ListCACertificateRevocationListsRequest request) {
            // The explicit async member adds nothing to the channel call, so timeouts and faults
            // come straight from the WCF channel.
            return base.Channel.ListCACertificateRevocationListsAsync(request);
        }
        
        /// <summary>
        /// Only _this is set on the request, so this operation carries no other input.
        /// </summary>
        public System.Threading.Tasks.Task<ListCACertificateRevocationListsResponse> ListCACertificateRevocationListsAsync(ManagedObjectReference _this) {
            ListCACertificateRevocationListsRequest inValue = new ListCACertificateRevocationListsRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).ListCACertificateRevocationListsAsync(inValue);
        }
        
        /// <summary>
        /// The hyperthreading calls have no wrapper message types. The reference goes to the
        /// channel as given, and the void result means success is signalled only by the absence of
        /// an exception.
        /// </summary>
        public void EnableHyperThreading(ManagedObjectReference _this) {
            base.Channel.EnableHyperThreading(_this);
        }
        
        /// <summary>
        /// Returns a non-generic Task, so completion means the remote call finished and there is no
        /// value to read.
        /// </summary>
        public System.Threading.Tasks.Task EnableHyperThreadingAsync(ManagedObjectReference _this) {
            return base.Channel.EnableHyperThreadingAsync(_this);
        }
        
        /// <summary>
        /// Mirrors EnableHyperThreading and differs only in the remote operation invoked.
        /// </summary>
        public void DisableHyperThreading(ManagedObjectReference _this) {
            base.Channel.DisableHyperThreading(_this);
        }
        
        public System.Threading.Tasks.Task DisableHyperThreadingAsync(ManagedObjectReference _this) {
            return base.Channel.DisableHyperThreadingAsync(_this);
        }
        
        /// <summary>
        /// Forwards the datastore path and search spec unchanged. The returned
        /// ManagedObjectReference is whatever the reply carries, and this code neither waits on nor
        /// inspects what it refers to.
        /// </summary>
        public ManagedObjectReference SearchDatastore_Task(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec) {
            return base.Channel.SearchDatastore_Task(_this, datastorePath, searchSpec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> SearchDatastore_TaskAsync(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec) {
            return base.Channel.SearchDatastore_TaskAsync(_this, datastorePath, searchSpec);
        }
        
        /// <summary>
        /// Has the same argument shape as SearchDatastore_Task, so swapping one for the other
        /// changes which remote operation runs, not how the arguments are sent.
        /// </summary>
        public ManagedObjectReference SearchDatastoreSubFolders_Task(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec) {
            return base.Channel.SearchDatastoreSubFolders_Task(_this, datastorePath, searchSpec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> SearchDatastoreSubFolders_TaskAsync(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec) {
            return base.Channel.SearchDatastoreSubFolders_TaskAsync(_this, datastorePath, searchSpec);
        }
        
        /// <summary>
        /// Sends the datastore path string unchanged, with no validation or normalisation here; an
        /// empty or malformed path is judged only by the service.
        /// </summary>
        public void DeleteFile(ManagedObjectReference _this, string datastorePath) {
            base.Channel.DeleteFile(_this, datastorePath);
        }
        
        public System.Threading.Tasks.Task DeleteFileAsync(ManagedObjectReference _this, string datastorePath) {
            return base.Channel.DeleteFileAsync(_this, datastorePath);
        }
        
        /// <summary>
        /// Both parameters are ManagedObjectReference, so swapping them still compiles. The
        /// argument order must match the contract because nothing here can detect a mix-up.
        /// </summary>
        public void UpdateLocalSwapDatastore(ManagedObjectReference _this, ManagedObjectReference datastore) {
            base.Channel.UpdateLocalSwapDatastore(_this, datastore);
        }
        
        /// <summary>
        /// The asynchronous form takes the same two references in the same order and returns a
        /// plain Task.
        /// </summary>
        public System.Threading.Tasks.Task UpdateLocalSwapDatastoreAsync(ManagedObjectReference _this, ManagedObjectReference datastore) {
            return base.Channel.UpdateLocalSwapDatastoreAsync(_this, datastore);
        }
        
        /// <summary>
        /// Explicit member for the disk query. It receives a request whose _this and datastore
        /// fields were already filled by the overload below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryAvailableDisksForVmfsResponse VimPortType.QueryAvailableDisksForVmfs(QueryAvailableDisksForVmfsRequest request) {
            return base.Channel.QueryAvailableDisksForVmfs(request);
        }
        
        /// <summary>
        /// Copies datastore into the request field of the same name and returns the HostScsiDisk
        /// array from returnval. The caller gets exactly the array the reply held.
        /// </summary>
        public HostScsiDisk[] QueryAvailableDisksForVmfs(ManagedObjectReference _this, ManagedObjectReference datastore) {
            QueryAvailableDisksForVmfsRequest inValue = new QueryAvailableDisksForVmfsRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            QueryAvailableDisksForVmfsResponse retVal = ((VimPortType)(this)).QueryAvailableDisksForVmfs(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryAvailableDisksForVmfsResponse> VimPortType.QueryAvailableDisksForVmfsAsync(QueryAvailableDisksForVmfsRequest request) {
            return base.Channel.QueryAvailableDisksForVmfsAsync(request);
        }
        
        /// <summary>
        /// Builds the same two-field request as the synchronous form but returns the response
        /// message, so callers read returnval themselves.
        /// </summary>
        public System.Threading.Tasks.Task<QueryAvailableDisksForVmfsResponse> QueryAvailableDisksForVmfsAsync(ManagedObjectReference _this, ManagedObjectReference datastore) {
            QueryAvailableDisksForVmfsRequest inValue = new QueryAvailableDisksForVmfsRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            return ((VimPortType)(this)).QueryAvailableDisksForVmfsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryVmfsDatastoreCreateOptionsResponse VimPortType.QueryVmfsDatastoreCreateOptions(QueryVmfsDatastoreCreateOptionsRequest request) {
            return base.Channel.QueryVmfsDatastoreCreateOptions(request);
        }
        
        /// <summary>
        /// The int vmfsMajorVersion is copied into the request unchanged: a call with 6 sends 6. No
        /// range check is done here, so any bounds are enforced only by the service.
        /// </summary>
        public VmfsDatastoreOption[] QueryVmfsDatastoreCreateOptions(ManagedObjectReference _this, string devicePath, int vmfsMajorVersion) {
            QueryVmfsDatastoreCreateOptionsRequest inValue = new QueryVmfsDatastoreCreateOptionsRequest();
            inValue._this = _this;
            inValue.devicePath = devicePath;
            inValue.vmfsMajorVersion = vmfsMajorVersion;
            QueryVmfsDatastoreCreateOptionsResponse retVal = ((VimPortType)(this)).QueryVmfsDatastoreCreateOptions(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryVmfsDatastoreCreateOptionsResponse> VimPortType.QueryVmfsDatastoreCreateOptionsAsync(QueryVmfsDatastoreCreateOptionsRequest request) {
            return base.Channel.QueryVmfsDatastoreCreateOptionsAsync(request);
        }
        
        /// <summary>
        /// Sets the same three request fields as the synchronous overload. The two must stay in
        /// step when the request type gains or loses fields.
        /// </summary>
        public System.Threading.Tasks.Task<QueryVmfsDatastoreCreateOptionsResponse> QueryVmfsDatastoreCreateOptionsAsync(ManagedObjectReference _this, string devicePath, int vmfsMajorVersion) {
            QueryVmfsDatastoreCreateOptionsRequest inValue = new QueryVmfsDatastoreCreateOptionsRequest();
            inValue._this = _this;
            inValue.devicePath = devicePath;
            inValue.vmfsMajorVersion = vmfsMajorVersion;
            return ((VimPortType)(this)).QueryVmfsDatastoreCreateOptionsAsync(inValue);
        }
        
        /// <summary>
        /// A direct pass-through: the spec object goes to the channel as given, and the reference
        /// in the reply is returned as is.
        /// </summary>
        public ManagedObjectReference CreateVmfsDatastore(ManagedObjectReference _this, VmfsDatastoreCreateSpec spec) {
            return base.Channel.CreateVmfsDatastore(_this, spec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CreateVmfsDatastoreAsync(ManagedObjectReference _this, VmfsDatastoreCreateSpec spec) {
            return base.Channel.CreateVmfsDatastoreAsync(_this, spec);
        }
        
        /// <summary>
        /// Explicit member for extend options. The request here already carries four fields set by
        /// the public overload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryVmfsDatastoreExtendOptionsResponse VimPortType.QueryVmfsDatastoreExtendOptions(QueryVmfsDatastoreExtendOptionsRequest request) {
            return base.Channel.QueryVmfsDatastoreExtendOptions(request);
        }
        
        /// <summary>
        /// The bool suppressExpandCandidates is copied as given, so both true and false reach the
        /// service. Leaving any request field unset would send that field's default instead of the
        /// caller's value.
        /// </summary>
        public VmfsDatastoreOption[] QueryVmfsDatastoreExtendOptions(ManagedObjectReference _this, ManagedObjectReference datastore, string devicePath, bool suppressExpandCandidates) {
            QueryVmfsDatastoreExtendOptionsRequest inValue = new QueryVmfsDatastoreExtendOptionsRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            inValue.devicePath = devicePath;
            inValue.suppressExpandCandidates = suppressExpandCandidates;
            QueryVmfsDatastoreExtendOptionsResponse retVal = ((VimPortType)(this)).QueryVmfsDatastoreExtendOptions(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryVmfsDatastoreExtendOptionsResponse> VimPortType.QueryVmfsDatastoreExtendOptionsAsync(QueryVmfsDatastoreExtendOptionsRequest request) {
            return base.Channel.QueryVmfsDatastoreExtendOptionsAsync(request);
        }
        
        /// <summary>
        /// The async twin fills all four fields in the same order and hands back the unwrapped
        /// response message.
        /// </summary>
        public System.Threading.Tasks.Task<QueryVmfsDatastoreExtendOptionsResponse> QueryVmfsDatastoreExtendOptionsAsync(ManagedObjectReference _this, ManagedObjectReference datastore, string devicePath, bool suppressExpandCandidates) {
            QueryVmfsDatastoreExtendOptionsRequest inValue = new QueryVmfsDatastoreExtendOptionsRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            inValue.devicePath = devicePath;
            inValue.suppressExpandCandidates = suppressExpandCandidates;
            return ((VimPortType)(this)).QueryVmfsDatastoreExtendOptionsAsync(inValue);
        }
        
        /// <summary>
        /// Explicit member for expand options. It carries only the target and the datastore, unlike
        /// the extend query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryVmfsDatastoreExpandOptionsResponse VimPortType.QueryVmfsDatastoreExpandOptions(QueryVmfsDatastoreExpandOptionsRequest request) {
            return base.Channel.QueryVmfsDatastoreExpandOptions(request);
        }
        
        /// <summary>
        /// Returns the VmfsDatastoreOption array from returnval. Its element type is the same as in
        /// the create and extend queries, but the remote operation is different.
        /// </summary>
        public VmfsDatastoreOption[] QueryVmfsDatastoreExpandOptions(ManagedObjectReference _this, ManagedObjectReference datastore) {
            QueryVmfsDatastoreExpandOptionsRequest inValue = new QueryVmfsDatastoreExpandOptionsRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            QueryVmfsDatastoreExpandOptionsResponse retVal = ((VimPortType)(this)).QueryVmfsDatastoreExpandOptions(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryVmfsDatastoreExpandOptionsResponse> VimPortType.QueryVmfsDatastoreExpandOptionsAsync(QueryVmfsDatastoreExpandOptionsRequest request) {
            return base.Channel.QueryVmfsDatastoreExpandOptionsAsync(request);
        }
        
        public System.Threading.Tasks.Task<QueryVmfsDatastoreExpandOptionsResponse> QueryVmfsDatastoreExpandOptionsAsync(ManagedObjectReference _this, ManagedObjectReference datastore) {
            QueryVmfsDatastoreExpandOptionsRequest inValue = new QueryVmfsDatastoreExpandOptionsRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            return ((VimPortType)(this)).QueryVmfsDatastoreExpandOptionsAsync(inValue);
        }
        
        /// <summary>
        /// Takes the datastore to extend and a VmfsDatastoreExtendSpec. Both are forwarded
        /// unchanged, and the reference from the reply is returned.
        /// </summary>
        public ManagedObjectReference ExtendVmfsDatastore(ManagedObjectReference _this, ManagedObjectReference datastore, VmfsDatastoreExtendSpec spec) {
            return base.Channel.ExtendVmfsDatastore(_this, datastore, spec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> ExtendVmfsDatastoreAsync(ManagedObjectReference _this, ManagedObjectReference datastore, VmfsDatastoreExtendSpec spec) {
            return base.Channel.ExtendVmfsDatastoreAsync(_this, datastore, spec);
        }
        
        /// <summary>
        /// Passes the target and the datastore in contract order. The void return means the only
        /// feedback is an exception.
        /// </summary>
        public void EnableClusteredVmdkSupport(ManagedObjectReference _this, ManagedObjectReference datastore) {
            base.Channel.EnableClusteredVmdkSupport(_this, datastore);
        }
        
        public System.Threading.Tasks.Task EnableClusteredVmdkSupportAsync(ManagedObjectReference _this, ManagedObjectReference datastore) {
            return base.Channel.EnableClusteredVmdkSupportAsync(_this, datastore);
        }
        
        /// <summary>
        /// Disable counterpart of EnableClusteredVmdkSupport, with identical arguments and
        /// behaviour apart from the remote operation name.
        /// </summary>
        public void DisableClusteredVmdkSupport(ManagedObjectReference _this, ManagedObjectReference datastore) {
            base.Channel.DisableClusteredVmdkSupport(_this, datastore);
        }
        
        public System.Threading.Tasks.Task DisableClusteredVmdkSupportAsync(ManagedObjectReference _this, ManagedObjectReference datastore) {
            return base.Channel.DisableClusteredVmdkSupportAsync(_this, datastore);
        }
        
        /// <summary>
        /// Shaped like ExtendVmfsDatastore but typed with VmfsDatastoreExpandSpec, so the compiler
        /// stops an extend spec from being passed here.
        /// </summary>
        public ManagedObjectReference ExpandVmfsDatastore(ManagedObjectReference _this, ManagedObjectReference datastore, VmfsDatastoreExpandSpec spec) {
            return base.Channel.ExpandVmfsDatastore(_this, datastore, spec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> ExpandVmfsDatastoreAsync(ManagedObjectReference _this, ManagedObjectReference datastore, VmfsDatastoreExpandSpec spec) {
            return base.Channel.ExpandVmfsDatastoreAsync(_this, datastore, spec);
        }
        
        /// <summary>
        /// Sends a HostNasVolumeSpec unchanged and returns the reference from the reply.
        /// </summary>
        public ManagedObjectReference CreateNasDatastore(ManagedObjectReference _this, HostNasVolumeSpec spec) {
            return base.Channel.CreateNasDatastore(_this, spec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CreateNasDatastoreAsync(ManagedObjectReference _this, HostNasVolumeSpec spec) {
            return base.Channel.CreateNasDatastoreAsync(_this, spec);
        }
        
        /// <summary>
        /// The name and path parameters are both strings, so swapping them compiles silently. They
        /// are forwarded in the order given.
        /// </summary>
        public ManagedObjectReference CreateLocalDatastore(ManagedObjectReference _this, string name, string path) {
            return base.Channel.CreateLocalDatastore(_this, name, path);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CreateLocalDatastoreAsync(ManagedObjectReference _this, string name, string path) {
            return base.Channel.CreateLocalDatastoreAsync(_this, name, path);
        }
        
        /// <summary>
        /// Creates from a HostDatastoreSystemVvolDatastoreSpec, which is another direct
        /// pass-through with no wrapper message.
        /// </summary>
        public ManagedObjectReference CreateVvolDatastore(ManagedObjectReference _this, HostDatastoreSystemVvolDatastoreSpec spec) {
            return base.Channel.CreateVvolDatastore(_this, spec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CreateVvolDatastoreAsync(ManagedObjectReference _this, HostDatastoreSystemVvolDatastoreSpec spec) {
            return base.Channel.CreateVvolDatastoreAsync(_this, spec);
        }
        
        /// <summary>
        /// Takes a single datastore reference; RemoveDatastoreEx_Task below accepts an array
        /// instead.
        /// </summary>
        public void RemoveDatastore(ManagedObjectReference _this, ManagedObjectReference datastore) {
            base.Channel.RemoveDatastore(_this, datastore);
        }
        
        public System.Threading.Tasks.Task RemoveDatastoreAsync(ManagedObjectReference _this, ManagedObjectReference datastore) {
            return base.Channel.RemoveDatastoreAsync(_this, datastore);
        }
        
        /// <summary>
        /// The long maxQdepth is forwarded as given: a call with 64 sends 64. There is no range or
        /// sign check in this code.
        /// </summary>
        public void SetMaxQueueDepth(ManagedObjectReference _this, ManagedObjectReference datastore, long maxQdepth) {
            base.Channel.SetMaxQueueDepth(_this, datastore, maxQdepth);
        }
        
        public System.Threading.Tasks.Task SetMaxQueueDepthAsync(ManagedObjectReference _this, ManagedObjectReference datastore, long maxQdepth) {
            return base.Channel.SetMaxQueueDepthAsync(_this, datastore, maxQdepth);
        }
        
        /// <summary>
        /// Returns the long straight from the channel. Unlike the array-returning queries, this
        /// operation has no response wrapper to unwrap.
        /// </summary>
        public long QueryMaxQueueDepth(ManagedObjectReference _this, ManagedObjectReference datastore) {
            return base.Channel.QueryMaxQueueDepth(_this, datastore);
        }
        
        public System.Threading.Tasks.Task<long> QueryMaxQueueDepthAsync(ManagedObjectReference _this, ManagedObjectReference datastore) {
            return base.Channel.QueryMaxQueueDepthAsync(_this, datastore);
        }
        
        /// <summary>
        /// Explicit member for the multi-datastore removal. It carries the reference array inside
        /// the request message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveDatastoreEx_TaskResponse VimPortType.RemoveDatastoreEx_Task(RemoveDatastoreEx_TaskRequest request) {
            return base.Channel.RemoveDatastoreEx_Task(request);
        }
        
        /// <summary>
        /// One request carries the whole array. Two references produce a single remote call and a
        /// single returned reference, not one per datastore.
        /// </summary>
        public ManagedObjectReference RemoveDatastoreEx_Task(ManagedObjectReference _this, ManagedObjectReference[] datastore) {
            RemoveDatastoreEx_TaskRequest inValue = new RemoveDatastoreEx_TaskRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            RemoveDatastoreEx_TaskResponse retVal = ((VimPortType)(this)).RemoveDatastoreEx_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemoveDatastoreEx_TaskResponse> VimPortType.RemoveDatastoreEx_TaskAsync(RemoveDatastoreEx_TaskRequest request) {
            return base.Channel.RemoveDatastoreEx_TaskAsync(request);
        }
        
        /// <summary>
        /// Async form of the array removal. It returns the response message, so the reference is
        /// read from returnval after awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<RemoveDatastoreEx_TaskResponse> RemoveDatastoreEx_TaskAsync(ManagedObjectReference _this, ManagedObjectReference[] datastore) {
            RemoveDatastoreEx_TaskRequest inValue = new RemoveDatastoreEx_TaskRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            return ((VimPortType)(this)).RemoveDatastoreEx_TaskAsync(inValue);
        }
        
        /// <summary>
        /// Passes userName and password to the channel as plain strings. Nothing in this method
        /// stores or transforms them.
        /// </summary>
        public void ConfigureDatastorePrincipal(ManagedObjectReference _this, string userName, string password) {
            base.Channel.ConfigureDatastorePrincipal(_this, userName, password);
        }
        
        public System.Threading.Tasks.Task ConfigureDatastorePrincipalAsync(ManagedObjectReference _this, string userName, string password) {
            return base.Channel.ConfigureDatastorePrincipalAsync(_this, userName, password);
        }
        
        /// <summary>
        /// Explicit member for the unresolved-volume query. Its request has only the _this field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryUnresolvedVmfsVolumesResponse VimPortType.QueryUnresolvedVmfsVolumes(QueryUnresolvedVmfsVolumesRequest request) {
            return base.Channel.QueryUnresolvedVmfsVolumes(request);
        }
        
        /// <summary>
        /// Returns the HostUnresolvedVmfsVolume array from the reply. That array can be given to a
        /// HostUnresolvedVmfsResignatureSpec for ResignatureUnresolvedVmfsVolume_Task.
        /// </summary>
        public HostUnresolvedVmfsVolume[] QueryUnresolvedVmfsVolumes(ManagedObjectReference _this) {
            QueryUnresolvedVmfsVolumesRequest inValue = new QueryUnresolvedVmfsVolumesRequest();
            inValue._this = _this;
            QueryUnresolvedVmfsVolumesResponse retVal = ((VimPortType)(this)).QueryUnresolvedVmfsVolumes(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryUnresolvedVmfsVolumesResponse> VimPortType.QueryUnresolvedVmfsVolumesAsync(QueryUnresolvedVmfsVolumesRequest request) {
            return base.Channel.QueryUnresolvedVmfsVolumesAsync(request);
        }
        
        public System.Threading.Tasks.Task<QueryUnresolvedVmfsVolumesResponse> QueryUnresolvedVmfsVolumesAsync(ManagedObjectReference _this) {
            QueryUnresolvedVmfsVolumesRequest inValue = new QueryUnresolvedVmfsVolumesRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).QueryUnresolvedVmfsVolumesAsync(inValue);
        }
        
        /// <summary>
        /// Forwards the resolution spec unchanged and returns the reference from the reply without
        /// waiting on it.
        /// </summary>
        public ManagedObjectReference ResignatureUnresolvedVmfsVolume_Task(ManagedObjectReference _this, HostUnresolvedVmfsResignatureSpec resolutionSpec) {
            return base.Channel.ResignatureUnresolvedVmfsVolume_Task(_this, resolutionSpec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> ResignatureUnresolvedVmfsVolume_TaskAsync(ManagedObjectReference _this, HostUnresolvedVmfsResignatureSpec resolutionSpec) {
            return base.Channel.ResignatureUnresolvedVmfsVolume_TaskAsync(_this, resolutionSpec);
        }
        
        /// <summary>
        /// Sends a HostDateTimeConfig object as given. This is distinct from UpdateDateTime below,
        /// which sends a single DateTime value.
        /// </summary>
        public void UpdateDateTimeConfig(ManagedObjectReference _this, HostDateTimeConfig config) {
            base.Channel.UpdateDateTimeConfig(_this, config);
        }
        
        public System.Threading.Tasks.Task UpdateDateTimeConfigAsync(ManagedObjectReference _this, HostDateTimeConfig config) {
            return base.Channel.UpdateDateTimeConfigAsync(_this, config);
        }
        
        /// <summary>
        /// Explicit member for the time-zone list. It sends and receives message objects only.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryAvailableTimeZonesResponse VimPortType.QueryAvailableTimeZones(QueryAvailableTimeZonesRequest request) {
            return base.Channel.QueryAvailableTimeZones(request);
        }
        
        /// <summary>
        /// Unwraps returnval into a HostDateTimeSystemTimeZone array for the caller.
        /// </summary>
        public HostDateTimeSystemTimeZone[] QueryAvailableTimeZones(ManagedObjectReference _this) {
            QueryAvailableTimeZonesRequest inValue = new QueryAvailableTimeZonesRequest();
            inValue._this = _this;
            QueryAvailableTimeZonesResponse retVal = ((VimPortType)(this)).QueryAvailableTimeZones(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryAvailableTimeZonesResponse> VimPortType.QueryAvailableTimeZonesAsync(QueryAvailableTimeZonesRequest request) {
            return base.Channel.QueryAvailableTimeZonesAsync(request);
        }
        
        public System.Threading.Tasks.Task<QueryAvailableTimeZonesResponse> QueryAvailableTimeZonesAsync(ManagedObjectReference _this) {
            QueryAvailableTimeZonesRequest inValue = new QueryAvailableTimeZonesRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).QueryAvailableTimeZonesAsync(inValue);
        }
        
        /// <summary>
        /// Returns the System.DateTime that the channel deserialized. No time-zone conversion
        /// happens in this code.
        /// </summary>
        public System.DateTime QueryDateTime(ManagedObjectReference _this) {
            return base.Channel.QueryDateTime(_this);
        }
        
        public System.Threading.Tasks.Task<System.DateTime> QueryDateTimeAsync(ManagedObjectReference _this) {
            return base.Channel.QueryDateTimeAsync(_this);
        }
        
        /// <summary>
        /// The DateTime is handed to the channel as is, so how its Kind is rendered on the wire is
        /// left to the serializer.
        /// </summary>
        public void UpdateDateTime(ManagedObjectReference _this, System.DateTime dateTime) {
            base.Channel.UpdateDateTime(_this, dateTime);
        }
        
        public System.Threading.Tasks.Task UpdateDateTimeAsync(ManagedObjectReference _this, System.DateTime dateTime) {
            return base.Channel.UpdateDateTimeAsync(_this, dateTime);
        }
        
        /// <summary>
        /// Takes only the target reference, sends no other data and returns nothing.
        /// </summary>
        public void RefreshDateTimeSystem(ManagedObjectReference _this) {
            base.Channel.RefreshDateTimeSystem(_this);
        }
        
        public System.Threading.Tasks.Task RefreshDateTimeSystemAsync(ManagedObjectReference _this) {
            return base.Channel.RefreshDateTimeSystemAsync(_this);
        }
        
        /// <summary>
        /// Returns the HostDateTimeSystemServiceTestResult object from the channel directly, with
        /// no wrapper.
        /// </summary>
        public HostDateTimeSystemServiceTestResult TestTimeService(ManagedObjectReference _this) {
            return base.Channel.TestTimeService(_this);
        }
        
        public System.Threading.Tasks.Task<HostDateTimeSystemServiceTestResult> TestTimeServiceAsync(ManagedObjectReference _this) {
            return base.Channel.TestTimeServiceAsync(_this);
        }
        
        /// <summary>
        /// Explicit member for the diagnostic-partition query. It sends and receives message
        /// objects only.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryAvailablePartitionResponse VimPortType.QueryAvailablePartition(QueryAvailablePartitionRequest request) {
            return base.Channel.QueryAvailablePartition(request);
        }
        
        /// <summary>
        /// Returns the HostDiagnosticPartition array carried in returnval.
        /// </summary>
        public HostDiagnosticPartition[] QueryAvailablePartition(ManagedObjectReference _this) {
            QueryAvailablePartitionRequest inValue = new QueryAvailablePartitionRequest();
            inValue._this = _this;
            QueryAvailablePartitionResponse retVal = ((VimPortType)(this)).QueryAvailablePartition(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryAvailablePartitionResponse> VimPortType.QueryAvailablePartitionAsync(QueryAvailablePartitionRequest request) {
            return base.Channel.QueryAvailablePartitionAsync(request);
        }
        
        public System.Threading.Tasks.Task<QueryAvailablePartitionResponse> QueryAvailablePartitionAsync(ManagedObjectReference _this) {
            QueryAvailablePartitionRequest inValue = new QueryAvailablePartitionRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).QueryAvailablePartitionAsync(inValue);
        }
        
        /// <summary>
        /// Sends a HostScsiDiskPartition unchanged. Void return, so only an exception signals
        /// failure.
        /// </summary>
        public void SelectActivePartition(ManagedObjectReference _this, HostScsiDiskPartition partition) {
            base.Channel.SelectActivePartition(_this, partition);
        }
        
        public System.Threading.Tasks.Task SelectActivePartitionAsync(ManagedObjectReference _this, HostScsiDiskPartition partition) {
            return base.Channel.SelectActivePartitionAsync(_this, partition);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryPartitionCreateOptionsResponse VimPortType.QueryPartitionCreateOptions(QueryPartitionCreateOptionsRequest request) {
            return base.Channel.QueryPartitionCreateOptions(request);
        }
        
        /// <summary>
        /// storageType and diagnosticType are both strings copied into the request fields of the
        /// same names, so a swap at the call site would still compile and send mismatched values.
        /// </summary>
        public HostDiagnosticPartitionCreateOption[] QueryPartitionCreateOptions(ManagedObjectReference _this, string storageType, string diagnosticType) {
            QueryPartitionCreateOptionsRequest inValue = new QueryPartitionCreateOptionsRequest();
            inValue._this = _this;
            inValue.storageType = storageType;
            inValue.diagnosticType = diagnosticType;
            QueryPartitionCreateOptionsResponse retVal = ((VimPortType)(this)).QueryPartitionCreateOptions(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryPartitionCreateOptionsResponse> VimPortType.QueryPartitionCreateOptionsAsync(QueryPartitionCreateOptionsRequest request) {
            return base.Channel.QueryPartitionCreateOptionsAsync(request);
        }
        
        /// <summary>
        /// Async form: sets the same three fields and returns the response message rather than the
        /// options array.
        /// </summary>
        public System.Threading.Tasks.Task<QueryPartitionCreateOptionsResponse> QueryPartitionCreateOptionsAsync(ManagedObjectReference _this, string storageType, string diagnosticType) {
            QueryPartitionCreateOptionsRequest inValue = new QueryPartitionCreateOptionsRequest();
            inValue._this = _this;
            inValue.storageType = storageType;
            inValue.diagnosticType = diagnosticType;
            return ((VimPortType)(this)).QueryPartitionCreateOptionsAsync(inValue);
        }
        
        /// <summary>
        /// diskUuid and diagnosticType are plain strings forwarded in order. The reply's
        /// description object is returned directly.
        /// </summary>
        public HostDiagnosticPartitionCreateDescription QueryPartitionCreateDesc(ManagedObjectReference _this, string diskUuid, string diagnosticType) {
            return base.Channel.QueryPartitionCreateDesc(_this, diskUuid, diagnosticType);
        }
        
        public System.Threading.Tasks.Task<HostDiagnosticPartitionCreateDescription> QueryPartitionCreateDescAsync(ManagedObjectReference _this, string diskUuid, string diagnosticType) {
            return base.Channel.QueryPartitionCreateDescAsync(_this, diskUuid, diagnosticType);
        }
        
        /// <summary>
        /// Sends a HostDiagnosticPartitionCreateSpec as given.
        /// </summary>
        public void CreateDiagnosticPartition(ManagedObjectReference _this, HostDiagnosticPartitionCreateSpec spec) {
            base.Channel.CreateDiagnosticPartition(_this, spec);
        }
        
        public System.Threading.Tasks.Task CreateDiagnosticPartitionAsync(ManagedObjectReference _this, HostDiagnosticPartitionCreateSpec spec) {
            return base.Channel.CreateDiagnosticPartitionAsync(_this, spec);
        }
        
        /// <summary>
        /// Forwards a HostEsxAgentHostManagerConfigInfo unchanged.
        /// </summary>
        public void EsxAgentHostManagerUpdateConfig(ManagedObjectReference _this, HostEsxAgentHostManagerConfigInfo configInfo) {
            base.Channel.EsxAgentHostManagerUpdateConfig(_this, configInfo);
        }
        
        public System.Threading.Tasks.Task EsxAgentHostManagerUpdateConfigAsync(ManagedObjectReference _this, HostEsxAgentHostManagerConfigInfo configInfo) {
            return base.Channel.EsxAgentHostManagerUpdateConfigAsync(_this, configInfo);
        }
        
        /// <summary>
        /// Sends a HostFirewallDefaultPolicy object as given.
        /// </summary>
        public void UpdateDefaultPolicy(ManagedObjectReference _this, HostFirewallDefaultPolicy defaultPolicy) {
            base.Channel.UpdateDefaultPolicy(_this, defaultPolicy);
        }
        
        public System.Threading.Tasks.Task UpdateDefaultPolicyAsync(ManagedObjectReference _this, HostFirewallDefaultPolicy defaultPolicy) {
            return base.Channel.UpdateDefaultPolicyAsync(_this, defaultPolicy);
        }
        
        /// <summary>
        /// The ruleset id is a string passed through unchecked, so an unknown or empty id is
        /// handled only by the service.
        /// </summary>
        public void EnableRuleset(ManagedObjectReference _this, string id) {
            base.Channel.EnableRuleset(_this, id);
        }
        
        public System.Threading.Tasks.Task EnableRulesetAsync(ManagedObjectReference _this, string id) {
            return base.Channel.EnableRulesetAsync(_this, id);
        }
        
        /// <summary>
        /// Disable counterpart of EnableRuleset, taking the same id string in the same position.
        /// </summary>
        public void DisableRuleset(ManagedObjectReference _this, string id) {
            base.Channel.DisableRuleset(_this, id);
        }
        
        public System.Threading.Tasks.Task DisableRulesetAsync(ManagedObjectReference _this, string id) {
            return base.Channel.DisableRulesetAsync(_this, id);
        }
        
        /// <summary>
        /// Takes both the ruleset id and a HostFirewallRulesetRulesetSpec, and forwards them in
        /// that order.
        /// </summary>
        public void UpdateRuleset(ManagedObjectReference _this, string id, HostFirewallRulesetRulesetSpec spec) {
            base.Channel.UpdateRuleset(_this, id, spec);
        }
        
        public System.Threading.Tasks.Task UpdateRulesetAsync(ManagedObjectReference _this, string id, HostFirewallRulesetRulesetSpec spec) {
            return base.Channel.UpdateRulesetAsync(_this, id, spec);
        }
        
        /// <summary>
        /// Sends only the target reference. Like the other void firewall calls, its outcome is seen
        /// only through exceptions.
        /// </summary>
        public void RefreshFirewall(ManagedObjectReference _this) {
            base.Channel.RefreshFirewall(_this);
        }
        
        /// <summary>
        /// Returns a non-generic Task, so awaiting it is the only way to observe a fault from the
        /// refresh.
        /// </summary>
        public System.Threading.Tasks.Task RefreshFirewallAsync(ManagedObjectReference _this) {
            return base.Channel.RefreshFirewallAsync(_this);
        }
    }
}
