/*
 * Forwards each remote service operation in this part of the client to the WCF channel that
 * ClientBase holds, in both a blocking form and a Begin/End asynchronous form. Most operations are
 * plain pass-throughs that hand their arguments straight to base.Channel. The message-wrapped ones
 * take a longer path: a public overload packs its arguments into a Request object, casts this to
 * VimPortType to reach a hidden explicit implementation, lets that forward the Request to the
 * channel, and then unwraps the returnval field of the Response. The only shared state is the
 * channel inherited from ClientBase. Every Begin call must later be matched by the End method of
 * the same operation, given the IAsyncResult that Begin returned.
 */
namespace EvteTo.Vim25Api {
    
    
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        
        /// <summary>
        /// Starts the capability query without blocking and returns at once. The IAsyncResult it
        /// returns is the only handle to the pending call, so it must be kept and passed to
        /// EndQueryTargetCapabilities. The callback, if one is given, runs when the call completes,
        /// and asyncState comes back through that IAsyncResult's AsyncState.
        /// </summary>
        public System.IAsyncResult BeginQueryTargetCapabilities(ManagedObjectReference _this, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryTargetCapabilities(_this, host, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call started by BeginQueryTargetCapabilities and yields its HostCapability.
        /// Under the Begin/End pattern this blocks until the reply has arrived if the call is still
        /// running, so calling it straight after Begin behaves like the synchronous form.
        /// </summary>
        public HostCapability EndQueryTargetCapabilities(System.IAsyncResult result) {
            return base.Channel.EndQueryTargetCapabilities(result);
        }
        
        /// <summary>
        /// Sends key and value to the channel exactly as given, with no checking or trimming here.
        /// The method returns nothing, so a caller only learns of a failure through an exception
        /// thrown by the channel.
        /// </summary>
        public void setCustomValue(ManagedObjectReference _this, string key, string value) {
            base.Channel.setCustomValue(_this, key, value);
        }
        
        /// <summary>
        /// Asynchronous form of setCustomValue. The same key and value go to the channel, and the
        /// returned IAsyncResult must be handed to EndsetCustomValue to finish the call.
        /// </summary>
        public System.IAsyncResult BeginsetCustomValue(ManagedObjectReference _this, string key, string value, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginsetCustomValue(_this, key, value, callback, asyncState);
        }
        
        /// <summary>
        /// Returns nothing, but it still has to be called: it ends the asynchronous call and is the
        /// point where the outcome of that call is observed.
        /// </summary>
        public void EndsetCustomValue(System.IAsyncResult result) {
            base.Channel.EndsetCustomValue(result);
        }
        
        /// <summary>
        /// Passes the extension key through as given. No local lookup confirms that the key is
        /// registered; the outcome depends only on the channel call.
        /// </summary>
        public void UnregisterExtension(ManagedObjectReference _this, string extensionKey) {
            base.Channel.UnregisterExtension(_this, extensionKey);
        }
        
        /// <summary>
        /// Starts the unregister call asynchronously. Pair it with EndUnregisterExtension using the
        /// IAsyncResult returned here.
        /// </summary>
        public System.IAsyncResult BeginUnregisterExtension(ManagedObjectReference _this, string extensionKey, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUnregisterExtension(_this, extensionKey, callback, asyncState);
        }
        
        public void EndUnregisterExtension(System.IAsyncResult result) {
            base.Channel.EndUnregisterExtension(result);
        }
        
        /// <summary>
        /// Returns the Extension the channel produces for the given key, unchanged. No defaulting
        /// is done here, so callers should handle whatever value comes back, including the case
        /// where no extension matches.
        /// </summary>
        public Extension FindExtension(ManagedObjectReference _this, string extensionKey) {
            return base.Channel.FindExtension(_this, extensionKey);
        }
        
        /// <summary>
        /// Asynchronous lookup. The Extension result is only available from EndFindExtension,
        /// called with the IAsyncResult returned here.
        /// </summary>
        public System.IAsyncResult BeginFindExtension(ManagedObjectReference _this, string extensionKey, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindExtension(_this, extensionKey, callback, asyncState);
        }
        
        public Extension EndFindExtension(System.IAsyncResult result) {
            return base.Channel.EndFindExtension(result);
        }
        
        /// <summary>
        /// Sends the whole Extension object in a single call. This method fills in and validates
        /// none of its fields.
        /// </summary>
        public void RegisterExtension(ManagedObjectReference _this, Extension extension) {
            base.Channel.RegisterExtension(_this, extension);
        }
        
        /// <summary>
        /// Asynchronous form of RegisterExtension. The same Extension object reference goes to the
        /// channel, and the call must be finished with EndRegisterExtension.
        /// </summary>
        public System.IAsyncResult BeginRegisterExtension(ManagedObjectReference _this, Extension extension, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterExtension(_this, extension, callback, asyncState);
        }
        
        public void EndRegisterExtension(System.IAsyncResult result) {
            base.Channel.EndRegisterExtension(result);
        }
        
        /// <summary>
        /// Has the same shape as RegisterExtension but calls the channel's UpdateExtension
        /// operation. The whole Extension object is sent, not only the fields that changed.
        /// </summary>
        public void UpdateExtension(ManagedObjectReference _this, Extension extension) {
            base.Channel.UpdateExtension(_this, extension);
        }
        
        /// <summary>
        /// Asynchronous form of UpdateExtension. Finish the call with EndUpdateExtension.
        /// </summary>
        public System.IAsyncResult BeginUpdateExtension(ManagedObjectReference _this, Extension extension, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateExtension(_this, extension, callback, asyncState);
        }
        
        public void EndUpdateExtension(System.IAsyncResult result) {
            base.Channel.EndUpdateExtension(result);
        }
        
        /// <summary>
        /// Needs only the target reference and returns the string the channel hands back,
        /// unchanged.
        /// </summary>
        public string GetPublicKey(ManagedObjectReference _this) {
            return base.Channel.GetPublicKey(_this);
        }
        
        /// <summary>
        /// Starts the public-key read asynchronously. The string result comes from EndGetPublicKey.
        /// </summary>
        public System.IAsyncResult BeginGetPublicKey(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPublicKey(_this, callback, asyncState);
        }
        
        public string EndGetPublicKey(System.IAsyncResult result) {
            return base.Channel.EndGetPublicKey(result);
        }
        
        /// <summary>
        /// Sends the extension key and the public key to the channel as plain strings. No parsing
        /// or format check happens at this layer.
        /// </summary>
        public void SetPublicKey(ManagedObjectReference _this, string extensionKey, string publicKey) {
            base.Channel.SetPublicKey(_this, extensionKey, publicKey);
        }
        
        /// <summary>
        /// Asynchronous form of SetPublicKey. Both strings go to the channel unchanged.
        /// </summary>
        public System.IAsyncResult BeginSetPublicKey(ManagedObjectReference _this, string extensionKey, string publicKey, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetPublicKey(_this, extensionKey, publicKey, callback, asyncState);
        }
        
        public void EndSetPublicKey(System.IAsyncResult result) {
            base.Channel.EndSetPublicKey(result);
        }
        
        /// <summary>
        /// The certificate travels as the certificatePem string exactly as supplied. It is not
        /// decoded or parsed here, so a malformed value is first noticed by whatever the channel
        /// call does with it.
        /// </summary>
        public void SetExtensionCertificate(ManagedObjectReference _this, string extensionKey, string certificatePem) {
            base.Channel.SetExtensionCertificate(_this, extensionKey, certificatePem);
        }
        
        /// <summary>
        /// Asynchronous form of SetExtensionCertificate. Finish the call with
        /// EndSetExtensionCertificate.
        /// </summary>
        public System.IAsyncResult BeginSetExtensionCertificate(ManagedObjectReference _this, string extensionKey, string certificatePem, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExtensionCertificate(_this, extensionKey, certificatePem, callback, asyncState);
        }
        
        public void EndSetExtensionCertificate(System.IAsyncResult result) {
            base.Channel.EndSetExtensionCertificate(result);
        }
        
        /// <summary>
        /// Passes the extension key and the service account name to the channel unchanged.
        /// </summary>
        public void SetServiceAccount(ManagedObjectReference _this, string extensionKey, string serviceAccount) {
            base.Channel.SetServiceAccount(_this, extensionKey, serviceAccount);
        }
        
        /// <summary>
        /// Asynchronous form of SetServiceAccount. Pair it with EndSetServiceAccount.
        /// </summary>
        public System.IAsyncResult BeginSetServiceAccount(ManagedObjectReference _this, string extensionKey, string serviceAccount, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetServiceAccount(_this, extensionKey, serviceAccount, callback, asyncState);
        }
        
        public void EndSetServiceAccount(System.IAsyncResult result) {
            base.Channel.EndSetServiceAccount(result);
        }
        
        /// <summary>
        /// Explicit interface implementation for the message-wrapped form of QueryManagedBy. It
        /// takes and returns whole Request and Response objects and forwards them to the channel.
        /// It can only be reached through a VimPortType reference, and the EditorBrowsable Advanced
        /// attribute keeps it out of ordinary member lists in editors that honour it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryManagedByResponse VimPortType.QueryManagedBy(QueryManagedByRequest request) {
            return base.Channel.QueryManagedBy(request);
        }
        
        /// <summary>
        /// Convenience overload that hides the message wrapping. For example, QueryManagedBy(mgr,
        /// "k") builds a request with _this = mgr and extensionKey = "k", sends it through the
        /// explicit implementation above, and returns that response's returnval array.
        /// </summary>
        public ManagedObjectReference[] QueryManagedBy(ManagedObjectReference _this, string extensionKey) {
            QueryManagedByRequest inValue = new QueryManagedByRequest();
            inValue._this = _this;
            inValue.extensionKey = extensionKey;
            // The cast to VimPortType is what selects the explicit implementation taking a
            // QueryManagedByRequest. Without the cast, the call would not resolve to the
            // message-wrapped member.
            QueryManagedByResponse retVal = ((VimPortType)(this)).QueryManagedBy(inValue);
            // Reads returnval without checking retVal, so it relies on the channel returning a
            // response object. The caller receives whatever array that response carries.
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryManagedBy(QueryManagedByRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryManagedBy(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same QueryManagedByRequest as the synchronous overload and starts it
        /// asynchronously. The callback and asyncState pass through unchanged.
        /// </summary>
        public System.IAsyncResult BeginQueryManagedBy(ManagedObjectReference _this, string extensionKey, System.AsyncCallback callback, object asyncState) {
            QueryManagedByRequest inValue = new QueryManagedByRequest();
            inValue._this = _this;
            inValue.extensionKey = extensionKey;
            return ((VimPortType)(this)).BeginQueryManagedBy(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryManagedByResponse VimPortType.EndQueryManagedBy(System.IAsyncResult result) {
            return base.Channel.EndQueryManagedBy(result);
        }
        
        /// <summary>
        /// Public completion method. It takes the IAsyncResult from either BeginQueryManagedBy
        /// form, because both reach the same channel call, and returns the array held in returnval.
        /// </summary>
        public ManagedObjectReference[] EndQueryManagedBy(System.IAsyncResult result) {
            QueryManagedByResponse retVal = ((VimPortType)(this)).EndQueryManagedBy(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryExtensionIpAllocationUsageResponse VimPortType.QueryExtensionIpAllocationUsage(QueryExtensionIpAllocationUsageRequest request) {
            return base.Channel.QueryExtensionIpAllocationUsage(request);
        }
        
        /// <summary>
        /// Wraps the extensionKeys array into a request, sends it through the explicit
        /// implementation and returns the returnval array. The keys array reference is stored as it
        /// is, so this method neither copies it nor removes duplicates or nulls.
        /// </summary>
        public ExtensionManagerIpAllocationUsage[] QueryExtensionIpAllocationUsage(ManagedObjectReference _this, string[] extensionKeys) {
            QueryExtensionIpAllocationUsageRequest inValue = new QueryExtensionIpAllocationUsageRequest();
            inValue._this = _this;
            inValue.extensionKeys = extensionKeys;
            QueryExtensionIpAllocationUsageResponse retVal = ((VimPortType)(this)).QueryExtensionIpAllocationUsage(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryExtensionIpAllocationUsage(QueryExtensionIpAllocationUsageRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryExtensionIpAllocationUsage(request, callback, asyncState);
        }
        
        /// <summary>
        /// Packs _this and extensionKeys exactly as the synchronous overload does, then starts the
        /// call. Finish it with EndQueryExtensionIpAllocationUsage.
        /// </summary>
        public System.IAsyncResult BeginQueryExtensionIpAllocationUsage(ManagedObjectReference _this, string[] extensionKeys, System.AsyncCallback callback, object asyncState) {
            QueryExtensionIpAllocationUsageRequest inValue = new QueryExtensionIpAllocationUsageRequest();
            inValue._this = _this;
            inValue.extensionKeys = extensionKeys;
            return ((VimPortType)(this)).BeginQueryExtensionIpAllocationUsage(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryExtensionIpAllocationUsageResponse VimPortType.EndQueryExtensionIpAllocationUsage(System.IAsyncResult result) {
            return base.Channel.EndQueryExtensionIpAllocationUsage(result);
        }
        
        /// <summary>
        /// Ends the asynchronous usage query and returns only the returnval array from the
        /// response.
        /// </summary>
        public ExtensionManagerIpAllocationUsage[] EndQueryExtensionIpAllocationUsage(System.IAsyncResult result) {
            QueryExtensionIpAllocationUsageResponse retVal = ((VimPortType)(this)).EndQueryExtensionIpAllocationUsage(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// A direct pass-through: all six arguments, including both datacenter references and the
        /// force flag, go to the channel in the same order. It returns the ManagedObjectReference
        /// from the reply.
        /// </summary>
        public ManagedObjectReference MoveDatastoreFile_Task(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destinationName, ManagedObjectReference destinationDatacenter, bool force) {
            return base.Channel.MoveDatastoreFile_Task(_this, sourceName, sourceDatacenter, destinationName, destinationDatacenter, force);
        }
        
        /// <summary>
        /// Asynchronous form of MoveDatastoreFile_Task. The reference from the reply is obtained by
        /// calling EndMoveDatastoreFile_Task.
        /// </summary>
        public System.IAsyncResult BeginMoveDatastoreFile_Task(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destinationName, ManagedObjectReference destinationDatacenter, bool force, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMoveDatastoreFile_Task(_this, sourceName, sourceDatacenter, destinationName, destinationDatacenter, force, callback, asyncState);
        }
        
        public ManagedObjectReference EndMoveDatastoreFile_Task(System.IAsyncResult result) {
            return base.Channel.EndMoveDatastoreFile_Task(result);
        }
        
        /// <summary>
        /// Takes the same parameters as MoveDatastoreFile_Task but calls the channel's copy
        /// operation. The force flag is forwarded as given.
        /// </summary>
        public ManagedObjectReference CopyDatastoreFile_Task(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destinationName, ManagedObjectReference destinationDatacenter, bool force) {
            return base.Channel.CopyDatastoreFile_Task(_this, sourceName, sourceDatacenter, destinationName, destinationDatacenter, force);
        }
        
        /// <summary>
        /// Asynchronous copy. Pair it with EndCopyDatastoreFile_Task to get the returned reference.
        /// </summary>
        public System.IAsyncResult BeginCopyDatastoreFile_Task(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destinationName, ManagedObjectReference destinationDatacenter, bool force, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCopyDatastoreFile_Task(_this, sourceName, sourceDatacenter, destinationName, destinationDatacenter, force, callback, asyncState);
        }
        
        public ManagedObjectReference EndCopyDatastoreFile_Task(System.IAsyncResult result) {
            return base.Channel.EndCopyDatastoreFile_Task(result);
        }
        
        /// <summary>
        /// Forwards the file name and datacenter reference and returns the reference from the
        /// reply.
        /// </summary>
        public ManagedObjectReference DeleteDatastoreFile_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            return base.Channel.DeleteDatastoreFile_Task(_this, name, datacenter);
        }
        
        /// <summary>
        /// Asynchronous form of DeleteDatastoreFile_Task. Finish it with
        /// EndDeleteDatastoreFile_Task.
        /// </summary>
        public System.IAsyncResult BeginDeleteDatastoreFile_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteDatastoreFile_Task(_this, name, datacenter, callback, asyncState);
        }
        
        public ManagedObjectReference EndDeleteDatastoreFile_Task(System.IAsyncResult result) {
            return base.Channel.EndDeleteDatastoreFile_Task(result);
        }
        
        /// <summary>
        /// createParentDirectories is passed through as given. The method returns nothing, so
        /// success shows only as the absence of an exception.
        /// </summary>
        public void MakeDirectory(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, bool createParentDirectories) {
            base.Channel.MakeDirectory(_this, name, datacenter, createParentDirectories);
        }
        
        /// <summary>
        /// Asynchronous form of MakeDirectory. EndMakeDirectory must still be called to complete
        /// it.
        /// </summary>
        public System.IAsyncResult BeginMakeDirectory(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, bool createParentDirectories, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMakeDirectory(_this, name, datacenter, createParentDirectories, callback, asyncState);
        }
        
        public void EndMakeDirectory(System.IAsyncResult result) {
            base.Channel.EndMakeDirectory(result);
        }
        
        /// <summary>
        /// Forwards the path, the datacenter reference and the new owner string as given.
        /// </summary>
        public void ChangeOwner(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, string owner) {
            base.Channel.ChangeOwner(_this, name, datacenter, owner);
        }
        
        /// <summary>
        /// Asynchronous form of ChangeOwner. Pair it with EndChangeOwner.
        /// </summary>
        public System.IAsyncResult BeginChangeOwner(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, string owner, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginChangeOwner(_this, name, datacenter, owner, callback, asyncState);
        }
        
        public void EndChangeOwner(System.IAsyncResult result) {
            base.Channel.EndChangeOwner(result);
        }
        
        /// <summary>
        /// Returns the FileLockInfoResult for the given path and host reference exactly as the
        /// channel provides it.
        /// </summary>
        public FileLockInfoResult QueryFileLockInfo(ManagedObjectReference _this, string path, ManagedObjectReference host) {
            return base.Channel.QueryFileLockInfo(_this, path, host);
        }
        
        /// <summary>
        /// Asynchronous lock query. The result comes from EndQueryFileLockInfo.
        /// </summary>
        public System.IAsyncResult BeginQueryFileLockInfo(ManagedObjectReference _this, string path, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryFileLockInfo(_this, path, host, callback, asyncState);
        }
        
        public FileLockInfoResult EndQueryFileLockInfo(System.IAsyncResult result) {
            return base.Channel.EndQueryFileLockInfo(result);
        }
        
        /// <summary>
        /// Forwards the folder name and returns the ManagedObjectReference from the reply. The
        /// caller keeps that reference to address the new object in later calls.
        /// </summary>
        public ManagedObjectReference CreateFolder(ManagedObjectReference _this, string name) {
            return base.Channel.CreateFolder(_this, name);
        }
        
        /// <summary>
        /// Asynchronous form of CreateFolder. The reference is returned by EndCreateFolder.
        /// </summary>
        public System.IAsyncResult BeginCreateFolder(ManagedObjectReference _this, string name, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateFolder(_this, name, callback, asyncState);
        }
        
        public ManagedObjectReference EndCreateFolder(System.IAsyncResult result) {
            return base.Channel.EndCreateFolder(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveIntoFolder_TaskResponse VimPortType.MoveIntoFolder_Task(MoveIntoFolder_TaskRequest request) {
            return base.Channel.MoveIntoFolder_Task(request);
        }
        
        /// <summary>
        /// Puts the list array into a request along with _this and returns the single
        /// ManagedObjectReference taken from returnval. The array goes in unchanged, so an empty
        /// array is sent as it is.
        /// </summary>
        public ManagedObjectReference MoveIntoFolder_Task(ManagedObjectReference _this, ManagedObjectReference[] list) {
            MoveIntoFolder_TaskRequest inValue = new MoveIntoFolder_TaskRequest();
            inValue._this = _this;
            inValue.list = list;
            MoveIntoFolder_TaskResponse retVal = ((VimPortType)(this)).MoveIntoFolder_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginMoveIntoFolder_Task(MoveIntoFolder_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMoveIntoFolder_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the request the same way as the synchronous overload, then starts the call
        /// through the interface cast.
        /// </summary>
        public System.IAsyncResult BeginMoveIntoFolder_Task(ManagedObjectReference _this, ManagedObjectReference[] list, System.AsyncCallback callback, object asyncState) {
            MoveIntoFolder_TaskRequest inValue = new MoveIntoFolder_TaskRequest();
            inValue._this = _this;
            inValue.list = list;
            return ((VimPortType)(this)).BeginMoveIntoFolder_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveIntoFolder_TaskResponse VimPortType.EndMoveIntoFolder_Task(System.IAsyncResult result) {
            return base.Channel.EndMoveIntoFolder_Task(result);
        }
        
        /// <summary>
        /// Ends the asynchronous move and returns only the returnval reference.
        /// </summary>
        public ManagedObjectReference EndMoveIntoFolder_Task(System.IAsyncResult result) {
            MoveIntoFolder_TaskResponse retVal = ((VimPortType)(this)).EndMoveIntoFolder_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Sends the configuration spec along with the pool and host references, and returns the
        /// reference from the reply.
        /// </summary>
        public ManagedObjectReference CreateVM_Task(ManagedObjectReference _this, VirtualMachineConfigSpec config, ManagedObjectReference pool, ManagedObjectReference host) {
            return base.Channel.CreateVM_Task(_this, config, pool, host);
        }
        
        /// <summary>
        /// Asynchronous form of CreateVM_Task. Finish it with EndCreateVM_Task.
        /// </summary>
        public System.IAsyncResult BeginCreateVM_Task(ManagedObjectReference _this, VirtualMachineConfigSpec config, ManagedObjectReference pool, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateVM_Task(_this, config, pool, host, callback, asyncState);
        }
        
        public ManagedObjectReference EndCreateVM_Task(System.IAsyncResult result) {
            return base.Channel.EndCreateVM_Task(result);
        }
        
        /// <summary>
        /// The asTemplate flag, path and name are forwarded unchanged together with the pool and
        /// host references.
        /// </summary>
        public ManagedObjectReference RegisterVM_Task(ManagedObjectReference _this, string path, string name, bool asTemplate, ManagedObjectReference pool, ManagedObjectReference host) {
            return base.Channel.RegisterVM_Task(_this, path, name, asTemplate, pool, host);
        }
        
        /// <summary>
        /// Asynchronous form of RegisterVM_Task. Pair it with EndRegisterVM_Task.
        /// </summary>
        public System.IAsyncResult BeginRegisterVM_Task(ManagedObjectReference _this, string path, string name, bool asTemplate, ManagedObjectReference pool, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterVM_Task(_this, path, name, asTemplate, pool, host, callback, asyncState);
        }
        
        public ManagedObjectReference EndRegisterVM_Task(System.IAsyncResult result) {
            return base.Channel.EndRegisterVM_Task(result);
        }
        
        /// <summary>
        /// Uses ClusterConfigSpec. CreateClusterEx below has the same shape but takes the
        /// ClusterConfigSpecEx type, and callers must pick the method that matches the spec type
        /// they hold.
        /// </summary>
        public ManagedObjectReference CreateCluster(ManagedObjectReference _this, string name, ClusterConfigSpec spec) {
            return base.Channel.CreateCluster(_this, name, spec);
        }
        
        /// <summary>
        /// Asynchronous form of CreateCluster.
        /// </summary>
        public System.IAsyncResult BeginCreateCluster(ManagedObjectReference _this, string name, ClusterConfigSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateCluster(_this, name, spec, callback, asyncState);
        }
        
        public ManagedObjectReference EndCreateCluster(System.IAsyncResult result) {
            return base.Channel.EndCreateCluster(result);
        }
        
        /// <summary>
        /// Differs from CreateCluster only in its spec type and in the channel operation it calls.
        /// </summary>
        public ManagedObjectReference CreateClusterEx(ManagedObjectReference _this, string name, ClusterConfigSpecEx spec) {
            return base.Channel.CreateClusterEx(_this, name, spec);
        }
        
        /// <summary>
        /// Asynchronous form of CreateClusterEx. Pair it with EndCreateClusterEx.
        /// </summary>
        public System.IAsyncResult BeginCreateClusterEx(ManagedObjectReference _this, string name, ClusterConfigSpecEx spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateClusterEx(_this, name, spec, callback, asyncState);
        }
        
        public ManagedObjectReference EndCreateClusterEx(System.IAsyncResult result) {
            return base.Channel.EndCreateClusterEx(result);
        }
        
        /// <summary>
        /// Forwards both specs, the addConnected flag and the license string. The license string is
        /// passed as given, with no checking here.
        /// </summary>
        public ManagedObjectReference AddStandaloneHost_Task(ManagedObjectReference _this, HostConnectSpec spec, ComputeResourceConfigSpec compResSpec, bool addConnected, string license) {
            return base.Channel.AddStandaloneHost_Task(_this, spec, compResSpec, addConnected, license);
        }
        
        /// <summary>
        /// Asynchronous form of AddStandaloneHost_Task.
        /// </summary>
        public System.IAsyncResult BeginAddStandaloneHost_Task(ManagedObjectReference _this, HostConnectSpec spec, ComputeResourceConfigSpec compResSpec, bool addConnected, string license, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddStandaloneHost_Task(_this, spec, compResSpec, addConnected, license, callback, asyncState);
        }
        
        public ManagedObjectReference EndAddStandaloneHost_Task(System.IAsyncResult result) {
            return base.Channel.EndAddStandaloneHost_Task(result);
        }
        
        /// <summary>
        /// Forwards the name and returns the reference from the reply.
        /// </summary>
        public ManagedObjectReference CreateDatacenter(ManagedObjectReference _this, string name) {
            return base.Channel.CreateDatacenter(_this, name);
        }
        
        /// <summary>
        /// Asynchronous form of CreateDatacenter.
        /// </summary>
        public System.IAsyncResult BeginCreateDatacenter(ManagedObjectReference _this, string name, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateDatacenter(_this, name, callback, asyncState);
        }
        
        public ManagedObjectReference EndCreateDatacenter(System.IAsyncResult result) {
            return base.Channel.EndCreateDatacenter(result);
        }
        
        /// <summary>
        /// Takes only the target reference. Everything else about the call is decided by the
        /// channel operation.
        /// </summary>
        public ManagedObjectReference UnregisterAndDestroy_Task(ManagedObjectReference _this) {
            return base.Channel.UnregisterAndDestroy_Task(_this);
        }
        
        /// <summary>
        /// Asynchronous form of UnregisterAndDestroy_Task. Pair it with
        /// EndUnregisterAndDestroy_Task.
        /// </summary>
        public System.IAsyncResult BeginUnregisterAndDestroy_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUnregisterAndDestroy_Task(_this, callback, asyncState);
        }
        
        public ManagedObjectReference EndUnregisterAndDestroy_Task(System.IAsyncResult result) {
            return base.Channel.EndUnregisterAndDestroy_Task(result);
        }
        
        /// <summary>
        /// Sends the DVSCreateSpec unchanged and returns the reference from the reply.
        /// </summary>
        public ManagedObjectReference CreateDVS_Task(ManagedObjectReference _this, DVSCreateSpec spec) {
            return base.Channel.CreateDVS_Task(_this, spec);
        }
        
        /// <summary>
        /// Asynchronous form of CreateDVS_Task.
        /// </summary>
        public System.IAsyncResult BeginCreateDVS_Task(ManagedObjectReference _this, DVSCreateSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateDVS_Task(_this, spec, callback, asyncState);
        }
        
        public ManagedObjectReference EndCreateDVS_Task(System.IAsyncResult result) {
            return base.Channel.EndCreateDVS_Task(result);
        }
        
        /// <summary>
        /// Forwards the name and returns the reference from the reply.
        /// </summary>
        public ManagedObjectReference CreateStoragePod(ManagedObjectReference _this, string name) {
            return base.Channel.CreateStoragePod(_this, name);
        }
        
        /// <summary>
        /// Asynchronous form of CreateStoragePod.
        /// </summary>
        public System.IAsyncResult BeginCreateStoragePod(ManagedObjectReference _this, string name, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateStoragePod(_this, name, callback, asyncState);
        }
        
        public ManagedObjectReference EndCreateStoragePod(System.IAsyncResult result) {
            return base.Channel.EndCreateStoragePod(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BatchAddStandaloneHosts_TaskResponse VimPortType.BatchAddStandaloneHosts_Task(BatchAddStandaloneHosts_TaskRequest request) {
            return base.Channel.BatchAddStandaloneHosts_Task(request);
        }
        
        /// <summary>
        /// Copies all four arguments into BatchAddStandaloneHosts_TaskRequest, including
        /// addConnected as a plain bool, and returns the single reference from returnval. The
        /// newHosts array is passed as a reference and is not checked for being empty.
        /// </summary>
        public ManagedObjectReference BatchAddStandaloneHosts_Task(ManagedObjectReference _this, FolderNewHostSpec[] newHosts, ComputeResourceConfigSpec compResSpec, bool addConnected) {
            BatchAddStandaloneHosts_TaskRequest inValue = new BatchAddStandaloneHosts_TaskRequest();
            inValue._this = _this;
            inValue.newHosts = newHosts;
            inValue.compResSpec = compResSpec;
            inValue.addConnected = addConnected;
            BatchAddStandaloneHosts_TaskResponse retVal = ((VimPortType)(this)).BatchAddStandaloneHosts_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginBatchAddStandaloneHosts_Task(BatchAddStandaloneHosts_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBatchAddStandaloneHosts_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Fills the request with the same four fields, in the same way as the synchronous
        /// overload, before starting the call.
        /// </summary>
        public System.IAsyncResult BeginBatchAddStandaloneHosts_Task(ManagedObjectReference _this, FolderNewHostSpec[] newHosts, ComputeResourceConfigSpec compResSpec, bool addConnected, System.AsyncCallback callback, object asyncState) {
            BatchAddStandaloneHosts_TaskRequest inValue = new BatchAddStandaloneHosts_TaskRequest();
            inValue._this = _this;
            inValue.newHosts = newHosts;
            inValue.compResSpec = compResSpec;
            inValue.addConnected = addConnected;
            return ((VimPortType)(this)).BeginBatchAddStandaloneHosts_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BatchAddStandaloneHosts_TaskResponse VimPortType.EndBatchAddStandaloneHosts_Task(System.IAsyncResult result) {
            return base.Channel.EndBatchAddStandaloneHosts_Task(result);
        }
        
        /// <summary>
        /// Ends the asynchronous batch add and returns only returnval.
        /// </summary>
        public ManagedObjectReference EndBatchAddStandaloneHosts_Task(System.IAsyncResult result) {
            BatchAddStandaloneHosts_TaskResponse retVal = ((VimPortType)(this)).EndBatchAddStandaloneHosts_Task(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BatchAddHostsToCluster_TaskResponse VimPortType.BatchAddHostsToCluster_Task(BatchAddHostsToCluster_TaskRequest request) {
            return base.Channel.BatchAddHostsToCluster_Task(request);
        }
        
        /// <summary>
        /// Copies six values into the request: the target, the cluster, new host specs, existing
        /// host references, the compute spec and desiredState. desiredState is a free-form string,
        /// not checked here. The method returns the single reference held in returnval.
        /// </summary>
        public ManagedObjectReference BatchAddHostsToCluster_Task(ManagedObjectReference _this, ManagedObjectReference cluster, FolderNewHostSpec[] newHosts, ManagedObjectReference[] existingHosts, ComputeResourceConfigSpec compResSpec, string desiredState) {
            BatchAddHostsToCluster_TaskRequest inValue = new BatchAddHostsToCluster_TaskRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.newHosts = newHosts;
            inValue.existingHosts = existingHosts;
            inValue.compResSpec = compResSpec;
            inValue.desiredState = desiredState;
            BatchAddHostsToCluster_TaskResponse retVal = ((VimPortType)(this)).BatchAddHostsToCluster_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginBatchAddHostsToCluster_Task(BatchAddHostsToCluster_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBatchAddHostsToCluster_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same six-field request as the synchronous overload. Any field added to one of
        /// these builders must be added to the other too, or the two forms would send different
        /// requests.
        /// </summary>
        public System.IAsyncResult BeginBatchAddHostsToCluster_Task(ManagedObjectReference _this, ManagedObjectReference cluster, FolderNewHostSpec[] newHosts, ManagedObjectReference[] existingHosts, ComputeResourceConfigSpec compResSpec, string desiredState, System.AsyncCallback callback, object asyncState) {
            BatchAddHostsToCluster_TaskRequest inValue = new BatchAddHostsToCluster_TaskRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.newHosts = newHosts;
            inValue.existingHosts = existingHosts;
            inValue.compResSpec = compResSpec;
            inValue.desiredState = desiredState;
            return ((VimPortType)(this)).BeginBatchAddHostsToCluster_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BatchAddHostsToCluster_TaskResponse VimPortType.EndBatchAddHostsToCluster_Task(System.IAsyncResult result) {
            return base.Channel.EndBatchAddHostsToCluster_Task(result);
        }
        
        /// <summary>
        /// Ends the asynchronous cluster batch and returns only returnval.
        /// </summary>
        public ManagedObjectReference EndBatchAddHostsToCluster_Task(System.IAsyncResult result) {
            BatchAddHostsToCluster_TaskResponse retVal = ((VimPortType)(this)).EndBatchAddHostsToCluster_Task(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RegisterHealthUpdateProviderResponse VimPortType.RegisterHealthUpdateProvider(RegisterHealthUpdateProviderRequest request) {
            return base.Channel.RegisterHealthUpdateProvider(request);
        }
        
        /// <summary>
        /// Packs the name and the healthUpdateInfo array into the request, and returns the string
        /// from returnval. That string is the value UnregisterHealthUpdateProvider takes as
        /// providerId.
        /// </summary>
        public string RegisterHealthUpdateProvider(ManagedObjectReference _this, string name, HealthUpdateInfo[] healthUpdateInfo) {
            RegisterHealthUpdateProviderRequest inValue = new RegisterHealthUpdateProviderRequest();
            inValue._this = _this;
            inValue.name = name;
            inValue.healthUpdateInfo = healthUpdateInfo;
            RegisterHealthUpdateProviderResponse retVal = ((VimPortType)(this)).RegisterHealthUpdateProvider(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginRegisterHealthUpdateProvider(RegisterHealthUpdateProviderRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterHealthUpdateProvider(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the registration request the same way as the synchronous overload, then starts
        /// the call.
        /// </summary>
        public System.IAsyncResult BeginRegisterHealthUpdateProvider(ManagedObjectReference _this, string name, HealthUpdateInfo[] healthUpdateInfo, System.AsyncCallback callback, object asyncState) {
            RegisterHealthUpdateProviderRequest inValue = new RegisterHealthUpdateProviderRequest();
            inValue._this = _this;
            inValue.name = name;
            inValue.healthUpdateInfo = healthUpdateInfo;
            return ((VimPortType)(this)).BeginRegisterHealthUpdateProvider(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RegisterHealthUpdateProviderResponse VimPortType.EndRegisterHealthUpdateProvider(System.IAsyncResult result) {
            return base.Channel.EndRegisterHealthUpdateProvider(result);
        }
        
        /// <summary>
        /// Ends the asynchronous registration and returns the string from returnval.
        /// </summary>
        public string EndRegisterHealthUpdateProvider(System.IAsyncResult result) {
            RegisterHealthUpdateProviderResponse retVal = ((VimPortType)(this)).EndRegisterHealthUpdateProvider(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// A direct pass-through, unlike registration. providerId is forwarded as given and is not
        /// checked against any list kept on the client.
        /// </summary>
        public void UnregisterHealthUpdateProvider(ManagedObjectReference _this, string providerId) {
            base.Channel.UnregisterHealthUpdateProvider(_this, providerId);
        }
        
        /// <summary>
        /// Asynchronous form of UnregisterHealthUpdateProvider.
        /// </summary>
        public System.IAsyncResult BeginUnregisterHealthUpdateProvider(ManagedObjectReference _this, string providerId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUnregisterHealthUpdateProvider(_this, providerId, callback, asyncState);
        }
        
        public void EndUnregisterHealthUpdateProvider(System.IAsyncResult result) {
            base.Channel.EndUnregisterHealthUpdateProvider(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryProviderListResponse VimPortType.QueryProviderList(QueryProviderListRequest request) {
            return base.Channel.QueryProviderList(request);
        }
        
        /// <summary>
        /// Builds a request from the target alone and returns the string array held in returnval.
        /// </summary>
        public string[] QueryProviderList(ManagedObjectReference _this) {
            QueryProviderListRequest inValue = new QueryProviderListRequest();
            inValue._this = _this;
            QueryProviderListResponse retVal = ((VimPortType)(this)).QueryProviderList(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryProviderList(QueryProviderListRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryProviderList(request, callback, asyncState);
        }
        
        /// <summary>
        /// Fills in only _this, matching the synchronous overload, then starts the call.
        /// </summary>
        public System.IAsyncResult BeginQueryProviderList(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            QueryProviderListRequest inValue = new QueryProviderListRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).BeginQueryProviderList(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryProviderListResponse VimPortType.EndQueryProviderList(System.IAsyncResult result) {
            return base.Channel.EndQueryProviderList(result);
        }
        
        /// <summary>
        /// Ends the asynchronous list query and returns the array from returnval.
        /// </summary>
        public string[] EndQueryProviderList(System.IAsyncResult result) {
            QueryProviderListResponse retVal = ((VimPortType)(this)).EndQueryProviderList(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Forwards the provider id and returns the bool from the channel unchanged. Answering a
        /// single id this way avoids fetching the whole list from QueryProviderList.
        /// </summary>
        public bool HasProvider(ManagedObjectReference _this, string id) {
            return base.Channel.HasProvider(_this, id);
        }
        
        /// <summary>
        /// Asynchronous form of HasProvider. The bool answer is available only from EndHasProvider.
        /// </summary>
        public System.IAsyncResult BeginHasProvider(ManagedObjectReference _this, string id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHasProvider(_this, id, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a HasProvider call started by BeginHasProvider and returns its bool result,
        /// blocking until the reply arrives if it has not come yet.
        /// </summary>
        public bool EndHasProvider(System.IAsyncResult result) {
            return base.Channel.EndHasProvider(result);
        }
    }
}
