/*
 * Exposes a set of remote operations as ordinary C# methods that hand every call to the channel
 * supplied by ClientBase<VimPortType>; the operations cover storage objects, their snapshots and
 * metadata, virtual disk UUIDs, and policies. Simple operations pass their arguments straight to
 * base.Channel and return its result unchanged. Operations whose contract takes a single request
 * message take three steps. A public flat-parameter method packs its arguments into a *Request
 * object and calls the explicit VimPortType member through a cast of this; that member forwards
 * the message to base.Channel. The synchronous form then returns the response's returnval, while
 * the asynchronous form returns the task of the whole response. The class keeps no state of its
 * own, and the only thing its methods share is the channel owned by the base class.
 */
namespace Evteto.Calderex.Vim {
    
    
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        /// <summary>
        /// Returns the channel's task without awaiting it, so the caller decides when to wait for
        /// completion; deepCleansing and both references are forwarded exactly as given, with no
        /// checks in this method.
        /// </summary>
        public System.Threading.Tasks.Task HostScheduleReconcileDatastoreInventoryAsync(ManagedObjectReference _this, ManagedObjectReference datastore, bool deepCleansing) {
            return base.Channel.HostScheduleReconcileDatastoreInventoryAsync(_this, datastore, deepCleansing);
        }

        /// <summary>
        /// Blocking pass-through: waits for the channel's reply and returns the
        /// ManagedObjectReference it carries unchanged. Nothing here waits on, polls or inspects
        /// whatever that reference points to.
        /// </summary>
        public ManagedObjectReference HostVStorageObjectCreateSnapshot_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string description) {
            return base.Channel.HostVStorageObjectCreateSnapshot_Task(_this, id, datastore, description);
        }

        /// <summary>
        /// Asynchronous twin of the method above. Because the channel contract for this operation
        /// takes flat parameters, the task already yields the ManagedObjectReference itself, unlike
        /// the wrapped operations further down, whose async forms yield a response message.
        /// </summary>
        public System.Threading.Tasks.Task<ManagedObjectReference> HostVStorageObjectCreateSnapshot_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string description) {
            return base.Channel.HostVStorageObjectCreateSnapshot_TaskAsync(_this, id, datastore, description);
        }

        /// <summary>
        /// Same flat pass-through shape as the snapshot creation pair, with snapshotId sent
        /// alongside id and datastore unchanged; no request object is built for this operation.
        /// </summary>
        public ManagedObjectReference HostVStorageObjectDeleteSnapshot_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId) {
            return base.Channel.HostVStorageObjectDeleteSnapshot_Task(_this, id, datastore, snapshotId);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> HostVStorageObjectDeleteSnapshot_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId) {
            return base.Channel.HostVStorageObjectDeleteSnapshot_TaskAsync(_this, id, datastore, snapshotId);
        }

        /// <summary>
        /// Synchronous query that returns the VStorageObjectSnapshotInfo from the channel directly,
        /// so the caller gets the data itself rather than a reference, as the *_Task methods
        /// return.
        /// </summary>
        public VStorageObjectSnapshotInfo HostVStorageObjectRetrieveSnapshotInfo(ManagedObjectReference _this, ID id, ManagedObjectReference datastore) {
            return base.Channel.HostVStorageObjectRetrieveSnapshotInfo(_this, id, datastore);
        }

        public System.Threading.Tasks.Task<VStorageObjectSnapshotInfo> HostVStorageObjectRetrieveSnapshotInfoAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore) {
            return base.Channel.HostVStorageObjectRetrieveSnapshotInfoAsync(_this, id, datastore);
        }

        /// <summary>
        /// Explicit VimPortType member marked EditorBrowsableState.Advanced, so editors may leave
        /// it out of ordinary completion lists. It can only be reached through a VimPortType-typed
        /// reference, such as the cast in the flat overload below, and it forwards the whole
        /// request message to the channel untouched.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HostVStorageObjectCreateDiskFromSnapshot_TaskResponse VimPortType.HostVStorageObjectCreateDiskFromSnapshot_Task(HostVStorageObjectCreateDiskFromSnapshot_TaskRequest request) {
            return base.Channel.HostVStorageObjectCreateDiskFromSnapshot_Task(request);
        }

        /// <summary>
        /// Flat-parameter entry point for an operation whose contract takes one request message.
        /// Each of the nine arguments fills exactly one field of the request, so adding, removing
        /// or reordering a parameter here means updating the assignments below and the async
        /// overload to match.
        /// </summary>
        public ManagedObjectReference HostVStorageObjectCreateDiskFromSnapshot_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId, string name, VirtualMachineProfileSpec[] profile, CryptoSpec crypto, string path, string provisioningType) {
            // A new request is built on every call, so no message object is shared between two
            // calls, including calls running concurrently.
            HostVStorageObjectCreateDiskFromSnapshot_TaskRequest inValue = new HostVStorageObjectCreateDiskFromSnapshot_TaskRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.snapshotId = snapshotId;
            inValue.name = name;
            inValue.profile = profile;
            inValue.crypto = crypto;
            inValue.path = path;
            inValue.provisioningType = provisioningType;
            // The cast is required because the request-taking member is an explicit interface
            // implementation and is not visible on the class type. Going through it means this
            // overload and any code holding a VimPortType reference take the same path to the
            // channel.
            HostVStorageObjectCreateDiskFromSnapshot_TaskResponse retVal = ((VimPortType)(this)).HostVStorageObjectCreateDiskFromSnapshot_Task(inValue);
            // Unwraps the response message, so callers of this overload see only returnval. For
            // example, a response whose returnval is reference R yields R, and the response object
            // itself goes no further.
            return retVal.returnval;
        }

        /// <summary>
        /// Asynchronous explicit member; like its synchronous partner it adds nothing to the
        /// message and returns the channel's task as it is.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<HostVStorageObjectCreateDiskFromSnapshot_TaskResponse> VimPortType.HostVStorageObjectCreateDiskFromSnapshot_TaskAsync(HostVStorageObjectCreateDiskFromSnapshot_TaskRequest request) {
            return base.Channel.HostVStorageObjectCreateDiskFromSnapshot_TaskAsync(request);
        }

        /// <summary>
        /// Unlike the synchronous overload, this one returns a Task of the whole response message.
        /// A caller who awaits it must read returnval itself to get the ManagedObjectReference.
        /// </summary>
        public System.Threading.Tasks.Task<HostVStorageObjectCreateDiskFromSnapshot_TaskResponse> HostVStorageObjectCreateDiskFromSnapshot_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId, string name, VirtualMachineProfileSpec[] profile, CryptoSpec crypto, string path, string provisioningType) {
            HostVStorageObjectCreateDiskFromSnapshot_TaskRequest inValue = new HostVStorageObjectCreateDiskFromSnapshot_TaskRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.snapshotId = snapshotId;
            inValue.name = name;
            inValue.profile = profile;
            inValue.crypto = crypto;
            inValue.path = path;
            inValue.provisioningType = provisioningType;
            // No await here, so this method returns as soon as the explicit member hands back the
            // channel's task; completion and any failure reported through that task are seen only
            // by whoever awaits it.
            return ((VimPortType)(this)).HostVStorageObjectCreateDiskFromSnapshot_TaskAsync(inValue);
        }

        /// <summary>
        /// Direct pass-through: the channel contract for this operation takes the four values as
        /// separate parameters, so no request message is built or unwrapped.
        /// </summary>
        public ManagedObjectReference HostVStorageObjectRevert_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId) {
            return base.Channel.HostVStorageObjectRevert_Task(_this, id, datastore, snapshotId);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> HostVStorageObjectRevert_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId) {
            return base.Channel.HostVStorageObjectRevert_TaskAsync(_this, id, datastore, snapshotId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HostUpdateVStorageObjectMetadata_TaskResponse VimPortType.HostUpdateVStorageObjectMetadata_Task(HostUpdateVStorageObjectMetadata_TaskRequest request) {
            return base.Channel.HostUpdateVStorageObjectMetadata_Task(request);
        }

        /// <summary>
        /// Packs both metadata and deleteKeys into one request. Either array is stored as given,
        /// with no null or empty check here, so whatever the caller passes reaches the channel in
        /// that form.
        /// </summary>
        public ManagedObjectReference HostUpdateVStorageObjectMetadata_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, KeyValue[] metadata, string[] deleteKeys) {
            HostUpdateVStorageObjectMetadata_TaskRequest inValue = new HostUpdateVStorageObjectMetadata_TaskRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.metadata = metadata;
            inValue.deleteKeys = deleteKeys;
            // Same cast-then-unwrap sequence as the disk-from-snapshot overload; only the
            // response's returnval is handed back to the caller.
            HostUpdateVStorageObjectMetadata_TaskResponse retVal = ((VimPortType)(this)).HostUpdateVStorageObjectMetadata_Task(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<HostUpdateVStorageObjectMetadata_TaskResponse> VimPortType.HostUpdateVStorageObjectMetadata_TaskAsync(HostUpdateVStorageObjectMetadata_TaskRequest request) {
            return base.Channel.HostUpdateVStorageObjectMetadata_TaskAsync(request);
        }

        /// <summary>
        /// Returns Task&lt;HostUpdateVStorageObjectMetadata_TaskResponse&gt;, not
        /// Task&lt;ManagedObjectReference&gt;. Code switching from the synchronous overload
        /// therefore has to add its own read of returnval after awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<HostUpdateVStorageObjectMetadata_TaskResponse> HostUpdateVStorageObjectMetadata_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, KeyValue[] metadata, string[] deleteKeys) {
            HostUpdateVStorageObjectMetadata_TaskRequest inValue = new HostUpdateVStorageObjectMetadata_TaskRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.metadata = metadata;
            inValue.deleteKeys = deleteKeys;
            return ((VimPortType)(this)).HostUpdateVStorageObjectMetadata_TaskAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HostRetrieveVStorageObjectMetadataResponse VimPortType.HostRetrieveVStorageObjectMetadata(HostRetrieveVStorageObjectMetadataRequest request) {
            return base.Channel.HostRetrieveVStorageObjectMetadata(request);
        }

        /// <summary>
        /// Packs five values, including snapshotId and prefix, without checking any of them, so a
        /// null passed for either is sent as null. The KeyValue array from returnval is returned
        /// exactly as received, with no empty-array substitution.
        /// </summary>
        public KeyValue[] HostRetrieveVStorageObjectMetadata(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId, string prefix) {
            HostRetrieveVStorageObjectMetadataRequest inValue = new HostRetrieveVStorageObjectMetadataRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.snapshotId = snapshotId;
            inValue.prefix = prefix;
            HostRetrieveVStorageObjectMetadataResponse retVal = ((VimPortType)(this)).HostRetrieveVStorageObjectMetadata(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<HostRetrieveVStorageObjectMetadataResponse> VimPortType.HostRetrieveVStorageObjectMetadataAsync(HostRetrieveVStorageObjectMetadataRequest request) {
            return base.Channel.HostRetrieveVStorageObjectMetadataAsync(request);
        }

        public System.Threading.Tasks.Task<HostRetrieveVStorageObjectMetadataResponse> HostRetrieveVStorageObjectMetadataAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId, string prefix) {
            HostRetrieveVStorageObjectMetadataRequest inValue = new HostRetrieveVStorageObjectMetadataRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.snapshotId = snapshotId;
            inValue.prefix = prefix;
            return ((VimPortType)(this)).HostRetrieveVStorageObjectMetadataAsync(inValue);
        }

        /// <summary>
        /// Single-key counterpart of the metadata retrieval above, but a direct pass-through: the
        /// channel takes key as a plain parameter and returns the string value itself, so there is
        /// no response message to unwrap.
        /// </summary>
        public string HostRetrieveVStorageObjectMetadataValue(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId, string key) {
            return base.Channel.HostRetrieveVStorageObjectMetadataValue(_this, id, datastore, snapshotId, key);
        }

        public System.Threading.Tasks.Task<string> HostRetrieveVStorageObjectMetadataValueAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId, string key) {
            return base.Channel.HostRetrieveVStorageObjectMetadataValueAsync(_this, id, datastore, snapshotId, key);
        }

        /// <summary>
        /// Takes the same three arguments as DeleteVStorageObject_Task below; the two methods
        /// differ only in which channel operation they invoke.
        /// </summary>
        public ManagedObjectReference HostDeleteVStorageObjectEx_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore) {
            return base.Channel.HostDeleteVStorageObjectEx_Task(_this, id, datastore);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> HostDeleteVStorageObjectEx_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore) {
            return base.Channel.HostDeleteVStorageObjectEx_TaskAsync(_this, id, datastore);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HostUpdateVStorageObjectMetadataEx_TaskResponse VimPortType.HostUpdateVStorageObjectMetadataEx_Task(HostUpdateVStorageObjectMetadataEx_TaskRequest request) {
            return base.Channel.HostUpdateVStorageObjectMetadataEx_Task(request);
        }

        /// <summary>
        /// Same packing as HostUpdateVStorageObjectMetadata_Task but into the Ex request type and
        /// through the Ex interface member. Identical arguments therefore reach a different service
        /// operation depending on which of the two methods is called.
        /// </summary>
        public ManagedObjectReference HostUpdateVStorageObjectMetadataEx_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, KeyValue[] metadata, string[] deleteKeys) {
            HostUpdateVStorageObjectMetadataEx_TaskRequest inValue = new HostUpdateVStorageObjectMetadataEx_TaskRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.metadata = metadata;
            inValue.deleteKeys = deleteKeys;
            HostUpdateVStorageObjectMetadataEx_TaskResponse retVal = ((VimPortType)(this)).HostUpdateVStorageObjectMetadataEx_Task(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<HostUpdateVStorageObjectMetadataEx_TaskResponse> VimPortType.HostUpdateVStorageObjectMetadataEx_TaskAsync(HostUpdateVStorageObjectMetadataEx_TaskRequest request) {
            return base.Channel.HostUpdateVStorageObjectMetadataEx_TaskAsync(request);
        }

        /// <summary>
        /// As with the other wrapped async overloads, the caller receives the task of the response
        /// message and must read returnval after awaiting it.
        /// </summary>
        public System.Threading.Tasks.Task<HostUpdateVStorageObjectMetadataEx_TaskResponse> HostUpdateVStorageObjectMetadataEx_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, KeyValue[] metadata, string[] deleteKeys) {
            HostUpdateVStorageObjectMetadataEx_TaskRequest inValue = new HostUpdateVStorageObjectMetadataEx_TaskRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.metadata = metadata;
            inValue.deleteKeys = deleteKeys;
            return ((VimPortType)(this)).HostUpdateVStorageObjectMetadataEx_TaskAsync(inValue);
        }

        /// <summary>
        /// Identifies the disk by the string name rather than by an ID and datastore pair. Both
        /// name and uuid are sent as text without any format check in this method.
        /// </summary>
        public ManagedObjectReference HostSetVirtualDiskUuid_Task(ManagedObjectReference _this, string name, string uuid) {
            return base.Channel.HostSetVirtualDiskUuid_Task(_this, name, uuid);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> HostSetVirtualDiskUuid_TaskAsync(ManagedObjectReference _this, string name, string uuid) {
            return base.Channel.HostSetVirtualDiskUuid_TaskAsync(_this, name, uuid);
        }

        /// <summary>
        /// Returns the string the channel produces as it is; no parsing or validation of the UUID
        /// happens on this side.
        /// </summary>
        public string HostQueryVirtualDiskUuid(ManagedObjectReference _this, string name) {
            return base.Channel.HostQueryVirtualDiskUuid(_this, name);
        }

        public System.Threading.Tasks.Task<string> HostQueryVirtualDiskUuidAsync(ManagedObjectReference _this, string name) {
            return base.Channel.HostQueryVirtualDiskUuidAsync(_this, name);
        }

        /// <summary>
        /// Everything describing the new disk travels inside spec; this method neither reads nor
        /// changes it before forwarding.
        /// </summary>
        public ManagedObjectReference CreateDisk_Task(ManagedObjectReference _this, VslmCreateSpec spec) {
            return base.Channel.CreateDisk_Task(_this, spec);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> CreateDisk_TaskAsync(ManagedObjectReference _this, VslmCreateSpec spec) {
            return base.Channel.CreateDisk_TaskAsync(_this, spec);
        }

        /// <summary>
        /// Returns a VStorageObject directly rather than a reference, so when the blocking call
        /// ends the caller already holds the object data.
        /// </summary>
        public VStorageObject RegisterDisk(ManagedObjectReference _this, string path, string name) {
            return base.Channel.RegisterDisk(_this, path, name);
        }

        public System.Threading.Tasks.Task<VStorageObject> RegisterDiskAsync(ManagedObjectReference _this, string path, string name) {
            return base.Channel.RegisterDiskAsync(_this, path, name);
        }

        /// <summary>
        /// newCapacityInMB is forwarded with no conversion or range check: a caller passing 2048
        /// sends exactly 2048. Because the parameter is a long, values beyond the int range pass
        /// through too.
        /// </summary>
        public ManagedObjectReference ExtendDisk_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, long newCapacityInMB) {
            return base.Channel.ExtendDisk_Task(_this, id, datastore, newCapacityInMB);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> ExtendDisk_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, long newCapacityInMB) {
            return base.Channel.ExtendDisk_TaskAsync(_this, id, datastore, newCapacityInMB);
        }

        /// <summary>
        /// Flat pass-through with the same id and datastore pair used by most calls in this class;
        /// it returns the reference from the channel without waiting on it.
        /// </summary>
        public ManagedObjectReference InflateDisk_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore) {
            return base.Channel.InflateDisk_Task(_this, id, datastore);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> InflateDisk_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore) {
            return base.Channel.InflateDisk_TaskAsync(_this, id, datastore);
        }

        /// <summary>
        /// Returns nothing on the client side, so a completed call with no exception from the
        /// channel is the caller's only sign that the rename went through.
        /// </summary>
        public void RenameVStorageObject(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string name) {
            base.Channel.RenameVStorageObject(_this, id, datastore, name);
        }

        /// <summary>
        /// Returns a non-generic Task; awaiting it is how the caller observes completion or any
        /// failure reported through the task.
        /// </summary>
        public System.Threading.Tasks.Task RenameVStorageObjectAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string name) {
            return base.Channel.RenameVStorageObjectAsync(_this, id, datastore, name);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateVStorageObjectPolicy_TaskResponse VimPortType.UpdateVStorageObjectPolicy_Task(UpdateVStorageObjectPolicy_TaskRequest request) {
            return base.Channel.UpdateVStorageObjectPolicy_Task(request);
        }

        /// <summary>
        /// Wrapped operation with four inputs. The profile array is stored in the request as given,
        /// and only returnval from the response is passed back.
        /// </summary>
        public ManagedObjectReference UpdateVStorageObjectPolicy_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, VirtualMachineProfileSpec[] profile) {
            UpdateVStorageObjectPolicy_TaskRequest inValue = new UpdateVStorageObjectPolicy_TaskRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.profile = profile;
            UpdateVStorageObjectPolicy_TaskResponse retVal = ((VimPortType)(this)).UpdateVStorageObjectPolicy_Task(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdateVStorageObjectPolicy_TaskResponse> VimPortType.UpdateVStorageObjectPolicy_TaskAsync(UpdateVStorageObjectPolicy_TaskRequest request) {
            return base.Channel.UpdateVStorageObjectPolicy_TaskAsync(request);
        }

        public System.Threading.Tasks.Task<UpdateVStorageObjectPolicy_TaskResponse> UpdateVStorageObjectPolicy_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, VirtualMachineProfileSpec[] profile) {
            UpdateVStorageObjectPolicy_TaskRequest inValue = new UpdateVStorageObjectPolicy_TaskRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.profile = profile;
            return ((VimPortType)(this)).UpdateVStorageObjectPolicy_TaskAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateVStorageObjectCrypto_TaskResponse VimPortType.UpdateVStorageObjectCrypto_Task(UpdateVStorageObjectCrypto_TaskRequest request) {
            return base.Channel.UpdateVStorageObjectCrypto_Task(request);
        }

        /// <summary>
        /// Carries two separate inputs, profile and disksCrypto. Both go into the request
        /// unchecked, so either may be null as far as this method is concerned, and the reference
        /// in returnval is what the caller gets.
        /// </summary>
        public ManagedObjectReference UpdateVStorageObjectCrypto_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, VirtualMachineProfileSpec[] profile, DiskCryptoSpec disksCrypto) {
            UpdateVStorageObjectCrypto_TaskRequest inValue = new UpdateVStorageObjectCrypto_TaskRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.profile = profile;
            inValue.disksCrypto = disksCrypto;
            UpdateVStorageObjectCrypto_TaskResponse retVal = ((VimPortType)(this)).UpdateVStorageObjectCrypto_Task(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdateVStorageObjectCrypto_TaskResponse> VimPortType.UpdateVStorageObjectCrypto_TaskAsync(UpdateVStorageObjectCrypto_TaskRequest request) {
            return base.Channel.UpdateVStorageObjectCrypto_TaskAsync(request);
        }

        public System.Threading.Tasks.Task<UpdateVStorageObjectCrypto_TaskResponse> UpdateVStorageObjectCrypto_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, VirtualMachineProfileSpec[] profile, DiskCryptoSpec disksCrypto) {
            UpdateVStorageObjectCrypto_TaskRequest inValue = new UpdateVStorageObjectCrypto_TaskRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.profile = profile;
            inValue.disksCrypto = disksCrypto;
            return ((VimPortType)(this)).UpdateVStorageObjectCrypto_TaskAsync(inValue);
        }

        /// <summary>
        /// Takes a single spec instead of an id and datastore pair and forwards it untouched; the
        /// result is the reference from the channel.
        /// </summary>
        public ManagedObjectReference UpdateVStorageInfrastructureObjectPolicy_Task(ManagedObjectReference _this, vslmInfrastructureObjectPolicySpec spec) {
            return base.Channel.UpdateVStorageInfrastructureObjectPolicy_Task(_this, spec);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> UpdateVStorageInfrastructureObjectPolicy_TaskAsync(ManagedObjectReference _this, vslmInfrastructureObjectPolicySpec spec) {
            return base.Channel.UpdateVStorageInfrastructureObjectPolicy_TaskAsync(_this, spec);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveVStorageInfrastructureObjectPolicyResponse VimPortType.RetrieveVStorageInfrastructureObjectPolicy(RetrieveVStorageInfrastructureObjectPolicyRequest request) {
            return base.Channel.RetrieveVStorageInfrastructureObjectPolicy(request);
        }

        /// <summary>
        /// Only _this and datastore go into the request. The policy array from returnval is
        /// returned as received, with no defaulting, so an absent array reaches the caller as null.
        /// </summary>
        public vslmInfrastructureObjectPolicy[] RetrieveVStorageInfrastructureObjectPolicy(ManagedObjectReference _this, ManagedObjectReference datastore) {
            RetrieveVStorageInfrastructureObjectPolicyRequest inValue = new RetrieveVStorageInfrastructureObjectPolicyRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            RetrieveVStorageInfrastructureObjectPolicyResponse retVal = ((VimPortType)(this)).RetrieveVStorageInfrastructureObjectPolicy(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RetrieveVStorageInfrastructureObjectPolicyResponse> VimPortType.RetrieveVStorageInfrastructureObjectPolicyAsync(RetrieveVStorageInfrastructureObjectPolicyRequest request) {
            return base.Channel.RetrieveVStorageInfrastructureObjectPolicyAsync(request);
        }

        public System.Threading.Tasks.Task<RetrieveVStorageInfrastructureObjectPolicyResponse> RetrieveVStorageInfrastructureObjectPolicyAsync(ManagedObjectReference _this, ManagedObjectReference datastore) {
            RetrieveVStorageInfrastructureObjectPolicyRequest inValue = new RetrieveVStorageInfrastructureObjectPolicyRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            return ((VimPortType)(this)).RetrieveVStorageInfrastructureObjectPolicyAsync(inValue);
        }

        /// <summary>
        /// Flat pass-through; see HostDeleteVStorageObjectEx_Task above for the call that takes the
        /// same arguments but targets another operation.
        /// </summary>
        public ManagedObjectReference DeleteVStorageObject_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore) {
            return base.Channel.DeleteVStorageObject_Task(_this, id, datastore);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> DeleteVStorageObject_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore) {
            return base.Channel.DeleteVStorageObject_TaskAsync(_this, id, datastore);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveVStorageObjectResponse VimPortType.RetrieveVStorageObject(RetrieveVStorageObjectRequest request) {
            return base.Channel.RetrieveVStorageObject(request);
        }

        /// <summary>
        /// Packs four inputs; diskInfoFlags is a string array sent exactly as given. The caller
        /// receives only the VStorageObject in returnval.
        /// </summary>
        public VStorageObject RetrieveVStorageObject(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string[] diskInfoFlags) {
            RetrieveVStorageObjectRequest inValue = new RetrieveVStorageObjectRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.diskInfoFlags = diskInfoFlags;
            RetrieveVStorageObjectResponse retVal = ((VimPortType)(this)).RetrieveVStorageObject(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RetrieveVStorageObjectResponse> VimPortType.RetrieveVStorageObjectAsync(RetrieveVStorageObjectRequest request) {
            return base.Channel.RetrieveVStorageObjectAsync(request);
        }

        public System.Threading.Tasks.Task<RetrieveVStorageObjectResponse> RetrieveVStorageObjectAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string[] diskInfoFlags) {
            RetrieveVStorageObjectRequest inValue = new RetrieveVStorageObjectRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.diskInfoFlags = diskInfoFlags;
            return ((VimPortType)(this)).RetrieveVStorageObjectAsync(inValue);
        }

        /// <summary>
        /// Direct pass-through returning VStorageObjectStateInfo from the channel, with no request
        /// message involved.
        /// </summary>
        public VStorageObjectStateInfo RetrieveVStorageObjectState(ManagedObjectReference _this, ID id, ManagedObjectReference datastore) {
            return base.Channel.RetrieveVStorageObjectState(_this, id, datastore);
        }

        public System.Threading.Tasks.Task<VStorageObjectStateInfo> RetrieveVStorageObjectStateAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore) {
            return base.Channel.RetrieveVStorageObjectStateAsync(_this, id, datastore);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveVStorageObjectAssociationsResponse VimPortType.RetrieveVStorageObjectAssociations(RetrieveVStorageObjectAssociationsRequest request) {
            return base.Channel.RetrieveVStorageObjectAssociations(request);
        }

        /// <summary>
        /// Batch form: the whole ids array travels in one request, so one call covers every entry.
        /// The returned array is whatever returnval holds, and no matching of its entries against
        /// ids is checked here.
        /// </summary>
        public VStorageObjectAssociations[] RetrieveVStorageObjectAssociations(ManagedObjectReference _this, RetrieveVStorageObjSpec[] ids) {
            RetrieveVStorageObjectAssociationsRequest inValue = new RetrieveVStorageObjectAssociationsRequest();
            inValue._this = _this;
            inValue.ids = ids;
            RetrieveVStorageObjectAssociationsResponse retVal = ((VimPortType)(this)).RetrieveVStorageObjectAssociations(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RetrieveVStorageObjectAssociationsResponse> VimPortType.RetrieveVStorageObjectAssociationsAsync(RetrieveVStorageObjectAssociationsRequest request) {
            return base.Channel.RetrieveVStorageObjectAssociationsAsync(request);
        }

        public System.Threading.Tasks.Task<RetrieveVStorageObjectAssociationsResponse> RetrieveVStorageObjectAssociationsAsync(ManagedObjectReference _this, RetrieveVStorageObjSpec[] ids) {
            RetrieveVStorageObjectAssociationsRequest inValue = new RetrieveVStorageObjectAssociationsRequest();
            inValue._this = _this;
            inValue.ids = ids;
            return ((VimPortType)(this)).RetrieveVStorageObjectAssociationsAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListVStorageObjectResponse VimPortType.ListVStorageObject(ListVStorageObjectRequest request) {
            return base.Channel.ListVStorageObject(request);
        }

        /// <summary>
        /// Returns the ID array from returnval. Each element has the same ID type that
        /// RetrieveVStorageObject and the other per-object calls take as id.
        /// </summary>
        public ID[] ListVStorageObject(ManagedObjectReference _this, ManagedObjectReference datastore) {
            ListVStorageObjectRequest inValue = new ListVStorageObjectRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            ListVStorageObjectResponse retVal = ((VimPortType)(this)).ListVStorageObject(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ListVStorageObjectResponse> VimPortType.ListVStorageObjectAsync(ListVStorageObjectRequest request) {
            return base.Channel.ListVStorageObjectAsync(request);
        }

        public System.Threading.Tasks.Task<ListVStorageObjectResponse> ListVStorageObjectAsync(ManagedObjectReference _this, ManagedObjectReference datastore) {
            ListVStorageObjectRequest inValue = new ListVStorageObjectRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            return ((VimPortType)(this)).ListVStorageObjectAsync(inValue);
        }

        /// <summary>
        /// Clone and relocate share the id and datastore pair and differ in the spec type,
        /// VslmCloneSpec here and VslmRelocateSpec below; both specs are forwarded untouched.
        /// </summary>
        public ManagedObjectReference CloneVStorageObject_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, VslmCloneSpec spec) {
            return base.Channel.CloneVStorageObject_Task(_this, id, datastore, spec);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> CloneVStorageObject_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, VslmCloneSpec spec) {
            return base.Channel.CloneVStorageObject_TaskAsync(_this, id, datastore, spec);
        }

        /// <summary>
        /// Flat pass-through; the reference returned by the channel is handed back without being
        /// waited on.
        /// </summary>
        public ManagedObjectReference RelocateVStorageObject_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, VslmRelocateSpec spec) {
            return base.Channel.RelocateVStorageObject_Task(_this, id, datastore, spec);
        }

        public System.Threading.Tasks.Task<ManagedObjectReference> RelocateVStorageObject_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, VslmRelocateSpec spec) {
            return base.Channel.RelocateVStorageObject_TaskAsync(_this, id, datastore, spec);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetVStorageObjectControlFlagsResponse VimPortType.SetVStorageObjectControlFlags(SetVStorageObjectControlFlagsRequest request) {
            return base.Channel.SetVStorageObjectControlFlags(request);
        }

        /// <summary>
        /// Returns nothing to its caller: after packing the four values it makes the blocking call
        /// through the explicit member, so only an exception tells the caller the call did not
        /// succeed.
        /// </summary>
        public void SetVStorageObjectControlFlags(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string[] controlFlags) {
            SetVStorageObjectControlFlagsRequest inValue = new SetVStorageObjectControlFlagsRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.controlFlags = controlFlags;
            SetVStorageObjectControlFlagsResponse retVal = ((VimPortType)(this)).SetVStorageObjectControlFlags(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetVStorageObjectControlFlagsResponse> VimPortType.SetVStorageObjectControlFlagsAsync(SetVStorageObjectControlFlagsRequest request) {
            return base.Channel.SetVStorageObjectControlFlagsAsync(request);
        }

        /// <summary>
        /// Unlike the void synchronous overload, this returns the task of the response message;
        /// awaiting it is how the caller observes completion or failure.
        /// </summary>
        public System.Threading.Tasks.Task<SetVStorageObjectControlFlagsResponse> SetVStorageObjectControlFlagsAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string[] controlFlags) {
            SetVStorageObjectControlFlagsRequest inValue = new SetVStorageObjectControlFlagsRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.controlFlags = controlFlags;
            return ((VimPortType)(this)).SetVStorageObjectControlFlagsAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClearVStorageObjectControlFlagsResponse VimPortType.ClearVStorageObjectControlFlags(ClearVStorageObjectControlFlagsRequest request) {
            return base.Channel.ClearVStorageObjectControlFlags(request);
        }

        /// <summary>
        /// Mirror of SetVStorageObjectControlFlags with its own request type and interface member.
        /// Passing the same controlFlags array to both methods sends identical content to two
        /// different service operations.
        /// </summary>
        public void ClearVStorageObjectControlFlags(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string[] controlFlags) {
            ClearVStorageObjectControlFlagsRequest inValue = new ClearVStorageObjectControlFlagsRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.controlFlags = controlFlags;
            ClearVStorageObjectControlFlagsResponse retVal = ((VimPortType)(this)).ClearVStorageObjectControlFlags(inValue);
        }

        /// <summary>
        /// Asynchronous explicit member for the clear operation: it is reached through a
        /// VimPortType reference and returns the channel's task for the whole response message
        /// directly.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ClearVStorageObjectControlFlagsResponse> VimPortType.ClearVStorageObjectControlFlagsAsync(ClearVStorageObjectControlFlagsRequest request) {
            return base.Channel.ClearVStorageObjectControlFlagsAsync(request);
        }
    }
}
