/*
 * Exposes a remote service to callers as ordinary C# methods by forwarding each call over the WCF
 * channel that ClientBase<VimPortType> manages. Methods take one of two shapes. Most pass their
 * flat arguments straight to the same-named member of base.Channel and hand back its result or
 * task. The rest, where the VimPortType member takes a request object, pack the arguments into a
 * new request, call the explicit interface implementation through a cast to VimPortType, and in
 * the synchronous form return the response's returnval field. No state is kept here besides what
 * ClientBase holds, so calls need no particular order, and failures surface as exceptions from the
 * channel call.
 */
namespace Evteto.Calderex.Vim {
    
    
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {

        /// <summary>
        /// Packs the target reference and the health check array into a request and dispatches it
        /// through the VimPortType interface. Unlike the unwrapping synchronous methods below, the
        /// task yields the whole response object, so an awaiting caller reads its fields itself.
        /// </summary>
        public System.Threading.Tasks.Task<UpdateDVSHealthCheckConfig_TaskResponse> UpdateDVSHealthCheckConfig_TaskAsync(ManagedObjectReference _this, DVSHealthCheckConfig[] healthCheckConfig) {
            UpdateDVSHealthCheckConfig_TaskRequest inValue = new UpdateDVSHealthCheckConfig_TaskRequest();
            inValue._this = _this;
            inValue.healthCheckConfig = healthCheckConfig;
            // The cast selects the VimPortType member that takes the request object; this class
            // implements that member, so the call stays in the proxy until it reaches the channel.
            return ((VimPortType)(this)).UpdateDVSHealthCheckConfig_TaskAsync(inValue);
        }
        
        /// <summary>
        /// Flat-parameter shape: the arguments go to the channel in the same order and the
        /// reference it returns is passed back unchanged, with no checking of portgroupKey or of
        /// the result here.
        /// </summary>
        public ManagedObjectReference LookupDvPortGroup(ManagedObjectReference _this, string portgroupKey) {
            return base.Channel.LookupDvPortGroup(_this, portgroupKey);
        }
        
        /// <summary>
        /// Returns the channel's task without awaiting it, so completion, the resulting reference
        /// and any fault are all observed by whoever awaits the task.
        /// </summary>
        public System.Threading.Tasks.Task<ManagedObjectReference> LookupDvPortGroupAsync(ManagedObjectReference _this, string portgroupKey) {
            return base.Channel.LookupDvPortGroupAsync(_this, portgroupKey);
        }

        /// <summary>
        /// Explicit implementation of the request-based member. EditorBrowsable Advanced hides it
        /// from editor completion lists by default, and as an explicit implementation it is
        /// reachable only through a VimPortType reference. It forwards the request object to the
        /// channel untouched.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryConfigOptionDescriptorResponse VimPortType.QueryConfigOptionDescriptor(QueryConfigOptionDescriptorRequest request) {
            return base.Channel.QueryConfigOptionDescriptor(request);
        }
        
        /// <summary>
        /// Wraps _this, the only argument, into a request, sends it through the explicit member
        /// above and unwraps the array from the response. Whatever returnval holds, including null,
        /// goes back to the caller as is.
        /// </summary>
        public VirtualMachineConfigOptionDescriptor[] QueryConfigOptionDescriptor(ManagedObjectReference _this) {
            QueryConfigOptionDescriptorRequest inValue = new QueryConfigOptionDescriptorRequest();
            inValue._this = _this;
            // If the channel call throws, this line never completes and nothing is unwrapped; the
            // fault reaches the caller as the exception itself.
            QueryConfigOptionDescriptorResponse retVal = ((VimPortType)(this)).QueryConfigOptionDescriptor(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Asynchronous twin of the explicit member above: the request object is forwarded and the
        /// channel's task is returned without awaiting.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<QueryConfigOptionDescriptorResponse> VimPortType.QueryConfigOptionDescriptorAsync(QueryConfigOptionDescriptorRequest request) {
            return base.Channel.QueryConfigOptionDescriptorAsync(request);
        }
        
        /// <summary>
        /// Returns Task&lt;QueryConfigOptionDescriptorResponse&gt;, not the descriptor array the
        /// synchronous overload gives, so after awaiting, the caller reads returnval from the
        /// response.
        /// </summary>
        public System.Threading.Tasks.Task<QueryConfigOptionDescriptorResponse> QueryConfigOptionDescriptorAsync(ManagedObjectReference _this) {
            QueryConfigOptionDescriptorRequest inValue = new QueryConfigOptionDescriptorRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).QueryConfigOptionDescriptorAsync(inValue);
        }
        
        /// <summary>
        /// Both references and the key string go to the channel in the order the contract member
        /// declares them; host is passed as given, null included, and any interpretation is left to
        /// the service.
        /// </summary>
        public VirtualMachineConfigOption QueryConfigOption(ManagedObjectReference _this, string key, ManagedObjectReference host) {
            return base.Channel.QueryConfigOption(_this, key, host);
        }
        
        public System.Threading.Tasks.Task<VirtualMachineConfigOption> QueryConfigOptionAsync(ManagedObjectReference _this, string key, ManagedObjectReference host) {
            return base.Channel.QueryConfigOptionAsync(_this, key, host);
        }
        
        /// <summary>
        /// Returns the same type as QueryConfigOption, but the query is described by a single spec
        /// object instead of a key and host pair.
        /// </summary>
        public VirtualMachineConfigOption QueryConfigOptionEx(ManagedObjectReference _this, EnvironmentBrowserConfigOptionQuerySpec spec) {
            return base.Channel.QueryConfigOptionEx(_this, spec);
        }
        
        public System.Threading.Tasks.Task<VirtualMachineConfigOption> QueryConfigOptionExAsync(ManagedObjectReference _this, EnvironmentBrowserConfigOptionQuerySpec spec) {
            return base.Channel.QueryConfigOptionExAsync(_this, spec);
        }
        
        /// <summary>
        /// QueryConfigTarget and QueryTargetCapabilities share this shape: the target reference
        /// plus a host reference, forwarded unchanged, each returning the object the channel
        /// deserializes.
        /// </summary>
        public ConfigTarget QueryConfigTarget(ManagedObjectReference _this, ManagedObjectReference host) {
            return base.Channel.QueryConfigTarget(_this, host);
        }
        
        public System.Threading.Tasks.Task<ConfigTarget> QueryConfigTargetAsync(ManagedObjectReference _this, ManagedObjectReference host) {
            return base.Channel.QueryConfigTargetAsync(_this, host);
        }
        
        public HostCapability QueryTargetCapabilities(ManagedObjectReference _this, ManagedObjectReference host) {
            return base.Channel.QueryTargetCapabilities(_this, host);
        }
        
        public System.Threading.Tasks.Task<HostCapability> QueryTargetCapabilitiesAsync(ManagedObjectReference _this, ManagedObjectReference host) {
            return base.Channel.QueryTargetCapabilitiesAsync(_this, host);
        }

        /// <summary>
        /// The lowercase name matches the VimPortType member this method implicitly implements;
        /// renaming it would stop it satisfying the interface. It returns nothing, so only an
        /// exception signals failure.
        /// </summary>
        public void setCustomValue(ManagedObjectReference _this, string key, string value) {
            base.Channel.setCustomValue(_this, key, value);
        }
        
        /// <summary>
        /// The non-generic Task completes when the channel call does; awaiting it is the only way
        /// for an async caller to observe a fault.
        /// </summary>
        public System.Threading.Tasks.Task setCustomValueAsync(ManagedObjectReference _this, string key, string value) {
            return base.Channel.setCustomValueAsync(_this, key, value);
        }
        
        /// <summary>
        /// The extension methods from here to SetServiceAccountAsync identify the extension by the
        /// extensionKey string or pass the whole Extension object, and forward these, with the
        /// other arguments, straight to the channel.
        /// </summary>
        public void UnregisterExtension(ManagedObjectReference _this, string extensionKey) {
            base.Channel.UnregisterExtension(_this, extensionKey);
        }
        
        public System.Threading.Tasks.Task UnregisterExtensionAsync(ManagedObjectReference _this, string extensionKey) {
            return base.Channel.UnregisterExtensionAsync(_this, extensionKey);
        }
        
        /// <summary>
        /// The Extension returned is the channel's result as is; this method adds no lookup or
        /// caching of its own.
        /// </summary>
        public Extension FindExtension(ManagedObjectReference _this, string extensionKey) {
            return base.Channel.FindExtension(_this, extensionKey);
        }
        
        public System.Threading.Tasks.Task<Extension> FindExtensionAsync(ManagedObjectReference _this, string extensionKey) {
            return base.Channel.FindExtensionAsync(_this, extensionKey);
        }
        
        /// <summary>
        /// RegisterExtension and UpdateExtension take the same whole Extension object and differ
        /// only in the contract member they call.
        /// </summary>
        public void RegisterExtension(ManagedObjectReference _this, Extension extension) {
            base.Channel.RegisterExtension(_this, extension);
        }
        
        public System.Threading.Tasks.Task RegisterExtensionAsync(ManagedObjectReference _this, Extension extension) {
            return base.Channel.RegisterExtensionAsync(_this, extension);
        }
        
        public void UpdateExtension(ManagedObjectReference _this, Extension extension) {
            base.Channel.UpdateExtension(_this, extension);
        }
        
        public System.Threading.Tasks.Task UpdateExtensionAsync(ManagedObjectReference _this, Extension extension) {
            return base.Channel.UpdateExtensionAsync(_this, extension);
        }
        
        /// <summary>
        /// Takes only the target reference; the string returned is the channel's result, passed
        /// back unchanged.
        /// </summary>
        public string GetPublicKey(ManagedObjectReference _this) {
            return base.Channel.GetPublicKey(_this);
        }
        
        public System.Threading.Tasks.Task<string> GetPublicKeyAsync(ManagedObjectReference _this) {
            return base.Channel.GetPublicKeyAsync(_this);
        }
        
        /// <summary>
        /// SetPublicKey, SetExtensionCertificate and SetServiceAccount share one shape: the target,
        /// extensionKey, then one string value, all forwarded in declaration order.
        /// </summary>
        public void SetPublicKey(ManagedObjectReference _this, string extensionKey, string publicKey) {
            base.Channel.SetPublicKey(_this, extensionKey, publicKey);
        }
        
        public System.Threading.Tasks.Task SetPublicKeyAsync(ManagedObjectReference _this, string extensionKey, string publicKey) {
            return base.Channel.SetPublicKeyAsync(_this, extensionKey, publicKey);
        }
        
        public void SetExtensionCertificate(ManagedObjectReference _this, string extensionKey, string certificatePem) {
            base.Channel.SetExtensionCertificate(_this, extensionKey, certificatePem);
        }
        
        public System.Threading.Tasks.Task SetExtensionCertificateAsync(ManagedObjectReference _this, string extensionKey, string certificatePem) {
            return base.Channel.SetExtensionCertificateAsync(_this, extensionKey, certificatePem);
        }
        
        public void SetServiceAccount(ManagedObjectReference _this, string extensionKey, string serviceAccount) {
            base.Channel.SetServiceAccount(_this, extensionKey, serviceAccount);
        }
        
        public System.Threading.Tasks.Task SetServiceAccountAsync(ManagedObjectReference _this, string extensionKey, string serviceAccount) {
            return base.Channel.SetServiceAccountAsync(_this, extensionKey, serviceAccount);
        }

        /// <summary>
        /// Explicit request-based member for QueryManagedBy, forwarding the request to the channel;
        /// hidden from completion lists like the other Advanced members.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryManagedByResponse VimPortType.QueryManagedBy(QueryManagedByRequest request) {
            return base.Channel.QueryManagedBy(request);
        }
        
        /// <summary>
        /// Builds a request from _this and extensionKey, dispatches it through the explicit member
        /// and returns the array of references from returnval.
        /// </summary>
        public ManagedObjectReference[] QueryManagedBy(ManagedObjectReference _this, string extensionKey) {
            QueryManagedByRequest inValue = new QueryManagedByRequest();
            inValue._this = _this;
            inValue.extensionKey = extensionKey;
            QueryManagedByResponse retVal = ((VimPortType)(this)).QueryManagedBy(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<QueryManagedByResponse> VimPortType.QueryManagedByAsync(QueryManagedByRequest request) {
            return base.Channel.QueryManagedByAsync(request);
        }
        
        /// <summary>
        /// Builds the same request as the synchronous overload, but the task yields the whole
        /// QueryManagedByResponse rather than the array.
        /// </summary>
        public System.Threading.Tasks.Task<QueryManagedByResponse> QueryManagedByAsync(ManagedObjectReference _this, string extensionKey) {
            QueryManagedByRequest inValue = new QueryManagedByRequest();
            inValue._this = _this;
            inValue.extensionKey = extensionKey;
            return ((VimPortType)(this)).QueryManagedByAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryExtensionIpAllocationUsageResponse VimPortType.QueryExtensionIpAllocationUsage(QueryExtensionIpAllocationUsageRequest request) {
            return base.Channel.QueryExtensionIpAllocationUsage(request);
        }
        
        /// <summary>
        /// The extensionKeys array is placed on the request as given; its contents and length are
        /// not checked here, and the usage array comes back from returnval.
        /// </summary>
        public ExtensionManagerIpAllocationUsage[] QueryExtensionIpAllocationUsage(ManagedObjectReference _this, string[] extensionKeys) {
            QueryExtensionIpAllocationUsageRequest inValue = new QueryExtensionIpAllocationUsageRequest();
            inValue._this = _this;
            inValue.extensionKeys = extensionKeys;
            QueryExtensionIpAllocationUsageResponse retVal = ((VimPortType)(this)).QueryExtensionIpAllocationUsage(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<QueryExtensionIpAllocationUsageResponse> VimPortType.QueryExtensionIpAllocationUsageAsync(QueryExtensionIpAllocationUsageRequest request) {
            return base.Channel.QueryExtensionIpAllocationUsageAsync(request);
        }
        
        /// <summary>
        /// Sends the same request as the synchronous overload; the task result is the response
        /// wrapper, whose returnval holds the usage array.
        /// </summary>
        public System.Threading.Tasks.Task<QueryExtensionIpAllocationUsageResponse> QueryExtensionIpAllocationUsageAsync(ManagedObjectReference _this, string[] extensionKeys) {
            QueryExtensionIpAllocationUsageRequest inValue = new QueryExtensionIpAllocationUsageRequest();
            inValue._this = _this;
            inValue.extensionKeys = extensionKeys;
            return ((VimPortType)(this)).QueryExtensionIpAllocationUsageAsync(inValue);
        }
        
        /// <summary>
        /// The six arguments pass to the channel in declaration order. Swapping sourceName and
        /// destinationName, both strings, would still compile, so callers must keep the order
        /// themselves. The returned reference is whatever the channel yields.
        /// </summary>
        public ManagedObjectReference MoveDatastoreFile_Task(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destinationName, ManagedObjectReference destinationDatacenter, bool force) {
            return base.Channel.MoveDatastoreFile_Task(_this, sourceName, sourceDatacenter, destinationName, destinationDatacenter, force);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> MoveDatastoreFile_TaskAsync(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destinationName, ManagedObjectReference destinationDatacenter, bool force) {
            return base.Channel.MoveDatastoreFile_TaskAsync(_this, sourceName, sourceDatacenter, destinationName, destinationDatacenter, force);
        }
        
        /// <summary>
        /// Same parameter list and order as MoveDatastoreFile_Task; only the contract member
        /// differs.
        /// </summary>
        public ManagedObjectReference CopyDatastoreFile_Task(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destinationName, ManagedObjectReference destinationDatacenter, bool force) {
            return base.Channel.CopyDatastoreFile_Task(_this, sourceName, sourceDatacenter, destinationName, destinationDatacenter, force);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CopyDatastoreFile_TaskAsync(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destinationName, ManagedObjectReference destinationDatacenter, bool force) {
            return base.Channel.CopyDatastoreFile_TaskAsync(_this, sourceName, sourceDatacenter, destinationName, destinationDatacenter, force);
        }
        
        /// <summary>
        /// Takes a single name and a datacenter reference, forwarding both with the target.
        /// </summary>
        public ManagedObjectReference DeleteDatastoreFile_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            return base.Channel.DeleteDatastoreFile_Task(_this, name, datacenter);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> DeleteDatastoreFile_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            return base.Channel.DeleteDatastoreFile_TaskAsync(_this, name, datacenter);
        }
        
        /// <summary>
        /// The createParentDirectories flag is passed through unchanged; the return is void, so
        /// success is the absence of an exception.
        /// </summary>
        public void MakeDirectory(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, bool createParentDirectories) {
            base.Channel.MakeDirectory(_this, name, datacenter, createParentDirectories);
        }
        
        public System.Threading.Tasks.Task MakeDirectoryAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, bool createParentDirectories) {
            return base.Channel.MakeDirectoryAsync(_this, name, datacenter, createParentDirectories);
        }
        
        /// <summary>
        /// Forwards four arguments in order, the last being the owner string.
        /// </summary>
        public void ChangeOwner(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, string owner) {
            base.Channel.ChangeOwner(_this, name, datacenter, owner);
        }
        
        public System.Threading.Tasks.Task ChangeOwnerAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, string owner) {
            return base.Channel.ChangeOwnerAsync(_this, name, datacenter, owner);
        }
        
        /// <summary>
        /// Returns the FileLockInfoResult the channel deserializes for the given path and host.
        /// </summary>
        public FileLockInfoResult QueryFileLockInfo(ManagedObjectReference _this, string path, ManagedObjectReference host) {
            return base.Channel.QueryFileLockInfo(_this, path, host);
        }
        
        public System.Threading.Tasks.Task<FileLockInfoResult> QueryFileLockInfoAsync(ManagedObjectReference _this, string path, ManagedObjectReference host) {
            return base.Channel.QueryFileLockInfoAsync(_this, path, host);
        }
        
        /// <summary>
        /// CreateFolder, CreateDatacenter and CreateStoragePod all take the target and a name and
        /// return the reference the channel yields.
        /// </summary>
        public ManagedObjectReference CreateFolder(ManagedObjectReference _this, string name) {
            return base.Channel.CreateFolder(_this, name);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CreateFolderAsync(ManagedObjectReference _this, string name) {
            return base.Channel.CreateFolderAsync(_this, name);
        }

        /// <summary>
        /// Explicit request-based member for MoveIntoFolder_Task, forwarding the request unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveIntoFolder_TaskResponse VimPortType.MoveIntoFolder_Task(MoveIntoFolder_TaskRequest request) {
            return base.Channel.MoveIntoFolder_Task(request);
        }
        
        /// <summary>
        /// Puts the list array on a request with _this, sends it through the explicit member and
        /// unwraps the single reference from returnval.
        /// </summary>
        public ManagedObjectReference MoveIntoFolder_Task(ManagedObjectReference _this, ManagedObjectReference[] list) {
            MoveIntoFolder_TaskRequest inValue = new MoveIntoFolder_TaskRequest();
            inValue._this = _this;
            inValue.list = list;
            MoveIntoFolder_TaskResponse retVal = ((VimPortType)(this)).MoveIntoFolder_Task(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<MoveIntoFolder_TaskResponse> VimPortType.MoveIntoFolder_TaskAsync(MoveIntoFolder_TaskRequest request) {
            return base.Channel.MoveIntoFolder_TaskAsync(request);
        }
        
        /// <summary>
        /// Returns Task&lt;MoveIntoFolder_TaskResponse&gt;, so after awaiting, the reference is
        /// read from returnval.
        /// </summary>
        public System.Threading.Tasks.Task<MoveIntoFolder_TaskResponse> MoveIntoFolder_TaskAsync(ManagedObjectReference _this, ManagedObjectReference[] list) {
            MoveIntoFolder_TaskRequest inValue = new MoveIntoFolder_TaskRequest();
            inValue._this = _this;
            inValue.list = list;
            return ((VimPortType)(this)).MoveIntoFolder_TaskAsync(inValue);
        }
        
        /// <summary>
        /// The config spec, pool and host go to the channel in that order after the target.
        /// </summary>
        public ManagedObjectReference CreateVM_Task(ManagedObjectReference _this, VirtualMachineConfigSpec config, ManagedObjectReference pool, ManagedObjectReference host) {
            return base.Channel.CreateVM_Task(_this, config, pool, host);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CreateVM_TaskAsync(ManagedObjectReference _this, VirtualMachineConfigSpec config, ManagedObjectReference pool, ManagedObjectReference host) {
            return base.Channel.CreateVM_TaskAsync(_this, config, pool, host);
        }
        
        /// <summary>
        /// asTemplate is forwarded as a plain bool alongside the path, name, pool and host.
        /// </summary>
        public ManagedObjectReference RegisterVM_Task(ManagedObjectReference _this, string path, string name, bool asTemplate, ManagedObjectReference pool, ManagedObjectReference host) {
            return base.Channel.RegisterVM_Task(_this, path, name, asTemplate, pool, host);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> RegisterVM_TaskAsync(ManagedObjectReference _this, string path, string name, bool asTemplate, ManagedObjectReference pool, ManagedObjectReference host) {
            return base.Channel.RegisterVM_TaskAsync(_this, path, name, asTemplate, pool, host);
        }
        
        /// <summary>
        /// CreateCluster and CreateClusterEx differ only in the spec type, ClusterConfigSpec or
        /// ClusterConfigSpecEx, and the contract member called.
        /// </summary>
        public ManagedObjectReference CreateCluster(ManagedObjectReference _this, string name, ClusterConfigSpec spec) {
            return base.Channel.CreateCluster(_this, name, spec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CreateClusterAsync(ManagedObjectReference _this, string name, ClusterConfigSpec spec) {
            return base.Channel.CreateClusterAsync(_this, name, spec);
        }
        
        public ManagedObjectReference CreateClusterEx(ManagedObjectReference _this, string name, ClusterConfigSpecEx spec) {
            return base.Channel.CreateClusterEx(_this, name, spec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CreateClusterExAsync(ManagedObjectReference _this, string name, ClusterConfigSpecEx spec) {
            return base.Channel.CreateClusterExAsync(_this, name, spec);
        }
        
        /// <summary>
        /// Forwards five arguments in declaration order, including the addConnected flag and the
        /// license string.
        /// </summary>
        public ManagedObjectReference AddStandaloneHost_Task(ManagedObjectReference _this, HostConnectSpec spec, ComputeResourceConfigSpec compResSpec, bool addConnected, string license) {
            return base.Channel.AddStandaloneHost_Task(_this, spec, compResSpec, addConnected, license);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> AddStandaloneHost_TaskAsync(ManagedObjectReference _this, HostConnectSpec spec, ComputeResourceConfigSpec compResSpec, bool addConnected, string license) {
            return base.Channel.AddStandaloneHost_TaskAsync(_this, spec, compResSpec, addConnected, license);
        }
        
        public ManagedObjectReference CreateDatacenter(ManagedObjectReference _this, string name) {
            return base.Channel.CreateDatacenter(_this, name);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CreateDatacenterAsync(ManagedObjectReference _this, string name) {
            return base.Channel.CreateDatacenterAsync(_this, name);
        }
        
        /// <summary>
        /// Takes only the target reference and returns the reference the channel yields.
        /// </summary>
        public ManagedObjectReference UnregisterAndDestroy_Task(ManagedObjectReference _this) {
            return base.Channel.UnregisterAndDestroy_Task(_this);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> UnregisterAndDestroy_TaskAsync(ManagedObjectReference _this) {
            return base.Channel.UnregisterAndDestroy_TaskAsync(_this);
        }
        
        /// <summary>
        /// The DVSCreateSpec is passed through as the sole argument after the target.
        /// </summary>
        public ManagedObjectReference CreateDVS_Task(ManagedObjectReference _this, DVSCreateSpec spec) {
            return base.Channel.CreateDVS_Task(_this, spec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CreateDVS_TaskAsync(ManagedObjectReference _this, DVSCreateSpec spec) {
            return base.Channel.CreateDVS_TaskAsync(_this, spec);
        }
        
        public ManagedObjectReference CreateStoragePod(ManagedObjectReference _this, string name) {
            return base.Channel.CreateStoragePod(_this, name);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CreateStoragePodAsync(ManagedObjectReference _this, string name) {
            return base.Channel.CreateStoragePodAsync(_this, name);
        }

        /// <summary>
        /// Explicit request-based member for BatchAddStandaloneHosts_Task, hidden from completion
        /// lists and reached only through a VimPortType reference.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        BatchAddStandaloneHosts_TaskResponse VimPortType.BatchAddStandaloneHosts_Task(BatchAddStandaloneHosts_TaskRequest request) {
            return base.Channel.BatchAddStandaloneHosts_Task(request);
        }
        
        /// <summary>
        /// Assigns all four arguments to the request fields of the same names, sends the request
        /// through the explicit member and unwraps returnval. Every field has to be set before the
        /// dispatch line, since the request is sent as it stands at that point.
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

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<BatchAddStandaloneHosts_TaskResponse> VimPortType.BatchAddStandaloneHosts_TaskAsync(BatchAddStandaloneHosts_TaskRequest request) {
            return base.Channel.BatchAddStandaloneHosts_TaskAsync(request);
        }
        
        /// <summary>
        /// Fills the same four request fields as the synchronous overload; the task yields the
        /// response wrapper, not the bare reference.
        /// </summary>
        public System.Threading.Tasks.Task<BatchAddStandaloneHosts_TaskResponse> BatchAddStandaloneHosts_TaskAsync(ManagedObjectReference _this, FolderNewHostSpec[] newHosts, ComputeResourceConfigSpec compResSpec, bool addConnected) {
            BatchAddStandaloneHosts_TaskRequest inValue = new BatchAddStandaloneHosts_TaskRequest();
            inValue._this = _this;
            inValue.newHosts = newHosts;
            inValue.compResSpec = compResSpec;
            inValue.addConnected = addConnected;
            return ((VimPortType)(this)).BatchAddStandaloneHosts_TaskAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        BatchAddHostsToCluster_TaskResponse VimPortType.BatchAddHostsToCluster_Task(BatchAddHostsToCluster_TaskRequest request) {
            return base.Channel.BatchAddHostsToCluster_Task(request);
        }
        
        /// <summary>
        /// The six arguments map one to one onto request fields; desiredState is a free string that
        /// this method does not validate. The single reference is unwrapped from returnval.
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

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<BatchAddHostsToCluster_TaskResponse> VimPortType.BatchAddHostsToCluster_TaskAsync(BatchAddHostsToCluster_TaskRequest request) {
            return base.Channel.BatchAddHostsToCluster_TaskAsync(request);
        }
        
        /// <summary>
        /// Builds the same six-field request as the synchronous overload and returns a task of the
        /// response wrapper.
        /// </summary>
        public System.Threading.Tasks.Task<BatchAddHostsToCluster_TaskResponse> BatchAddHostsToCluster_TaskAsync(ManagedObjectReference _this, ManagedObjectReference cluster, FolderNewHostSpec[] newHosts, ManagedObjectReference[] existingHosts, ComputeResourceConfigSpec compResSpec, string desiredState) {
            BatchAddHostsToCluster_TaskRequest inValue = new BatchAddHostsToCluster_TaskRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.newHosts = newHosts;
            inValue.existingHosts = existingHosts;
            inValue.compResSpec = compResSpec;
            inValue.desiredState = desiredState;
            return ((VimPortType)(this)).BatchAddHostsToCluster_TaskAsync(inValue);
        }

        /// <summary>
        /// Explicit request-based member for RegisterHealthUpdateProvider, forwarding the request
        /// unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RegisterHealthUpdateProviderResponse VimPortType.RegisterHealthUpdateProvider(RegisterHealthUpdateProviderRequest request) {
            return base.Channel.RegisterHealthUpdateProvider(request);
        }
        
        /// <summary>
        /// Packs the name and the healthUpdateInfo array into a request and returns the string held
        /// in returnval.
        /// </summary>
        public string RegisterHealthUpdateProvider(ManagedObjectReference _this, string name, HealthUpdateInfo[] healthUpdateInfo) {
            RegisterHealthUpdateProviderRequest inValue = new RegisterHealthUpdateProviderRequest();
            inValue._this = _this;
            inValue.name = name;
            inValue.healthUpdateInfo = healthUpdateInfo;
            RegisterHealthUpdateProviderResponse retVal = ((VimPortType)(this)).RegisterHealthUpdateProvider(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<RegisterHealthUpdateProviderResponse> VimPortType.RegisterHealthUpdateProviderAsync(RegisterHealthUpdateProviderRequest request) {
            return base.Channel.RegisterHealthUpdateProviderAsync(request);
        }
        
        /// <summary>
        /// The task yields RegisterHealthUpdateProviderResponse, so the string is read from
        /// returnval after awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<RegisterHealthUpdateProviderResponse> RegisterHealthUpdateProviderAsync(ManagedObjectReference _this, string name, HealthUpdateInfo[] healthUpdateInfo) {
            RegisterHealthUpdateProviderRequest inValue = new RegisterHealthUpdateProviderRequest();
            inValue._this = _this;
            inValue.name = name;
            inValue.healthUpdateInfo = healthUpdateInfo;
            return ((VimPortType)(this)).RegisterHealthUpdateProviderAsync(inValue);
        }
        
        /// <summary>
        /// Takes the provider id as a string and forwards it with the target; the return is void,
        /// so failure shows only as an exception.
        /// </summary>
        public void UnregisterHealthUpdateProvider(ManagedObjectReference _this, string providerId) {
            base.Channel.UnregisterHealthUpdateProvider(_this, providerId);
        }
        
        public System.Threading.Tasks.Task UnregisterHealthUpdateProviderAsync(ManagedObjectReference _this, string providerId) {
            return base.Channel.UnregisterHealthUpdateProviderAsync(_this, providerId);
        }

        /// <summary>
        /// Explicit request-based member for QueryProviderList.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryProviderListResponse VimPortType.QueryProviderList(QueryProviderListRequest request) {
            return base.Channel.QueryProviderList(request);
        }
        
        /// <summary>
        /// The request carries only _this; the string array from returnval is returned as is.
        /// </summary>
        public string[] QueryProviderList(ManagedObjectReference _this) {
            QueryProviderListRequest inValue = new QueryProviderListRequest();
            inValue._this = _this;
            QueryProviderListResponse retVal = ((VimPortType)(this)).QueryProviderList(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<QueryProviderListResponse> VimPortType.QueryProviderListAsync(QueryProviderListRequest request) {
            return base.Channel.QueryProviderListAsync(request);
        }
        
        /// <summary>
        /// Returns a task of the response wrapper; returnval holds the string array.
        /// </summary>
        public System.Threading.Tasks.Task<QueryProviderListResponse> QueryProviderListAsync(ManagedObjectReference _this) {
            QueryProviderListRequest inValue = new QueryProviderListRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).QueryProviderListAsync(inValue);
        }
        
        /// <summary>
        /// HasProvider and QueryProviderName both take the target and an id string, forwarded
        /// unchanged.
        /// </summary>
        public bool HasProvider(ManagedObjectReference _this, string id) {
            return base.Channel.HasProvider(_this, id);
        }
        
        public System.Threading.Tasks.Task<bool> HasProviderAsync(ManagedObjectReference _this, string id) {
            return base.Channel.HasProviderAsync(_this, id);
        }
        
        public string QueryProviderName(ManagedObjectReference _this, string id) {
            return base.Channel.QueryProviderName(_this, id);
        }
        
        public System.Threading.Tasks.Task<string> QueryProviderNameAsync(ManagedObjectReference _this, string id) {
            return base.Channel.QueryProviderNameAsync(_this, id);
        }

        /// <summary>
        /// Explicit request-based member for QueryHealthUpdateInfos.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryHealthUpdateInfosResponse VimPortType.QueryHealthUpdateInfos(QueryHealthUpdateInfosRequest request) {
            return base.Channel.QueryHealthUpdateInfos(request);
        }
        
        /// <summary>
        /// The request carries _this and providerId; the HealthUpdateInfo array is unwrapped from
        /// returnval.
        /// </summary>
        public HealthUpdateInfo[] QueryHealthUpdateInfos(ManagedObjectReference _this, string providerId) {
            QueryHealthUpdateInfosRequest inValue = new QueryHealthUpdateInfosRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            QueryHealthUpdateInfosResponse retVal = ((VimPortType)(this)).QueryHealthUpdateInfos(inValue);
            return retVal.returnval;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<QueryHealthUpdateInfosResponse> VimPortType.QueryHealthUpdateInfosAsync(QueryHealthUpdateInfosRequest request) {
            return base.Channel.QueryHealthUpdateInfosAsync(request);
        }
        
        /// <summary>
        /// Yields the response wrapper rather than the array.
        /// </summary>
        public System.Threading.Tasks.Task<QueryHealthUpdateInfosResponse> QueryHealthUpdateInfosAsync(ManagedObjectReference _this, string providerId) {
            QueryHealthUpdateInfosRequest inValue = new QueryHealthUpdateInfosRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            return ((VimPortType)(this)).QueryHealthUpdateInfosAsync(inValue);
        }

        /// <summary>
        /// Explicit request-based member for AddMonitoredEntities, forwarding to the channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        AddMonitoredEntitiesResponse VimPortType.AddMonitoredEntities(AddMonitoredEntitiesRequest request) {
            return base.Channel.AddMonitoredEntities(request);
        }
        
        /// <summary>
        /// Fills _this, providerId and entities on a request and sends it through the explicit
        /// member. The method is void, so the response never reaches the caller.
        /// </summary>
        public void AddMonitoredEntities(ManagedObjectReference _this, string providerId, ManagedObjectReference[] entities) {
            AddMonitoredEntitiesRequest inValue = new AddMonitoredEntitiesRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            inValue.entities = entities;
            AddMonitoredEntitiesResponse retVal = ((VimPortType)(this)).AddMonitoredEntities(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<AddMonitoredEntitiesResponse> VimPortType.AddMonitoredEntitiesAsync(AddMonitoredEntitiesRequest request) {
            return base.Channel.AddMonitoredEntitiesAsync(request);
        }
        
        /// <summary>
        /// Unlike the void synchronous overload, the task here yields AddMonitoredEntitiesResponse.
        /// </summary>
        public System.Threading.Tasks.Task<AddMonitoredEntitiesResponse> AddMonitoredEntitiesAsync(ManagedObjectReference _this, string providerId, ManagedObjectReference[] entities) {
            AddMonitoredEntitiesRequest inValue = new AddMonitoredEntitiesRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            inValue.entities = entities;
            return ((VimPortType)(this)).AddMonitoredEntitiesAsync(inValue);
        }

        /// <summary>
        /// Explicit request-based member for RemoveMonitoredEntities.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveMonitoredEntitiesResponse VimPortType.RemoveMonitoredEntities(RemoveMonitoredEntitiesRequest request) {
            return base.Channel.RemoveMonitoredEntities(request);
        }
        
        /// <summary>
        /// Mirrors AddMonitoredEntities: the same three request fields are sent through the
        /// explicit member, and nothing is returned.
        /// </summary>
        public void RemoveMonitoredEntities(ManagedObjectReference _this, string providerId, ManagedObjectReference[] entities) {
            RemoveMonitoredEntitiesRequest inValue = new RemoveMonitoredEntitiesRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            inValue.entities = entities;
            RemoveMonitoredEntitiesResponse retVal = ((VimPortType)(this)).RemoveMonitoredEntities(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<RemoveMonitoredEntitiesResponse> VimPortType.RemoveMonitoredEntitiesAsync(RemoveMonitoredEntitiesRequest request) {
            return base.Channel.RemoveMonitoredEntitiesAsync(request);
        }
        
        /// <summary>
        /// Returns a task of the response wrapper, so an async caller can await completion even
        /// though the synchronous form returns nothing.
        /// </summary>
        public System.Threading.Tasks.Task<RemoveMonitoredEntitiesResponse> RemoveMonitoredEntitiesAsync(ManagedObjectReference _this, string providerId, ManagedObjectReference[] entities) {
            RemoveMonitoredEntitiesRequest inValue = new RemoveMonitoredEntitiesRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            inValue.entities = entities;
            return ((VimPortType)(this)).RemoveMonitoredEntitiesAsync(inValue);
        }
    }
}
