/*
 * Forwards each operation of the VsanhealthPortType contract to the WCF channel that ClientBase
 * owns, in a blocking form and a Task-returning form. Operations whose channel method takes one
 * request message use a pair of members. One is an explicit interface implementation that passes
 * the request to base.Channel unchanged. The other is a public overload that fills a new request
 * from separate arguments, calls that explicit member through an interface cast, and in the
 * blocking form returns the response's returnval. Operations whose channel method takes plain
 * arguments skip the request object and call the channel directly, and no member here keeps state
 * between calls.
 */
namespace Evteto.Calderex.Vim {
    public partial class VsanhealthPortTypeClient : System.ServiceModel.ClientBase<VsanhealthPortType>, VsanhealthPortType {
        /// <summary>
        /// Passes both references straight to the channel and returns the reference it gets back.
        /// No request object is built, because the channel method takes the two arguments one by
        /// one. No try or catch wraps the call, so a fault raised by the channel reaches the caller
        /// as is.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference VsanHostUpdateFirmware(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host) {
            return base.Channel.VsanHostUpdateFirmware(_this, host);
        }

        /// <summary>
        /// Task form of VsanHostUpdateFirmware. It returns the channel's Task without awaiting it,
        /// so this method adds no continuation, context capture or error handling of its own.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> VsanHostUpdateFirmwareAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host) {
            return base.Channel.VsanHostUpdateFirmwareAsync(_this, host);
        }

        /// <summary>
        /// Sends the db string together with the target reference and returns nothing. The single
        /// channel call is the whole body, so no check on db happens here; an empty or null string
        /// goes to the channel exactly as given.
        /// </summary>
        public void VsanVcUploadReleaseDb(Evteto.Calderex.Vim.ManagedObjectReference _this, string db) {
            base.Channel.VsanVcUploadReleaseDb(_this, db);
        }

        /// <summary>
        /// Task form of VsanVcUploadReleaseDb. The non-generic Task carries completion and faults
        /// only, matching the void result of the blocking form.
        /// </summary>
        public System.Threading.Tasks.Task VsanVcUploadReleaseDbAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string db) {
            return base.Channel.VsanVcUploadReleaseDbAsync(_this, db);
        }

        /// <summary>
        /// Explicit implementation of the contract member that takes the whole
        /// CnsCreateVolumeRequest. It can only be reached through a VsanhealthPortType reference,
        /// and the Advanced marker lets editors that honour EditorBrowsable hide it from completion
        /// lists. It forwards the request to the channel untouched and returns the full response
        /// message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.CnsCreateVolumeResponse Evteto.Calderex.Vim.VsanhealthPortType.CnsCreateVolume(Evteto.Calderex.Vim.CnsCreateVolumeRequest request) {
            return base.Channel.CnsCreateVolume(request);
        }

        /// <summary>
        /// Builds the request from its two arguments, then calls the explicit member above. The
        /// cast to VsanhealthPortType is required because an explicit implementation cannot be
        /// named through this class, and no public overload here accepts the request type. Only
        /// returnval is returned: CnsCreateVolume(r, specs) sends _this = r and createSpecs = specs
        /// and yields response.returnval.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference CnsCreateVolume(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsVolumeCreateSpec[] createSpecs) {
            // A fresh request is made on every call, so two calls running at once on this client
            // never write into the same request object.
            Evteto.Calderex.Vim.CnsCreateVolumeRequest inValue = new Evteto.Calderex.Vim.CnsCreateVolumeRequest();
            inValue._this = _this;
            // The array reference is stored as given, with no null or length check; a null or
            // empty createSpecs goes into the request in that state.
            inValue.createSpecs = createSpecs;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).CnsCreateVolume(inValue).returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.CnsCreateVolumeResponse> Evteto.Calderex.Vim.VsanhealthPortType.CnsCreateVolumeAsync(Evteto.Calderex.Vim.CnsCreateVolumeRequest request) {
            return base.Channel.CnsCreateVolumeAsync(request);
        }

        /// <summary>
        /// Builds the same request as the blocking overload, but returns the Task of the whole
        /// CnsCreateVolumeResponse rather than just returnval. Callers must read returnval from the
        /// awaited result themselves, which differs from the blocking form's return type.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.CnsCreateVolumeResponse> CnsCreateVolumeAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsVolumeCreateSpec[] createSpecs) {
            Evteto.Calderex.Vim.CnsCreateVolumeRequest inValue = new Evteto.Calderex.Vim.CnsCreateVolumeRequest();
            inValue._this = _this;
            inValue.createSpecs = createSpecs;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).CnsCreateVolumeAsync(inValue);
        }

        /// <summary>
        /// Explicit request-message member for CnsUpdateVolumeMetadata; like the other explicit
        /// members it is reached only through the interface cast in the overloads below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.CnsUpdateVolumeMetadataResponse Evteto.Calderex.Vim.VsanhealthPortType.CnsUpdateVolumeMetadata(Evteto.Calderex.Vim.CnsUpdateVolumeMetadataRequest request) {
            return base.Channel.CnsUpdateVolumeMetadata(request);
        }

        /// <summary>
        /// Copies _this and updateSpecs into a new request, calls the explicit member through the
        /// interface, and returns returnval. Swapping the cast for a direct call would not compile,
        /// since the request-taking member is only visible through VsanhealthPortType.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference CnsUpdateVolumeMetadata(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsVolumeMetadataUpdateSpec[] updateSpecs) {
            Evteto.Calderex.Vim.CnsUpdateVolumeMetadataRequest inValue = new Evteto.Calderex.Vim.CnsUpdateVolumeMetadataRequest();
            inValue._this = _this;
            inValue.updateSpecs = updateSpecs;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).CnsUpdateVolumeMetadata(inValue).returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.CnsUpdateVolumeMetadataResponse> Evteto.Calderex.Vim.VsanhealthPortType.CnsUpdateVolumeMetadataAsync(Evteto.Calderex.Vim.CnsUpdateVolumeMetadataRequest request) {
            return base.Channel.CnsUpdateVolumeMetadataAsync(request);
        }

        /// <summary>
        /// Task overload for metadata updates; the awaited value is the full response, so returnval
        /// must be read from it.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.CnsUpdateVolumeMetadataResponse> CnsUpdateVolumeMetadataAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsVolumeMetadataUpdateSpec[] updateSpecs) {
            Evteto.Calderex.Vim.CnsUpdateVolumeMetadataRequest inValue = new Evteto.Calderex.Vim.CnsUpdateVolumeMetadataRequest();
            inValue._this = _this;
            inValue.updateSpecs = updateSpecs;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).CnsUpdateVolumeMetadataAsync(inValue);
        }

        /// <summary>
        /// Explicit member that forwards a whole CnsDeleteVolumeRequest to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.CnsDeleteVolumeResponse Evteto.Calderex.Vim.VsanhealthPortType.CnsDeleteVolume(Evteto.Calderex.Vim.CnsDeleteVolumeRequest request) {
            return base.Channel.CnsDeleteVolume(request);
        }

        /// <summary>
        /// Same request-building pattern with a third field. Example: CnsDeleteVolume(r, ids,
        /// false) builds a request with _this = r, volumeIds = ids and deleteDisk = false, and
        /// returns response.returnval.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference CnsDeleteVolume(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsVolumeId[] volumeIds, bool deleteDisk) {
            Evteto.Calderex.Vim.CnsDeleteVolumeRequest inValue = new Evteto.Calderex.Vim.CnsDeleteVolumeRequest();
            inValue._this = _this;
            inValue.volumeIds = volumeIds;
            // deleteDisk is a bool value type, so unlike the array fields it is always set in the
            // request and can never be null.
            inValue.deleteDisk = deleteDisk;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).CnsDeleteVolume(inValue).returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.CnsDeleteVolumeResponse> Evteto.Calderex.Vim.VsanhealthPortType.CnsDeleteVolumeAsync(Evteto.Calderex.Vim.CnsDeleteVolumeRequest request) {
            return base.Channel.CnsDeleteVolumeAsync(request);
        }

        /// <summary>
        /// Task overload for volume deletion; it fills the same three fields and returns the
        /// pending full response without awaiting it.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.CnsDeleteVolumeResponse> CnsDeleteVolumeAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsVolumeId[] volumeIds, bool deleteDisk) {
            Evteto.Calderex.Vim.CnsDeleteVolumeRequest inValue = new Evteto.Calderex.Vim.CnsDeleteVolumeRequest();
            inValue._this = _this;
            inValue.volumeIds = volumeIds;
            inValue.deleteDisk = deleteDisk;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).CnsDeleteVolumeAsync(inValue);
        }

        /// <summary>
        /// Explicit request-message member for attaching volumes, forwarded to the channel
        /// unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.CnsAttachVolumeResponse Evteto.Calderex.Vim.VsanhealthPortType.CnsAttachVolume(Evteto.Calderex.Vim.CnsAttachVolumeRequest request) {
            return base.Channel.CnsAttachVolume(request);
        }

        /// <summary>
        /// Wraps attachSpecs and _this in a request and returns returnval from the explicit
        /// member's response. Attach and detach take the same spec type, CnsVolumeAttachDetachSpec,
        /// but travel in different request types.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference CnsAttachVolume(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsVolumeAttachDetachSpec[] attachSpecs) {
            Evteto.Calderex.Vim.CnsAttachVolumeRequest inValue = new Evteto.Calderex.Vim.CnsAttachVolumeRequest();
            inValue._this = _this;
            inValue.attachSpecs = attachSpecs;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).CnsAttachVolume(inValue).returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.CnsAttachVolumeResponse> Evteto.Calderex.Vim.VsanhealthPortType.CnsAttachVolumeAsync(Evteto.Calderex.Vim.CnsAttachVolumeRequest request) {
            return base.Channel.CnsAttachVolumeAsync(request);
        }

        /// <summary>
        /// Task form of attach; it returns the whole CnsAttachVolumeResponse task and leaves
        /// returnval to the caller.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.CnsAttachVolumeResponse> CnsAttachVolumeAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsVolumeAttachDetachSpec[] attachSpecs) {
            Evteto.Calderex.Vim.CnsAttachVolumeRequest inValue = new Evteto.Calderex.Vim.CnsAttachVolumeRequest();
            inValue._this = _this;
            inValue.attachSpecs = attachSpecs;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).CnsAttachVolumeAsync(inValue);
        }

        /// <summary>
        /// Explicit member forwarding a CnsDetachVolumeRequest to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.CnsDetachVolumeResponse Evteto.Calderex.Vim.VsanhealthPortType.CnsDetachVolume(Evteto.Calderex.Vim.CnsDetachVolumeRequest request) {
            return base.Channel.CnsDetachVolume(request);
        }

        /// <summary>
        /// Mirrors the attach overload, with detachSpecs as the request field. Passing specs meant
        /// for attach here is not rejected by this method, because both calls share the spec type.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference CnsDetachVolume(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsVolumeAttachDetachSpec[] detachSpecs) {
            Evteto.Calderex.Vim.CnsDetachVolumeRequest inValue = new Evteto.Calderex.Vim.CnsDetachVolumeRequest();
            inValue._this = _this;
            inValue.detachSpecs = detachSpecs;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).CnsDetachVolume(inValue).returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.CnsDetachVolumeResponse> Evteto.Calderex.Vim.VsanhealthPortType.CnsDetachVolumeAsync(Evteto.Calderex.Vim.CnsDetachVolumeRequest request) {
            return base.Channel.CnsDetachVolumeAsync(request);
        }

        /// <summary>
        /// Task form of detach, built the same way as the blocking overload.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.CnsDetachVolumeResponse> CnsDetachVolumeAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsVolumeAttachDetachSpec[] detachSpecs) {
            Evteto.Calderex.Vim.CnsDetachVolumeRequest inValue = new Evteto.Calderex.Vim.CnsDetachVolumeRequest();
            inValue._this = _this;
            inValue.detachSpecs = detachSpecs;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).CnsDetachVolumeAsync(inValue);
        }

        /// <summary>
        /// Despite its name, this member blocks until the channel call returns and yields a
        /// ManagedObjectReference. The Task-returning form of the same operation is
        /// CnsQueryAsyncAsync.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference CnsQueryAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsQueryFilter filter, Evteto.Calderex.Vim.CnsQuerySelection selection) {
            return base.Channel.CnsQueryAsync(_this, filter, selection);
        }

        /// <summary>
        /// Task form of CnsQueryAsync. The doubled suffix comes from adding Async to a member whose
        /// name already ends in Async, the same rule every Task member here follows.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> CnsQueryAsyncAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsQueryFilter filter, Evteto.Calderex.Vim.CnsQuerySelection selection) {
            return base.Channel.CnsQueryAsyncAsync(_this, filter, selection);
        }

        /// <summary>
        /// Returns CnsQueryResult straight from the channel rather than a ManagedObjectReference,
        /// and passes filter and selection as separate arguments without a request object.
        /// </summary>
        public Evteto.Calderex.Vim.CnsQueryResult CnsQueryVolume(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsQueryFilter filter, Evteto.Calderex.Vim.CnsQuerySelection selection) {
            return base.Channel.CnsQueryVolume(_this, filter, selection);
        }

        /// <summary>
        /// Task form of CnsQueryVolume; the Task is the channel's own, returned without awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.CnsQueryResult> CnsQueryVolumeAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsQueryFilter filter, Evteto.Calderex.Vim.CnsQuerySelection selection) {
            return base.Channel.CnsQueryVolumeAsync(_this, filter, selection);
        }

        /// <summary>
        /// Explicit request-message member for ACL configuration, reached through the interface
        /// cast below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.CnsConfigureVolumeACLsResponse Evteto.Calderex.Vim.VsanhealthPortType.CnsConfigureVolumeACLs(Evteto.Calderex.Vim.CnsConfigureVolumeACLsRequest request) {
            return base.Channel.CnsConfigureVolumeACLs(request);
        }

        /// <summary>
        /// Copies ACLConfigSpecs into the request field of the same name and returns returnval. The
        /// upper-case parameter name matches the request field exactly, so the assignment reads
        /// field-to-parameter one for one.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference CnsConfigureVolumeACLs(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsVolumeACLConfigureSpec[] ACLConfigSpecs) {
            Evteto.Calderex.Vim.CnsConfigureVolumeACLsRequest inValue = new Evteto.Calderex.Vim.CnsConfigureVolumeACLsRequest();
            inValue._this = _this;
            inValue.ACLConfigSpecs = ACLConfigSpecs;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).CnsConfigureVolumeACLs(inValue).returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.CnsConfigureVolumeACLsResponse> Evteto.Calderex.Vim.VsanhealthPortType.CnsConfigureVolumeACLsAsync(Evteto.Calderex.Vim.CnsConfigureVolumeACLsRequest request) {
            return base.Channel.CnsConfigureVolumeACLsAsync(request);
        }

        /// <summary>
        /// Task form of ACL configuration, returning the full response task.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.CnsConfigureVolumeACLsResponse> CnsConfigureVolumeACLsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsVolumeACLConfigureSpec[] ACLConfigSpecs) {
            Evteto.Calderex.Vim.CnsConfigureVolumeACLsRequest inValue = new Evteto.Calderex.Vim.CnsConfigureVolumeACLsRequest();
            inValue._this = _this;
            inValue.ACLConfigSpecs = ACLConfigSpecs;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).CnsConfigureVolumeACLsAsync(inValue);
        }

        /// <summary>
        /// Explicit member forwarding a CnsExtendVolumeRequest to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.CnsExtendVolumeResponse Evteto.Calderex.Vim.VsanhealthPortType.CnsExtendVolume(Evteto.Calderex.Vim.CnsExtendVolumeRequest request) {
            return base.Channel.CnsExtendVolume(request);
        }

        /// <summary>
        /// Wraps extendSpecs and _this in a new request and returns the response's returnval; no
        /// size or count on the specs is checked here.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference CnsExtendVolume(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsVolumeExtendSpec[] extendSpecs) {
            Evteto.Calderex.Vim.CnsExtendVolumeRequest inValue = new Evteto.Calderex.Vim.CnsExtendVolumeRequest();
            inValue._this = _this;
            inValue.extendSpecs = extendSpecs;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).CnsExtendVolume(inValue).returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.CnsExtendVolumeResponse> Evteto.Calderex.Vim.VsanhealthPortType.CnsExtendVolumeAsync(Evteto.Calderex.Vim.CnsExtendVolumeRequest request) {
            return base.Channel.CnsExtendVolumeAsync(request);
        }

        /// <summary>
        /// Task form of volume extension; the caller reads returnval after awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.CnsExtendVolumeResponse> CnsExtendVolumeAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsVolumeExtendSpec[] extendSpecs) {
            Evteto.Calderex.Vim.CnsExtendVolumeRequest inValue = new Evteto.Calderex.Vim.CnsExtendVolumeRequest();
            inValue._this = _this;
            inValue.extendSpecs = extendSpecs;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).CnsExtendVolumeAsync(inValue);
        }

        /// <summary>
        /// Explicit request-message member for creating snapshots.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.CnsCreateSnapshotsResponse Evteto.Calderex.Vim.VsanhealthPortType.CnsCreateSnapshots(Evteto.Calderex.Vim.CnsCreateSnapshotsRequest request) {
            return base.Channel.CnsCreateSnapshots(request);
        }

        /// <summary>
        /// Builds a CnsCreateSnapshotsRequest from snapshotSpecs and _this, calls the explicit
        /// member through the interface, and returns returnval.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference CnsCreateSnapshots(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsSnapshotCreateSpec[] snapshotSpecs) {
            Evteto.Calderex.Vim.CnsCreateSnapshotsRequest inValue = new Evteto.Calderex.Vim.CnsCreateSnapshotsRequest();
            inValue._this = _this;
            inValue.snapshotSpecs = snapshotSpecs;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).CnsCreateSnapshots(inValue).returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.CnsCreateSnapshotsResponse> Evteto.Calderex.Vim.VsanhealthPortType.CnsCreateSnapshotsAsync(Evteto.Calderex.Vim.CnsCreateSnapshotsRequest request) {
            return base.Channel.CnsCreateSnapshotsAsync(request);
        }

        /// <summary>
        /// Task form of snapshot creation, returning the full CnsCreateSnapshotsResponse task.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.CnsCreateSnapshotsResponse> CnsCreateSnapshotsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsSnapshotCreateSpec[] snapshotSpecs) {
            Evteto.Calderex.Vim.CnsCreateSnapshotsRequest inValue = new Evteto.Calderex.Vim.CnsCreateSnapshotsRequest();
            inValue._this = _this;
            inValue.snapshotSpecs = snapshotSpecs;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).CnsCreateSnapshotsAsync(inValue);
        }

        /// <summary>
        /// Explicit member forwarding a CnsDeleteSnapshotsRequest to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.CnsDeleteSnapshotsResponse Evteto.Calderex.Vim.VsanhealthPortType.CnsDeleteSnapshots(Evteto.Calderex.Vim.CnsDeleteSnapshotsRequest request) {
            return base.Channel.CnsDeleteSnapshots(request);
        }

        /// <summary>
        /// Same pattern; here the parameter and the request field are both named
        /// snapshotDeleteSpecs, and an empty array is passed on as empty rather than
        /// short-circuited.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference CnsDeleteSnapshots(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsSnapshotDeleteSpec[] snapshotDeleteSpecs) {
            Evteto.Calderex.Vim.CnsDeleteSnapshotsRequest inValue = new Evteto.Calderex.Vim.CnsDeleteSnapshotsRequest();
            inValue._this = _this;
            inValue.snapshotDeleteSpecs = snapshotDeleteSpecs;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).CnsDeleteSnapshots(inValue).returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.CnsDeleteSnapshotsResponse> Evteto.Calderex.Vim.VsanhealthPortType.CnsDeleteSnapshotsAsync(Evteto.Calderex.Vim.CnsDeleteSnapshotsRequest request) {
            return base.Channel.CnsDeleteSnapshotsAsync(request);
        }

        /// <summary>
        /// Task form of snapshot deletion, built the same way as the blocking overload.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.CnsDeleteSnapshotsResponse> CnsDeleteSnapshotsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsSnapshotDeleteSpec[] snapshotDeleteSpecs) {
            Evteto.Calderex.Vim.CnsDeleteSnapshotsRequest inValue = new Evteto.Calderex.Vim.CnsDeleteSnapshotsRequest();
            inValue._this = _this;
            inValue.snapshotDeleteSpecs = snapshotDeleteSpecs;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).CnsDeleteSnapshotsAsync(inValue);
        }

        /// <summary>
        /// Explicit request-message member for relocating volumes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.CnsRelocateVolumeResponse Evteto.Calderex.Vim.VsanhealthPortType.CnsRelocateVolume(Evteto.Calderex.Vim.CnsRelocateVolumeRequest request) {
            return base.Channel.CnsRelocateVolume(request);
        }

        /// <summary>
        /// Wraps relocateSpecs and _this in a request and returns returnval from the response.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference CnsRelocateVolume(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsVolumeRelocateSpec[] relocateSpecs) {
            Evteto.Calderex.Vim.CnsRelocateVolumeRequest inValue = new Evteto.Calderex.Vim.CnsRelocateVolumeRequest();
            inValue._this = _this;
            inValue.relocateSpecs = relocateSpecs;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).CnsRelocateVolume(inValue).returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.CnsRelocateVolumeResponse> Evteto.Calderex.Vim.VsanhealthPortType.CnsRelocateVolumeAsync(Evteto.Calderex.Vim.CnsRelocateVolumeRequest request) {
            return base.Channel.CnsRelocateVolumeAsync(request);
        }

        /// <summary>
        /// Task form of relocation; the awaited value is the whole response message.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.CnsRelocateVolumeResponse> CnsRelocateVolumeAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsVolumeRelocateSpec[] relocateSpecs) {
            Evteto.Calderex.Vim.CnsRelocateVolumeRequest inValue = new Evteto.Calderex.Vim.CnsRelocateVolumeRequest();
            inValue._this = _this;
            inValue.relocateSpecs = relocateSpecs;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).CnsRelocateVolumeAsync(inValue);
        }

        /// <summary>
        /// Explicit member forwarding a CnsReconfigVolumePolicyRequest to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.CnsReconfigVolumePolicyResponse Evteto.Calderex.Vim.VsanhealthPortType.CnsReconfigVolumePolicy(Evteto.Calderex.Vim.CnsReconfigVolumePolicyRequest request) {
            return base.Channel.CnsReconfigVolumePolicy(request);
        }

        /// <summary>
        /// Copies volumePolicyReconfigSpecs into the request and returns returnval. Like every
        /// blocking Cns overload with a request object, its result type is ManagedObjectReference.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference CnsReconfigVolumePolicy(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsVolumePolicyReconfigSpec[] volumePolicyReconfigSpecs) {
            Evteto.Calderex.Vim.CnsReconfigVolumePolicyRequest inValue = new Evteto.Calderex.Vim.CnsReconfigVolumePolicyRequest();
            inValue._this = _this;
            inValue.volumePolicyReconfigSpecs = volumePolicyReconfigSpecs;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).CnsReconfigVolumePolicy(inValue).returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.CnsReconfigVolumePolicyResponse> Evteto.Calderex.Vim.VsanhealthPortType.CnsReconfigVolumePolicyAsync(Evteto.Calderex.Vim.CnsReconfigVolumePolicyRequest request) {
            return base.Channel.CnsReconfigVolumePolicyAsync(request);
        }

        /// <summary>
        /// Task form of policy reconfiguration, returning the full response task.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.CnsReconfigVolumePolicyResponse> CnsReconfigVolumePolicyAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.CnsVolumePolicyReconfigSpec[] volumePolicyReconfigSpecs) {
            Evteto.Calderex.Vim.CnsReconfigVolumePolicyRequest inValue = new Evteto.Calderex.Vim.CnsReconfigVolumePolicyRequest();
            inValue._this = _this;
            inValue.volumePolicyReconfigSpecs = volumePolicyReconfigSpecs;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).CnsReconfigVolumePolicyAsync(inValue);
        }

        /// <summary>
        /// Explicit request-message member for the network settings check, forwarded unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanHostQueryVerifyNetworkSettingsResponse Evteto.Calderex.Vim.VsanhealthPortType.VsanHostQueryVerifyNetworkSettings(Evteto.Calderex.Vim.VsanHostQueryVerifyNetworkSettingsRequest request) {
            return base.Channel.VsanHostQueryVerifyNetworkSettings(request);
        }

        /// <summary>
        /// Copies five arguments into the request: the target, three string arrays and spec. Each
        /// array is stored as given, including null, and the blocking form returns the
        /// VsanNetworkHealthResult found in returnval.
        /// </summary>
        public Evteto.Calderex.Vim.VsanNetworkHealthResult VsanHostQueryVerifyNetworkSettings(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] peers, string[] ROBOStretchedClusterWitnesses, string[] vMotionPeers, Evteto.Calderex.Vim.VsanHealthQuerySpec spec) {
            Evteto.Calderex.Vim.VsanHostQueryVerifyNetworkSettingsRequest inValue = new Evteto.Calderex.Vim.VsanHostQueryVerifyNetworkSettingsRequest();
            inValue._this = _this;
            inValue.peers = peers;
            inValue.ROBOStretchedClusterWitnesses = ROBOStretchedClusterWitnesses;
            inValue.vMotionPeers = vMotionPeers;
            inValue.spec = spec;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanHostQueryVerifyNetworkSettings(inValue).returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostQueryVerifyNetworkSettingsResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanHostQueryVerifyNetworkSettingsAsync(Evteto.Calderex.Vim.VsanHostQueryVerifyNetworkSettingsRequest request) {
            return base.Channel.VsanHostQueryVerifyNetworkSettingsAsync(request);
        }

        /// <summary>
        /// Task form of the network settings check. It fills the same five fields, but the awaited
        /// result is the VsanHostQueryVerifyNetworkSettingsResponse, not the
        /// VsanNetworkHealthResult.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostQueryVerifyNetworkSettingsResponse> VsanHostQueryVerifyNetworkSettingsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] peers, string[] ROBOStretchedClusterWitnesses, string[] vMotionPeers, Evteto.Calderex.Vim.VsanHealthQuerySpec spec) {
            Evteto.Calderex.Vim.VsanHostQueryVerifyNetworkSettingsRequest inValue = new Evteto.Calderex.Vim.VsanHostQueryVerifyNetworkSettingsRequest();
            inValue._this = _this;
            inValue.peers = peers;
            inValue.ROBOStretchedClusterWitnesses = ROBOStretchedClusterWitnesses;
            inValue.vMotionPeers = vMotionPeers;
            inValue.spec = spec;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanHostQueryVerifyNetworkSettingsAsync(inValue);
        }
        
        /// <summary>
        /// Calls the channel directly with the target and spec, with no request object, and returns
        /// the VsanLimitHealthResult as received.
        /// </summary>
        public Evteto.Calderex.Vim.VsanLimitHealthResult VsanHostQueryCheckLimits(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanHostQueryCheckLimitsSpec spec) {
            return base.Channel.VsanHostQueryCheckLimits(_this, spec);
        }
        
        /// <summary>
        /// Task form of VsanHostQueryCheckLimits, returning the channel's Task unchanged.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanLimitHealthResult> VsanHostQueryCheckLimitsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanHostQueryCheckLimitsSpec spec) {
            return base.Channel.VsanHostQueryCheckLimitsAsync(_this, spec);
        }
        
        /// <summary>
        /// Explicit request-message member for the host-info lookup by uuids.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanHostQueryHostInfoByUuidsResponse Evteto.Calderex.Vim.VsanhealthPortType.VsanHostQueryHostInfoByUuids(Evteto.Calderex.Vim.VsanHostQueryHostInfoByUuidsRequest request) {
            return base.Channel.VsanHostQueryHostInfoByUuids(request);
        }
        
        /// <summary>
        /// Wraps the uuids array in a request and returns returnval, which is an array of
        /// VsanQueryResultHostInfo. This method does not filter or de-duplicate the uuids; repeated
        /// entries are sent as given.
        /// </summary>
        public Evteto.Calderex.Vim.VsanQueryResultHostInfo[] VsanHostQueryHostInfoByUuids(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] uuids) {
            Evteto.Calderex.Vim.VsanHostQueryHostInfoByUuidsRequest inValue = new Evteto.Calderex.Vim.VsanHostQueryHostInfoByUuidsRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanHostQueryHostInfoByUuids(inValue).returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostQueryHostInfoByUuidsResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanHostQueryHostInfoByUuidsAsync(Evteto.Calderex.Vim.VsanHostQueryHostInfoByUuidsRequest request) {
            return base.Channel.VsanHostQueryHostInfoByUuidsAsync(request);
        }
        
        /// <summary>
        /// Task form of the host-info lookup; the caller takes the array from returnval after
        /// awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostQueryHostInfoByUuidsResponse> VsanHostQueryHostInfoByUuidsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] uuids) {
            Evteto.Calderex.Vim.VsanHostQueryHostInfoByUuidsRequest inValue = new Evteto.Calderex.Vim.VsanHostQueryHostInfoByUuidsRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanHostQueryHostInfoByUuidsAsync(inValue);
        }
        
        /// <summary>
        /// Explicit member forwarding a VsanHostQueryAdvCfgRequest to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanHostQueryAdvCfgResponse Evteto.Calderex.Vim.VsanhealthPortType.VsanHostQueryAdvCfg(Evteto.Calderex.Vim.VsanHostQueryAdvCfgRequest request) {
            return base.Channel.VsanHostQueryAdvCfg(request);
        }
        
        /// <summary>
        /// Sets four request fields and returns the OptionValue array from returnval. Example:
        /// VsanHostQueryAdvCfg(r, null, true, false) sends _this = r, options = null,
        /// includeAllAdvOptions = true and nonDefaultOnly = false. The two bools are sent
        /// independently, and this method does not reconcile them.
        /// </summary>
        public Evteto.Calderex.Vim.OptionValue[] VsanHostQueryAdvCfg(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] options, bool includeAllAdvOptions, bool nonDefaultOnly) {
            Evteto.Calderex.Vim.VsanHostQueryAdvCfgRequest inValue = new Evteto.Calderex.Vim.VsanHostQueryAdvCfgRequest();
            inValue._this = _this;
            inValue.options = options;
            inValue.includeAllAdvOptions = includeAllAdvOptions;
            inValue.nonDefaultOnly = nonDefaultOnly;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanHostQueryAdvCfg(inValue).returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostQueryAdvCfgResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanHostQueryAdvCfgAsync(Evteto.Calderex.Vim.VsanHostQueryAdvCfgRequest request) {
            return base.Channel.VsanHostQueryAdvCfgAsync(request);
        }
        
        /// <summary>
        /// Task form of the advanced-config query; it fills the same four fields and returns the
        /// full response task.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostQueryAdvCfgResponse> VsanHostQueryAdvCfgAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] options, bool includeAllAdvOptions, bool nonDefaultOnly) {
            Evteto.Calderex.Vim.VsanHostQueryAdvCfgRequest inValue = new Evteto.Calderex.Vim.VsanHostQueryAdvCfgRequest();
            inValue._this = _this;
            inValue.options = options;
            inValue.includeAllAdvOptions = includeAllAdvOptions;
            inValue.nonDefaultOnly = nonDefaultOnly;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanHostQueryAdvCfgAsync(inValue);
        }
        
        /// <summary>
        /// Passes four plain arguments straight to the channel and returns the
        /// VsanNetworkLoadTestResult. durationSec is an int sent without a range check, so zero or
        /// negative values reach the channel as given.
        /// </summary>
        public Evteto.Calderex.Vim.VsanNetworkLoadTestResult VsanHostQueryRunIperfServer(Evteto.Calderex.Vim.ManagedObjectReference _this, bool multicast, string serverIp, int durationSec) {
            return base.Channel.VsanHostQueryRunIperfServer(_this, multicast, serverIp, durationSec);
        }
        
        /// <summary>
        /// Task form of the server call, returning the channel's Task without awaiting it.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanNetworkLoadTestResult> VsanHostQueryRunIperfServerAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, bool multicast, string serverIp, int durationSec) {
            return base.Channel.VsanHostQueryRunIperfServerAsync(_this, multicast, serverIp, durationSec);
        }
        
        /// <summary>
        /// Same argument list as the server call plus a VsanIperfClientSpec, and the same result
        /// type. Each value is forwarded as given in one channel call.
        /// </summary>
        public Evteto.Calderex.Vim.VsanNetworkLoadTestResult VsanHostQueryRunIperfClient(Evteto.Calderex.Vim.ManagedObjectReference _this, bool multicast, string serverIp, int durationSec, Evteto.Calderex.Vim.VsanIperfClientSpec spec) {
            return base.Channel.VsanHostQueryRunIperfClient(_this, multicast, serverIp, durationSec, spec);
        }
        
        /// <summary>
        /// Task form of the client call, with the same five arguments passed through unchanged.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanNetworkLoadTestResult> VsanHostQueryRunIperfClientAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, bool multicast, string serverIp, int durationSec, Evteto.Calderex.Vim.VsanIperfClientSpec spec) {
            return base.Channel.VsanHostQueryRunIperfClientAsync(_this, multicast, serverIp, durationSec, spec);
        }
        
        /// <summary>
        /// Explicit request-message member for the object health summary.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanHostQueryObjectHealthSummaryResponse Evteto.Calderex.Vim.VsanhealthPortType.VsanHostQueryObjectHealthSummary(Evteto.Calderex.Vim.VsanHostQueryObjectHealthSummaryRequest request) {
            return base.Channel.VsanHostQueryObjectHealthSummary(request);
        }
        
        /// <summary>
        /// Copies six arguments into the request, including three independent bools and an
        /// optional-looking spec that is still passed when null. It returns the
        /// VsanObjectOverallHealth held in returnval.
        /// </summary>
        public Evteto.Calderex.Vim.VsanObjectOverallHealth VsanHostQueryObjectHealthSummary(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] objUuids, bool includeObjUuids, bool localHostOnly, bool includeNonComplianceObjDetail, Evteto.Calderex.Vim.VsanHealthQuerySpec spec) {
            Evteto.Calderex.Vim.VsanHostQueryObjectHealthSummaryRequest inValue = new Evteto.Calderex.Vim.VsanHostQueryObjectHealthSummaryRequest();
            inValue._this = _this;
            inValue.objUuids = objUuids;
            inValue.includeObjUuids = includeObjUuids;
            inValue.localHostOnly = localHostOnly;
            inValue.includeNonComplianceObjDetail = includeNonComplianceObjDetail;
            inValue.spec = spec;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanHostQueryObjectHealthSummary(inValue).returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostQueryObjectHealthSummaryResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanHostQueryObjectHealthSummaryAsync(Evteto.Calderex.Vim.VsanHostQueryObjectHealthSummaryRequest request) {
            return base.Channel.VsanHostQueryObjectHealthSummaryAsync(request);
        }
        
        /// <summary>
        /// Task form of the object health summary. It fills the same six fields, and the awaited
        /// value is the response message, so returnval must be read from it.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostQueryObjectHealthSummaryResponse> VsanHostQueryObjectHealthSummaryAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] objUuids, bool includeObjUuids, bool localHostOnly, bool includeNonComplianceObjDetail, Evteto.Calderex.Vim.VsanHealthQuerySpec spec) {
            Evteto.Calderex.Vim.VsanHostQueryObjectHealthSummaryRequest inValue = new Evteto.Calderex.Vim.VsanHostQueryObjectHealthSummaryRequest();
            inValue._this = _this;
            inValue.objUuids = objUuids;
            inValue.includeObjUuids = includeObjUuids;
            inValue.localHostOnly = localHostOnly;
            inValue.includeNonComplianceObjDetail = includeNonComplianceObjDetail;
            inValue.spec = spec;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanHostQueryObjectHealthSummaryAsync(inValue);
        }
        
        /// <summary>
        /// Takes only the target reference and returns the channel's VsanPhysicalDiskHealthSummary
        /// directly, with no request object.
        /// </summary>
        public Evteto.Calderex.Vim.VsanPhysicalDiskHealthSummary VsanHostQueryPhysicalDiskHealthSummary(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.VsanHostQueryPhysicalDiskHealthSummary(_this);
        }
        
        /// <summary>
        /// Task form of the physical disk summary, passed through from the channel.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanPhysicalDiskHealthSummary> VsanHostQueryPhysicalDiskHealthSummaryAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.VsanHostQueryPhysicalDiskHealthSummaryAsync(_this);
        }
        
        /// <summary>
        /// Same single-argument direct call, returning a VsanEncryptionHealthSummary.
        /// </summary>
        public Evteto.Calderex.Vim.VsanEncryptionHealthSummary VsanHostQueryEncryptionHealthSummary(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.VsanHostQueryEncryptionHealthSummary(_this);
        }
        
        /// <summary>
        /// Task form of the encryption summary, returned without awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanEncryptionHealthSummary> VsanHostQueryEncryptionHealthSummaryAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.VsanHostQueryEncryptionHealthSummaryAsync(_this);
        }
        
        /// <summary>
        /// Same single-argument direct call, returning a VsanFileServiceHealthSummary.
        /// </summary>
        public Evteto.Calderex.Vim.VsanFileServiceHealthSummary VsanHostQueryFileServiceHealthSummary(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.VsanHostQueryFileServiceHealthSummary(_this);
        }
        
        /// <summary>
        /// Task form of the file service summary, passed through from the channel.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanFileServiceHealthSummary> VsanHostQueryFileServiceHealthSummaryAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.VsanHostQueryFileServiceHealthSummaryAsync(_this);
        }
        
        /// <summary>
        /// Explicit request-message member for preparing the load test, forwarded to the channel
        /// unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanHostPrepareVmdkLoadTestResponse Evteto.Calderex.Vim.VsanhealthPortType.VsanHostPrepareVmdkLoadTest(Evteto.Calderex.Vim.VsanHostPrepareVmdkLoadTestRequest request) {
            return base.Channel.VsanHostPrepareVmdkLoadTest(request);
        }
        
        /// <summary>
        /// Copies runname and specs into a new request and returns returnval, which for this
        /// operation is a string rather than a reference or result object. Example:
        /// VsanHostPrepareVmdkLoadTest(r, name, specs) sends those three values and yields
        /// response.returnval.
        /// </summary>
        public string VsanHostPrepareVmdkLoadTest(Evteto.Calderex.Vim.ManagedObjectReference _this, string runname, Evteto.Calderex.Vim.VsanVmdkLoadTestSpec[] specs) {
            Evteto.Calderex.Vim.VsanHostPrepareVmdkLoadTestRequest inValue = new Evteto.Calderex.Vim.VsanHostPrepareVmdkLoadTestRequest();
            inValue._this = _this;
            inValue.runname = runname;
            inValue.specs = specs;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanHostPrepareVmdkLoadTest(inValue).returnval;
        }
        
        /// <summary>
        /// Explicit Task-returning member taking the whole request. Like the other explicit
        /// members, it can only be called through a VsanhealthPortType reference, and it returns
        /// the channel's Task of the full response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostPrepareVmdkLoadTestResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanHostPrepareVmdkLoadTestAsync(Evteto.Calderex.Vim.VsanHostPrepareVmdkLoadTestRequest request) {
            return base.Channel.VsanHostPrepareVmdkLoadTestAsync(request);
        }
    }
}
