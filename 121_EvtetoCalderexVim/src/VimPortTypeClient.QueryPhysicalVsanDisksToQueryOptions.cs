namespace Evteto.Calderex.Vim {
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        /// <summary>
        /// The members hidden from IntelliSense take and return the request and response wrapper
        /// types, and only forward to ClientBase.Channel. The public overloads beside them take
        /// flat arguments, pack them into a wrapper and call back through the interface. A failing
        /// call surfaces as whatever exception the channel throws; none is caught or translated
        /// here.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryCmmdsResponse> VimPortType.QueryCmmdsAsync(QueryCmmdsRequest request) {
            return base.Channel.QueryCmmdsAsync(request);
        }

        /// <summary>
        /// The Async overloads hand back the whole response wrapper, not the unwrapped value. A
        /// caller has to await the task and read returnval, which the synchronous overloads do for
        /// it. Sync and async overloads build their request the same way, so a field added to one
        /// must be added to the other.
        /// </summary>
        public System.Threading.Tasks.Task<QueryCmmdsResponse> QueryCmmdsAsync(ManagedObjectReference _this, HostVsanInternalSystemCmmdsQuery[] queries) {
            QueryCmmdsRequest inValue = new QueryCmmdsRequest();
            inValue._this = _this;
            // The request holds the caller's array instance itself. Nothing here checks _this or
            // queries for null or empty, so those values reach the channel exactly as given.
            inValue.queries = queries;
            // The cast to VimPortType is required. The overload taking a request object is an
            // explicit interface implementation, so it can only be reached through the interface
            // type. Without the cast, overload resolution would not find it and the call would
            // fail to compile.
            return ((VimPortType)(this)).QueryCmmdsAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryPhysicalVsanDisksResponse VimPortType.QueryPhysicalVsanDisks(QueryPhysicalVsanDisksRequest request) {
            return base.Channel.QueryPhysicalVsanDisks(request);
        }

        public string QueryPhysicalVsanDisks(ManagedObjectReference _this, string[] props) {
            QueryPhysicalVsanDisksRequest inValue = new QueryPhysicalVsanDisksRequest();
            inValue._this = _this;
            inValue.props = props;
            // The call blocks until the channel returns, and a null response object would fail at
            // the returnval read on the next line.
            QueryPhysicalVsanDisksResponse retVal = ((VimPortType)(this)).QueryPhysicalVsanDisks(inValue);
            // Only returnval is passed back, and it is a single string. No typed object is built
            // from it on this side.
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryPhysicalVsanDisksResponse> VimPortType.QueryPhysicalVsanDisksAsync(QueryPhysicalVsanDisksRequest request) {
            return base.Channel.QueryPhysicalVsanDisksAsync(request);
        }

        /// <summary>
        /// The awaited response carries the same string the synchronous QueryPhysicalVsanDisks
        /// returns, under returnval.
        /// </summary>
        public System.Threading.Tasks.Task<QueryPhysicalVsanDisksResponse> QueryPhysicalVsanDisksAsync(ManagedObjectReference _this, string[] props) {
            QueryPhysicalVsanDisksRequest inValue = new QueryPhysicalVsanDisksRequest();
            inValue._this = _this;
            inValue.props = props;
            return ((VimPortType)(this)).QueryPhysicalVsanDisksAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryVsanObjectsResponse VimPortType.QueryVsanObjects(QueryVsanObjectsRequest request) {
            return base.Channel.QueryVsanObjects(request);
        }

        /// <summary>
        /// The uuids array is forwarded without checks, so duplicates and an empty array are sent
        /// as they are. The result is again one string rather than typed records.
        /// </summary>
        public string QueryVsanObjects(ManagedObjectReference _this, string[] uuids) {
            QueryVsanObjectsRequest inValue = new QueryVsanObjectsRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            QueryVsanObjectsResponse retVal = ((VimPortType)(this)).QueryVsanObjects(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryVsanObjectsResponse> VimPortType.QueryVsanObjectsAsync(QueryVsanObjectsRequest request) {
            return base.Channel.QueryVsanObjectsAsync(request);
        }

        public System.Threading.Tasks.Task<QueryVsanObjectsResponse> QueryVsanObjectsAsync(ManagedObjectReference _this, string[] uuids) {
            QueryVsanObjectsRequest inValue = new QueryVsanObjectsRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            return ((VimPortType)(this)).QueryVsanObjectsAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryObjectsOnPhysicalVsanDiskResponse VimPortType.QueryObjectsOnPhysicalVsanDisk(QueryObjectsOnPhysicalVsanDiskRequest request) {
            return base.Channel.QueryObjectsOnPhysicalVsanDisk(request);
        }

        /// <summary>
        /// The disks array goes into the request unchanged, and the answer comes back as one
        /// string.
        /// </summary>
        public string QueryObjectsOnPhysicalVsanDisk(ManagedObjectReference _this, string[] disks) {
            QueryObjectsOnPhysicalVsanDiskRequest inValue = new QueryObjectsOnPhysicalVsanDiskRequest();
            inValue._this = _this;
            inValue.disks = disks;
            QueryObjectsOnPhysicalVsanDiskResponse retVal = ((VimPortType)(this)).QueryObjectsOnPhysicalVsanDisk(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryObjectsOnPhysicalVsanDiskResponse> VimPortType.QueryObjectsOnPhysicalVsanDiskAsync(QueryObjectsOnPhysicalVsanDiskRequest request) {
            return base.Channel.QueryObjectsOnPhysicalVsanDiskAsync(request);
        }

        public System.Threading.Tasks.Task<QueryObjectsOnPhysicalVsanDiskResponse> QueryObjectsOnPhysicalVsanDiskAsync(ManagedObjectReference _this, string[] disks) {
            QueryObjectsOnPhysicalVsanDiskRequest inValue = new QueryObjectsOnPhysicalVsanDiskRequest();
            inValue._this = _this;
            inValue.disks = disks;
            return ((VimPortType)(this)).QueryObjectsOnPhysicalVsanDiskAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        AbdicateDomOwnershipResponse VimPortType.AbdicateDomOwnership(AbdicateDomOwnershipRequest request) {
            return base.Channel.AbdicateDomOwnership(request);
        }

        /// <summary>
        /// Unlike the neighbouring object queries, this returns a string[] taken from returnval
        /// rather than a single string.
        /// </summary>
        public string[] AbdicateDomOwnership(ManagedObjectReference _this, string[] uuids) {
            AbdicateDomOwnershipRequest inValue = new AbdicateDomOwnershipRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            AbdicateDomOwnershipResponse retVal = ((VimPortType)(this)).AbdicateDomOwnership(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AbdicateDomOwnershipResponse> VimPortType.AbdicateDomOwnershipAsync(AbdicateDomOwnershipRequest request) {
            return base.Channel.AbdicateDomOwnershipAsync(request);
        }

        public System.Threading.Tasks.Task<AbdicateDomOwnershipResponse> AbdicateDomOwnershipAsync(ManagedObjectReference _this, string[] uuids) {
            AbdicateDomOwnershipRequest inValue = new AbdicateDomOwnershipRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            return ((VimPortType)(this)).AbdicateDomOwnershipAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryVsanStatisticsResponse VimPortType.QueryVsanStatistics(QueryVsanStatisticsRequest request) {
            return base.Channel.QueryVsanStatistics(request);
        }

        /// <summary>
        /// The labels array is passed through unfiltered, and the result is a single string.
        /// </summary>
        public string QueryVsanStatistics(ManagedObjectReference _this, string[] labels) {
            QueryVsanStatisticsRequest inValue = new QueryVsanStatisticsRequest();
            inValue._this = _this;
            inValue.labels = labels;
            QueryVsanStatisticsResponse retVal = ((VimPortType)(this)).QueryVsanStatistics(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryVsanStatisticsResponse> VimPortType.QueryVsanStatisticsAsync(QueryVsanStatisticsRequest request) {
            return base.Channel.QueryVsanStatisticsAsync(request);
        }

        public System.Threading.Tasks.Task<QueryVsanStatisticsResponse> QueryVsanStatisticsAsync(ManagedObjectReference _this, string[] labels) {
            QueryVsanStatisticsRequest inValue = new QueryVsanStatisticsRequest();
            inValue._this = _this;
            inValue.labels = labels;
            return ((VimPortType)(this)).QueryVsanStatisticsAsync(inValue);
        }

        /// <summary>
        /// This operation has no request or response wrapper. The contract method takes the flat
        /// arguments, so there is no hidden overload to route through. The call goes straight to
        /// the channel and returns nothing, so success is signalled only by the absence of an
        /// exception.
        /// </summary>
        public void ReconfigureDomObject(ManagedObjectReference _this, string uuid, string policy) {
            base.Channel.ReconfigureDomObject(_this, uuid, policy);
        }

        public System.Threading.Tasks.Task ReconfigureDomObjectAsync(ManagedObjectReference _this, string uuid, string policy) {
            return base.Channel.ReconfigureDomObjectAsync(_this, uuid, policy);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        QuerySyncingVsanObjectsResponse VimPortType.QuerySyncingVsanObjects(QuerySyncingVsanObjectsRequest request) {
            return base.Channel.QuerySyncingVsanObjects(request);
        }

        /// <summary>
        /// This follows the same shape as QueryVsanObjects, with the uuids array forwarded as given
        /// and a single string returned.
        /// </summary>
        public string QuerySyncingVsanObjects(ManagedObjectReference _this, string[] uuids) {
            QuerySyncingVsanObjectsRequest inValue = new QuerySyncingVsanObjectsRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            QuerySyncingVsanObjectsResponse retVal = ((VimPortType)(this)).QuerySyncingVsanObjects(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QuerySyncingVsanObjectsResponse> VimPortType.QuerySyncingVsanObjectsAsync(QuerySyncingVsanObjectsRequest request) {
            return base.Channel.QuerySyncingVsanObjectsAsync(request);
        }

        public System.Threading.Tasks.Task<QuerySyncingVsanObjectsResponse> QuerySyncingVsanObjectsAsync(ManagedObjectReference _this, string[] uuids) {
            QuerySyncingVsanObjectsRequest inValue = new QuerySyncingVsanObjectsRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            return ((VimPortType)(this)).QuerySyncingVsanObjectsAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RunVsanPhysicalDiskDiagnosticsResponse VimPortType.RunVsanPhysicalDiskDiagnostics(RunVsanPhysicalDiskDiagnosticsRequest request) {
            return base.Channel.RunVsanPhysicalDiskDiagnostics(request);
        }

        /// <summary>
        /// This returns a typed array of HostVsanInternalSystemVsanPhysicalDiskDiagnosticsResult,
        /// one of the few calls in this group with structured results.
        /// </summary>
        public HostVsanInternalSystemVsanPhysicalDiskDiagnosticsResult[] RunVsanPhysicalDiskDiagnostics(ManagedObjectReference _this, string[] disks) {
            RunVsanPhysicalDiskDiagnosticsRequest inValue = new RunVsanPhysicalDiskDiagnosticsRequest();
            inValue._this = _this;
            inValue.disks = disks;
            RunVsanPhysicalDiskDiagnosticsResponse retVal = ((VimPortType)(this)).RunVsanPhysicalDiskDiagnostics(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RunVsanPhysicalDiskDiagnosticsResponse> VimPortType.RunVsanPhysicalDiskDiagnosticsAsync(RunVsanPhysicalDiskDiagnosticsRequest request) {
            return base.Channel.RunVsanPhysicalDiskDiagnosticsAsync(request);
        }

        public System.Threading.Tasks.Task<RunVsanPhysicalDiskDiagnosticsResponse> RunVsanPhysicalDiskDiagnosticsAsync(ManagedObjectReference _this, string[] disks) {
            RunVsanPhysicalDiskDiagnosticsRequest inValue = new RunVsanPhysicalDiskDiagnosticsRequest();
            inValue._this = _this;
            inValue.disks = disks;
            return ((VimPortType)(this)).RunVsanPhysicalDiskDiagnosticsAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetVsanObjExtAttrsResponse VimPortType.GetVsanObjExtAttrs(GetVsanObjExtAttrsRequest request) {
            return base.Channel.GetVsanObjExtAttrs(request);
        }

        /// <summary>
        /// The uuids array is forwarded as given, and the extended attributes come back as one
        /// string.
        /// </summary>
        public string GetVsanObjExtAttrs(ManagedObjectReference _this, string[] uuids) {
            GetVsanObjExtAttrsRequest inValue = new GetVsanObjExtAttrsRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            GetVsanObjExtAttrsResponse retVal = ((VimPortType)(this)).GetVsanObjExtAttrs(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetVsanObjExtAttrsResponse> VimPortType.GetVsanObjExtAttrsAsync(GetVsanObjExtAttrsRequest request) {
            return base.Channel.GetVsanObjExtAttrsAsync(request);
        }

        public System.Threading.Tasks.Task<GetVsanObjExtAttrsResponse> GetVsanObjExtAttrsAsync(ManagedObjectReference _this, string[] uuids) {
            GetVsanObjExtAttrsRequest inValue = new GetVsanObjExtAttrsRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            return ((VimPortType)(this)).GetVsanObjExtAttrsAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ReconfigurationSatisfiableResponse VimPortType.ReconfigurationSatisfiable(ReconfigurationSatisfiableRequest request) {
            return base.Channel.ReconfigurationSatisfiable(request);
        }

        /// <summary>
        /// ignoreSatisfiability is a non-nullable bool, so this overload always sets it, with false
        /// included. It offers no way to leave the field unset. The result type is shared with
        /// CanProvisionObjects.
        /// </summary>
        public VsanPolicySatisfiability[] ReconfigurationSatisfiable(ManagedObjectReference _this, VsanPolicyChangeBatch[] pcbs, bool ignoreSatisfiability) {
            ReconfigurationSatisfiableRequest inValue = new ReconfigurationSatisfiableRequest();
            inValue._this = _this;
            inValue.pcbs = pcbs;
            inValue.ignoreSatisfiability = ignoreSatisfiability;
            ReconfigurationSatisfiableResponse retVal = ((VimPortType)(this)).ReconfigurationSatisfiable(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ReconfigurationSatisfiableResponse> VimPortType.ReconfigurationSatisfiableAsync(ReconfigurationSatisfiableRequest request) {
            return base.Channel.ReconfigurationSatisfiableAsync(request);
        }

        public System.Threading.Tasks.Task<ReconfigurationSatisfiableResponse> ReconfigurationSatisfiableAsync(ManagedObjectReference _this, VsanPolicyChangeBatch[] pcbs, bool ignoreSatisfiability) {
            ReconfigurationSatisfiableRequest inValue = new ReconfigurationSatisfiableRequest();
            inValue._this = _this;
            inValue.pcbs = pcbs;
            inValue.ignoreSatisfiability = ignoreSatisfiability;
            return ((VimPortType)(this)).ReconfigurationSatisfiableAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        CanProvisionObjectsResponse VimPortType.CanProvisionObjects(CanProvisionObjectsRequest request) {
            return base.Channel.CanProvisionObjects(request);
        }

        /// <summary>
        /// Here npbs takes the place of pcbs. Otherwise this is built exactly like
        /// ReconfigurationSatisfiable, including the always-set ignoreSatisfiability flag.
        /// </summary>
        public VsanPolicySatisfiability[] CanProvisionObjects(ManagedObjectReference _this, VsanNewPolicyBatch[] npbs, bool ignoreSatisfiability) {
            CanProvisionObjectsRequest inValue = new CanProvisionObjectsRequest();
            inValue._this = _this;
            inValue.npbs = npbs;
            inValue.ignoreSatisfiability = ignoreSatisfiability;
            CanProvisionObjectsResponse retVal = ((VimPortType)(this)).CanProvisionObjects(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CanProvisionObjectsResponse> VimPortType.CanProvisionObjectsAsync(CanProvisionObjectsRequest request) {
            return base.Channel.CanProvisionObjectsAsync(request);
        }

        public System.Threading.Tasks.Task<CanProvisionObjectsResponse> CanProvisionObjectsAsync(ManagedObjectReference _this, VsanNewPolicyBatch[] npbs, bool ignoreSatisfiability) {
            CanProvisionObjectsRequest inValue = new CanProvisionObjectsRequest();
            inValue._this = _this;
            inValue.npbs = npbs;
            inValue.ignoreSatisfiability = ignoreSatisfiability;
            return ((VimPortType)(this)).CanProvisionObjectsAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteVsanObjectsResponse VimPortType.DeleteVsanObjects(DeleteVsanObjectsRequest request) {
            return base.Channel.DeleteVsanObjects(request);
        }

        /// <summary>
        /// force is a plain bool, so it is always placed in the request, false included. The uuids
        /// array is not checked for null or duplicates here.
        /// </summary>
        public HostVsanInternalSystemDeleteVsanObjectsResult[] DeleteVsanObjects(ManagedObjectReference _this, string[] uuids, bool force) {
            DeleteVsanObjectsRequest inValue = new DeleteVsanObjectsRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            inValue.force = force;
            DeleteVsanObjectsResponse retVal = ((VimPortType)(this)).DeleteVsanObjects(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteVsanObjectsResponse> VimPortType.DeleteVsanObjectsAsync(DeleteVsanObjectsRequest request) {
            return base.Channel.DeleteVsanObjectsAsync(request);
        }

        public System.Threading.Tasks.Task<DeleteVsanObjectsResponse> DeleteVsanObjectsAsync(ManagedObjectReference _this, string[] uuids, bool force) {
            DeleteVsanObjectsRequest inValue = new DeleteVsanObjectsRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            inValue.force = force;
            return ((VimPortType)(this)).DeleteVsanObjectsAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        UpgradeVsanObjectsResponse VimPortType.UpgradeVsanObjects(UpgradeVsanObjectsRequest request) {
            return base.Channel.UpgradeVsanObjects(request);
        }

        /// <summary>
        /// newVersion is forwarded without any range check, so zero or a negative number is sent as
        /// is.
        /// </summary>
        public HostVsanInternalSystemVsanObjectOperationResult[] UpgradeVsanObjects(ManagedObjectReference _this, string[] uuids, int newVersion) {
            UpgradeVsanObjectsRequest inValue = new UpgradeVsanObjectsRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            inValue.newVersion = newVersion;
            UpgradeVsanObjectsResponse retVal = ((VimPortType)(this)).UpgradeVsanObjects(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpgradeVsanObjectsResponse> VimPortType.UpgradeVsanObjectsAsync(UpgradeVsanObjectsRequest request) {
            return base.Channel.UpgradeVsanObjectsAsync(request);
        }

        public System.Threading.Tasks.Task<UpgradeVsanObjectsResponse> UpgradeVsanObjectsAsync(ManagedObjectReference _this, string[] uuids, int newVersion) {
            UpgradeVsanObjectsRequest inValue = new UpgradeVsanObjectsRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            inValue.newVersion = newVersion;
            return ((VimPortType)(this)).UpgradeVsanObjectsAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryVsanObjectUuidsByFilterResponse VimPortType.QueryVsanObjectUuidsByFilter(QueryVsanObjectUuidsByFilterRequest request) {
            return base.Channel.QueryVsanObjectUuidsByFilter(request);
        }

        /// <summary>
        /// limit and version are plain ints with no defaults or bounds applied here. Whatever the
        /// caller passes, zero and negative values included, goes into the request. The result is a
        /// plain string[] of identifiers.
        /// </summary>
        public string[] QueryVsanObjectUuidsByFilter(ManagedObjectReference _this, string[] uuids, int limit, int version) {
            QueryVsanObjectUuidsByFilterRequest inValue = new QueryVsanObjectUuidsByFilterRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            inValue.limit = limit;
            inValue.version = version;
            QueryVsanObjectUuidsByFilterResponse retVal = ((VimPortType)(this)).QueryVsanObjectUuidsByFilter(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryVsanObjectUuidsByFilterResponse> VimPortType.QueryVsanObjectUuidsByFilterAsync(QueryVsanObjectUuidsByFilterRequest request) {
            return base.Channel.QueryVsanObjectUuidsByFilterAsync(request);
        }

        public System.Threading.Tasks.Task<QueryVsanObjectUuidsByFilterResponse> QueryVsanObjectUuidsByFilterAsync(ManagedObjectReference _this, string[] uuids, int limit, int version) {
            QueryVsanObjectUuidsByFilterRequest inValue = new QueryVsanObjectUuidsByFilterRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            inValue.limit = limit;
            inValue.version = version;
            return ((VimPortType)(this)).QueryVsanObjectUuidsByFilterAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryDisksForVsanResponse VimPortType.QueryDisksForVsan(QueryDisksForVsanRequest request) {
            return base.Channel.QueryDisksForVsan(request);
        }

        /// <summary>
        /// canonicalName is an array despite its singular name. It is assigned to the request
        /// unchanged, and each entry's outcome comes back as a VsanHostDiskResult element.
        /// </summary>
        public VsanHostDiskResult[] QueryDisksForVsan(ManagedObjectReference _this, string[] canonicalName) {
            QueryDisksForVsanRequest inValue = new QueryDisksForVsanRequest();
            inValue._this = _this;
            inValue.canonicalName = canonicalName;
            QueryDisksForVsanResponse retVal = ((VimPortType)(this)).QueryDisksForVsan(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryDisksForVsanResponse> VimPortType.QueryDisksForVsanAsync(QueryDisksForVsanRequest request) {
            return base.Channel.QueryDisksForVsanAsync(request);
        }

        public System.Threading.Tasks.Task<QueryDisksForVsanResponse> QueryDisksForVsanAsync(ManagedObjectReference _this, string[] canonicalName) {
            QueryDisksForVsanRequest inValue = new QueryDisksForVsanRequest();
            inValue._this = _this;
            inValue.canonicalName = canonicalName;
            return ((VimPortType)(this)).QueryDisksForVsanAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        AddDisks_TaskResponse VimPortType.AddDisks_Task(AddDisks_TaskRequest request) {
            return base.Channel.AddDisks_Task(request);
        }

        /// <summary>
        /// This returns a ManagedObjectReference rather than the outcome of adding the disks. The
        /// same holds for every _Task method in this class.
        /// </summary>
        public ManagedObjectReference AddDisks_Task(ManagedObjectReference _this, HostScsiDisk[] disk) {
            AddDisks_TaskRequest inValue = new AddDisks_TaskRequest();
            inValue._this = _this;
            inValue.disk = disk;
            AddDisks_TaskResponse retVal = ((VimPortType)(this)).AddDisks_Task(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddDisks_TaskResponse> VimPortType.AddDisks_TaskAsync(AddDisks_TaskRequest request) {
            return base.Channel.AddDisks_TaskAsync(request);
        }

        public System.Threading.Tasks.Task<AddDisks_TaskResponse> AddDisks_TaskAsync(ManagedObjectReference _this, HostScsiDisk[] disk) {
            AddDisks_TaskRequest inValue = new AddDisks_TaskRequest();
            inValue._this = _this;
            inValue.disk = disk;
            return ((VimPortType)(this)).AddDisks_TaskAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        InitializeDisks_TaskResponse VimPortType.InitializeDisks_Task(InitializeDisks_TaskRequest request) {
            return base.Channel.InitializeDisks_Task(request);
        }

        /// <summary>
        /// The mapping array is forwarded unchanged, and only the returned reference is handed
        /// back.
        /// </summary>
        public ManagedObjectReference InitializeDisks_Task(ManagedObjectReference _this, VsanHostDiskMapping[] mapping) {
            InitializeDisks_TaskRequest inValue = new InitializeDisks_TaskRequest();
            inValue._this = _this;
            inValue.mapping = mapping;
            InitializeDisks_TaskResponse retVal = ((VimPortType)(this)).InitializeDisks_Task(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<InitializeDisks_TaskResponse> VimPortType.InitializeDisks_TaskAsync(InitializeDisks_TaskRequest request) {
            return base.Channel.InitializeDisks_TaskAsync(request);
        }

        public System.Threading.Tasks.Task<InitializeDisks_TaskResponse> InitializeDisks_TaskAsync(ManagedObjectReference _this, VsanHostDiskMapping[] mapping) {
            InitializeDisks_TaskRequest inValue = new InitializeDisks_TaskRequest();
            inValue._this = _this;
            inValue.mapping = mapping;
            return ((VimPortType)(this)).InitializeDisks_TaskAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveDisk_TaskResponse VimPortType.RemoveDisk_Task(RemoveDisk_TaskRequest request) {
            return base.Channel.RemoveDisk_Task(request);
        }

        /// <summary>
        /// maintenanceSpec and timeout are placed into the request without checks. A null spec is
        /// sent as null, and timeout carries no unit or range enforcement here.
        /// </summary>
        public ManagedObjectReference RemoveDisk_Task(ManagedObjectReference _this, HostScsiDisk[] disk, HostMaintenanceSpec maintenanceSpec, int timeout) {
            RemoveDisk_TaskRequest inValue = new RemoveDisk_TaskRequest();
            inValue._this = _this;
            inValue.disk = disk;
            inValue.maintenanceSpec = maintenanceSpec;
            inValue.timeout = timeout;
            RemoveDisk_TaskResponse retVal = ((VimPortType)(this)).RemoveDisk_Task(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemoveDisk_TaskResponse> VimPortType.RemoveDisk_TaskAsync(RemoveDisk_TaskRequest request) {
            return base.Channel.RemoveDisk_TaskAsync(request);
        }

        public System.Threading.Tasks.Task<RemoveDisk_TaskResponse> RemoveDisk_TaskAsync(ManagedObjectReference _this, HostScsiDisk[] disk, HostMaintenanceSpec maintenanceSpec, int timeout) {
            RemoveDisk_TaskRequest inValue = new RemoveDisk_TaskRequest();
            inValue._this = _this;
            inValue.disk = disk;
            inValue.maintenanceSpec = maintenanceSpec;
            inValue.timeout = timeout;
            return ((VimPortType)(this)).RemoveDisk_TaskAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveDiskMapping_TaskResponse VimPortType.RemoveDiskMapping_Task(RemoveDiskMapping_TaskRequest request) {
            return base.Channel.RemoveDiskMapping_Task(request);
        }

        /// <summary>
        /// This mirrors RemoveDisk_Task, but takes VsanHostDiskMapping entries instead of
        /// individual disks. The same unchecked maintenanceSpec and timeout apply.
        /// </summary>
        public ManagedObjectReference RemoveDiskMapping_Task(ManagedObjectReference _this, VsanHostDiskMapping[] mapping, HostMaintenanceSpec maintenanceSpec, int timeout) {
            RemoveDiskMapping_TaskRequest inValue = new RemoveDiskMapping_TaskRequest();
            inValue._this = _this;
            inValue.mapping = mapping;
            inValue.maintenanceSpec = maintenanceSpec;
            inValue.timeout = timeout;
            RemoveDiskMapping_TaskResponse retVal = ((VimPortType)(this)).RemoveDiskMapping_Task(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemoveDiskMapping_TaskResponse> VimPortType.RemoveDiskMapping_TaskAsync(RemoveDiskMapping_TaskRequest request) {
            return base.Channel.RemoveDiskMapping_TaskAsync(request);
        }

        public System.Threading.Tasks.Task<RemoveDiskMapping_TaskResponse> RemoveDiskMapping_TaskAsync(ManagedObjectReference _this, VsanHostDiskMapping[] mapping, HostMaintenanceSpec maintenanceSpec, int timeout) {
            RemoveDiskMapping_TaskRequest inValue = new RemoveDiskMapping_TaskRequest();
            inValue._this = _this;
            inValue.mapping = mapping;
            inValue.maintenanceSpec = maintenanceSpec;
            inValue.timeout = timeout;
            return ((VimPortType)(this)).RemoveDiskMapping_TaskAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        UnmountDiskMapping_TaskResponse VimPortType.UnmountDiskMapping_Task(UnmountDiskMapping_TaskRequest request) {
            return base.Channel.UnmountDiskMapping_Task(request);
        }

        /// <summary>
        /// No maintenance spec or timeout is taken here, unlike the two removal calls above.
        /// </summary>
        public ManagedObjectReference UnmountDiskMapping_Task(ManagedObjectReference _this, VsanHostDiskMapping[] mapping) {
            UnmountDiskMapping_TaskRequest inValue = new UnmountDiskMapping_TaskRequest();
            inValue._this = _this;
            inValue.mapping = mapping;
            UnmountDiskMapping_TaskResponse retVal = ((VimPortType)(this)).UnmountDiskMapping_Task(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UnmountDiskMapping_TaskResponse> VimPortType.UnmountDiskMapping_TaskAsync(UnmountDiskMapping_TaskRequest request) {
            return base.Channel.UnmountDiskMapping_TaskAsync(request);
        }

        public System.Threading.Tasks.Task<UnmountDiskMapping_TaskResponse> UnmountDiskMapping_TaskAsync(ManagedObjectReference _this, VsanHostDiskMapping[] mapping) {
            UnmountDiskMapping_TaskRequest inValue = new UnmountDiskMapping_TaskRequest();
            inValue._this = _this;
            inValue.mapping = mapping;
            return ((VimPortType)(this)).UnmountDiskMapping_TaskAsync(inValue);
        }

        /// <summary>
        /// This uses the same direct form as ReconfigureDomObject. Its Async variant yields the
        /// ManagedObjectReference itself rather than a response wrapper, so callers have no
        /// returnval step here.
        /// </summary>
        public ManagedObjectReference UpdateVsan_Task(ManagedObjectReference _this, VsanHostConfigInfo config) {
            return base.Channel.UpdateVsan_Task(_this, config);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> UpdateVsan_TaskAsync(ManagedObjectReference _this, VsanHostConfigInfo config) {
            return base.Channel.UpdateVsan_TaskAsync(_this, config);
        }

        /// <summary>
        /// Only the target reference is sent, and the typed status is returned directly with no
        /// wrapper.
        /// </summary>
        public VsanHostClusterStatus QueryHostStatus(ManagedObjectReference _this) {
            return base.Channel.QueryHostStatus(_this);
        }

        public System.Threading.Tasks.Task<VsanHostClusterStatus> QueryHostStatusAsync(ManagedObjectReference _this) {
            return base.Channel.QueryHostStatusAsync(_this);
        }

        /// <summary>
        /// timeout is passed to the channel unchanged, so zero or negative values are not
        /// intercepted on this side.
        /// </summary>
        public ManagedObjectReference EvacuateVsanNode_Task(ManagedObjectReference _this, HostMaintenanceSpec maintenanceSpec, int timeout) {
            return base.Channel.EvacuateVsanNode_Task(_this, maintenanceSpec, timeout);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> EvacuateVsanNode_TaskAsync(ManagedObjectReference _this, HostMaintenanceSpec maintenanceSpec, int timeout) {
            return base.Channel.EvacuateVsanNode_TaskAsync(_this, maintenanceSpec, timeout);
        }

        /// <summary>
        /// This takes only the target reference and returns a reference, in the same direct form as
        /// UpdateVsan_Task.
        /// </summary>
        public ManagedObjectReference RecommissionVsanNode_Task(ManagedObjectReference _this) {
            return base.Channel.RecommissionVsanNode_Task(_this);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> RecommissionVsanNode_TaskAsync(ManagedObjectReference _this) {
            return base.Channel.RecommissionVsanNode_TaskAsync(_this);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryOptionsResponse VimPortType.QueryOptions(QueryOptionsRequest request) {
            return base.Channel.QueryOptions(request);
        }

        /// <summary>
        /// name is a single string rather than an array, and it is forwarded without a null check.
        /// The options come back as a typed OptionValue array from returnval.
        /// </summary>
        public OptionValue[] QueryOptions(ManagedObjectReference _this, string name) {
            QueryOptionsRequest inValue = new QueryOptionsRequest();
            inValue._this = _this;
            inValue.name = name;
            QueryOptionsResponse retVal = ((VimPortType)(this)).QueryOptions(inValue);
            return retVal.returnval;
        }
    }
}
