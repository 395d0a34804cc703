/*
 * Forwards the storage-object operations of the VimPortType service contract from this client to
 * the WCF channel that ClientBase supplies, each in a synchronous form and as an asynchronous
 * Begin/End pair. Operations take one of two shapes. Some pass their arguments straight to
 * base.Channel. Others wrap the arguments in a ...Request object, send it through an explicit
 * interface member, and hand back only the returnval field of the ...Response object. The public
 * wrapping methods reach those explicit members by casting this to VimPortType, so every call in
 * either shape ends on the single Channel owned by this client instance. For each asynchronous
 * pair, the caller starts with Begin, keeps the returned IAsyncResult and passes it to the
 * matching End to get the result or any error.
 */
namespace EvteTo.Vim25Api {
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        
        /// <summary>
        /// Explicit interface member that takes the whole request wrapper. The EditorBrowsable
        /// Advanced attribute keeps it out of default IntelliSense lists. Because it is explicit,
        /// it can be called only through a VimPortType reference, which is how the public overload
        /// below reaches it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HostUpdateVStorageObjectMetadata_TaskResponse VimPortType.HostUpdateVStorageObjectMetadata_Task(HostUpdateVStorageObjectMetadata_TaskRequest request) {
            // The wrapper goes to the channel unchanged and nothing is checked here. base.Channel
            // is the one proxy of this client instance, so under WCF rules a faulted channel makes
            // later calls through any method in this class fail until a new client is created.
            return base.Channel.HostUpdateVStorageObjectMetadata_Task(request);
        }
        
        /// <summary>
        /// Convenience overload that packs the five arguments into a request wrapper and returns
        /// only the reference carried in the response. No argument is inspected, so metadata and
        /// deleteKeys reach the wrapper exactly as given, null included.
        /// </summary>
        public ManagedObjectReference HostUpdateVStorageObjectMetadata_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, KeyValue[] metadata, string[] deleteKeys) {
            // A new wrapper is built on every call, so two calls on this client never share
            // request state.
            HostUpdateVStorageObjectMetadata_TaskRequest inValue = new HostUpdateVStorageObjectMetadata_TaskRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            // Arrays are reference types, so the wrapper holds the caller's own metadata and
            // deleteKeys arrays, not copies of them.
            inValue.metadata = metadata;
            inValue.deleteKeys = deleteKeys;
            // The cast is required because the wrapper-taking member is an explicit interface
            // implementation. That member is not visible through the class type, so without the
            // cast this call would not resolve to it.
            HostUpdateVStorageObjectMetadata_TaskResponse retVal = ((VimPortType)(this)).HostUpdateVStorageObjectMetadata_Task(inValue);
            // Only returnval is handed back, and any other content of the response wrapper is
            // dropped.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Starts the asynchronous form of the wrapped update. callback and asyncState pass through
        /// to the channel untouched, so the callback runs however the channel schedules it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginHostUpdateVStorageObjectMetadata_Task(HostUpdateVStorageObjectMetadata_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHostUpdateVStorageObjectMetadata_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same request wrapper as the synchronous overload and starts the call. The
        /// returned IAsyncResult must later be given to EndHostUpdateVStorageObjectMetadata_Task to
        /// obtain the reference or to observe a failure.
        /// </summary>
        public System.IAsyncResult BeginHostUpdateVStorageObjectMetadata_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, KeyValue[] metadata, string[] deleteKeys, System.AsyncCallback callback, object asyncState) {
            HostUpdateVStorageObjectMetadata_TaskRequest inValue = new HostUpdateVStorageObjectMetadata_TaskRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.metadata = metadata;
            inValue.deleteKeys = deleteKeys;
            // Goes through the interface cast to the explicit Begin member, so the public
            // asynchronous path and any caller holding a VimPortType share one forwarding point to
            // the channel.
            return ((VimPortType)(this)).BeginHostUpdateVStorageObjectMetadata_Task(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call started by the matching Begin member and yields the full response
        /// wrapper. An IAsyncResult from any other Begin method does not belong here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HostUpdateVStorageObjectMetadata_TaskResponse VimPortType.EndHostUpdateVStorageObjectMetadata_Task(System.IAsyncResult result) {
            return base.Channel.EndHostUpdateVStorageObjectMetadata_Task(result);
        }
        
        /// <summary>
        /// Public completion for the asynchronous update, which unwraps returnval from the wrapper
        /// returned by the explicit End member. For example, Begin(...) returns r, and End(r) gives
        /// the reference the service sent back for that call.
        /// </summary>
        public ManagedObjectReference EndHostUpdateVStorageObjectMetadata_Task(System.IAsyncResult result) {
            HostUpdateVStorageObjectMetadata_TaskResponse retVal = ((VimPortType)(this)).EndHostUpdateVStorageObjectMetadata_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Explicit wrapper form of the metadata retrieval, which forwards the request object to
        /// the channel as is.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HostRetrieveVStorageObjectMetadataResponse VimPortType.HostRetrieveVStorageObjectMetadata(HostRetrieveVStorageObjectMetadataRequest request) {
            return base.Channel.HostRetrieveVStorageObjectMetadata(request);
        }
        
        /// <summary>
        /// Reads metadata for the object that id and datastore identify. snapshotId and prefix
        /// travel in the request, and the KeyValue array from the response is returned without
        /// filtering here, so any narrowing by prefix is left to the service.
        /// </summary>
        public KeyValue[] HostRetrieveVStorageObjectMetadata(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId, string prefix) {
            HostRetrieveVStorageObjectMetadataRequest inValue = new HostRetrieveVStorageObjectMetadataRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.snapshotId = snapshotId;
            inValue.prefix = prefix;
            // Sends the wrapper through the explicit member. The array in returnval reaches the
            // caller unchanged, with no copy or sort.
            HostRetrieveVStorageObjectMetadataResponse retVal = ((VimPortType)(this)).HostRetrieveVStorageObjectMetadata(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginHostRetrieveVStorageObjectMetadata(HostRetrieveVStorageObjectMetadataRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHostRetrieveVStorageObjectMetadata(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous start for the metadata retrieval. It wraps the arguments the same way as
        /// the synchronous overload and appends callback and asyncState.
        /// </summary>
        public System.IAsyncResult BeginHostRetrieveVStorageObjectMetadata(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId, string prefix, System.AsyncCallback callback, object asyncState) {
            HostRetrieveVStorageObjectMetadataRequest inValue = new HostRetrieveVStorageObjectMetadataRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.snapshotId = snapshotId;
            inValue.prefix = prefix;
            return ((VimPortType)(this)).BeginHostRetrieveVStorageObjectMetadata(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the retrieval started by the matching Begin member and returns the whole
        /// response wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HostRetrieveVStorageObjectMetadataResponse VimPortType.EndHostRetrieveVStorageObjectMetadata(System.IAsyncResult result) {
            return base.Channel.EndHostRetrieveVStorageObjectMetadata(result);
        }
        
        /// <summary>
        /// Public completion that unwraps the KeyValue array from the response wrapper. It must
        /// receive the IAsyncResult returned by BeginHostRetrieveVStorageObjectMetadata.
        /// </summary>
        public KeyValue[] EndHostRetrieveVStorageObjectMetadata(System.IAsyncResult result) {
            HostRetrieveVStorageObjectMetadataResponse retVal = ((VimPortType)(this)).EndHostRetrieveVStorageObjectMetadata(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// This operation has no request or response wrapper. Its parameters go straight to the
        /// channel method of the same name, and that method's string result is returned directly.
        /// </summary>
        public string HostRetrieveVStorageObjectMetadataValue(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId, string key) {
            // The argument order here must match the channel method's parameter order. Swapping id
            // and snapshotId would still compile, since both are ID, but it would send the wrong
            // values.
            return base.Channel.HostRetrieveVStorageObjectMetadataValue(_this, id, datastore, snapshotId, key);
        }
        
        /// <summary>
        /// Asynchronous start for the single-value read, which forwards the arguments in the same
        /// order as the synchronous method.
        /// </summary>
        public System.IAsyncResult BeginHostRetrieveVStorageObjectMetadataValue(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId, string key, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHostRetrieveVStorageObjectMetadataValue(_this, id, datastore, snapshotId, key, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the single-value read. Call it with the IAsyncResult from
        /// BeginHostRetrieveVStorageObjectMetadataValue.
        /// </summary>
        public string EndHostRetrieveVStorageObjectMetadataValue(System.IAsyncResult result) {
            return base.Channel.EndHostRetrieveVStorageObjectMetadataValue(result);
        }
        
        /// <summary>
        /// Direct pass-through in which id and datastore select the object, and the reference
        /// returned by the channel is returned unchanged.
        /// </summary>
        public ManagedObjectReference HostDeleteVStorageObjectEx_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore) {
            return base.Channel.HostDeleteVStorageObjectEx_Task(_this, id, datastore);
        }
        
        /// <summary>
        /// Asynchronous start of the Ex delete. The IAsyncResult it returns is the only handle for
        /// EndHostDeleteVStorageObjectEx_Task.
        /// </summary>
        public System.IAsyncResult BeginHostDeleteVStorageObjectEx_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHostDeleteVStorageObjectEx_Task(_this, id, datastore, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the same kind of reference as the synchronous Ex delete once the channel
        /// completes the call.
        /// </summary>
        public ManagedObjectReference EndHostDeleteVStorageObjectEx_Task(System.IAsyncResult result) {
            return base.Channel.EndHostDeleteVStorageObjectEx_Task(result);
        }
        
        /// <summary>
        /// Explicit wrapper form of the Ex metadata update. Its request carries the same five
        /// fields as the non-Ex update but is a separate type, so the channel treats the two as
        /// separate operations.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HostUpdateVStorageObjectMetadataEx_TaskResponse VimPortType.HostUpdateVStorageObjectMetadataEx_Task(HostUpdateVStorageObjectMetadataEx_TaskRequest request) {
            return base.Channel.HostUpdateVStorageObjectMetadataEx_Task(request);
        }
        
        /// <summary>
        /// Packs the arguments the same way as HostUpdateVStorageObjectMetadata_Task, but into the
        /// Ex request type and toward the Ex operation. Calling one in place of the other changes
        /// which remote operation runs.
        /// </summary>
        public ManagedObjectReference HostUpdateVStorageObjectMetadataEx_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, KeyValue[] metadata, string[] deleteKeys) {
            HostUpdateVStorageObjectMetadataEx_TaskRequest inValue = new HostUpdateVStorageObjectMetadataEx_TaskRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.metadata = metadata;
            inValue.deleteKeys = deleteKeys;
            // The interface cast reaches the explicit Ex member, which forwards to the channel.
            HostUpdateVStorageObjectMetadataEx_TaskResponse retVal = ((VimPortType)(this)).HostUpdateVStorageObjectMetadataEx_Task(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Asynchronous explicit member for the Ex update, which forwards the wrapper, callback and
        /// asyncState.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginHostUpdateVStorageObjectMetadataEx_Task(HostUpdateVStorageObjectMetadataEx_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHostUpdateVStorageObjectMetadataEx_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the Ex request wrapper and starts the call. Pair it with
        /// EndHostUpdateVStorageObjectMetadataEx_Task, not with the non-Ex End.
        /// </summary>
        public System.IAsyncResult BeginHostUpdateVStorageObjectMetadataEx_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, KeyValue[] metadata, string[] deleteKeys, System.AsyncCallback callback, object asyncState) {
            HostUpdateVStorageObjectMetadataEx_TaskRequest inValue = new HostUpdateVStorageObjectMetadataEx_TaskRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.metadata = metadata;
            inValue.deleteKeys = deleteKeys;
            return ((VimPortType)(this)).BeginHostUpdateVStorageObjectMetadataEx_Task(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the Ex response wrapper for a call started by the matching Begin member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HostUpdateVStorageObjectMetadataEx_TaskResponse VimPortType.EndHostUpdateVStorageObjectMetadataEx_Task(System.IAsyncResult result) {
            return base.Channel.EndHostUpdateVStorageObjectMetadataEx_Task(result);
        }
        
        /// <summary>
        /// Unwraps the reference from the Ex response wrapper.
        /// </summary>
        public ManagedObjectReference EndHostUpdateVStorageObjectMetadataEx_Task(System.IAsyncResult result) {
            HostUpdateVStorageObjectMetadataEx_TaskResponse retVal = ((VimPortType)(this)).EndHostUpdateVStorageObjectMetadataEx_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Direct pass-through in which spec is the only argument besides _this and is forwarded
        /// unvalidated.
        /// </summary>
        public ManagedObjectReference CreateDisk_Task(ManagedObjectReference _this, VslmCreateSpec spec) {
            return base.Channel.CreateDisk_Task(_this, spec);
        }
        
        /// <summary>
        /// Asynchronous start of disk creation, which forwards spec, callback and asyncState as
        /// given.
        /// </summary>
        public System.IAsyncResult BeginCreateDisk_Task(ManagedObjectReference _this, VslmCreateSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateDisk_Task(_this, spec, callback, asyncState);
        }
        
        /// <summary>
        /// Completes disk creation and returns the channel's reference directly, with no wrapper
        /// involved.
        /// </summary>
        public ManagedObjectReference EndCreateDisk_Task(System.IAsyncResult result) {
            return base.Channel.EndCreateDisk_Task(result);
        }
        
        /// <summary>
        /// Returns the VStorageObject from the channel directly, and path and name are forwarded
        /// without checks.
        /// </summary>
        public VStorageObject RegisterDisk(ManagedObjectReference _this, string path, string name) {
            return base.Channel.RegisterDisk(_this, path, name);
        }
        
        /// <summary>
        /// Asynchronous start of disk registration. Pass the returned IAsyncResult to
        /// EndRegisterDisk.
        /// </summary>
        public System.IAsyncResult BeginRegisterDisk(ManagedObjectReference _this, string path, string name, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterDisk(_this, path, name, callback, asyncState);
        }
        
        /// <summary>
        /// Completes registration and yields the VStorageObject the channel returns.
        /// </summary>
        public VStorageObject EndRegisterDisk(System.IAsyncResult result) {
            return base.Channel.EndRegisterDisk(result);
        }
        
        /// <summary>
        /// newCapacityInMB is a long and is forwarded unvalidated, so any value, zero or negative
        /// included, reaches the service as given.
        /// </summary>
        public ManagedObjectReference ExtendDisk_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, long newCapacityInMB) {
            return base.Channel.ExtendDisk_Task(_this, id, datastore, newCapacityInMB);
        }
        
        /// <summary>
        /// Asynchronous form of the extend call, which forwards the capacity argument in the same
        /// position as the synchronous method.
        /// </summary>
        public System.IAsyncResult BeginExtendDisk_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, long newCapacityInMB, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExtendDisk_Task(_this, id, datastore, newCapacityInMB, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the extend call and returns the channel's reference.
        /// </summary>
        public ManagedObjectReference EndExtendDisk_Task(System.IAsyncResult result) {
            return base.Channel.EndExtendDisk_Task(result);
        }
        
        /// <summary>
        /// Direct pass-through that selects the object by id and datastore.
        /// </summary>
        public ManagedObjectReference InflateDisk_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore) {
            return base.Channel.InflateDisk_Task(_this, id, datastore);
        }
        
        /// <summary>
        /// Asynchronous start of the inflate call.
        /// </summary>
        public System.IAsyncResult BeginInflateDisk_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginInflateDisk_Task(_this, id, datastore, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the inflate call and returns the channel's reference unchanged.
        /// </summary>
        public ManagedObjectReference EndInflateDisk_Task(System.IAsyncResult result) {
            return base.Channel.EndInflateDisk_Task(result);
        }
        
        /// <summary>
        /// Nothing comes back on success, so a failure can surface only as an exception from the
        /// channel call.
        /// </summary>
        public void RenameVStorageObject(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string name) {
            base.Channel.RenameVStorageObject(_this, id, datastore, name);
        }
        
        /// <summary>
        /// Asynchronous rename. Although the synchronous form returns nothing,
        /// EndRenameVStorageObject must still be called with this IAsyncResult to observe
        /// completion or an error.
        /// </summary>
        public System.IAsyncResult BeginRenameVStorageObject(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string name, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRenameVStorageObject(_this, id, datastore, name, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the rename and discards nothing, since the channel method itself returns void.
        /// </summary>
        public void EndRenameVStorageObject(System.IAsyncResult result) {
            base.Channel.EndRenameVStorageObject(result);
        }
        
        /// <summary>
        /// Explicit wrapper form of the policy update, which forwards the request object unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateVStorageObjectPolicy_TaskResponse VimPortType.UpdateVStorageObjectPolicy_Task(UpdateVStorageObjectPolicy_TaskRequest request) {
            return base.Channel.UpdateVStorageObjectPolicy_Task(request);
        }
        
        /// <summary>
        /// Packs id, datastore and the profile array into the request wrapper. profile is the
        /// caller's array, passed on by reference.
        /// </summary>
        public ManagedObjectReference UpdateVStorageObjectPolicy_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, VirtualMachineProfileSpec[] profile) {
            UpdateVStorageObjectPolicy_TaskRequest inValue = new UpdateVStorageObjectPolicy_TaskRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.profile = profile;
            // The cast routes the wrapper to the explicit member above, and only returnval is kept
            // from its response.
            UpdateVStorageObjectPolicy_TaskResponse retVal = ((VimPortType)(this)).UpdateVStorageObjectPolicy_Task(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Asynchronous explicit member for the policy update.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginUpdateVStorageObjectPolicy_Task(UpdateVStorageObjectPolicy_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateVStorageObjectPolicy_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the policy request wrapper and starts the call. Finish it with
        /// EndUpdateVStorageObjectPolicy_Task.
        /// </summary>
        public System.IAsyncResult BeginUpdateVStorageObjectPolicy_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, VirtualMachineProfileSpec[] profile, System.AsyncCallback callback, object asyncState) {
            UpdateVStorageObjectPolicy_TaskRequest inValue = new UpdateVStorageObjectPolicy_TaskRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.profile = profile;
            return ((VimPortType)(this)).BeginUpdateVStorageObjectPolicy_Task(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the policy response wrapper for the matching Begin call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateVStorageObjectPolicy_TaskResponse VimPortType.EndUpdateVStorageObjectPolicy_Task(System.IAsyncResult result) {
            return base.Channel.EndUpdateVStorageObjectPolicy_Task(result);
        }
        
        /// <summary>
        /// Unwraps the reference from the policy response wrapper.
        /// </summary>
        public ManagedObjectReference EndUpdateVStorageObjectPolicy_Task(System.IAsyncResult result) {
            UpdateVStorageObjectPolicy_TaskResponse retVal = ((VimPortType)(this)).EndUpdateVStorageObjectPolicy_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Explicit wrapper form of the crypto update.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateVStorageObjectCrypto_TaskResponse VimPortType.UpdateVStorageObjectCrypto_Task(UpdateVStorageObjectCrypto_TaskRequest request) {
            return base.Channel.UpdateVStorageObjectCrypto_Task(request);
        }
        
        /// <summary>
        /// Carries the same four fields as the policy update plus disksCrypto, and both profile and
        /// disksCrypto go into the wrapper unchanged, null included.
        /// </summary>
        public ManagedObjectReference UpdateVStorageObjectCrypto_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, VirtualMachineProfileSpec[] profile, DiskCryptoSpec disksCrypto) {
            UpdateVStorageObjectCrypto_TaskRequest inValue = new UpdateVStorageObjectCrypto_TaskRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.profile = profile;
            // disksCrypto is the only field that sets this wrapper apart from the policy request,
            // and it is assigned last, just before the send.
            inValue.disksCrypto = disksCrypto;
            UpdateVStorageObjectCrypto_TaskResponse retVal = ((VimPortType)(this)).UpdateVStorageObjectCrypto_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginUpdateVStorageObjectCrypto_Task(UpdateVStorageObjectCrypto_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateVStorageObjectCrypto_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous start of the crypto update, with the same wrapping as the synchronous
        /// overload.
        /// </summary>
        public System.IAsyncResult BeginUpdateVStorageObjectCrypto_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, VirtualMachineProfileSpec[] profile, DiskCryptoSpec disksCrypto, System.AsyncCallback callback, object asyncState) {
            UpdateVStorageObjectCrypto_TaskRequest inValue = new UpdateVStorageObjectCrypto_TaskRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.profile = profile;
            inValue.disksCrypto = disksCrypto;
            return ((VimPortType)(this)).BeginUpdateVStorageObjectCrypto_Task(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the crypto response wrapper for the matching Begin call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateVStorageObjectCrypto_TaskResponse VimPortType.EndUpdateVStorageObjectCrypto_Task(System.IAsyncResult result) {
            return base.Channel.EndUpdateVStorageObjectCrypto_Task(result);
        }
        
        /// <summary>
        /// Unwraps the reference from the crypto response wrapper.
        /// </summary>
        public ManagedObjectReference EndUpdateVStorageObjectCrypto_Task(System.IAsyncResult result) {
            UpdateVStorageObjectCrypto_TaskResponse retVal = ((VimPortType)(this)).EndUpdateVStorageObjectCrypto_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Direct pass-through with a single spec argument of type
        /// vslmInfrastructureObjectPolicySpec.
        /// </summary>
        public ManagedObjectReference UpdateVStorageInfrastructureObjectPolicy_Task(ManagedObjectReference _this, vslmInfrastructureObjectPolicySpec spec) {
            return base.Channel.UpdateVStorageInfrastructureObjectPolicy_Task(_this, spec);
        }
        
        /// <summary>
        /// Asynchronous start of the infrastructure policy update.
        /// </summary>
        public System.IAsyncResult BeginUpdateVStorageInfrastructureObjectPolicy_Task(ManagedObjectReference _this, vslmInfrastructureObjectPolicySpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateVStorageInfrastructureObjectPolicy_Task(_this, spec, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the infrastructure policy update and returns the channel's reference.
        /// </summary>
        public ManagedObjectReference EndUpdateVStorageInfrastructureObjectPolicy_Task(System.IAsyncResult result) {
            return base.Channel.EndUpdateVStorageInfrastructureObjectPolicy_Task(result);
        }
        
        /// <summary>
        /// Explicit wrapper form of the infrastructure policy retrieval.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveVStorageInfrastructureObjectPolicyResponse VimPortType.RetrieveVStorageInfrastructureObjectPolicy(RetrieveVStorageInfrastructureObjectPolicyRequest request) {
            return base.Channel.RetrieveVStorageInfrastructureObjectPolicy(request);
        }
        
        /// <summary>
        /// Only _this and datastore go into the wrapper, and the vslmInfrastructureObjectPolicy
        /// array is taken from returnval.
        /// </summary>
        public vslmInfrastructureObjectPolicy[] RetrieveVStorageInfrastructureObjectPolicy(ManagedObjectReference _this, ManagedObjectReference datastore) {
            RetrieveVStorageInfrastructureObjectPolicyRequest inValue = new RetrieveVStorageInfrastructureObjectPolicyRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            RetrieveVStorageInfrastructureObjectPolicyResponse retVal = ((VimPortType)(this)).RetrieveVStorageInfrastructureObjectPolicy(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Asynchronous explicit member for the infrastructure policy retrieval.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginRetrieveVStorageInfrastructureObjectPolicy(RetrieveVStorageInfrastructureObjectPolicyRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveVStorageInfrastructureObjectPolicy(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the two-field wrapper and starts the retrieval. Finish it with
        /// EndRetrieveVStorageInfrastructureObjectPolicy.
        /// </summary>
        public System.IAsyncResult BeginRetrieveVStorageInfrastructureObjectPolicy(ManagedObjectReference _this, ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
            RetrieveVStorageInfrastructureObjectPolicyRequest inValue = new RetrieveVStorageInfrastructureObjectPolicyRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            return ((VimPortType)(this)).BeginRetrieveVStorageInfrastructureObjectPolicy(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the response wrapper for the matching Begin call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveVStorageInfrastructureObjectPolicyResponse VimPortType.EndRetrieveVStorageInfrastructureObjectPolicy(System.IAsyncResult result) {
            return base.Channel.EndRetrieveVStorageInfrastructureObjectPolicy(result);
        }
        
        /// <summary>
        /// Unwraps the policy array from the response wrapper.
        /// </summary>
        public vslmInfrastructureObjectPolicy[] EndRetrieveVStorageInfrastructureObjectPolicy(System.IAsyncResult result) {
            RetrieveVStorageInfrastructureObjectPolicyResponse retVal = ((VimPortType)(this)).EndRetrieveVStorageInfrastructureObjectPolicy(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Direct pass-through delete, distinct from the Ex delete above because it calls a
        /// different channel method.
        /// </summary>
        public ManagedObjectReference DeleteVStorageObject_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore) {
            return base.Channel.DeleteVStorageObject_Task(_this, id, datastore);
        }
        
        /// <summary>
        /// Asynchronous start of the delete.
        /// </summary>
        public System.IAsyncResult BeginDeleteVStorageObject_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteVStorageObject_Task(_this, id, datastore, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the delete and returns the channel's reference.
        /// </summary>
        public ManagedObjectReference EndDeleteVStorageObject_Task(System.IAsyncResult result) {
            return base.Channel.EndDeleteVStorageObject_Task(result);
        }
        
        /// <summary>
        /// Explicit wrapper form of the single-object retrieval.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveVStorageObjectResponse VimPortType.RetrieveVStorageObject(RetrieveVStorageObjectRequest request) {
            return base.Channel.RetrieveVStorageObject(request);
        }
        
        /// <summary>
        /// diskInfoFlags is forwarded in the request wrapper as given, and the VStorageObject in
        /// returnval is returned.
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
        
        /// <summary>
        /// Asynchronous explicit member for the single-object retrieval.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginRetrieveVStorageObject(RetrieveVStorageObjectRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveVStorageObject(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same four-field wrapper as the synchronous overload and starts the call.
        /// </summary>
        public System.IAsyncResult BeginRetrieveVStorageObject(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string[] diskInfoFlags, System.AsyncCallback callback, object asyncState) {
            RetrieveVStorageObjectRequest inValue = new RetrieveVStorageObjectRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.diskInfoFlags = diskInfoFlags;
            return ((VimPortType)(this)).BeginRetrieveVStorageObject(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the response wrapper for the matching Begin call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveVStorageObjectResponse VimPortType.EndRetrieveVStorageObject(System.IAsyncResult result) {
            return base.Channel.EndRetrieveVStorageObject(result);
        }
        
        /// <summary>
        /// Unwraps the VStorageObject from the response wrapper.
        /// </summary>
        public VStorageObject EndRetrieveVStorageObject(System.IAsyncResult result) {
            RetrieveVStorageObjectResponse retVal = ((VimPortType)(this)).EndRetrieveVStorageObject(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Direct pass-through that returns the VStorageObjectStateInfo produced by the channel.
        /// </summary>
        public VStorageObjectStateInfo RetrieveVStorageObjectState(ManagedObjectReference _this, ID id, ManagedObjectReference datastore) {
            return base.Channel.RetrieveVStorageObjectState(_this, id, datastore);
        }
        
        /// <summary>
        /// Asynchronous start of the state read.
        /// </summary>
        public System.IAsyncResult BeginRetrieveVStorageObjectState(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveVStorageObjectState(_this, id, datastore, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the state read. Call it with the IAsyncResult from
        /// BeginRetrieveVStorageObjectState.
        /// </summary>
        public VStorageObjectStateInfo EndRetrieveVStorageObjectState(System.IAsyncResult result) {
            return base.Channel.EndRetrieveVStorageObjectState(result);
        }
        
        /// <summary>
        /// Explicit wrapper form of the associations retrieval.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveVStorageObjectAssociationsResponse VimPortType.RetrieveVStorageObjectAssociations(RetrieveVStorageObjectAssociationsRequest request) {
            return base.Channel.RetrieveVStorageObjectAssociations(request);
        }
        
        /// <summary>
        /// Takes an array of RetrieveVStorageObjSpec instead of a single id and returns the
        /// VStorageObjectAssociations array from the response. Nothing here ties input order to
        /// output order.
        /// </summary>
        public VStorageObjectAssociations[] RetrieveVStorageObjectAssociations(ManagedObjectReference _this, RetrieveVStorageObjSpec[] ids) {
            RetrieveVStorageObjectAssociationsRequest inValue = new RetrieveVStorageObjectAssociationsRequest();
            inValue._this = _this;
            inValue.ids = ids;
            RetrieveVStorageObjectAssociationsResponse retVal = ((VimPortType)(this)).RetrieveVStorageObjectAssociations(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Asynchronous explicit member for the associations retrieval.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginRetrieveVStorageObjectAssociations(RetrieveVStorageObjectAssociationsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveVStorageObjectAssociations(request, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps _this and ids and starts the call. Finish it with
        /// EndRetrieveVStorageObjectAssociations.
        /// </summary>
        public System.IAsyncResult BeginRetrieveVStorageObjectAssociations(ManagedObjectReference _this, RetrieveVStorageObjSpec[] ids, System.AsyncCallback callback, object asyncState) {
            RetrieveVStorageObjectAssociationsRequest inValue = new RetrieveVStorageObjectAssociationsRequest();
            inValue._this = _this;
            inValue.ids = ids;
            return ((VimPortType)(this)).BeginRetrieveVStorageObjectAssociations(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the associations response wrapper for the matching Begin call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveVStorageObjectAssociationsResponse VimPortType.EndRetrieveVStorageObjectAssociations(System.IAsyncResult result) {
            return base.Channel.EndRetrieveVStorageObjectAssociations(result);
        }
        
        /// <summary>
        /// Unwraps the associations array from the response wrapper.
        /// </summary>
        public VStorageObjectAssociations[] EndRetrieveVStorageObjectAssociations(System.IAsyncResult result) {
            RetrieveVStorageObjectAssociationsResponse retVal = ((VimPortType)(this)).EndRetrieveVStorageObjectAssociations(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Explicit wrapper form of the listing call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListVStorageObjectResponse VimPortType.ListVStorageObject(ListVStorageObjectRequest request) {
            return base.Channel.ListVStorageObject(request);
        }
        
        /// <summary>
        /// Lists by datastore only and returns the ID array from returnval.
        /// </summary>
        public ID[] ListVStorageObject(ManagedObjectReference _this, ManagedObjectReference datastore) {
            ListVStorageObjectRequest inValue = new ListVStorageObjectRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            ListVStorageObjectResponse retVal = ((VimPortType)(this)).ListVStorageObject(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Asynchronous explicit member for the listing call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginListVStorageObject(ListVStorageObjectRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListVStorageObject(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the two-field listing wrapper and starts the call.
        /// </summary>
        public System.IAsyncResult BeginListVStorageObject(ManagedObjectReference _this, ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
            ListVStorageObjectRequest inValue = new ListVStorageObjectRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            return ((VimPortType)(this)).BeginListVStorageObject(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the listing response wrapper for the matching Begin call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListVStorageObjectResponse VimPortType.EndListVStorageObject(System.IAsyncResult result) {
            return base.Channel.EndListVStorageObject(result);
        }
        
        /// <summary>
        /// Unwraps the ID array from the listing response wrapper.
        /// </summary>
        public ID[] EndListVStorageObject(System.IAsyncResult result) {
            ListVStorageObjectResponse retVal = ((VimPortType)(this)).EndListVStorageObject(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Direct pass-through clone in which spec is forwarded with id and datastore as given.
        /// </summary>
        public ManagedObjectReference CloneVStorageObject_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, VslmCloneSpec spec) {
            return base.Channel.CloneVStorageObject_Task(_this, id, datastore, spec);
        }
        
        /// <summary>
        /// Asynchronous start of the clone.
        /// </summary>
        public System.IAsyncResult BeginCloneVStorageObject_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, VslmCloneSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCloneVStorageObject_Task(_this, id, datastore, spec, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the clone and returns the channel's reference.
        /// </summary>
        public ManagedObjectReference EndCloneVStorageObject_Task(System.IAsyncResult result) {
            return base.Channel.EndCloneVStorageObject_Task(result);
        }
        
        /// <summary>
        /// Direct pass-through relocate, with the same argument shape as the clone but taking a
        /// VslmRelocateSpec.
        /// </summary>
        public ManagedObjectReference RelocateVStorageObject_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, VslmRelocateSpec spec) {
            return base.Channel.RelocateVStorageObject_Task(_this, id, datastore, spec);
        }
        
        /// <summary>
        /// Asynchronous start of the relocate.
        /// </summary>
        public System.IAsyncResult BeginRelocateVStorageObject_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, VslmRelocateSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRelocateVStorageObject_Task(_this, id, datastore, spec, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the relocate and returns the channel's reference.
        /// </summary>
        public ManagedObjectReference EndRelocateVStorageObject_Task(System.IAsyncResult result) {
            return base.Channel.EndRelocateVStorageObject_Task(result);
        }
        
        /// <summary>
        /// Explicit wrapper form for setting control flags. It still returns a response wrapper
        /// even though the public overload returns void.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetVStorageObjectControlFlagsResponse VimPortType.SetVStorageObjectControlFlags(SetVStorageObjectControlFlagsRequest request) {
            return base.Channel.SetVStorageObjectControlFlags(request);
        }
        
        /// <summary>
        /// Packs controlFlags, id and datastore into the wrapper and sends it. The response wrapper
        /// from the explicit member is discarded, so success is shown only by the absence of an
        /// exception.
        /// </summary>
        public void SetVStorageObjectControlFlags(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string[] controlFlags) {
            SetVStorageObjectControlFlagsRequest inValue = new SetVStorageObjectControlFlagsRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            // controlFlags is the caller's array as given, null included, and is the last field
            // set before the wrapper is sent.
            inValue.controlFlags = controlFlags;
            ((VimPortType)(this)).SetVStorageObjectControlFlags(inValue);
        }
        
        /// <summary>
        /// Asynchronous start for setting control flags, which forwards the wrapper, callback and
        /// asyncState to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginSetVStorageObjectControlFlags(SetVStorageObjectControlFlagsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetVStorageObjectControlFlags(request, callback, asyncState);
        }
    }
}
