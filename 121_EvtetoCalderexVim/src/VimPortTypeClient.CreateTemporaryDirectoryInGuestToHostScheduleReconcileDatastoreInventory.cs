/*
 * Exposes remote service operations as ordinary C# methods by forwarding each call to the channel
 * that ClientBase<VimPortType> holds. The operations act on guest files, processes, environment
 * variables and registry entries inside a virtual machine, and on storage objects kept on
 * datastores. Most operations come as a blocking method and a Task-returning method that pass
 * their arguments straight to base.Channel and hand back whatever it returns. Where the contract
 * takes a request message, the public overload copies its parameters into a Request object and
 * passes it through the explicit VimPortType member, which forwards it to the channel. The only
 * shared state is the channel inherited from ClientBase, and no call order between these methods
 * is enforced here.
 */
namespace Evteto.Calderex.Vim {
    
    
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        
        /// <remarks/>
        public System.Threading.Tasks.Task<string> CreateTemporaryFileInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string prefix, string suffix, string directoryPath) {
            // The channel's task is returned without being awaited, so waiting on it and observing
            // any error it carries are left to the caller. prefix, suffix and directoryPath go out
            // exactly as given, with no trimming or null checks.
            return base.Channel.CreateTemporaryFileInGuestAsync(_this, vm, auth, prefix, suffix, directoryPath);
        }
        
        /// <remarks/>
        public string CreateTemporaryDirectoryInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string prefix, string suffix, string directoryPath) {
            // Blocks the calling thread until the channel returns the reply. The string that comes
            // back is the value from the reply, passed on unchanged.
            return base.Channel.CreateTemporaryDirectoryInGuest(_this, vm, auth, prefix, suffix, directoryPath);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<string> CreateTemporaryDirectoryInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string prefix, string suffix, string directoryPath) {
            // Sends the same contract operation as the blocking overload with the same six
            // arguments, but returns the channel's Task<string> instead of waiting for it.
            return base.Channel.CreateTemporaryDirectoryInGuestAsync(_this, vm, auth, prefix, suffix, directoryPath);
        }
        
        /// <remarks/>
        public GuestListFileInfo ListFilesInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string filePath, int index, int maxResults, string matchPattern) {
            // index and maxResults are forwarded as plain ints with no range check. For example,
            // index 0 and maxResults 50 reach the service as 0 and 50, and negative or zero values
            // are not caught here either. matchPattern is passed through uninterpreted.
            return base.Channel.ListFilesInGuest(_this, vm, auth, filePath, index, maxResults, matchPattern);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GuestListFileInfo> ListFilesInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string filePath, int index, int maxResults, string matchPattern) {
            // Returns the channel's Task<GuestListFileInfo> directly, so the listing object is
            // available only after the caller awaits it.
            return base.Channel.ListFilesInGuestAsync(_this, vm, auth, filePath, index, maxResults, matchPattern);
        }
        
        /// <remarks/>
        public void ChangeFileAttributesInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string guestFilePath, GuestFileAttributes fileAttributes) {
            // Has no result. Returning without an exception is the only sign of completion this
            // method gives, since nothing from the reply is surfaced.
            base.Channel.ChangeFileAttributesInGuest(_this, vm, auth, guestFilePath, fileAttributes);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task ChangeFileAttributesInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string guestFilePath, GuestFileAttributes fileAttributes) {
            // Returns a non-generic Task from the channel, so awaiting it yields no value, only
            // completion or an error.
            return base.Channel.ChangeFileAttributesInGuestAsync(_this, vm, auth, guestFilePath, fileAttributes);
        }
        
        /// <remarks/>
        public FileTransferInformation InitiateFileTransferFromGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string guestFilePath) {
            // Makes this single channel call and returns the FileTransferInformation object from
            // the reply. No file data is read or written by this method.
            return base.Channel.InitiateFileTransferFromGuest(_this, vm, auth, guestFilePath);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<FileTransferInformation> InitiateFileTransferFromGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string guestFilePath) {
            return base.Channel.InitiateFileTransferFromGuestAsync(_this, vm, auth, guestFilePath);
        }
        
        /// <remarks/>
        public string InitiateFileTransferToGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string guestFilePath, GuestFileAttributes fileAttributes, long fileSize, bool overwrite) {
            // fileSize and overwrite are forwarded unchanged alongside the attributes object, and
            // the returned string is handed back untouched. No file bytes are sent by this method.
            return base.Channel.InitiateFileTransferToGuest(_this, vm, auth, guestFilePath, fileAttributes, fileSize, overwrite);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<string> InitiateFileTransferToGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string guestFilePath, GuestFileAttributes fileAttributes, long fileSize, bool overwrite) {
            return base.Channel.InitiateFileTransferToGuestAsync(_this, vm, auth, guestFilePath, fileAttributes, fileSize, overwrite);
        }
        
        /// <remarks/>
        public long StartProgramInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, GuestProgramSpec spec) {
            // spec is passed through as one object, and the long returned by the channel is the
            // method's result, unchanged.
            return base.Channel.StartProgramInGuest(_this, vm, auth, spec);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<long> StartProgramInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, GuestProgramSpec spec) {
            return base.Channel.StartProgramInGuestAsync(_this, vm, auth, spec);
        }
        
        /// <summary>
        /// This explicit interface member can be reached only through a VimPortType reference,
        /// which is why the public overload below casts this before calling it. It hands the
        /// request to the channel and returns the whole response message. The Advanced browsable
        /// state keeps it out of the default member listings of editors.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ListProcessesInGuestResponse VimPortType.ListProcessesInGuest(ListProcessesInGuestRequest request) {
            return base.Channel.ListProcessesInGuest(request);
        }
        
        /// <remarks/>
        public GuestProcessInfo[] ListProcessesInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, long[] pids) {
            // Packs the four parameters into a request message with no null checks. For example,
            // pids = new long[] { 42 } becomes inValue.pids, travels through the explicit member
            // to the channel, and the array carried in the reply's returnval is what the caller
            // gets back.
            ListProcessesInGuestRequest inValue = new ListProcessesInGuestRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.auth = auth;
            inValue.pids = pids;
            // The explicit member has no name on the class itself, so the cast is what makes it
            // callable. Without it, no overload accepts a ListProcessesInGuestRequest and the call
            // would not compile.
            ListProcessesInGuestResponse retVal = ((VimPortType)(this)).ListProcessesInGuest(inValue);
            // Only the returnval field of the response is returned. Any other content of the
            // response message is dropped at this point.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Task-returning form of the explicit member. It forwards the request message to the
        /// channel and returns the task for the full response.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ListProcessesInGuestResponse> VimPortType.ListProcessesInGuestAsync(ListProcessesInGuestRequest request) {
            return base.Channel.ListProcessesInGuestAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ListProcessesInGuestResponse> ListProcessesInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, long[] pids) {
            // Unlike the blocking overload, this returns Task<ListProcessesInGuestResponse> rather
            // than the process array, so the caller has to read returnval from the awaited
            // response.
            ListProcessesInGuestRequest inValue = new ListProcessesInGuestRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.auth = auth;
            inValue.pids = pids;
            return ((VimPortType)(this)).ListProcessesInGuestAsync(inValue);
        }
        
        /// <remarks/>
        public void TerminateProcessInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, long pid) {
            // pid is a single long forwarded as is. The method returns nothing from the reply.
            base.Channel.TerminateProcessInGuest(_this, vm, auth, pid);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task TerminateProcessInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, long pid) {
            // Returns the channel's non-generic Task, so completion and failure of the termination
            // request are observed only by awaiting it.
            return base.Channel.TerminateProcessInGuestAsync(_this, vm, auth, pid);
        }
        
        /// <summary>
        /// Hidden explicit member that sends the request message for environment variable reads
        /// straight to the channel and returns the full response.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ReadEnvironmentVariableInGuestResponse VimPortType.ReadEnvironmentVariableInGuest(ReadEnvironmentVariableInGuestRequest request) {
            return base.Channel.ReadEnvironmentVariableInGuest(request);
        }
        
        /// <remarks/>
        public string[] ReadEnvironmentVariableInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string[] names) {
            // The names array is placed in the request exactly as passed. A null or empty array is
            // not replaced or checked here, so it reaches the service in that form.
            ReadEnvironmentVariableInGuestRequest inValue = new ReadEnvironmentVariableInGuestRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.auth = auth;
            inValue.names = names;
            // Dispatches through the explicit member so that both the blocking and Task paths
            // share the same request-message route to the channel.
            ReadEnvironmentVariableInGuestResponse retVal = ((VimPortType)(this)).ReadEnvironmentVariableInGuest(inValue);
            // Unwraps the string array from returnval. The caller never sees the response wrapper
            // on this blocking path.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Explicit Task form that returns the channel's task for the full response message,
        /// unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ReadEnvironmentVariableInGuestResponse> VimPortType.ReadEnvironmentVariableInGuestAsync(ReadEnvironmentVariableInGuestRequest request) {
            return base.Channel.ReadEnvironmentVariableInGuestAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ReadEnvironmentVariableInGuestResponse> ReadEnvironmentVariableInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string[] names) {
            // Builds the same request as the blocking overload but returns the response task
            // itself, leaving the unwrapping of returnval to the caller.
            ReadEnvironmentVariableInGuestRequest inValue = new ReadEnvironmentVariableInGuestRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.auth = auth;
            inValue.names = names;
            return ((VimPortType)(this)).ReadEnvironmentVariableInGuestAsync(inValue);
        }
        
        /// <remarks/>
        public void CreateRegistryKeyInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, GuestRegKeyNameSpec keyName, bool isVolatile, string classType) {
            // keyName, isVolatile and classType go straight to the channel as separate arguments.
            // No request message is built for this operation.
            base.Channel.CreateRegistryKeyInGuest(_this, vm, auth, keyName, isVolatile, classType);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task CreateRegistryKeyInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, GuestRegKeyNameSpec keyName, bool isVolatile, string classType) {
            // Task form of key creation. The returned Task carries no value, only completion or an
            // error.
            return base.Channel.CreateRegistryKeyInGuestAsync(_this, vm, auth, keyName, isVolatile, classType);
        }
        
        /// <summary>
        /// Explicit member for the registry-key listing message. It passes the request to the
        /// channel and returns the whole response.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ListRegistryKeysInGuestResponse VimPortType.ListRegistryKeysInGuest(ListRegistryKeysInGuestRequest request) {
            return base.Channel.ListRegistryKeysInGuest(request);
        }
        
        /// <remarks/>
        public GuestRegKeyRecordSpec[] ListRegistryKeysInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, GuestRegKeyNameSpec keyName, bool recursive, string matchPattern) {
            // Copies all six parameters, including recursive and matchPattern, into the request
            // before dispatch. Every field is set on each call, so no field keeps a default from
            // the constructor.
            ListRegistryKeysInGuestRequest inValue = new ListRegistryKeysInGuestRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.auth = auth;
            inValue.keyName = keyName;
            inValue.recursive = recursive;
            inValue.matchPattern = matchPattern;
            // Routed through the explicit member cast, like the other request-message operations
            // in this class.
            ListRegistryKeysInGuestResponse retVal = ((VimPortType)(this)).ListRegistryKeysInGuest(inValue);
            // Returns the GuestRegKeyRecordSpec array from returnval and discards the wrapper.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Explicit Task form that forwards the request message and returns the task for the full
        /// response.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ListRegistryKeysInGuestResponse> VimPortType.ListRegistryKeysInGuestAsync(ListRegistryKeysInGuestRequest request) {
            return base.Channel.ListRegistryKeysInGuestAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ListRegistryKeysInGuestResponse> ListRegistryKeysInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, GuestRegKeyNameSpec keyName, bool recursive, string matchPattern) {
            // Fills the same six fields as the blocking overload. The caller receives the response
            // task and must take returnval from it after awaiting.
            ListRegistryKeysInGuestRequest inValue = new ListRegistryKeysInGuestRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.auth = auth;
            inValue.keyName = keyName;
            inValue.recursive = recursive;
            inValue.matchPattern = matchPattern;
            return ((VimPortType)(this)).ListRegistryKeysInGuestAsync(inValue);
        }
        
        /// <remarks/>
        public void DeleteRegistryKeyInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, GuestRegKeyNameSpec keyName, bool recursive) {
            // recursive is forwarded as given. Whether subkeys are affected is decided by the
            // service, not by this method.
            base.Channel.DeleteRegistryKeyInGuest(_this, vm, auth, keyName, recursive);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task DeleteRegistryKeyInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, GuestRegKeyNameSpec keyName, bool recursive) {
            // Task form of the key deletion. It returns the channel's task without awaiting it.
            return base.Channel.DeleteRegistryKeyInGuestAsync(_this, vm, auth, keyName, recursive);
        }
        
        /// <remarks/>
        public void SetRegistryValueInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, GuestRegValueSpec value) {
            // The whole GuestRegValueSpec is passed as one argument, and nothing is returned from
            // the reply.
            base.Channel.SetRegistryValueInGuest(_this, vm, auth, value);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task SetRegistryValueInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, GuestRegValueSpec value) {
            // Returns the channel's non-generic Task for setting a registry value.
            return base.Channel.SetRegistryValueInGuestAsync(_this, vm, auth, value);
        }
        
        /// <summary>
        /// Explicit member for listing registry values. It returns the full response message from
        /// the channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ListRegistryValuesInGuestResponse VimPortType.ListRegistryValuesInGuest(ListRegistryValuesInGuestRequest request) {
            return base.Channel.ListRegistryValuesInGuest(request);
        }
        
        /// <remarks/>
        public GuestRegValueSpec[] ListRegistryValuesInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, GuestRegKeyNameSpec keyName, bool expandStrings, string matchPattern) {
            // expandStrings and matchPattern are copied into the request next to keyName, each
            // taken from the parameter of the same name, with no checks.
            ListRegistryValuesInGuestRequest inValue = new ListRegistryValuesInGuestRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.auth = auth;
            inValue.keyName = keyName;
            inValue.expandStrings = expandStrings;
            inValue.matchPattern = matchPattern;
            // The cast reaches the explicit member, which forwards the request message to the
            // channel.
            ListRegistryValuesInGuestResponse retVal = ((VimPortType)(this)).ListRegistryValuesInGuest(inValue);
            // Only the GuestRegValueSpec array in returnval is returned to the caller.
            return retVal.returnval;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ListRegistryValuesInGuestResponse> VimPortType.ListRegistryValuesInGuestAsync(ListRegistryValuesInGuestRequest request) {
            // Explicit Task form that forwards the request to the channel unchanged.
            return base.Channel.ListRegistryValuesInGuestAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ListRegistryValuesInGuestResponse> ListRegistryValuesInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, GuestRegKeyNameSpec keyName, bool expandStrings, string matchPattern) {
            // Builds the same request as the blocking overload but returns the response task, so
            // returnval must be read by the caller.
            ListRegistryValuesInGuestRequest inValue = new ListRegistryValuesInGuestRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.auth = auth;
            inValue.keyName = keyName;
            inValue.expandStrings = expandStrings;
            inValue.matchPattern = matchPattern;
            return ((VimPortType)(this)).ListRegistryValuesInGuestAsync(inValue);
        }
        
        /// <remarks/>
        public void DeleteRegistryValueInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, GuestRegValueNameSpec valueName) {
            // valueName identifies the value to remove and is forwarded as a single object. The
            // method has no result.
            base.Channel.DeleteRegistryValueInGuest(_this, vm, auth, valueName);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task DeleteRegistryValueInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, GuestRegValueNameSpec valueName) {
            // Returns the channel's task for the value deletion without awaiting it.
            return base.Channel.DeleteRegistryValueInGuestAsync(_this, vm, auth, valueName);
        }
        
        /// <remarks/>
        public ManagedObjectReference VStorageObjectExtendDiskEx_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, long newCapacityInMB) {
            // newCapacityInMB is a long forwarded with no range check. The result is the
            // ManagedObjectReference from the reply, and this method does nothing further with it.
            return base.Channel.VStorageObjectExtendDiskEx_Task(_this, id, datastore, newCapacityInMB);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ManagedObjectReference> VStorageObjectExtendDiskEx_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, long newCapacityInMB) {
            // Task form that yields the same ManagedObjectReference once the caller awaits it.
            return base.Channel.VStorageObjectExtendDiskEx_TaskAsync(_this, id, datastore, newCapacityInMB);
        }
        
        /// <remarks/>
        public vslmVClockInfo RenameVStorageObjectEx(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string name) {
            // Returns the vslmVClockInfo object from the reply unchanged. name is not validated
            // here.
            return base.Channel.RenameVStorageObjectEx(_this, id, datastore, name);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<vslmVClockInfo> RenameVStorageObjectExAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string name) {
            return base.Channel.RenameVStorageObjectExAsync(_this, id, datastore, name);
        }
        
        /// <remarks/>
        public ManagedObjectReference VStorageObjectCreateSnapshotEx_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string description) {
            // description is forwarded as is, and the returned ManagedObjectReference is handed
            // back without being inspected.
            return base.Channel.VStorageObjectCreateSnapshotEx_Task(_this, id, datastore, description);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ManagedObjectReference> VStorageObjectCreateSnapshotEx_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string description) {
            return base.Channel.VStorageObjectCreateSnapshotEx_TaskAsync(_this, id, datastore, description);
        }
        
        /// <remarks/>
        public ManagedObjectReference VStorageObjectDeleteSnapshotEx_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId) {
            // Takes the object id, datastore and snapshotId, and forwards them in that order to
            // the channel.
            return base.Channel.VStorageObjectDeleteSnapshotEx_Task(_this, id, datastore, snapshotId);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ManagedObjectReference> VStorageObjectDeleteSnapshotEx_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId) {
            return base.Channel.VStorageObjectDeleteSnapshotEx_TaskAsync(_this, id, datastore, snapshotId);
        }
        
        /// <remarks/>
        public ManagedObjectReference VStorageObjectDeleteSnapshotEx2_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId) {
            // Has the same parameters as the Ex variant above but calls a different contract
            // operation. Choosing between the two decides which operation the service receives.
            return base.Channel.VStorageObjectDeleteSnapshotEx2_Task(_this, id, datastore, snapshotId);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ManagedObjectReference> VStorageObjectDeleteSnapshotEx2_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId) {
            return base.Channel.VStorageObjectDeleteSnapshotEx2_TaskAsync(_this, id, datastore, snapshotId);
        }
        
        /// <remarks/>
        public ManagedObjectReference RevertVStorageObjectEx_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId) {
            // Forwards id, datastore and snapshotId to the revert operation and returns the
            // reference from the reply.
            return base.Channel.RevertVStorageObjectEx_Task(_this, id, datastore, snapshotId);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ManagedObjectReference> RevertVStorageObjectEx_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId) {
            return base.Channel.RevertVStorageObjectEx_TaskAsync(_this, id, datastore, snapshotId);
        }
        
        /// <remarks/>
        public ManagedObjectReference HostCreateDisk_Task(ManagedObjectReference _this, VslmCreateSpec spec) {
            // The whole VslmCreateSpec is sent as one argument. The result is the
            // ManagedObjectReference the channel returns.
            return base.Channel.HostCreateDisk_Task(_this, spec);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ManagedObjectReference> HostCreateDisk_TaskAsync(ManagedObjectReference _this, VslmCreateSpec spec) {
            return base.Channel.HostCreateDisk_TaskAsync(_this, spec);
        }
        
        /// <remarks/>
        public VStorageObject HostRegisterDisk(ManagedObjectReference _this, string path, string name, bool modifyControlFlags) {
            // Returns a VStorageObject directly rather than a reference. path, name and
            // modifyControlFlags are passed through unchanged.
            return base.Channel.HostRegisterDisk(_this, path, name, modifyControlFlags);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<VStorageObject> HostRegisterDiskAsync(ManagedObjectReference _this, string path, string name, bool modifyControlFlags) {
            return base.Channel.HostRegisterDiskAsync(_this, path, name, modifyControlFlags);
        }
        
        /// <remarks/>
        public ManagedObjectReference HostExtendDisk_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, long newCapacityInMB) {
            // Has the same parameter shape as VStorageObjectExtendDiskEx_Task but calls a separate
            // contract operation.
            return base.Channel.HostExtendDisk_Task(_this, id, datastore, newCapacityInMB);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ManagedObjectReference> HostExtendDisk_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, long newCapacityInMB) {
            return base.Channel.HostExtendDisk_TaskAsync(_this, id, datastore, newCapacityInMB);
        }
        
        /// <remarks/>
        public ManagedObjectReference HostInflateDisk_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore) {
            // Takes no size argument, only id and datastore, and returns the reference from the
            // reply.
            return base.Channel.HostInflateDisk_Task(_this, id, datastore);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ManagedObjectReference> HostInflateDisk_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore) {
            return base.Channel.HostInflateDisk_TaskAsync(_this, id, datastore);
        }
        
        /// <remarks/>
        public void HostRenameVStorageObject(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string name) {
            // Has no result. The rename's outcome is known to the caller only through the absence
            // of an exception.
            base.Channel.HostRenameVStorageObject(_this, id, datastore, name);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task HostRenameVStorageObjectAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string name) {
            return base.Channel.HostRenameVStorageObjectAsync(_this, id, datastore, name);
        }
        
        /// <summary>
        /// Explicit member for the infrastructure policy query. It returns the full response from
        /// the channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        HostRetrieveVStorageInfrastructureObjectPolicyResponse VimPortType.HostRetrieveVStorageInfrastructureObjectPolicy(HostRetrieveVStorageInfrastructureObjectPolicyRequest request) {
            return base.Channel.HostRetrieveVStorageInfrastructureObjectPolicy(request);
        }
        
        /// <remarks/>
        public vslmInfrastructureObjectPolicy[] HostRetrieveVStorageInfrastructureObjectPolicy(ManagedObjectReference _this, ManagedObjectReference datastore) {
            // The request has only two fields, _this and datastore, and both are set before
            // dispatch.
            HostRetrieveVStorageInfrastructureObjectPolicyRequest inValue = new HostRetrieveVStorageInfrastructureObjectPolicyRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            // Goes through the explicit member, then the method returns the policy array from
            // returnval.
            HostRetrieveVStorageInfrastructureObjectPolicyResponse retVal = ((VimPortType)(this)).HostRetrieveVStorageInfrastructureObjectPolicy(inValue);
            return retVal.returnval;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<HostRetrieveVStorageInfrastructureObjectPolicyResponse> VimPortType.HostRetrieveVStorageInfrastructureObjectPolicyAsync(HostRetrieveVStorageInfrastructureObjectPolicyRequest request) {
            return base.Channel.HostRetrieveVStorageInfrastructureObjectPolicyAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<HostRetrieveVStorageInfrastructureObjectPolicyResponse> HostRetrieveVStorageInfrastructureObjectPolicyAsync(ManagedObjectReference _this, ManagedObjectReference datastore) {
            // Returns the response task rather than the policy array, so the caller unwraps
            // returnval after awaiting.
            HostRetrieveVStorageInfrastructureObjectPolicyRequest inValue = new HostRetrieveVStorageInfrastructureObjectPolicyRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            return ((VimPortType)(this)).HostRetrieveVStorageInfrastructureObjectPolicyAsync(inValue);
        }
        
        /// <remarks/>
        public ManagedObjectReference HostDeleteVStorageObject_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore) {
            // Forwards id and datastore for deletion and returns the ManagedObjectReference from
            // the reply.
            return base.Channel.HostDeleteVStorageObject_Task(_this, id, datastore);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ManagedObjectReference> HostDeleteVStorageObject_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore) {
            return base.Channel.HostDeleteVStorageObject_TaskAsync(_this, id, datastore);
        }
        
        /// <summary>
        /// Explicit member that forwards the storage-object request message and returns the whole
        /// response.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        HostRetrieveVStorageObjectResponse VimPortType.HostRetrieveVStorageObject(HostRetrieveVStorageObjectRequest request) {
            return base.Channel.HostRetrieveVStorageObject(request);
        }
        
        /// <remarks/>
        public VStorageObject HostRetrieveVStorageObject(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string[] diskInfoFlags) {
            // diskInfoFlags is a string array copied into the request unchanged. A null array is
            // passed on as null.
            HostRetrieveVStorageObjectRequest inValue = new HostRetrieveVStorageObjectRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            // All four fields are set before the call, matching the four parameters one to one.
            inValue.diskInfoFlags = diskInfoFlags;
            HostRetrieveVStorageObjectResponse retVal = ((VimPortType)(this)).HostRetrieveVStorageObject(inValue);
            // Returns the single VStorageObject held in returnval.
            return retVal.returnval;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<HostRetrieveVStorageObjectResponse> VimPortType.HostRetrieveVStorageObjectAsync(HostRetrieveVStorageObjectRequest request) {
            return base.Channel.HostRetrieveVStorageObjectAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<HostRetrieveVStorageObjectResponse> HostRetrieveVStorageObjectAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string[] diskInfoFlags) {
            // Builds the same request as the blocking overload. The awaited response still wraps
            // the VStorageObject in returnval.
            HostRetrieveVStorageObjectRequest inValue = new HostRetrieveVStorageObjectRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.diskInfoFlags = diskInfoFlags;
            return ((VimPortType)(this)).HostRetrieveVStorageObjectAsync(inValue);
        }
        
        /// <remarks/>
        public VStorageObjectStateInfo HostRetrieveVStorageObjectState(ManagedObjectReference _this, ID id, ManagedObjectReference datastore) {
            // Returns the VStorageObjectStateInfo from the reply as is. It is a direct call with
            // no request message.
            return base.Channel.HostRetrieveVStorageObjectState(_this, id, datastore);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<VStorageObjectStateInfo> HostRetrieveVStorageObjectStateAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore) {
            return base.Channel.HostRetrieveVStorageObjectStateAsync(_this, id, datastore);
        }
        
        /// <summary>
        /// Explicit member for listing storage objects on a datastore. It returns the full
        /// response.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        HostListVStorageObjectResponse VimPortType.HostListVStorageObject(HostListVStorageObjectRequest request) {
            return base.Channel.HostListVStorageObject(request);
        }
        
        /// <remarks/>
        public ID[] HostListVStorageObject(ManagedObjectReference _this, ManagedObjectReference datastore) {
            // Only the datastore is supplied besides _this. The ID array from returnval is
            // returned once the explicit member completes.
            HostListVStorageObjectRequest inValue = new HostListVStorageObjectRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            HostListVStorageObjectResponse retVal = ((VimPortType)(this)).HostListVStorageObject(inValue);
            return retVal.returnval;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<HostListVStorageObjectResponse> VimPortType.HostListVStorageObjectAsync(HostListVStorageObjectRequest request) {
            return base.Channel.HostListVStorageObjectAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<HostListVStorageObjectResponse> HostListVStorageObjectAsync(ManagedObjectReference _this, ManagedObjectReference datastore) {
            // The caller receives the response task and must read the ID array from returnval
            // after awaiting.
            HostListVStorageObjectRequest inValue = new HostListVStorageObjectRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            return ((VimPortType)(this)).HostListVStorageObjectAsync(inValue);
        }
        
        /// <remarks/>
        public ManagedObjectReference HostCloneVStorageObject_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, VslmCloneSpec spec) {
            // The VslmCloneSpec is forwarded with the source id and datastore, and the reference
            // from the reply is returned.
            return base.Channel.HostCloneVStorageObject_Task(_this, id, datastore, spec);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ManagedObjectReference> HostCloneVStorageObject_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, VslmCloneSpec spec) {
            return base.Channel.HostCloneVStorageObject_TaskAsync(_this, id, datastore, spec);
        }
        
        /// <remarks/>
        public ManagedObjectReference HostRelocateVStorageObject_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, VslmRelocateSpec spec) {
            // Takes the same argument shape as the clone call but with a VslmRelocateSpec, and
            // forwards it to a separate operation.
            return base.Channel.HostRelocateVStorageObject_Task(_this, id, datastore, spec);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ManagedObjectReference> HostRelocateVStorageObject_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, VslmRelocateSpec spec) {
            return base.Channel.HostRelocateVStorageObject_TaskAsync(_this, id, datastore, spec);
        }
        
        /// <summary>
        /// Explicit member that sends the set-flags request message and returns the response, which
        /// the public blocking overload ignores.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        HostSetVStorageObjectControlFlagsResponse VimPortType.HostSetVStorageObjectControlFlags(HostSetVStorageObjectControlFlagsRequest request) {
            return base.Channel.HostSetVStorageObjectControlFlags(request);
        }
        
        /// <remarks/>
        public void HostSetVStorageObjectControlFlags(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string[] controlFlags) {
            // Fills the request from the four parameters and dispatches it through the explicit
            // member. The response is discarded, so the method returns nothing.
            HostSetVStorageObjectControlFlagsRequest inValue = new HostSetVStorageObjectControlFlagsRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.controlFlags = controlFlags;
            ((VimPortType)(this)).HostSetVStorageObjectControlFlags(inValue);
        }
        
        /// <summary>
        /// Explicit Task form that forwards the set-flags request and returns the task for its
        /// response.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<HostSetVStorageObjectControlFlagsResponse> VimPortType.HostSetVStorageObjectControlFlagsAsync(HostSetVStorageObjectControlFlagsRequest request) {
            return base.Channel.HostSetVStorageObjectControlFlagsAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<HostSetVStorageObjectControlFlagsResponse> HostSetVStorageObjectControlFlagsAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string[] controlFlags) {
            // Unlike the void blocking overload, this returns
            // Task<HostSetVStorageObjectControlFlagsResponse>, exposing the response object to the
            // caller.
            HostSetVStorageObjectControlFlagsRequest inValue = new HostSetVStorageObjectControlFlagsRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.controlFlags = controlFlags;
            return ((VimPortType)(this)).HostSetVStorageObjectControlFlagsAsync(inValue);
        }
        
        /// <summary>
        /// Explicit member for clearing flags. It returns the full response to its caller.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        HostClearVStorageObjectControlFlagsResponse VimPortType.HostClearVStorageObjectControlFlags(HostClearVStorageObjectControlFlagsRequest request) {
            return base.Channel.HostClearVStorageObjectControlFlags(request);
        }
        
        /// <remarks/>
        public void HostClearVStorageObjectControlFlags(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string[] controlFlags) {
            // Mirrors the set-flags overload: the same four fields are filled, and the response
            // from the explicit member is dropped.
            HostClearVStorageObjectControlFlagsRequest inValue = new HostClearVStorageObjectControlFlagsRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.controlFlags = controlFlags;
            ((VimPortType)(this)).HostClearVStorageObjectControlFlags(inValue);
        }
        
        /// <summary>
        /// Explicit Task form that forwards the clear-flags request and returns its response task.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<HostClearVStorageObjectControlFlagsResponse> VimPortType.HostClearVStorageObjectControlFlagsAsync(HostClearVStorageObjectControlFlagsRequest request) {
            return base.Channel.HostClearVStorageObjectControlFlagsAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<HostClearVStorageObjectControlFlagsResponse> HostClearVStorageObjectControlFlagsAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string[] controlFlags) {
            // Returns the response task, whereas the blocking overload returns nothing.
            HostClearVStorageObjectControlFlagsRequest inValue = new HostClearVStorageObjectControlFlagsRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.controlFlags = controlFlags;
            return ((VimPortType)(this)).HostClearVStorageObjectControlFlagsAsync(inValue);
        }
        
        /// <remarks/>
        public ManagedObjectReference HostReconcileDatastoreInventory_Task(ManagedObjectReference _this, ManagedObjectReference datastore, bool deepCleansing) {
            // deepCleansing is forwarded as given, and the returned ManagedObjectReference comes
            // straight from the reply.
            return base.Channel.HostReconcileDatastoreInventory_Task(_this, datastore, deepCleansing);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ManagedObjectReference> HostReconcileDatastoreInventory_TaskAsync(ManagedObjectReference _this, ManagedObjectReference datastore, bool deepCleansing) {
            // Task form of the reconcile call. It yields the same ManagedObjectReference once the
            // caller awaits it.
            return base.Channel.HostReconcileDatastoreInventory_TaskAsync(_this, datastore, deepCleansing);
        }
        
        /// <remarks/>
        public void HostScheduleReconcileDatastoreInventory(ManagedObjectReference _this, ManagedObjectReference datastore, bool deepCleansing) {
            // Shares its parameters with the reconcile call above but calls a separate contract
            // operation and returns nothing.
            base.Channel.HostScheduleReconcileDatastoreInventory(_this, datastore, deepCleansing);
        }
    }
}
