/*
 * Sends storage-management operations of the VimPortType service contract through a
 * System.ServiceModel ClientBase proxy, covering VMFS volumes, adapter rescans, iSCSI adapter
 * settings and targets, multipath policy and SCSI LUNs. Each operation has a blocking form and a
 * Task-returning form, and every call ends at base.Channel, the channel object ClientBase exposes
 * for the contract. Operations whose contract uses a request/response wrapper get two layers: a
 * hidden explicit interface member that passes a finished wrapper to the channel, and a public
 * overload that fills a new wrapper from plain arguments and reaches the hidden member by casting
 * this to VimPortType. Other operations hand their plain arguments to the channel in one step.
 * Nothing here validates, copies or catches, so nulls, empty arrays and exceptions raised by the
 * channel reach the service or the caller unchanged.
 */
namespace Evteto.Calderex.Vim {
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<Evteto.Calderex.Vim.VimPortType>, Evteto.Calderex.Vim.VimPortType {
        /// <summary>
        /// Explicit interface implementation, so it can only be called through a VimPortType
        /// reference; the EditorBrowsable Advanced mark keeps it out of ordinary member listings,
        /// which steers callers to the plain-argument overload below. It hands the already built
        /// wrapper to the channel and returns the channel's task untouched.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.MountVmfsVolumeEx_TaskResponse> Evteto.Calderex.Vim.VimPortType.MountVmfsVolumeEx_TaskAsync(Evteto.Calderex.Vim.MountVmfsVolumeEx_TaskRequest request) {
            return base.Channel.MountVmfsVolumeEx_TaskAsync(request);
        }
        
        /// <summary>
        /// Builds the wrapper from plain arguments and returns a task of the whole response
        /// wrapper, not of its returnval, so an awaiting caller reads the result from the
        /// response's returnval field itself. The task comes straight from the channel; this method
        /// neither awaits nor wraps it, so a failure shows up when the task is awaited.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.MountVmfsVolumeEx_TaskResponse> MountVmfsVolumeEx_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] vmfsUuid) {
            // A new request object is built on every call, so two calls made at the same time on
            // this client never share a wrapper instance.
            Evteto.Calderex.Vim.MountVmfsVolumeEx_TaskRequest inValue = new Evteto.Calderex.Vim.MountVmfsVolumeEx_TaskRequest();
            inValue._this = _this;
            // The array reference is stored as given, not copied; a null or empty array goes to
            // the service exactly as the caller passed it.
            inValue.vmfsUuid = vmfsUuid;
            // The cast is required because the wrapper-taking member is an explicit interface
            // implementation: through this alone it has no accessible name, and overload
            // resolution would find only the public overloads.
            return ((Evteto.Calderex.Vim.VimPortType)(this)).MountVmfsVolumeEx_TaskAsync(inValue);
        }
        
        /// <summary>
        /// Hidden blocking entry for the unmap operation; it is the single place where the public
        /// UnmapVmfsVolumeEx_Task overload reaches the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.UnmapVmfsVolumeEx_TaskResponse Evteto.Calderex.Vim.VimPortType.UnmapVmfsVolumeEx_Task(Evteto.Calderex.Vim.UnmapVmfsVolumeEx_TaskRequest request) {
            return base.Channel.UnmapVmfsVolumeEx_Task(request);
        }
        
        /// <summary>
        /// Blocking form that returns only the ManagedObjectReference carried in the response's
        /// returnval, dropping the wrapper. Example: a call with _this set to a host reference and
        /// vmfsUuid holding two ids sends one request holding both ids and returns the single
        /// reference found in the reply.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference UnmapVmfsVolumeEx_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] vmfsUuid) {
            Evteto.Calderex.Vim.UnmapVmfsVolumeEx_TaskRequest inValue = new Evteto.Calderex.Vim.UnmapVmfsVolumeEx_TaskRequest();
            inValue._this = _this;
            inValue.vmfsUuid = vmfsUuid;
            // Routes through the explicit member above rather than base.Channel directly, so the
            // wrapper-based public forms share one path to the channel.
            Evteto.Calderex.Vim.UnmapVmfsVolumeEx_TaskResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).UnmapVmfsVolumeEx_Task(inValue);
            // Reached only when the channel call returns normally; any exception it raises passes
            // up to the caller, since nothing in this method catches.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Hidden asynchronous entry for unmap; returns the channel's Task of the response wrapper
        /// with no continuation attached.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.UnmapVmfsVolumeEx_TaskResponse> Evteto.Calderex.Vim.VimPortType.UnmapVmfsVolumeEx_TaskAsync(Evteto.Calderex.Vim.UnmapVmfsVolumeEx_TaskRequest request) {
            return base.Channel.UnmapVmfsVolumeEx_TaskAsync(request);
        }
        
        /// <summary>
        /// Same arguments as the blocking form, but the result is a Task of
        /// UnmapVmfsVolumeEx_TaskResponse, so the reference the blocking form returns directly is
        /// found here in the awaited response's returnval.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.UnmapVmfsVolumeEx_TaskResponse> UnmapVmfsVolumeEx_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] vmfsUuid) {
            Evteto.Calderex.Vim.UnmapVmfsVolumeEx_TaskRequest inValue = new Evteto.Calderex.Vim.UnmapVmfsVolumeEx_TaskRequest();
            inValue._this = _this;
            inValue.vmfsUuid = vmfsUuid;
            // Cast to the interface for the same reason as in the Mount overload: the
            // wrapper-taking async member is reachable only that way.
            return ((Evteto.Calderex.Vim.VimPortType)(this)).UnmapVmfsVolumeEx_TaskAsync(inValue);
        }
        
        /// <summary>
        /// The contract takes plain parameters for this operation, so there is no wrapper and no
        /// hidden member; the call goes to the channel in one step and returns nothing.
        /// </summary>
        public void DeleteVmfsVolumeState(Evteto.Calderex.Vim.ManagedObjectReference _this, string vmfsUuid) {
            base.Channel.DeleteVmfsVolumeState(_this, vmfsUuid);
        }
        
        /// <summary>
        /// Returns the channel's non-generic Task; completion or failure is observed only by
        /// awaiting or inspecting that task.
        /// </summary>
        public System.Threading.Tasks.Task DeleteVmfsVolumeStateAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string vmfsUuid) {
            return base.Channel.DeleteVmfsVolumeStateAsync(_this, vmfsUuid);
        }
        
        /// <summary>
        /// Only the target object reference is sent; there are no other parameters to check or
        /// convert.
        /// </summary>
        public void RescanVmfs(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            base.Channel.RescanVmfs(_this);
        }
        
        /// <summary>
        /// Asynchronous twin of RescanVmfs, passing the same single reference.
        /// </summary>
        public System.Threading.Tasks.Task RescanVmfsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.RescanVmfsAsync(_this);
        }
        
        /// <summary>
        /// vmfsPath and the HostScsiDiskPartition are forwarded as given, with no check that either
        /// is non-null.
        /// </summary>
        public void AttachVmfsExtent(Evteto.Calderex.Vim.ManagedObjectReference _this, string vmfsPath, Evteto.Calderex.Vim.HostScsiDiskPartition extent) {
            base.Channel.AttachVmfsExtent(_this, vmfsPath, extent);
        }
        
        /// <summary>
        /// Same three arguments as the blocking AttachVmfsExtent, in the same order.
        /// </summary>
        public System.Threading.Tasks.Task AttachVmfsExtentAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string vmfsPath, Evteto.Calderex.Vim.HostScsiDiskPartition extent) {
            return base.Channel.AttachVmfsExtentAsync(_this, vmfsPath, extent);
        }
        
        /// <summary>
        /// Same argument shape as AttachVmfsExtent; the two differ only in which contract operation
        /// the channel invokes, so a caller who swaps the method names gets no compile error.
        /// </summary>
        public void ExpandVmfsExtent(Evteto.Calderex.Vim.ManagedObjectReference _this, string vmfsPath, Evteto.Calderex.Vim.HostScsiDiskPartition extent) {
            base.Channel.ExpandVmfsExtent(_this, vmfsPath, extent);
        }
        
        /// <summary>
        /// Asynchronous twin of ExpandVmfsExtent.
        /// </summary>
        public System.Threading.Tasks.Task ExpandVmfsExtentAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string vmfsPath, Evteto.Calderex.Vim.HostScsiDiskPartition extent) {
            return base.Channel.ExpandVmfsExtentAsync(_this, vmfsPath, extent);
        }
        
        /// <summary>
        /// Sends the path string alone besides the target reference.
        /// </summary>
        public void UpgradeVmfs(Evteto.Calderex.Vim.ManagedObjectReference _this, string vmfsPath) {
            base.Channel.UpgradeVmfs(_this, vmfsPath);
        }
        
        /// <summary>
        /// Asynchronous twin of UpgradeVmfs.
        /// </summary>
        public System.Threading.Tasks.Task UpgradeVmfsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string vmfsPath) {
            return base.Channel.UpgradeVmfsAsync(_this, vmfsPath);
        }
        
        /// <summary>
        /// Takes only the target reference, like RescanVmfs.
        /// </summary>
        public void UpgradeVmLayout(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            base.Channel.UpgradeVmLayout(_this);
        }
        
        /// <summary>
        /// Asynchronous twin of UpgradeVmLayout.
        /// </summary>
        public System.Threading.Tasks.Task UpgradeVmLayoutAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.UpgradeVmLayoutAsync(_this);
        }
        
        /// <summary>
        /// Hidden blocking entry for the unresolved-volume query; the wrapper it takes carries only
        /// _this.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.QueryUnresolvedVmfsVolumeResponse Evteto.Calderex.Vim.VimPortType.QueryUnresolvedVmfsVolume(Evteto.Calderex.Vim.QueryUnresolvedVmfsVolumeRequest request) {
            return base.Channel.QueryUnresolvedVmfsVolume(request);
        }
        
        /// <summary>
        /// Returns returnval from the response as it is, so whatever the reply holds, including
        /// null or an empty array, reaches the caller unchanged. Example: a reply listing two
        /// unresolved volumes gives the caller a two-element HostUnresolvedVmfsVolume array.
        /// </summary>
        public Evteto.Calderex.Vim.HostUnresolvedVmfsVolume[] QueryUnresolvedVmfsVolume(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            Evteto.Calderex.Vim.QueryUnresolvedVmfsVolumeRequest inValue = new Evteto.Calderex.Vim.QueryUnresolvedVmfsVolumeRequest();
            // The query's only input is the target reference, so the wrapper gets just this one
            // field.
            inValue._this = _this;
            Evteto.Calderex.Vim.QueryUnresolvedVmfsVolumeResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).QueryUnresolvedVmfsVolume(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Hidden asynchronous entry for the unresolved-volume query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.QueryUnresolvedVmfsVolumeResponse> Evteto.Calderex.Vim.VimPortType.QueryUnresolvedVmfsVolumeAsync(Evteto.Calderex.Vim.QueryUnresolvedVmfsVolumeRequest request) {
            return base.Channel.QueryUnresolvedVmfsVolumeAsync(request);
        }
        
        /// <summary>
        /// Returns the task of the response wrapper; the HostUnresolvedVmfsVolume array is read
        /// from returnval after awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.QueryUnresolvedVmfsVolumeResponse> QueryUnresolvedVmfsVolumeAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            Evteto.Calderex.Vim.QueryUnresolvedVmfsVolumeRequest inValue = new Evteto.Calderex.Vim.QueryUnresolvedVmfsVolumeRequest();
            inValue._this = _this;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).QueryUnresolvedVmfsVolumeAsync(inValue);
        }
        
        /// <summary>
        /// Hidden blocking entry for resolving several unresolved volumes in one request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.ResolveMultipleUnresolvedVmfsVolumesResponse Evteto.Calderex.Vim.VimPortType.ResolveMultipleUnresolvedVmfsVolumes(Evteto.Calderex.Vim.ResolveMultipleUnresolvedVmfsVolumesRequest request) {
            return base.Channel.ResolveMultipleUnresolvedVmfsVolumes(request);
        }
        
        /// <summary>
        /// One resolutionSpec array goes out and one HostUnresolvedVmfsResolutionResult array comes
        /// back in returnval; this code pairs no result with any spec by index or count, so any
        /// matching is up to the caller.
        /// </summary>
        public Evteto.Calderex.Vim.HostUnresolvedVmfsResolutionResult[] ResolveMultipleUnresolvedVmfsVolumes(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostUnresolvedVmfsResolutionSpec[] resolutionSpec) {
            Evteto.Calderex.Vim.ResolveMultipleUnresolvedVmfsVolumesRequest inValue = new Evteto.Calderex.Vim.ResolveMultipleUnresolvedVmfsVolumesRequest();
            inValue._this = _this;
            // The spec array is stored by reference, so the service receives the same elements in
            // the same order the caller supplied.
            inValue.resolutionSpec = resolutionSpec;
            Evteto.Calderex.Vim.ResolveMultipleUnresolvedVmfsVolumesResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).ResolveMultipleUnresolvedVmfsVolumes(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Hidden asynchronous entry for the multi-volume resolve.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.ResolveMultipleUnresolvedVmfsVolumesResponse> Evteto.Calderex.Vim.VimPortType.ResolveMultipleUnresolvedVmfsVolumesAsync(Evteto.Calderex.Vim.ResolveMultipleUnresolvedVmfsVolumesRequest request) {
            return base.Channel.ResolveMultipleUnresolvedVmfsVolumesAsync(request);
        }
        
        /// <summary>
        /// Returns the response wrapper's task; the result array sits in returnval once the task
        /// completes.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ResolveMultipleUnresolvedVmfsVolumesResponse> ResolveMultipleUnresolvedVmfsVolumesAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostUnresolvedVmfsResolutionSpec[] resolutionSpec) {
            Evteto.Calderex.Vim.ResolveMultipleUnresolvedVmfsVolumesRequest inValue = new Evteto.Calderex.Vim.ResolveMultipleUnresolvedVmfsVolumesRequest();
            inValue._this = _this;
            inValue.resolutionSpec = resolutionSpec;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).ResolveMultipleUnresolvedVmfsVolumesAsync(inValue);
        }
        
        /// <summary>
        /// Hidden blocking entry for the Ex variant of the multi-volume resolve.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.ResolveMultipleUnresolvedVmfsVolumesEx_TaskResponse Evteto.Calderex.Vim.VimPortType.ResolveMultipleUnresolvedVmfsVolumesEx_Task(Evteto.Calderex.Vim.ResolveMultipleUnresolvedVmfsVolumesEx_TaskRequest request) {
            return base.Channel.ResolveMultipleUnresolvedVmfsVolumesEx_Task(request);
        }
        
        /// <summary>
        /// Takes the same resolutionSpec array as ResolveMultipleUnresolvedVmfsVolumes but returns
        /// a single ManagedObjectReference from returnval instead of a result array, so callers of
        /// the two cannot share result-handling code.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference ResolveMultipleUnresolvedVmfsVolumesEx_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostUnresolvedVmfsResolutionSpec[] resolutionSpec) {
            Evteto.Calderex.Vim.ResolveMultipleUnresolvedVmfsVolumesEx_TaskRequest inValue = new Evteto.Calderex.Vim.ResolveMultipleUnresolvedVmfsVolumesEx_TaskRequest();
            inValue._this = _this;
            inValue.resolutionSpec = resolutionSpec;
            // The explicit member returns the full wrapper; only its returnval leaves this method.
            Evteto.Calderex.Vim.ResolveMultipleUnresolvedVmfsVolumesEx_TaskResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).ResolveMultipleUnresolvedVmfsVolumesEx_Task(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Hidden asynchronous entry for the Ex variant of the multi-volume resolve.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.ResolveMultipleUnresolvedVmfsVolumesEx_TaskResponse> Evteto.Calderex.Vim.VimPortType.ResolveMultipleUnresolvedVmfsVolumesEx_TaskAsync(Evteto.Calderex.Vim.ResolveMultipleUnresolvedVmfsVolumesEx_TaskRequest request) {
            return base.Channel.ResolveMultipleUnresolvedVmfsVolumesEx_TaskAsync(request);
        }
        
        /// <summary>
        /// Result type is the Ex response wrapper, whose returnval holds a ManagedObjectReference
        /// rather than a result array.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ResolveMultipleUnresolvedVmfsVolumesEx_TaskResponse> ResolveMultipleUnresolvedVmfsVolumesEx_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostUnresolvedVmfsResolutionSpec[] resolutionSpec) {
            Evteto.Calderex.Vim.ResolveMultipleUnresolvedVmfsVolumesEx_TaskRequest inValue = new Evteto.Calderex.Vim.ResolveMultipleUnresolvedVmfsVolumesEx_TaskRequest();
            inValue._this = _this;
            inValue.resolutionSpec = resolutionSpec;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).ResolveMultipleUnresolvedVmfsVolumesEx_TaskAsync(inValue);
        }
        
        /// <summary>
        /// Plain-parameter operation: the uuid string goes to the channel with no wrapper.
        /// </summary>
        public void UnmountForceMountedVmfsVolume(Evteto.Calderex.Vim.ManagedObjectReference _this, string vmfsUuid) {
            base.Channel.UnmountForceMountedVmfsVolume(_this, vmfsUuid);
        }
        
        /// <summary>
        /// Asynchronous twin of UnmountForceMountedVmfsVolume.
        /// </summary>
        public System.Threading.Tasks.Task UnmountForceMountedVmfsVolumeAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string vmfsUuid) {
            return base.Channel.UnmountForceMountedVmfsVolumeAsync(_this, vmfsUuid);
        }
        
        /// <summary>
        /// hbaDevice is forwarded unchecked; RescanAllHba below sends only the target reference and
        /// takes no device name.
        /// </summary>
        public void RescanHba(Evteto.Calderex.Vim.ManagedObjectReference _this, string hbaDevice) {
            base.Channel.RescanHba(_this, hbaDevice);
        }
        
        /// <summary>
        /// Asynchronous twin of RescanHba.
        /// </summary>
        public System.Threading.Tasks.Task RescanHbaAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string hbaDevice) {
            return base.Channel.RescanHbaAsync(_this, hbaDevice);
        }
        
        /// <summary>
        /// Takes only the target reference, unlike RescanHba.
        /// </summary>
        public void RescanAllHba(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            base.Channel.RescanAllHba(_this);
        }
        
        /// <summary>
        /// Asynchronous twin of RescanAllHba.
        /// </summary>
        public System.Threading.Tasks.Task RescanAllHbaAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.RescanAllHbaAsync(_this);
        }
        
        /// <summary>
        /// Both true and false take the same path; besides the target reference, the flag is the
        /// whole request.
        /// </summary>
        public void UpdateSoftwareInternetScsiEnabled(Evteto.Calderex.Vim.ManagedObjectReference _this, bool enabled) {
            base.Channel.UpdateSoftwareInternetScsiEnabled(_this, enabled);
        }
        
        /// <summary>
        /// Asynchronous twin of UpdateSoftwareInternetScsiEnabled.
        /// </summary>
        public System.Threading.Tasks.Task UpdateSoftwareInternetScsiEnabledAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, bool enabled) {
            return base.Channel.UpdateSoftwareInternetScsiEnabledAsync(_this, enabled);
        }
        
        /// <summary>
        /// Forwards the device name and the discovery-properties object in the order the contract
        /// declares them.
        /// </summary>
        public void UpdateInternetScsiDiscoveryProperties(Evteto.Calderex.Vim.ManagedObjectReference _this, string iScsiHbaDevice, Evteto.Calderex.Vim.HostInternetScsiHbaDiscoveryProperties discoveryProperties) {
            base.Channel.UpdateInternetScsiDiscoveryProperties(_this, iScsiHbaDevice, discoveryProperties);
        }
        
        /// <summary>
        /// Asynchronous twin of UpdateInternetScsiDiscoveryProperties.
        /// </summary>
        public System.Threading.Tasks.Task UpdateInternetScsiDiscoveryPropertiesAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string iScsiHbaDevice, Evteto.Calderex.Vim.HostInternetScsiHbaDiscoveryProperties discoveryProperties) {
            return base.Channel.UpdateInternetScsiDiscoveryPropertiesAsync(_this, iScsiHbaDevice, discoveryProperties);
        }
        
        /// <summary>
        /// Argument order matters: authenticationProperties comes before targetSet here, while the
        /// digest and advanced-option calls take targetSet first; since the types differ, putting
        /// them in the wrong order fails to compile rather than sending wrong data.
        /// </summary>
        public void UpdateInternetScsiAuthenticationProperties(Evteto.Calderex.Vim.ManagedObjectReference _this, string iScsiHbaDevice, Evteto.Calderex.Vim.HostInternetScsiHbaAuthenticationProperties authenticationProperties, Evteto.Calderex.Vim.HostInternetScsiHbaTargetSet targetSet) {
            base.Channel.UpdateInternetScsiAuthenticationProperties(_this, iScsiHbaDevice, authenticationProperties, targetSet);
        }
        
        /// <summary>
        /// Asynchronous twin with the same authentication-then-targetSet order.
        /// </summary>
        public System.Threading.Tasks.Task UpdateInternetScsiAuthenticationPropertiesAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string iScsiHbaDevice, Evteto.Calderex.Vim.HostInternetScsiHbaAuthenticationProperties authenticationProperties, Evteto.Calderex.Vim.HostInternetScsiHbaTargetSet targetSet) {
            return base.Channel.UpdateInternetScsiAuthenticationPropertiesAsync(_this, iScsiHbaDevice, authenticationProperties, targetSet);
        }
        
        /// <summary>
        /// targetSet precedes digestProperties here, the reverse of the authentication call above.
        /// </summary>
        public void UpdateInternetScsiDigestProperties(Evteto.Calderex.Vim.ManagedObjectReference _this, string iScsiHbaDevice, Evteto.Calderex.Vim.HostInternetScsiHbaTargetSet targetSet, Evteto.Calderex.Vim.HostInternetScsiHbaDigestProperties digestProperties) {
            base.Channel.UpdateInternetScsiDigestProperties(_this, iScsiHbaDevice, targetSet, digestProperties);
        }
        
        /// <summary>
        /// Asynchronous twin of UpdateInternetScsiDigestProperties.
        /// </summary>
        public System.Threading.Tasks.Task UpdateInternetScsiDigestPropertiesAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string iScsiHbaDevice, Evteto.Calderex.Vim.HostInternetScsiHbaTargetSet targetSet, Evteto.Calderex.Vim.HostInternetScsiHbaDigestProperties digestProperties) {
            return base.Channel.UpdateInternetScsiDigestPropertiesAsync(_this, iScsiHbaDevice, targetSet, digestProperties);
        }
        
        /// <summary>
        /// Hidden blocking entry for advanced iSCSI options; unlike the other iSCSI updates, this
        /// operation goes through a request/response wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.UpdateInternetScsiAdvancedOptionsResponse Evteto.Calderex.Vim.VimPortType.UpdateInternetScsiAdvancedOptions(Evteto.Calderex.Vim.UpdateInternetScsiAdvancedOptionsRequest request) {
            return base.Channel.UpdateInternetScsiAdvancedOptions(request);
        }
        
        /// <summary>
        /// Public blocking form returns void even though the hidden member returns
        /// UpdateInternetScsiAdvancedOptionsResponse; the response is discarded after the call, so
        /// only an exception signals failure to the caller.
        /// </summary>
        public void UpdateInternetScsiAdvancedOptions(Evteto.Calderex.Vim.ManagedObjectReference _this, string iScsiHbaDevice, Evteto.Calderex.Vim.HostInternetScsiHbaTargetSet targetSet, Evteto.Calderex.Vim.HostInternetScsiHbaParamValue[] options) {
            Evteto.Calderex.Vim.UpdateInternetScsiAdvancedOptionsRequest inValue = new Evteto.Calderex.Vim.UpdateInternetScsiAdvancedOptionsRequest();
            inValue._this = _this;
            inValue.iScsiHbaDevice = iScsiHbaDevice;
            inValue.targetSet = targetSet;
            // The options array is stored by reference with the other three fields, which gives a
            // wrapper with four fields in all.
            inValue.options = options;
            ((Evteto.Calderex.Vim.VimPortType)(this)).UpdateInternetScsiAdvancedOptions(inValue);
        }
        
        /// <summary>
        /// Hidden asynchronous entry for advanced iSCSI options.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.UpdateInternetScsiAdvancedOptionsResponse> Evteto.Calderex.Vim.VimPortType.UpdateInternetScsiAdvancedOptionsAsync(Evteto.Calderex.Vim.UpdateInternetScsiAdvancedOptionsRequest request) {
            return base.Channel.UpdateInternetScsiAdvancedOptionsAsync(request);
        }
        
        /// <summary>
        /// Unlike the void blocking form, this returns a task of the response wrapper, so awaiting
        /// it yields an UpdateInternetScsiAdvancedOptionsResponse the caller may ignore.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.UpdateInternetScsiAdvancedOptionsResponse> UpdateInternetScsiAdvancedOptionsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string iScsiHbaDevice, Evteto.Calderex.Vim.HostInternetScsiHbaTargetSet targetSet, Evteto.Calderex.Vim.HostInternetScsiHbaParamValue[] options) {
            Evteto.Calderex.Vim.UpdateInternetScsiAdvancedOptionsRequest inValue = new Evteto.Calderex.Vim.UpdateInternetScsiAdvancedOptionsRequest();
            inValue._this = _this;
            inValue.iScsiHbaDevice = iScsiHbaDevice;
            inValue.targetSet = targetSet;
            inValue.options = options;
            // Cast needed to reach the explicit async member that takes the wrapper.
            return ((Evteto.Calderex.Vim.VimPortType)(this)).UpdateInternetScsiAdvancedOptionsAsync(inValue);
        }
        
        /// <summary>
        /// Plain-parameter operation: the IP-properties object is forwarded with the device name.
        /// </summary>
        public void UpdateInternetScsiIPProperties(Evteto.Calderex.Vim.ManagedObjectReference _this, string iScsiHbaDevice, Evteto.Calderex.Vim.HostInternetScsiHbaIPProperties ipProperties) {
            base.Channel.UpdateInternetScsiIPProperties(_this, iScsiHbaDevice, ipProperties);
        }
        
        /// <summary>
        /// Asynchronous twin of UpdateInternetScsiIPProperties.
        /// </summary>
        public System.Threading.Tasks.Task UpdateInternetScsiIPPropertiesAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string iScsiHbaDevice, Evteto.Calderex.Vim.HostInternetScsiHbaIPProperties ipProperties) {
            return base.Channel.UpdateInternetScsiIPPropertiesAsync(_this, iScsiHbaDevice, ipProperties);
        }
        
        /// <summary>
        /// Both strings are forwarded as given; there is no format check on the name here.
        /// </summary>
        public void UpdateInternetScsiName(Evteto.Calderex.Vim.ManagedObjectReference _this, string iScsiHbaDevice, string iScsiName) {
            base.Channel.UpdateInternetScsiName(_this, iScsiHbaDevice, iScsiName);
        }
        
        /// <summary>
        /// Asynchronous twin of UpdateInternetScsiName.
        /// </summary>
        public System.Threading.Tasks.Task UpdateInternetScsiNameAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string iScsiHbaDevice, string iScsiName) {
            return base.Channel.UpdateInternetScsiNameAsync(_this, iScsiHbaDevice, iScsiName);
        }
        
        /// <summary>
        /// Same shape as UpdateInternetScsiName, with the alias string in place of the name.
        /// </summary>
        public void UpdateInternetScsiAlias(Evteto.Calderex.Vim.ManagedObjectReference _this, string iScsiHbaDevice, string iScsiAlias) {
            base.Channel.UpdateInternetScsiAlias(_this, iScsiHbaDevice, iScsiAlias);
        }
        
        /// <summary>
        /// Asynchronous twin of UpdateInternetScsiAlias.
        /// </summary>
        public System.Threading.Tasks.Task UpdateInternetScsiAliasAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string iScsiHbaDevice, string iScsiAlias) {
            return base.Channel.UpdateInternetScsiAliasAsync(_this, iScsiHbaDevice, iScsiAlias);
        }
        
        /// <summary>
        /// Hidden blocking entry for adding send targets through the wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.AddInternetScsiSendTargetsResponse Evteto.Calderex.Vim.VimPortType.AddInternetScsiSendTargets(Evteto.Calderex.Vim.AddInternetScsiSendTargetsRequest request) {
            return base.Channel.AddInternetScsiSendTargets(request);
        }
        
        /// <summary>
        /// Returns void: the response from the explicit member is not used, so success is only the
        /// absence of an exception.
        /// </summary>
        public void AddInternetScsiSendTargets(Evteto.Calderex.Vim.ManagedObjectReference _this, string iScsiHbaDevice, Evteto.Calderex.Vim.HostInternetScsiHbaSendTarget[] targets) {
            Evteto.Calderex.Vim.AddInternetScsiSendTargetsRequest inValue = new Evteto.Calderex.Vim.AddInternetScsiSendTargetsRequest();
            inValue._this = _this;
            inValue.iScsiHbaDevice = iScsiHbaDevice;
            // The targets array is stored by reference; a null or empty array is sent as is.
            inValue.targets = targets;
            ((Evteto.Calderex.Vim.VimPortType)(this)).AddInternetScsiSendTargets(inValue);
        }
        
        /// <summary>
        /// Hidden asynchronous entry for adding send targets.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.AddInternetScsiSendTargetsResponse> Evteto.Calderex.Vim.VimPortType.AddInternetScsiSendTargetsAsync(Evteto.Calderex.Vim.AddInternetScsiSendTargetsRequest request) {
            return base.Channel.AddInternetScsiSendTargetsAsync(request);
        }
        
        /// <summary>
        /// Returns the response wrapper's task even though the blocking form returns nothing.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.AddInternetScsiSendTargetsResponse> AddInternetScsiSendTargetsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string iScsiHbaDevice, Evteto.Calderex.Vim.HostInternetScsiHbaSendTarget[] targets) {
            Evteto.Calderex.Vim.AddInternetScsiSendTargetsRequest inValue = new Evteto.Calderex.Vim.AddInternetScsiSendTargetsRequest();
            inValue._this = _this;
            inValue.iScsiHbaDevice = iScsiHbaDevice;
            inValue.targets = targets;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).AddInternetScsiSendTargetsAsync(inValue);
        }
        
        /// <summary>
        /// Hidden blocking entry for removing send targets.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.RemoveInternetScsiSendTargetsResponse Evteto.Calderex.Vim.VimPortType.RemoveInternetScsiSendTargets(Evteto.Calderex.Vim.RemoveInternetScsiSendTargetsRequest request) {
            return base.Channel.RemoveInternetScsiSendTargets(request);
        }
        
        /// <summary>
        /// force is copied into the wrapper next to the targets; this layer gives it no meaning and
        /// sends true and false the same way.
        /// </summary>
        public void RemoveInternetScsiSendTargets(Evteto.Calderex.Vim.ManagedObjectReference _this, string iScsiHbaDevice, Evteto.Calderex.Vim.HostInternetScsiHbaSendTarget[] targets, bool force) {
            Evteto.Calderex.Vim.RemoveInternetScsiSendTargetsRequest inValue = new Evteto.Calderex.Vim.RemoveInternetScsiSendTargetsRequest();
            inValue._this = _this;
            inValue.iScsiHbaDevice = iScsiHbaDevice;
            inValue.targets = targets;
            // force is the fourth wrapper field and sets the remove request apart from the add
            // request.
            inValue.force = force;
            ((Evteto.Calderex.Vim.VimPortType)(this)).RemoveInternetScsiSendTargets(inValue);
        }
        
        /// <summary>
        /// Hidden asynchronous entry for removing send targets.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.RemoveInternetScsiSendTargetsResponse> Evteto.Calderex.Vim.VimPortType.RemoveInternetScsiSendTargetsAsync(Evteto.Calderex.Vim.RemoveInternetScsiSendTargetsRequest request) {
            return base.Channel.RemoveInternetScsiSendTargetsAsync(request);
        }
        
        /// <summary>
        /// Carries the same force flag as the blocking form and returns the response wrapper's
        /// task.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.RemoveInternetScsiSendTargetsResponse> RemoveInternetScsiSendTargetsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string iScsiHbaDevice, Evteto.Calderex.Vim.HostInternetScsiHbaSendTarget[] targets, bool force) {
            Evteto.Calderex.Vim.RemoveInternetScsiSendTargetsRequest inValue = new Evteto.Calderex.Vim.RemoveInternetScsiSendTargetsRequest();
            inValue._this = _this;
            inValue.iScsiHbaDevice = iScsiHbaDevice;
            inValue.targets = targets;
            inValue.force = force;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).RemoveInternetScsiSendTargetsAsync(inValue);
        }
        
        /// <summary>
        /// Hidden blocking entry for adding static targets.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.AddInternetScsiStaticTargetsResponse Evteto.Calderex.Vim.VimPortType.AddInternetScsiStaticTargets(Evteto.Calderex.Vim.AddInternetScsiStaticTargetsRequest request) {
            return base.Channel.AddInternetScsiStaticTargets(request);
        }
        
        /// <summary>
        /// Same shape as AddInternetScsiSendTargets, but with HostInternetScsiHbaStaticTarget
        /// elements; the two target types are not interchangeable.
        /// </summary>
        public void AddInternetScsiStaticTargets(Evteto.Calderex.Vim.ManagedObjectReference _this, string iScsiHbaDevice, Evteto.Calderex.Vim.HostInternetScsiHbaStaticTarget[] targets) {
            Evteto.Calderex.Vim.AddInternetScsiStaticTargetsRequest inValue = new Evteto.Calderex.Vim.AddInternetScsiStaticTargetsRequest();
            inValue._this = _this;
            inValue.iScsiHbaDevice = iScsiHbaDevice;
            inValue.targets = targets;
            ((Evteto.Calderex.Vim.VimPortType)(this)).AddInternetScsiStaticTargets(inValue);
        }
        
        /// <summary>
        /// Hidden asynchronous entry for adding static targets.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.AddInternetScsiStaticTargetsResponse> Evteto.Calderex.Vim.VimPortType.AddInternetScsiStaticTargetsAsync(Evteto.Calderex.Vim.AddInternetScsiStaticTargetsRequest request) {
            return base.Channel.AddInternetScsiStaticTargetsAsync(request);
        }
        
        /// <summary>
        /// Returns the task of the static-target response wrapper.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.AddInternetScsiStaticTargetsResponse> AddInternetScsiStaticTargetsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string iScsiHbaDevice, Evteto.Calderex.Vim.HostInternetScsiHbaStaticTarget[] targets) {
            Evteto.Calderex.Vim.AddInternetScsiStaticTargetsRequest inValue = new Evteto.Calderex.Vim.AddInternetScsiStaticTargetsRequest();
            inValue._this = _this;
            inValue.iScsiHbaDevice = iScsiHbaDevice;
            inValue.targets = targets;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).AddInternetScsiStaticTargetsAsync(inValue);
        }
        
        /// <summary>
        /// Hidden blocking entry for removing static targets.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.RemoveInternetScsiStaticTargetsResponse Evteto.Calderex.Vim.VimPortType.RemoveInternetScsiStaticTargets(Evteto.Calderex.Vim.RemoveInternetScsiStaticTargetsRequest request) {
            return base.Channel.RemoveInternetScsiStaticTargets(request);
        }
        
        /// <summary>
        /// Unlike the send-target removal, this takes no force argument, so its wrapper has three
        /// fields.
        /// </summary>
        public void RemoveInternetScsiStaticTargets(Evteto.Calderex.Vim.ManagedObjectReference _this, string iScsiHbaDevice, Evteto.Calderex.Vim.HostInternetScsiHbaStaticTarget[] targets) {
            Evteto.Calderex.Vim.RemoveInternetScsiStaticTargetsRequest inValue = new Evteto.Calderex.Vim.RemoveInternetScsiStaticTargetsRequest();
            inValue._this = _this;
            inValue.iScsiHbaDevice = iScsiHbaDevice;
            inValue.targets = targets;
            ((Evteto.Calderex.Vim.VimPortType)(this)).RemoveInternetScsiStaticTargets(inValue);
        }
        
        /// <summary>
        /// Hidden asynchronous entry for removing static targets.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.RemoveInternetScsiStaticTargetsResponse> Evteto.Calderex.Vim.VimPortType.RemoveInternetScsiStaticTargetsAsync(Evteto.Calderex.Vim.RemoveInternetScsiStaticTargetsRequest request) {
            return base.Channel.RemoveInternetScsiStaticTargetsAsync(request);
        }
        
        /// <summary>
        /// Asynchronous twin, also without a force argument.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.RemoveInternetScsiStaticTargetsResponse> RemoveInternetScsiStaticTargetsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string iScsiHbaDevice, Evteto.Calderex.Vim.HostInternetScsiHbaStaticTarget[] targets) {
            Evteto.Calderex.Vim.RemoveInternetScsiStaticTargetsRequest inValue = new Evteto.Calderex.Vim.RemoveInternetScsiStaticTargetsRequest();
            inValue._this = _this;
            inValue.iScsiHbaDevice = iScsiHbaDevice;
            inValue.targets = targets;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).RemoveInternetScsiStaticTargetsAsync(inValue);
        }
        
        /// <summary>
        /// pathName is forwarded unchecked as a plain parameter.
        /// </summary>
        public void EnableMultipathPath(Evteto.Calderex.Vim.ManagedObjectReference _this, string pathName) {
            base.Channel.EnableMultipathPath(_this, pathName);
        }
        
        /// <summary>
        /// Asynchronous twin of EnableMultipathPath.
        /// </summary>
        public System.Threading.Tasks.Task EnableMultipathPathAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string pathName) {
            return base.Channel.EnableMultipathPathAsync(_this, pathName);
        }
        
        /// <summary>
        /// Same shape as EnableMultipathPath; only the contract operation differs.
        /// </summary>
        public void DisableMultipathPath(Evteto.Calderex.Vim.ManagedObjectReference _this, string pathName) {
            base.Channel.DisableMultipathPath(_this, pathName);
        }
        
        /// <summary>
        /// Asynchronous twin of DisableMultipathPath.
        /// </summary>
        public System.Threading.Tasks.Task DisableMultipathPathAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string pathName) {
            return base.Channel.DisableMultipathPathAsync(_this, pathName);
        }
        
        /// <summary>
        /// Sends a HostMultipathInfoLogicalUnitPolicy for the given lunId.
        /// </summary>
        public void SetMultipathLunPolicy(Evteto.Calderex.Vim.ManagedObjectReference _this, string lunId, Evteto.Calderex.Vim.HostMultipathInfoLogicalUnitPolicy policy) {
            base.Channel.SetMultipathLunPolicy(_this, lunId, policy);
        }
        
        /// <summary>
        /// Asynchronous twin of SetMultipathLunPolicy.
        /// </summary>
        public System.Threading.Tasks.Task SetMultipathLunPolicyAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string lunId, Evteto.Calderex.Vim.HostMultipathInfoLogicalUnitPolicy policy) {
            return base.Channel.SetMultipathLunPolicyAsync(_this, lunId, policy);
        }
        
        /// <summary>
        /// Takes a HostMultipathInfoHppLogicalUnitPolicy, a different type from the one
        /// SetMultipathLunPolicy takes, so the two calls cannot share a policy object.
        /// </summary>
        public void UpdateHppMultipathLunPolicy(Evteto.Calderex.Vim.ManagedObjectReference _this, string lunId, Evteto.Calderex.Vim.HostMultipathInfoHppLogicalUnitPolicy policy) {
            base.Channel.UpdateHppMultipathLunPolicy(_this, lunId, policy);
        }
        
        /// <summary>
        /// Asynchronous twin of UpdateHppMultipathLunPolicy.
        /// </summary>
        public System.Threading.Tasks.Task UpdateHppMultipathLunPolicyAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string lunId, Evteto.Calderex.Vim.HostMultipathInfoHppLogicalUnitPolicy policy) {
            return base.Channel.UpdateHppMultipathLunPolicyAsync(_this, lunId, policy);
        }
        
        /// <summary>
        /// Hidden blocking entry for the path-selection policy query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.QueryPathSelectionPolicyOptionsResponse Evteto.Calderex.Vim.VimPortType.QueryPathSelectionPolicyOptions(Evteto.Calderex.Vim.QueryPathSelectionPolicyOptionsRequest request) {
            return base.Channel.QueryPathSelectionPolicyOptions(request);
        }
        
        /// <summary>
        /// Returns the HostPathSelectionPolicyOption array from returnval unchanged; the only input
        /// is the target reference.
        /// </summary>
        public Evteto.Calderex.Vim.HostPathSelectionPolicyOption[] QueryPathSelectionPolicyOptions(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            Evteto.Calderex.Vim.QueryPathSelectionPolicyOptionsRequest inValue = new Evteto.Calderex.Vim.QueryPathSelectionPolicyOptionsRequest();
            inValue._this = _this;
            Evteto.Calderex.Vim.QueryPathSelectionPolicyOptionsResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).QueryPathSelectionPolicyOptions(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Hidden asynchronous entry for the path-selection policy query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.QueryPathSelectionPolicyOptionsResponse> Evteto.Calderex.Vim.VimPortType.QueryPathSelectionPolicyOptionsAsync(Evteto.Calderex.Vim.QueryPathSelectionPolicyOptionsRequest request) {
            return base.Channel.QueryPathSelectionPolicyOptionsAsync(request);
        }
        
        /// <summary>
        /// Returns the response wrapper's task; the options array is in returnval.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.QueryPathSelectionPolicyOptionsResponse> QueryPathSelectionPolicyOptionsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            Evteto.Calderex.Vim.QueryPathSelectionPolicyOptionsRequest inValue = new Evteto.Calderex.Vim.QueryPathSelectionPolicyOptionsRequest();
            inValue._this = _this;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).QueryPathSelectionPolicyOptionsAsync(inValue);
        }
        
        /// <summary>
        /// Hidden blocking entry for the storage-array-type policy query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.QueryStorageArrayTypePolicyOptionsResponse Evteto.Calderex.Vim.VimPortType.QueryStorageArrayTypePolicyOptions(Evteto.Calderex.Vim.QueryStorageArrayTypePolicyOptionsRequest request) {
            return base.Channel.QueryStorageArrayTypePolicyOptions(request);
        }
        
        /// <summary>
        /// Same flow as QueryPathSelectionPolicyOptions, returning HostStorageArrayTypePolicyOption
        /// elements from returnval.
        /// </summary>
        public Evteto.Calderex.Vim.HostStorageArrayTypePolicyOption[] QueryStorageArrayTypePolicyOptions(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            Evteto.Calderex.Vim.QueryStorageArrayTypePolicyOptionsRequest inValue = new Evteto.Calderex.Vim.QueryStorageArrayTypePolicyOptionsRequest();
            inValue._this = _this;
            Evteto.Calderex.Vim.QueryStorageArrayTypePolicyOptionsResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).QueryStorageArrayTypePolicyOptions(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Hidden asynchronous entry for the storage-array-type policy query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.QueryStorageArrayTypePolicyOptionsResponse> Evteto.Calderex.Vim.VimPortType.QueryStorageArrayTypePolicyOptionsAsync(Evteto.Calderex.Vim.QueryStorageArrayTypePolicyOptionsRequest request) {
            return base.Channel.QueryStorageArrayTypePolicyOptionsAsync(request);
        }
        
        /// <summary>
        /// Returns the response wrapper's task; callers read returnval after awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.QueryStorageArrayTypePolicyOptionsResponse> QueryStorageArrayTypePolicyOptionsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            Evteto.Calderex.Vim.QueryStorageArrayTypePolicyOptionsRequest inValue = new Evteto.Calderex.Vim.QueryStorageArrayTypePolicyOptionsRequest();
            inValue._this = _this;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).QueryStorageArrayTypePolicyOptionsAsync(inValue);
        }
        
        /// <summary>
        /// Forwards the LUN uuid and the new display name as given.
        /// </summary>
        public void UpdateScsiLunDisplayName(Evteto.Calderex.Vim.ManagedObjectReference _this, string lunUuid, string displayName) {
            base.Channel.UpdateScsiLunDisplayName(_this, lunUuid, displayName);
        }
        
        /// <summary>
        /// Asynchronous twin of UpdateScsiLunDisplayName.
        /// </summary>
        public System.Threading.Tasks.Task UpdateScsiLunDisplayNameAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string lunUuid, string displayName) {
            return base.Channel.UpdateScsiLunDisplayNameAsync(_this, lunUuid, displayName);
        }
        
        /// <summary>
        /// Takes a single lunUuid string and returns nothing; compare DetachScsiLunEx_Task, which
        /// takes an array.
        /// </summary>
        public void DetachScsiLun(Evteto.Calderex.Vim.ManagedObjectReference _this, string lunUuid) {
            base.Channel.DetachScsiLun(_this, lunUuid);
        }
        
        /// <summary>
        /// Asynchronous twin of DetachScsiLun.
        /// </summary>
        public System.Threading.Tasks.Task DetachScsiLunAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string lunUuid) {
            return base.Channel.DetachScsiLunAsync(_this, lunUuid);
        }
        
        /// <summary>
        /// Hidden blocking entry for the multi-LUN detach.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.DetachScsiLunEx_TaskResponse Evteto.Calderex.Vim.VimPortType.DetachScsiLunEx_Task(Evteto.Calderex.Vim.DetachScsiLunEx_TaskRequest request) {
            return base.Channel.DetachScsiLunEx_Task(request);
        }
        
        /// <summary>
        /// lunUuid is an array here, unlike DetachScsiLun, so one request carries every id and one
        /// ManagedObjectReference comes back in returnval. Example: three uuids give one request
        /// holding all three and a single reference in return.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference DetachScsiLunEx_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] lunUuid) {
            Evteto.Calderex.Vim.DetachScsiLunEx_TaskRequest inValue = new Evteto.Calderex.Vim.DetachScsiLunEx_TaskRequest();
            inValue._this = _this;
            inValue.lunUuid = lunUuid;
            Evteto.Calderex.Vim.DetachScsiLunEx_TaskResponse retVal = ((Evteto.Calderex.Vim.VimPortType)(this)).DetachScsiLunEx_Task(inValue);
            // Only the reference leaves this method; the wrapper is dropped.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Hidden asynchronous entry for the multi-LUN detach; it passes the wrapper to the channel
        /// and returns the channel's task of DetachScsiLunEx_TaskResponse as is.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.DetachScsiLunEx_TaskResponse> Evteto.Calderex.Vim.VimPortType.DetachScsiLunEx_TaskAsync(Evteto.Calderex.Vim.DetachScsiLunEx_TaskRequest request) {
            return base.Channel.DetachScsiLunEx_TaskAsync(request);
        }
    }
}
